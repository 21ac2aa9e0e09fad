/*
 * Lets the user edit the bit-output definition table for one device kind at a time. Entries of the
 * kind shown in MemKindComboBox are copied from CDataBase.DgtOut_Def into the working array
 * DigitalOutputBuf and shown in BitOutGridViewEx, and every cell edit, Enter-key fill, insert,
 * delete, clipboard paste and sub-form result is written back into that array by row index. Grid
 * row i and array slot i always stand for the same entry, and most scans treat the first slot
 * whose sDevKnd is 0 as the end of the list. Saving validates the array, rewrites the whole
 * definition file for all six kinds, then has CComFunc re-read it and rebuild the device block.
 * iSelectSell_Row and iSelectSell_Col carry the picked cell from clicks and keys to the buttons
 * and the group and property sub-forms that write back into that row.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace PltSim
{
    public partial class BitOutDefForm : Form
    {
        /// <summary>
        /// Menu form that opened this one; its ButtonUnLock is called once closing is confirmed.
        /// </summary>
        IoDefMenuForm IoDefMenuBitOut;
        /// <summary>
        /// Shared helper for device-kind lookups, address checks and stepping, clipboard
        /// tokenising, file re-reading and block building; its iChrPnt cursor is reset and advanced
        /// while a paste is parsed.
        /// </summary>
        CComFunc ComFuncBitOut;

        /// <summary>
        /// Group sub-form; a new one is created on each open, and bGroupDsp stops a second one from
        /// opening while it is set.
        /// </summary>
        private GroupInputForm GrpBitOutDef;
        /// <summary>
        /// Property sub-form; bPrptyDsp works for it as bGroupDsp does for the group sub-form.
        /// </summary>
        private BitOutPrptyForm BitOutPrtyDef;

        /// <summary>
        /// 6000 slots for the kind currently selected; rebuilt from CDataBase on each kind change,
        /// so unsaved rows are lost then.
        /// </summary>
        public DIGTAL_DSPBUF[] DigitalOutputBuf;
        /// <summary>
        /// Scratch array that the delete button compacts surviving entries into before copying them
        /// back.
        /// </summary>
        public DIGTAL_DSPBUF[] DigitalOutputBufWork;
        /// <summary>
        /// -1 means no cell has been picked yet; the group and property buttons check this before
        /// opening a sub-form.
        /// </summary>
        int iSelectSell_Col;
        int iSelectSell_Row;
        /// <summary>
        /// Template entry for a clipboard paste: each pasted row takes its kind, group and property
        /// fields, and its address is stepped once per row.
        /// </summary>
        DIGTAL_DSPBUF CopyData;
        /// <summary>
        /// True when the template is the selected row itself, which the first pasted name then
        /// overwrites; false when the template is the row above.
        /// </summary>
        bool bNowLine;
        /// <summary>
        /// Unsaved-change flag; closing asks for confirmation and a kind change warns while it is
        /// set.
        /// </summary>
        bool bEdit;
        /// <summary>
        /// Public so the sub-forms, which are handed this form, can reach it; this class sets both
        /// flags to false only in the constructor and in no other method.
        /// </summary>
        public bool bPrptyDsp;
        public bool bGroupDsp;
        /// <summary>
        /// Set by BitOutDefSaveExe when the row limit blocks a save, so the Save handler can show
        /// the limit message instead of the general failure message.
        /// </summary>
        private bool bTryQtyOver;

        /// <summary>
        /// Controls must exist before the grid columns are added, so InitializeComponent runs
        /// first. DigitalOutputBuf is not allocated here; BitOutDef_VariInit must run before any
        /// grid event touches it.
        /// </summary>
        public BitOutDefForm(IoDefMenuForm iodefmenu, CComFunc comfunc)
        {
            IoDefMenuBitOut = iodefmenu;
            ComFuncBitOut = comfunc;
            InitializeComponent();
            // DropDownList keeps the text equal to one of the listed kinds, so SelectedIndex is
            // always usable for the kind lookup.
            MemKindComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            MemKindComboBox.SelectionLength = 0;
            BitOutGridInit();
            bEdit = false;
            bPrptyDsp = false;
            bGroupDsp = false;
            // Allocated once and reused by every delete.
            DigitalOutputBufWork = new DIGTAL_DSPBUF[6000];
            iSelectSell_Col = -1;
            iSelectSell_Row = -1;
            bTryQtyOver = false;
            // With any other run mode the title set by the designer stays.
            if (CDataBase.iRunModeFlg == 0)
            {
                Text = "接点出力編集";
            }
        }      
        /// <summary>
        /// 表示初期化
        /// </summary>
        public void BitOutDef_DspInit()
        {
            // Paints a horizontal gradient (dark at both ends, control colour in the middle) with
            // a centred caption straight onto LinePictureBox1. Drawing done through CreateGraphics
            // is not kept by the control and is wiped by its next repaint, which is why every
            // Paint event re-arms DspInitTimer so the header is drawn again just after the
            // control's own paint.
            Color BaseColor = System.Drawing.SystemColors.Control;
            int wkWidth;
            Graphics g = LinePictureBox1.CreateGraphics();
            LinearGradientBrush lgb = new LinearGradientBrush(g.VisibleClipBounds, Color.White, Color.White, LinearGradientMode.Horizontal);
            // ブラシを作る矩形範囲、両端の色、グラデーションの方向を指定し、ブラシを作る
            ColorBlend cb = new ColorBlend();
            // Blend stops at 0, 0.5 and 1 across the box width, paired one-to-one with the three
            // colours below.
            cb.Positions = new float[] { 0.0f, 0.5f, 1.0f };
            cb.Colors = new Color[] { SystemColors.ControlDarkDark, BaseColor, SystemColors.ControlDarkDark };
            lgb.InterpolationColors = cb;
            // ブラシに色の変化のさせ方を指定
            g.FillRectangle(lgb, g.VisibleClipBounds);
            // 四角を描く

            wkWidth = LinePictureBox1.Width / 2 - 42;
            // wkWidth is half the box width less 42, which roughly centres the caption; with the
            // designer width 486 it starts at x = 243 - 42 = 201.
            System.Drawing.Font ft = new System.Drawing.Font("MS UI Gothic",
            14, FontStyle.Bold);
            // 描く文字列
            g.DrawString("接点出力", ft, Brushes.Gray, wkWidth, 6);
            // 上記で指定したフォントの作成、第一引数での指定フォント、第二引数でフォントのサイズ、第三以降の引数でフォントの形を設定
            lgb.Dispose();
            // The brush, graphics and font are created on every call, so each one is disposed
            // here.
            g.Dispose();
            ft.Dispose();
            // Clears the current cell so that no cell shows as picked after the redraw.
            BitOutGridViewEx.CurrentCell = null;
        }
        /// <summary>
        /// 変数初期化
        /// </summary>
        public void BitOutDef_VariInit()
        {
            //種類制御
            MemKindComboBox.Items.Clear();
            // Fills the kind list by maker: for maker 1 from the CComFunc bit-device name table,
            // stopping at its first empty name or after six entries; for maker 2 Y and M, plus B
            // unless iTypeNmb is 2.
            if (CComFunc.EnvSet.iPlcMaker == 1)
            {
                for (int i = 0; i < 6; i++)
                {
                    if (CComFunc.strOMRON_BitDev[i] == "")
                    {
                        break;
                    }
                    MemKindComboBox.Items.Add(CComFunc.strOMRON_BitDev[i]);
                }
            }
            else if (CComFunc.EnvSet.iPlcMaker == 2)
            {
                MemKindComboBox.Items.Add("Y");
                MemKindComboBox.Items.Add("M");
                if (CComFunc.EnvSet.iTypeNmb != 2)
                {
                    MemKindComboBox.Items.Add("B");
                }
            }
            int i1;
            bool bJu = false;
            // Picks the first of the six kinds that has stored entries; for counts {0, 0, 12, 0,
            // 0, 0} the loop stops with i1 = 2, so kind number 3 is converted to its list
            // position. If every count is zero, i1 falls back to 0 and the first item is shown.
            for (i1 = 0; i1 < 6; i1++)
            {
                if (CDataBase.iDgtOutDevQty[i1] != 0)
                {
                    bJu = true;
                    break;
                }
            }
            if (bJu)
            {
                // Setting SelectedIndex can raise TextChanged, whose handler already loads the
                // buffer and grid; the lines below then load kind i1 + 1 once more.
                MemKindComboBox.SelectedIndex = ComFuncBitOut.DevKindNmbToIndex(i1 + 1, 2, 1);
            }
            else
            {
                i1 = 0;
                MemKindComboBox.SelectedIndex = i1;
            }
            // A fresh zeroed buffer, so slots past the loaded count have sDevKnd 0 and end the
            // list scans.
            DigitalOutputBuf = new DIGTAL_DSPBUF[6000];
            Array.Clear(DigitalOutputBuf, 0, 6000);
            OutDgtlBufSet(i1 + 1);
            OutDgtlDefDsp(CDataBase.iDgtOutDevQty[i1]);
            BitOutGridViewEx.CurrentCell = null;
            // The paste button caption follows the maker setting, with a third caption for any
            // other maker value.
            if (CComFunc.EnvSet.iPlcMaker == 1)
            {
                CopyButton.Text = "CX-Prog.から貼付";
            }
            else if (CComFunc.EnvSet.iPlcMaker == 2)
            {
                CopyButton.Text = "ツールから貼付";
            }
            else
            {
                CopyButton.Text = "KV STU.から貼付";
            }
            // The grid now matches stored data, so the edit flag and picked cell are reset.
            bEdit = false;
            iSelectSell_Col = -1;
            iSelectSell_Row = -1;
        }
        /// <summary>
        /// 描画事件
        /// </summary>
        private void LinePictureBox1_Paint(object sender, PaintEventArgs e)
        {
            // Only arms the timer; the header is drawn on the next tick, after this paint has
            // finished.
            DspInitTimer.Enabled = true;
        }
        /// <summary>
        /// 表示タイマ処理事件
        /// </summary>
        private void DspInitTimer_Tick(object sender, EventArgs e)
        {
            // Disabled first so each Paint causes one redraw rather than a repeating one.
            DspInitTimer.Enabled = false;
            BitOutDef_DspInit();
        }
        /// <summary>
        /// 表の初期化
        /// </summary>
        private void BitOutGridInit()
        {
            // Column order is fixed and indexed by number everywhere: 0 address, 1 name, 2 TAG, 3
            // group, 4 property, 5 symbol image.
            DataGridViewTextBoxColumn TextColumn1 = new DataGridViewTextBoxColumn();
            TextColumn1.HeaderText = "アドレス";
            DataGridViewTextBoxColumn TextColumn2 = new DataGridViewTextBoxColumn();
            TextColumn2.HeaderText = "名称";
            DataGridViewTextBoxColumn TextColumn3 = new DataGridViewTextBoxColumn();
            TextColumn3.HeaderText = "TAG";
            DataGridViewTextBoxColumn TextColumn4 = new DataGridViewTextBoxColumn();
            TextColumn4.HeaderText = "グループ";
            DataGridViewTextBoxColumn TextColumn5 = new DataGridViewTextBoxColumn();
            TextColumn5.HeaderText = "属性";
            DataGridViewImageColumn IconColumn1 = new DataGridViewImageColumn();
            IconColumn1.HeaderText = "記号";
            IconColumn1.ValuesAreIcons = false;
            IconColumn1.CellTemplate = new DataGridViewImageCellEx();
            // A null NullValue makes empty image cells, including the new row's, show nothing
            // instead of the default placeholder image.
            IconColumn1.DefaultCellStyle.NullValue = null;
            IconColumn1.ImageLayout = DataGridViewImageCellLayout.Zoom;
            IconColumn1.Description = "記号";
            IconColumn1.Name = "記号";

            BitOutGridViewEx.Columns.Add(TextColumn1);    // アドレス
            BitOutGridViewEx.Columns.Add(TextColumn2);    // 名称
            BitOutGridViewEx.Columns.Add(TextColumn3);    // TAG
            BitOutGridViewEx.Columns.Add(TextColumn4);    // グループ
            BitOutGridViewEx.Columns.Add(TextColumn5);    // 属性
            BitOutGridViewEx.Columns.Add(IconColumn1);    // 記号

            BitOutGridViewEx.RowHeadersVisible = false;     // 行見出し非表示

            // Widths add up to 763; the grid width of 783 leaves room for the vertical scroll bar
            // and borders.
            BitOutGridViewEx.Columns[0].Width = 70;
            BitOutGridViewEx.Columns[1].Width = 253;
            BitOutGridViewEx.Columns[2].Width = 70;
            BitOutGridViewEx.Columns[3].Width = 80;
            BitOutGridViewEx.Columns[4].Width = 240;
            BitOutGridViewEx.Columns[5].Width = 50;

            BitOutGridViewEx.Width = 775 + 8;
            int hei = BitOutGridViewEx.RowTemplate.Height;
            // Tall enough for 23 template rows, 21 × 23 = 483 pixels at the designer row height.
            BitOutGridViewEx.Height = hei * 23;
            // The trailing new row is where users type entries to append them; CellEndEdit handles
            // edits made in it.
            BitOutGridViewEx.AllowUserToAddRows = true;
            BitOutGridViewEx.AllowUserToResizeColumns = false;
            BitOutGridViewEx.AllowUserToResizeRows = false;
            // MultiSelect lets delete act on many rows at once, while insert refuses more than one
            // selected cell.
            BitOutGridViewEx.MultiSelect = true;
            foreach (DataGridViewColumn c in BitOutGridViewEx.Columns)
            {
                // Sorting would break the rule that grid row i shows buffer slot i, so it is
                // turned off for every column.
                c.SortMode = DataGridViewColumnSortMode.NotSortable;
            }

            // Group, property and symbol are set only through the sub-forms or the Enter key,
            // never by typing.
            BitOutGridViewEx.Columns[3].ReadOnly = true;         // グループ
            BitOutGridViewEx.Columns[4].ReadOnly = true;         // 属性
            BitOutGridViewEx.Columns[5].ReadOnly = true;         // 記号

            BitOutGridViewEx.AlternatingRowsDefaultCellStyle.BackColor = Color.LemonChiffon;  // 交互に色付け
            BitOutGridViewEx.CurrentCell = null;
        }
        /// <summary>
        /// データバッファのセット
        /// </summary>
        /// <param name="iDevKndNmb"></param>
        private void OutDgtlBufSet(int iDevKndNmb)
        {
            // iDevKndNmb is 1-based, so kind 1 reads row 0 of the count and definition tables.
            // Only the listed fields are copied; iDevNmb, iDevBit and bIconChg keep the values
            // already in the slot, which are zero in a freshly allocated buffer.
            int iDevQty = CDataBase.iDgtOutDevQty[iDevKndNmb - 1];
            for (int i = 0; i < iDevQty; i++)
            {
                DigitalOutputBuf[i].sDevKnd = CDataBase.DgtOut_Def[iDevKndNmb - 1, i].sDevKnd;
                DigitalOutputBuf[i].strDgDevNmb = CDataBase.DgtOut_Def[iDevKndNmb - 1, i].strDgDevNmb;
                DigitalOutputBuf[i].strDigitalName = CDataBase.DgtOut_Def[iDevKndNmb - 1, i].strDigitalName;
                DigitalOutputBuf[i].strDgTagName = CDataBase.DgtOut_Def[iDevKndNmb - 1, i].strDgTagName;
                DigitalOutputBuf[i].sGrpNmb = CDataBase.DgtOut_Def[iDevKndNmb - 1, i].sGrpNmb;
                DigitalOutputBuf[i].strProperty = CDataBase.DgtOut_Def[iDevKndNmb - 1, i].strProperty;
                DigitalOutputBuf[i].iImgNmb = CDataBase.DgtOut_Def[iDevKndNmb - 1, i].iImgNmb;
                DigitalOutputBuf[i].sDigitalType = CDataBase.DgtOut_Def[iDevKndNmb - 1, i].sDigitalType;
                DigitalOutputBuf[i].sActType = CDataBase.DgtOut_Def[iDevKndNmb - 1, i].sActType;
                DigitalOutputBuf[i].sCuplNmb = CDataBase.DgtOut_Def[iDevKndNmb - 1, i].sCuplNmb;
            }
        }
        /// <summary>
        /// 表の初期表示
        /// </summary>
        /// <param name="iDevQty"></param>
        private void OutDgtlDefDsp(int iDevQty)
        {
            // Rebuilds the grid from buffer slots 0 to iDevQty - 1. Callers may pass a count
            // larger than the filled entries (insert, paste), and the extra zeroed slots then show
            // as blank rows.
            BitOutGridViewEx.Rows.Clear();

            for (int i = 0; i < iDevQty; i++)
            {
                string strGrpName;
                short sGrpNmb = DigitalOutputBuf[i].sGrpNmb;
                // Group numbers are 1-based into strPlantGrpName and 0 means none; sGrpNmb 3 shows
                // strPlantGrpName[2].
                if (sGrpNmb > 0)
                {
                    strGrpName = CDataBase.strPlantGrpName[sGrpNmb - 1];
                }
                else
                {
                    strGrpName = "";
                }
                // The row is added with a placeholder icon, which the lines below then replace or
                // clear.
                BitOutGridViewEx.Rows.Add(DigitalOutputBuf[i].strDgDevNmb,
                                   DigitalOutputBuf[i].strDigitalName,
                                   DigitalOutputBuf[i].strDgTagName,
                                   strGrpName,
                                   DigitalOutputBuf[i].strProperty,
                                   SystemIcons.Application);
                // Image number 0 means no symbol, so the cell is cleared; any other number indexes
                // ActImageList.
                if (DigitalOutputBuf[i].iImgNmb != 0)
                {
                    BitOutGridViewEx[5, i].Value = CDataBase.ActImageList[DigitalOutputBuf[i].iImgNmb];
                }
                else
                {
                    BitOutGridViewEx[5, i].Value = null;
                }
            }
        }
        /// <summary>
        /// 種類変更処理
        /// </summary>
        private void MemKindComboBox_TextChanged(object sender, EventArgs e)
        {
            // Pending edits are warned about (through the Click handler) and dropped before the
            // reload, also when the kind is changed by keyboard and no Click is raised.
            if (bEdit)
            {
                MemKindComboBox_Click(sender, e);
            }
            // List position plus one, with arguments 2 and 1, gives the 1-based kind number that
            // indexes the CDataBase tables.
            int iIdx = MemKindComboBox.SelectedIndex + 1;
            int iDevKndNmb = ComFuncBitOut.GetDevKindNmb(iIdx, 2, 1);
            // Rebuilding from CDataBase here drops any unsaved rows of the previous kind.
            DigitalOutputBuf = new DIGTAL_DSPBUF[6000];
            OutDgtlBufSet(iDevKndNmb);
            OutDgtlDefDsp(CDataBase.iDgtOutDevQty[iDevKndNmb - 1]);
        }
        /// <summary>
        /// 表ダブルクリック処理
        /// </summary>
        private void BitOutGridViewEx_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Double-clicking the address cell of a row with no address puts the prefix from
            // GetDevTopChar for the current kind into the cell to start typing from. The buffer is
            // not changed here; it takes the address only when the edit ends in CellEndEdit.
            if (e.ColumnIndex == 0)
            {
                int iRecNo = e.RowIndex;
                // A header double-click gives row -1.
                if (iRecNo < 0)
                {
                    return;
                }
                // Rows that already have an address are left as they are.
                string strDevNmb = DigitalOutputBuf[iRecNo].strDgDevNmb;
                if (strDevNmb != "" && strDevNmb != null)
                {
                    return;
                }
                int iIdx = MemKindComboBox.SelectedIndex + 1;
                int iDevKndNmb = ComFuncBitOut.GetDevKindNmb(iIdx, 2, 1);
                string strChar = ComFuncBitOut.GetDevTopChar(iDevKndNmb);
                BitOutGridViewEx[0, iRecNo].Value = strChar;
                return;
            }

            // Names, tags and the symbol column only record the cell here; groups and properties
            // open their sub-forms.
            bEdit = true;
            iSelectSell_Col = e.ColumnIndex;
            iSelectSell_Row = e.RowIndex;

            if (e.ColumnIndex == 3)
            {
                GrpNameFormDsp();
                return;
            }
            if (e.ColumnIndex == 4)
            {
                PrtySetFormDsp();
                return;
            }
        }
        /// <summary>
        /// 表セルのクリック処理
        /// </summary>
        private void BitOutGridViewEx_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Any click, including on a header (row or column -1), counts as an edit and records
            // the cell.
            bEdit = true;
            iSelectSell_Col = e.ColumnIndex;
            iSelectSell_Row = e.RowIndex;
        }
        /// <summary>
        /// グループ設定ボタンのクリック処理
        /// </summary>
        private void GrpNameButton_Click(object sender, EventArgs e)
        {
            // The group button works only after a cell in the group column has been picked by
            // click, double-click or Enter.
            if (iSelectSell_Row == -1 || iSelectSell_Col != 3)
            {
                MessageBox.Show("設定する箇所を選択してください。", "確認", MessageBoxButtons.OK,
                MessageBoxIcon.Question);
                return;
            }
            GrpNameFormDsp();
        }
        /// <summary>
        /// 属性設定ボタンのクリック処理
        /// </summary>
        private void PtyButton_Click(object sender, EventArgs e)
        {
            // Same rule as the group button, for the property column.
            if (iSelectSell_Row == -1 || iSelectSell_Col != 4)
            {
                MessageBox.Show("設定する箇所を選択してください。", "確認", MessageBoxButtons.OK,
                       MessageBoxIcon.Question);
                return;
            }
            PrtySetFormDsp();
        }
        /// <summary>
        /// グループ設定画面の表示
        /// </summary>
        private void GrpNameFormDsp()
        {
            // Only one group sub-form at a time; the flag stays set after this call.
            if (bGroupDsp)
            {
                return;
            }
            bGroupDsp = true;
            GrpBitOutDef = new GroupInputForm();
            // The sub-form gets this form so it can call GroupNameSet; as Owner it stays above
            // this form.
            GrpBitOutDef.BitOutDefSet(this);
            GrpBitOutDef.Owner = this;

            // Opens at the mouse pointer, flipped up or left when it would run past the primary
            // screen's bottom or right edge. With a screen height of 1080, pointer y 900 and form
            // height 300, 1080 - 1200 < 0, so y becomes 600.
            int iXPos = Cursor.Position.X;
            int iYPos = Cursor.Position.Y;
            int iHeight = Screen.PrimaryScreen.Bounds.Height;
            int iWidth = Screen.PrimaryScreen.Bounds.Width;
            if (iHeight - (iYPos + GrpBitOutDef.Height) < 0)
            {
                iYPos = iYPos - GrpBitOutDef.Height;
            }
            if (iWidth - (iXPos + GrpBitOutDef.Width) < 0)
            {
                iXPos = iXPos - GrpBitOutDef.Width;
            }
            GrpBitOutDef.Location = new System.Drawing.Point(iXPos, iYPos);
            GrpBitOutDef.Show();
            // Initialised only after Show, once the sub-form is on screen.
            GrpBitOutDef.GrpInputDspInit();
        }
        /// <summary>
        /// 属性設定画面の表示
        /// </summary>
        private void PrtySetFormDsp()
        {
            if (bPrptyDsp)
            {
                return;
            }
            // Set before the form is created, so a second request is ignored from here on.
            bPrptyDsp = true;

            BitOutPrtyDef = new BitOutPrptyForm(this);
            // The sub-form is told which row it is editing before it is shown.
            BitOutPrtyDef.BitOutPrpty_DspInit(iSelectSell_Row);
            BitOutPrtyDef.Show();
        }
        /// <summary>
        /// グループ番号の設定
        /// </summary>
        /// <param name="strGrpName"></param>
        /// <param name="sGroupNmb"></param>
        public void GroupNameSet(string strGrpName, short sGroupNmb)
        {
            // Called by the group sub-form; it writes to whichever row iSelectSell_Row holds at
            // that moment, and clicks on the grid update that field while the sub-form is open.
            DigitalOutputBuf[iSelectSell_Row].sGrpNmb = sGroupNmb;
            BitOutGridViewEx[3, iSelectSell_Row].Value = strGrpName;
        }
        /// <summary>
        /// 属性番号の設定
        /// </summary>
        /// <param name="DspBuff"></param>
        public void BitOutPrptySet(DIGTAL_DSPBUF DspBuff)
        {
            // bIconChg records whether the symbol image number changed, so that at save time
            // BitOut_IconRefr updates icons only for those rows.
            if (DigitalOutputBuf[iSelectSell_Row].iImgNmb != DspBuff.iImgNmb)
            {
                DigitalOutputBuf[iSelectSell_Row].bIconChg = true;
            }
            else
            {
                DigitalOutputBuf[iSelectSell_Row].bIconChg = false;
            }
            DigitalOutputBuf[iSelectSell_Row].strProperty = DspBuff.strProperty;
            DigitalOutputBuf[iSelectSell_Row].iImgNmb = DspBuff.iImgNmb;
            DigitalOutputBuf[iSelectSell_Row].sDigitalType = DspBuff.sDigitalType;
            DigitalOutputBuf[iSelectSell_Row].sActType = DspBuff.sActType;
            DigitalOutputBuf[iSelectSell_Row].sCuplNmb = DspBuff.sCuplNmb;
            BitOutGridViewEx[4, iSelectSell_Row].Value = DspBuff.strProperty;
            // The image is looked up by number, so number 0 shows entry 0 of ActImageList here,
            // unlike the load path, which clears the cell for 0.
            BitOutGridViewEx[5, iSelectSell_Row].Value = CDataBase.ActImageList[DspBuff.iImgNmb];
        }
        /// <summary>
        /// 保存ボタンのクリック処理
        /// </summary>
        private void BitOutSaveButton_Click(object sender, EventArgs e)
        {
            // Nothing is written unless every check passes; the check has already shown its own
            // message and scrolled to the row.
            if (!JudErrCheckBitOut())
            {
                return;
            }
            if (BitOutDefSaveExe())
            {
                MessageBox.Show("保存しました。", "確認", MessageBoxButtons.OK,
                        MessageBoxIcon.Information);
            }
            else
            {
                // A false result means either the row limit stopped the save before writing, or
                // the file was written but the block build reported failure.
                if (bTryQtyOver)
                {
                    MessageBox.Show("試用版のため、設定数を50行以下にしてください。（製品版は6000行まで）", "エラー",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                }
                else
                {
                    MessageBox.Show("模擬できない状態ですので、今入力した内容を削除してください。", "エラー",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                }
            }
            // The edit flag is cleared whatever the outcome, so closing after this click does not
            // ask again.
            bEdit = false;
        }
        /// <summary>
        /// 設定終了
        /// </summary>
        /// <returns></returns>
        public bool BitOutDefSaveExe()
        {
            int iDevQty;
            int iIdx = MemKindComboBox.SelectedIndex + 1;
            int iDevKndNmb = ComFuncBitOut.GetDevKindNmb(iIdx, 2, 1);
            //数量
            for (iDevQty = 0; iDevQty < 6000; iDevQty++)
            {
                // The entry count is the index of the first slot with an empty address; if rows 0
                // to 9 have addresses and row 10 has none, 10 entries are saved and anything after
                // the gap is not.
                if (DigitalOutputBuf[iDevQty].strDgDevNmb == null || DigitalOutputBuf[iDevQty].strDgDevNmb == "")
                {
                    break;
                }
            }
            // Unless the use mode is "71", more than 50 entries stop the save before anything is
            // written.
            if (CDataBase.strUseMode != "71")
            {
                if (iDevQty > 50)
                {
                    bTryQtyOver = true;
                    return false;
                }
                bTryQtyOver = false;
            }
            // The count must be stored before writing, because DgtlOutFileWrite takes every kind's
            // count, including this one, from CDataBase.
            CDataBase.iDgtOutDevQty[iDevKndNmb - 1] = iDevQty;
            DgtlOutFileWrite(iDevKndNmb, iDevQty);
            // The file is read back so that CDataBase reflects what was written, and the block is
            // then built for this kind; its result becomes the return value.
            ComFuncBitOut.DgtlOutFileRead();                     // ファイルの読み直し
            bool bFlg = ComFuncBitOut.MakeDevBlock(iDevKndNmb, 1); // ブロックファイルの作成

            // Icons are refreshed whether or not the block build succeeded.
            BitOut_IconRefr();
            return bFlg;
        }
        /// <summary>
        /// ファイル書き
        /// </summary>
        /// <param name="iDevKnd"></param>
        /// <param name="iNewQty"></param>
        private void DgtlOutFileWrite(int iDevKnd, int iNewQty)
        {
            // Layout: six lines "&count" (one per kind), a blank line, then for each kind with
            // entries a line "&kind" followed by one 15-field comma-separated line per entry and a
            // blank line. Counts {2, 0, 0, 0, 0, 0} give "&2", five lines of "&0", a blank line,
            // "&1", two entry lines and a blank line.
            StringBuilder strBuilder = new StringBuilder();
            for (int i = 0; i < 6; i++)
            {
                strBuilder.Append("&" + CDataBase.iDgtOutDevQty[i].ToString() + "\n");
            }
            strBuilder.Append("\n");
            for (int i = 0; i < 6; i++)
            {
                int iDevQty = CDataBase.iDgtOutDevQty[i];
                if (iDevQty != 0)
                {
                    strBuilder.Append("&" + Convert.ToString(i + 1) + "\n");
                    for (int j = 0; j < iDevQty; j++)
                    {
                        // Kinds other than the edited one are written from CDataBase unchanged;
                        // the edited kind is written from the working buffer, with five zeros in
                        // the last five fields.
                        if (i + 1 != iDevKnd)
                        {
                            // Fields are joined with bare commas, so a comma inside a name or tag
                            // would shift every later field; the save check and the paste path
                            // keep commas out of these strings.
                            strBuilder.Append(CDataBase.DgtOut_Def[i, j].sDevKnd.ToString() + ","
                                + CDataBase.DgtOut_Def[i, j].strDgDevNmb + ","
                                + CDataBase.DgtOut_Def[i, j].strDigitalName + ","
                                + CDataBase.DgtOut_Def[i, j].strDgTagName + ","
                                + CDataBase.DgtOut_Def[i, j].sGrpNmb.ToString() + ","
                                + CDataBase.DgtOut_Def[i, j].strProperty + ","
                                + CDataBase.DgtOut_Def[i, j].iImgNmb.ToString() + ","
                                + CDataBase.DgtOut_Def[i, j].sDigitalType.ToString() + ","
                                + CDataBase.DgtOut_Def[i, j].sActType.ToString() + ","
                                + CDataBase.DgtOut_Def[i, j].sCuplNmb.ToString() + ","
                                + CDataBase.DgtOut_Def[i, j].iYob1.ToString() + ","
                                + CDataBase.DgtOut_Def[i, j].iYob2.ToString() + ","
                                + CDataBase.DgtOut_Def[i, j].iYob3.ToString() + ","
                                + CDataBase.DgtOut_Def[i, j].iYob4.ToString() + ","
                                + CDataBase.DgtOut_Def[i, j].iYob5.ToString() + "\n");
                        }
                        else
                        {
                            strBuilder.Append(DigitalOutputBuf[j].sDevKnd.ToString() + ","
                                + DigitalOutputBuf[j].strDgDevNmb + ","
                                + DigitalOutputBuf[j].strDigitalName + ","
                                + DigitalOutputBuf[j].strDgTagName + ","
                                + DigitalOutputBuf[j].sGrpNmb.ToString() + ","
                                + DigitalOutputBuf[j].strProperty + ","
                                + DigitalOutputBuf[j].iImgNmb.ToString() + ","
                                + DigitalOutputBuf[j].sDigitalType.ToString() + ","
                                + DigitalOutputBuf[j].sActType.ToString() + ","
                                + DigitalOutputBuf[j].sCuplNmb.ToString() + ","
                                + "0,0,0,0,0" + "\n");
                        }
                    }
                    strBuilder.Append("\n");
                }
            }
            // The file in the project folder is overwritten in full with Shift_JIS text.
            string strFileNm = ComFuncBitOut.strProjDirCom + "\\" + ComFuncBitOut.strDgtOutDefFile;
            StreamWriter sw = new StreamWriter(strFileNm, false, Encoding.GetEncoding("shift_jis"));
            sw.Write(strBuilder.ToString());
            //ライターを閉じる
            sw.Close();
        }


        /// <summary>
        /// 表セル編集終了処理
        /// </summary>
        private void BitOutGridViewEx_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            int iIndex_Col;
            int iIndex_Row;
            // Mono raises CellEndEdit for a row typed into the grid's new row before it adds that
            // row, so the cell still reads empty; the call is handed on to run once the row is in.
            if (sender == BitOutGridViewEx && e.RowIndex == BitOutGridViewEx.NewRowIndex)
            {
                // The handler is queued to run again with the same arguments once the current
                // message has been handled.
                BeginInvoke(new DataGridViewCellEventHandler(BitOutGridViewEx_CellEndEdit), this, e);
                return;
            }

            iIndex_Col = e.ColumnIndex;
            iIndex_Row = e.RowIndex;
            // A cleared cell resets its field; clearing the address sets sDevKnd to 0 and leaves
            // strDgDevNmb, so the row ends the sDevKnd-based list scans, and entries after it are
            // dropped by delete and insert.
            if (BitOutGridViewEx[iIndex_Col, iIndex_Row].Value == null)
            {
                switch (iIndex_Col)
                {
                    case 0:
                        DigitalOutputBuf[iIndex_Row].sDevKnd = 0;
                        break;
                    case 1:
                        DigitalOutputBuf[iIndex_Row].strDigitalName = "";
                        break;
                    case 2:
                        DigitalOutputBuf[iIndex_Row].strDgTagName = "";
                        break;
                    default:
                        break;
                }
                return;
            }
            switch (iIndex_Col)
            {
                // The typed address is checked against the current kind; on failure the cell is
                // emptied and the buffer keeps its old values.
                case 0:
                    int iDevKnd;
                    int iIdx = MemKindComboBox.SelectedIndex + 1;
                    iDevKnd = ComFuncBitOut.GetDevKindNmb(iIdx, 2, 1);
                    if (!ComFuncBitOut.JudDevNmb(BitOutGridViewEx[iIndex_Col, iIndex_Row].Value.ToString(), iDevKnd, 2))
                    {
                        // A message box opened while the grid ends the edit lets the title's redraw clear
                        // CurrentCell under Mono's EndEdit, which then fails; so it opens once the edit ended.
                        BeginInvoke((MethodInvoker)delegate { MessageBox.Show("アドレスの表現が間違っています。", "エラー",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Error); });
                        BitOutGridViewEx[iIndex_Col, iIndex_Row].Value = "";
                        break;
                    }
                    // On success the buffer and the cell both take CComFunc.strDevNmbIn, and
                    // setting sDevKnd to the current kind makes the row count as a filled entry in
                    // the list scans.
                    DigitalOutputBuf[iIndex_Row].strDgDevNmb = CComFunc.strDevNmbIn;
                    BitOutGridViewEx[iIndex_Col, iIndex_Row].Value = CComFunc.strDevNmbIn;
                    DigitalOutputBuf[iIndex_Row].sDevKnd = (short)(ComFuncBitOut.GetDevKindNmb(iIdx, 2, 1));
                    break;
                case 1:
                    // Names and tags are stored as typed; commas are caught by the save check.
                    DigitalOutputBuf[iIndex_Row].strDigitalName = BitOutGridViewEx[iIndex_Col, iIndex_Row].Value.ToString();
                    break;
                case 2:
                    DigitalOutputBuf[iIndex_Row].strDgTagName = BitOutGridViewEx[iIndex_Col, iIndex_Row].Value.ToString();
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// 一括貼付ボタンのクリック処理
        /// </summary>
        private void CopyButton_Click(object sender, EventArgs e)
        {
            // The template row and its start mode must be settled before the clipboard text is
            // parsed.
            if (!SetCopyData())
            {
                return;
            }
            if (Clipboard.ContainsText())
            {
                string strText = System.Windows.Forms.Clipboard.GetText();
                // Commas would split a name across fields in the saved file, so they become
                // underscores.
                strText = strText.Replace(",", "_");
                ToolCopyProc(strText);
            }
            else
            {
                MessageBox.Show("クリップボードにコピーされた文字列がありません。", "確認",
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            // Marked edited even when the clipboard held no text.
            bEdit = true;
        }
        /// <summary>
        /// 値の初期化
        /// </summary>
        /// <returns></returns>
        private bool SetCopyData()
        {
            // The template depends on the current cell, so nothing can be pasted without one.
            if (BitOutGridViewEx.CurrentCell == null)
            {
                MessageBox.Show("貼り付ける行を選択してください。", "確認",
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }
            // The template is the current cell's row, whether it was picked by mouse or keyboard.
            iSelectSell_Col = BitOutGridViewEx.CurrentCell.ColumnIndex;
            iSelectSell_Row = BitOutGridViewEx.CurrentCell.RowIndex;

            // A null address on row 0 cannot use the row above, so it is refused; on any other row
            // a null or empty address makes the row above the template.
            if (BitOutGridViewEx[0, iSelectSell_Row].Value == null)
            {
                if (iSelectSell_Row == 0)
                {
                    MessageBox.Show("先頭アドレスを設定してください。", "確認",
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }
                bNowLine = false;
            }
            else if (BitOutGridViewEx[0, iSelectSell_Row].Value.ToString() != "")
            {
                bNowLine = true;
            }
            else
            {
                bNowLine = false;
            }

            if (bNowLine)
            {
                if (BitOutGridViewEx[0, iSelectSell_Row].Value == null)
                {
                    MessageBox.Show("先頭アドレスを設定してください。", "確認",
                       MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }
                // Null and empty values are tested separately for the group and property cells,
                // since ToString would fail on null.
                if (BitOutGridViewEx[3, iSelectSell_Row].Value == null)
                {
                    MessageBox.Show("グループを設定してください。", "確認",
                       MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }
                if (BitOutGridViewEx[4, iSelectSell_Row].Value == null)
                {
                    MessageBox.Show("属性を設定してください。", "確認",
                       MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }                         

                if (BitOutGridViewEx[0, iSelectSell_Row].Value.ToString() == "")
                {
                    MessageBox.Show("先頭アドレスを設定してください。", "確認",
                       MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }
                if (BitOutGridViewEx[3, iSelectSell_Row].Value.ToString() == "")
                {
                    MessageBox.Show("グループを設定してください。", "確認",
                       MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }
                if (BitOutGridViewEx[4, iSelectSell_Row].Value.ToString() == "")
                {
                    MessageBox.Show("属性を設定してください。", "確認",
                       MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }
                // Pasting must start from the address column, in either mode.
                if (iSelectSell_Col != 0)
                {
                    MessageBox.Show("アドレスの列を選択してください。", "確認",
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }
                CopyData = DigitalOutputBuf[iSelectSell_Row];
                return true;
            }

            // Convert.ToString returns an empty string for null, so a null or empty cell in the
            // row above fails each of these checks.
            if (Convert.ToString(BitOutGridViewEx[0, iSelectSell_Row - 1].Value) == "")
            {
                MessageBox.Show("上の行のアドレスを設定してください。", "確認",
                   MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }
            if (Convert.ToString(BitOutGridViewEx[3, iSelectSell_Row - 1].Value) == "")
            {
                MessageBox.Show("上の行のグループを設定してください。", "確認",
                   MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }
            if (Convert.ToString(BitOutGridViewEx[4, iSelectSell_Row - 1].Value) == "")
            {
                MessageBox.Show("上の行の属性を設定してください。", "確認",
                   MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }
            if (iSelectSell_Col != 0)
            {
                MessageBox.Show("アドレスの列を選択してください。", "確認",
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }
            CopyData = DigitalOutputBuf[iSelectSell_Row - 1];
            return true;
        }

        /// <summary>
        /// Pastes one row per name in the given text, taking each new address by stepping from the
        /// template, and makes room by moving later entries down first.
        /// </summary>
        public void ToolCopyProc(string strNameText)
        {
            int i;
            // =======​（１−１）トークンの数を数える
            int iTokenCount;
            int iBufSize = strNameText.Length;
            // First pass only counts names: GetStringUnit is called until iChrPnt runs past the
            // text length, up to 1000 times, and the number of calls before that becomes
            // iTokenCount.
            ComFuncBitOut.iChrPnt = 0;
            for (i = 0; i < 1000; i++)
            {
                string strNameXchg = ComFuncBitOut.GetStringUnit(strNameText, iBufSize);
                if (ComFuncBitOut.iChrPnt > iBufSize)
                {
                    break;
                }
            }
            // =======​（１−２）件数を数える
            iTokenCount = i;
            // ====== ２）確保した行数に達するまで、末尾側から挿入行数分ずつずらす
            // ======（２−１）データ数をカウントし、最終のインデックス、行数を求める
            for (i = 0; i < 6000; i++)
            {
                // i becomes the number of filled entries, up to the first slot with sDevKnd 0.
                if (DigitalOutputBuf[i].sDevKnd == 0)
                {
                    break;
                }
            }
            int ii;
            // Number of rows redisplayed at the end; 10 entries and 3 names give 13.
            int iStart_Row = iTokenCount + i;
            // =======​（２−２）挿入する行が、選択データより後ろであれば、選択データの直後から行数分ずつ後ろにずらしながらデータをコピー
            if (i > iSelectSell_Row && i > 1)
            {
                // Moves entries below the target down so the pasted names fit. When the target row
                // itself is overwritten, the shift is one less. With 10 entries, target row 4 in
                // that mode and 3 names: ii starts at 12, entries 5 to 9 move to 7 to 11, and rows
                // 4 to 6 receive the names.
                ii = i + iTokenCount;
                if (bNowLine || (DigitalOutputBuf[iSelectSell_Row].sDevKnd != 0))
                {
                    ii -= 1;
                }
                while (i > iSelectSell_Row)
                {
                    DigitalOutputBuf[ii] = DigitalOutputBuf[i];    //データコピー
                    ii--;
                    i--;
                }
            }
            // =====  ３）貼り付ける行より前あるいは、その行にデータがない場合は、入力処理
            // =====  ３−１）同じ行終了（--RowIndex＜０）になるまで繰り返し処理
            // =====（３−２）初回データ入力処理
            string strName;
            // The template address goes through BitDevNmbDec and its first output becomes the
            // start, so that the BitDevNmbInc below gives the first pasted row's address. The grid
            // row is removed here, but the grid is rebuilt from the buffer at the end.
            if (bNowLine)
            {
                int iNmb, iBit;
                ComFuncBitOut.BitDevNmbDec(CopyData.strDgDevNmb, out strName, out iNmb, out iBit);
                CopyData.strDgDevNmb = strName;
                BitOutGridViewEx.Rows.RemoveAt(iSelectSell_Row);
            }
            // Second pass parses the same text from the start, this time filling one buffer row
            // per name.
            iBufSize = strNameText.Length;
            ComFuncBitOut.iChrPnt = 0;
            for (i = 0; i < 1000; )
            {
                string strNameXchg = ComFuncBitOut.GetStringUnit(strNameText, iBufSize);
                if (ComFuncBitOut.iChrPnt > iBufSize)
                {
                    break;
                }
                // Each row takes the kind, group and property fields from the template, the name
                // as its name and an empty TAG.
                DigitalOutputBuf[iSelectSell_Row].sDevKnd = CopyData.sDevKnd;
                int iNmb, iBit;
                ComFuncBitOut.BitDevNmbInc(CopyData.strDgDevNmb, out strName, out iNmb, out iBit);
                DigitalOutputBuf[iSelectSell_Row].strDgDevNmb = strName;
                DigitalOutputBuf[iSelectSell_Row].iDevNmb = iNmb;
                DigitalOutputBuf[iSelectSell_Row].iDevBit = iBit;
                DigitalOutputBuf[iSelectSell_Row].strDigitalName = strNameXchg;
                DigitalOutputBuf[iSelectSell_Row].strDgTagName = "";
                DigitalOutputBuf[iSelectSell_Row].sGrpNmb = CopyData.sGrpNmb;
                DigitalOutputBuf[iSelectSell_Row].strProperty = CopyData.strProperty;
                DigitalOutputBuf[iSelectSell_Row].iImgNmb = CopyData.iImgNmb;
                DigitalOutputBuf[iSelectSell_Row].sDigitalType = CopyData.sDigitalType;
                DigitalOutputBuf[iSelectSell_Row].sActType = CopyData.sActType;
                DigitalOutputBuf[iSelectSell_Row].sCuplNmb = CopyData.sCuplNmb;
                // The template's address fields move on to the row just written, so the next step
                // continues from it.
                CopyData.strDgDevNmb = DigitalOutputBuf[iSelectSell_Row].strDgDevNmb;
                CopyData.iDevNmb = DigitalOutputBuf[iSelectSell_Row].iDevNmb;
                CopyData.iDevBit = DigitalOutputBuf[iSelectSell_Row].iDevBit;
                i++;
                // Ends one past the last pasted row, which is where the view scrolls and the
                // cursor lands.
                iSelectSell_Row++;
            }
            // The grid is rebuilt only once, after every pasted row is in the buffer.
            OutDgtlDefDsp(iStart_Row);
            BitOutGridViewEx.FirstDisplayedScrollingRowIndex = iSelectSell_Row;
            // The cell is selected on the timer tick, after the rebuilt grid has been processed.
            CellSelectTimer.Enabled = true;
        }
        /// <summary>
        /// カーソル移動処理のタイマ
        /// </summary>
        private void CellSelectTimer_Tick(object sender, EventArgs e)
        {
            // One-shot: disabled before selecting the address cell of the row after the paste.
            CellSelectTimer.Enabled = false;
            BitOutGridViewEx[0, iSelectSell_Row].Selected = true;
        }
        /// <summary>
        /// 表のキー入力処理
        /// </summary>
        private void BitOutGridViewEx_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter on an empty cell fills it. On rows below the first, it copies from the row
            // above: the address is stepped from the previous address for the current kind, and
            // the name, TAG, group number, or full property set and image are copied. On row 0,
            // the group comes from JudGrpNameSet and the property gets fixed defaults.
            if (e.KeyCode == Keys.Return)
            {
                if (BitOutGridViewEx.CurrentCell == null)
                {
                    return;
                }
                iSelectSell_Col = BitOutGridViewEx.CurrentCell.ColumnIndex;
                iSelectSell_Row = BitOutGridViewEx.CurrentCell.RowIndex;
                if (BitOutGridViewEx.CurrentCell.Value == null || BitOutGridViewEx.CurrentCell.Value.ToString() == "")
                {
                    if (iSelectSell_Row != 0)
                    {
                        switch (iSelectSell_Col)
                        {
                            case 0:                                  // アドレス
                                // A grid row is added before the address is filled, and the
                                // current cell is set back to the row being filled.
                                BitOutGridViewEx.Rows.Add();
                                BitOutGridViewEx.CurrentCell = BitOutGridViewEx[iSelectSell_Col, iSelectSell_Row];
                                string strDev;         // ビットデバイス
                                int iDevNmb, iDevBit;
                                ComFuncBitOut.BitDevNmbInc(DigitalOutputBuf[iSelectSell_Row - 1].strDgDevNmb,
                                    out strDev,
                                    out iDevNmb,
                                    out iDevBit);
                                DigitalOutputBuf[iSelectSell_Row].strDgDevNmb = strDev;
                                int iIdx = MemKindComboBox.SelectedIndex + 1;
                                DigitalOutputBuf[iSelectSell_Row].sDevKnd =
                                    (short)(ComFuncBitOut.GetDevKindNmb(iIdx, 2, 1));
                                BitOutGridViewEx[0, iSelectSell_Row].Value = DigitalOutputBuf[iSelectSell_Row].strDgDevNmb;
                                DigitalOutputBuf[iSelectSell_Row].iDevNmb = iDevNmb;
                                DigitalOutputBuf[iSelectSell_Row].iDevBit = iDevBit;
                                break;
                            case 1:                                  // 名称
                                DigitalOutputBuf[iSelectSell_Row].strDigitalName
                                    = DigitalOutputBuf[iSelectSell_Row - 1].strDigitalName;
                                BitOutGridViewEx[1, iSelectSell_Row].Value =
                                    DigitalOutputBuf[iSelectSell_Row].strDigitalName;
                                break;
                            case 2:                                  // TAG
                                DigitalOutputBuf[iSelectSell_Row].strDgTagName
                                    = DigitalOutputBuf[iSelectSell_Row - 1].strDgTagName;
                                BitOutGridViewEx[2, iSelectSell_Row].Value =
                                    DigitalOutputBuf[iSelectSell_Row].strDgTagName;
                                break;
                            case 3:                                  // グループ番号
                                DigitalOutputBuf[iSelectSell_Row].sGrpNmb
                                        = DigitalOutputBuf[iSelectSell_Row - 1].sGrpNmb;
                                if (DigitalOutputBuf[iSelectSell_Row].sGrpNmb > 0)
                                {
                                    BitOutGridViewEx[3, iSelectSell_Row].Value = CDataBase.strPlantGrpName[DigitalOutputBuf[iSelectSell_Row].sGrpNmb - 1];
                                }
                                else
                                {
                                    BitOutGridViewEx[3, iSelectSell_Row].Value = "";
                                }
                                break;
                            case 4:                                  // プロパティ番号
                                DigitalOutputBuf[iSelectSell_Row].strProperty
                                        = DigitalOutputBuf[iSelectSell_Row - 1].strProperty;
                                DigitalOutputBuf[iSelectSell_Row].iImgNmb
                                        = DigitalOutputBuf[iSelectSell_Row - 1].iImgNmb;
                                DigitalOutputBuf[iSelectSell_Row].sDigitalType
                                        = DigitalOutputBuf[iSelectSell_Row - 1].sDigitalType;
                                DigitalOutputBuf[iSelectSell_Row].sActType
                                        = DigitalOutputBuf[iSelectSell_Row - 1].sActType;
                                DigitalOutputBuf[iSelectSell_Row].sCuplNmb
                                       = DigitalOutputBuf[iSelectSell_Row - 1].sCuplNmb;
                                BitOutGridViewEx[4, iSelectSell_Row].Value =
                                    DigitalOutputBuf[iSelectSell_Row].strProperty;
                                BitOutGridViewEx[5, iSelectSell_Row].Value =
                                            CDataBase.ActImageList[DigitalOutputBuf[iSelectSell_Row].iImgNmb];
                                break;
                            default:
                                break;
                        }
                    }
                }
                // Tested again because the first block may have filled the cell; on row 0 that
                // block never runs, so this one applies.
                if (BitOutGridViewEx.CurrentCell.Value == null || BitOutGridViewEx.CurrentCell.Value.ToString() == "")
                {
                    if (iSelectSell_Row == 0)
                    {
                        switch (iSelectSell_Col)
                        {
                            case 0:
                                break;
                            case 1:
                                break;
                            case 2:
                                break;
                            case 3:
                                // JudGrpNameSet gives a 1-based group number, used directly to
                                // index strPlantGrpName after subtracting one.
                                DigitalOutputBuf[iSelectSell_Row].sGrpNmb = (short)ComFuncBitOut.JudGrpNameSet();
                                BitOutGridViewEx[3, iSelectSell_Row].Value = CDataBase.strPlantGrpName[DigitalOutputBuf[iSelectSell_Row].sGrpNmb - 1];
                                break;
                            case 4:
                                DigitalOutputBuf[iSelectSell_Row].strProperty = "その他";
                                DigitalOutputBuf[iSelectSell_Row].iImgNmb = CDataBase.iOutputImageNmb[0];     //その他
                                DigitalOutputBuf[iSelectSell_Row].sDigitalType = 0;
                                DigitalOutputBuf[iSelectSell_Row].sActType = 0;
                                DigitalOutputBuf[iSelectSell_Row].sCuplNmb = 0;
                                BitOutGridViewEx[4, iSelectSell_Row].Value =
                                    DigitalOutputBuf[iSelectSell_Row].strProperty;
                                BitOutGridViewEx[5, iSelectSell_Row].Value =
                                            CDataBase.ActImageList[DigitalOutputBuf[iSelectSell_Row].iImgNmb];
                                break;
                            default:
                                break;
                        }
                    }
                }
                // Enter on the symbol column moves only the stored pick to the next row's address
                // column; the grid's current cell is not changed here.
                if (iSelectSell_Col == 5)
                {
                    iSelectSell_Row++;
                    iSelectSell_Col = 0;
                }
            }
        }
        /// <summary>
        /// 閉じるボタンのクリック
        /// </summary>
        private void CloseButton_Click(object sender, EventArgs e)
        {
            Close();
        }
        /// <summary>
        /// 画面クローズ処理
        /// </summary>
        private void BitOutDefForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // With unsaved edits, answering No cancels the close and leaves the menu locked.
            if (bEdit)
            {
                if (MessageBox.Show("編集したデータが失われます。よろしいですか？ ", "確認",
                             MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    e.Cancel = true;   //動作をキャンセル
                    return;
                }
            }
            // Only after closing is confirmed: the menu buttons are released and the minimise-sync
            // timer is stopped.
            IoDefMenuBitOut.ButtonUnLock();
            SizeTimer.Enabled = false;
        }
        /// <summary>
        /// 削除ボタン処理
        /// </summary>
        private void BitOutDelButton_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("削除します。よろしいですか？ ", "確認",
                         MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {
                return;
            }
            bEdit = true;
            int iSelectRow;
            // Each row that has any selected cell is marked with kind 99, which the compaction
            // below skips.
            foreach (DataGridViewCell cell in BitOutGridViewEx.SelectedCells)
            {
                iSelectRow = cell.RowIndex;
                DigitalOutputBuf[iSelectRow].sDevKnd = 99;
            }
            Array.Clear(DigitalOutputBufWork, 0, 6000);
            int iSour, iDist;
            iSour = iDist = 0;
            // Copies every unmarked entry, up to the first slot with sDevKnd 0, to the front of
            // the work array in order. With 5 entries and cells picked in rows 1 and 3, entries 0,
            // 2 and 4 become rows 0 to 2.
            for (iSour = 0; iSour < 6000; iSour++)
            {
                if (DigitalOutputBuf[iSour].sDevKnd == 0)
                {
                    break;
                }
                else if (DigitalOutputBuf[iSour].sDevKnd == 99)
                {
                }
                else
                {
                    DigitalOutputBufWork[iDist] = DigitalOutputBuf[iSour];
                    iDist++;
                }
            }
            DIGTAL_DSPBUF EnDmyData = DigitalOutputBufWork[iSour];
            Array.Clear(DigitalOutputBuf, 0, 6000);
            // The compacted list is copied back into the cleared buffer, and iSour ends as the new
            // entry count shown in the grid.
            for (iSour = 0; iSour < 6000; iSour++)
            {
                if (DigitalOutputBufWork[iSour].sDevKnd == 0)
                {
                    break;
                }
                DigitalOutputBuf[iSour] = DigitalOutputBufWork[iSour];
            }
            OutDgtlDefDsp(iSour);
        }
        /// <summary>
        /// 挿入ボタンの処理
        /// </summary>
        private void BitOutInsButton_Click(object sender, EventArgs e)
        {
            int i = 0;
            // Counts selected cells, not rows, so picking two cells in one row is also refused.
            foreach (DataGridViewCell cell in BitOutGridViewEx.SelectedCells)
            {
                int iSelectRow = cell.RowIndex;
                i++;
            }
            if (i > 1)
            {
                MessageBox.Show("選択は、1行にしてください。", "確認",
                             MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                return;
            }
            if (iSelectSell_Row < 0)
            {
                MessageBox.Show("挿入する行を選択してください。", "確認",
                                   MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                return;
            }
            bEdit = true;
            DIGTAL_DSPBUF EnDmyData = DigitalOutputBuf[0];
            // Finds the entry count, then moves each entry from the picked row onward down by one;
            // with 4 entries and row 1 picked, entries 1 to 3 move to 2 to 4.
            for (i = 0; i < 6000; i++)
            {
                if (DigitalOutputBuf[i].sDevKnd == 0)
                {
                    break;
                }
            }
            int iCount = i;
            for (i = iCount; i > iSelectSell_Row; i--)
            {
                DigitalOutputBuf[i] = DigitalOutputBuf[i - 1];
            }
            // The freed slot is cleared except for sDevKnd, which keeps the value of the entry
            // moved out of it. The blank row therefore still counts as filled in the list scans,
            // and the save check asks for its address.
            DigitalOutputBuf[i].strDgDevNmb = "";
            DigitalOutputBuf[i].strDigitalName = "";
            DigitalOutputBuf[i].strDgTagName = "";
            DigitalOutputBuf[i].sGrpNmb = 0;
            DigitalOutputBuf[i].strProperty = "";
            DigitalOutputBuf[i].iImgNmb = 0;
            DigitalOutputBuf[i].sDigitalType = 0;
            DigitalOutputBuf[i].sActType = 0;
            DigitalOutputBuf[i].sCuplNmb = 0;

            OutDgtlDefDsp(iCount + 1);
            // The pick and current cell follow the entry that was moved down.
            iSelectSell_Row++;
            BitOutGridViewEx.CurrentCell = BitOutGridViewEx[iSelectSell_Col, iSelectSell_Row];
        }
        /// <summary>
        /// データチェック
        /// </summary>
        /// <returns></returns>
        private bool JudErrCheckBitOut()
        {
            // Runs the checks in order and stops at the first failure: address valid for its kind,
            // group set, property set, no duplicate address, no filled row without a kind, and no
            // comma in a name or TAG. Each failure moves to the cell and shows a message, and i is
            // left at the failing row for the scroll at the end.
            int i, j;
            bool bJu = true;

            for (i = 0; i < 6000; i++)
            {
                if (DigitalOutputBuf[i].sDevKnd == 0)
                {
                    break;
                }
                if (!ComFuncBitOut.JudDevNmb(DigitalOutputBuf[i].strDgDevNmb, DigitalOutputBuf[i].sDevKnd, 2))
                {
                    BitOutGridViewEx.CurrentCell = BitOutGridViewEx[0, i];
                    MessageBox.Show("アドレスの表現が間違っています。", "エラー",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                    bJu = false;
                    break;
                }
            }
            if (bJu)
            {
                for (i = 0; i < 6000; i++)
                {
                    if (DigitalOutputBuf[i].sDevKnd == 0)
                    {
                        break;
                    }
                    if (DigitalOutputBuf[i].sGrpNmb == 0)
                    {
                        BitOutGridViewEx.CurrentCell = BitOutGridViewEx[3, i];
                        MessageBox.Show("グループが設定されていません。", "エラー",
                             MessageBoxButtons.OK,
                             MessageBoxIcon.Error);
                        bJu = false;
                        break;
                    }
                }
            }
            if (bJu)
            {
                for (i = 0; i < 6000; i++)
                {
                    if (DigitalOutputBuf[i].sDevKnd == 0)
                    {
                        break;
                    }


                    if (string.IsNullOrEmpty(DigitalOutputBuf[i].strProperty))
                    {
                        BitOutGridViewEx.CurrentCell = BitOutGridViewEx[4, i];
                        MessageBox.Show("属性が設定されていません。", "エラー",
                             MessageBoxButtons.OK,
                             MessageBoxIcon.Error);
                        bJu = false;
                        break;
                    }
                }
            }
            if (bJu)
            {
                for (i = 0; i < 6000; i++)
                {
                    string strDev;
                    if (DigitalOutputBuf[i].sDevKnd == 0)
                    {
                        break;
                    }
                    strDev = DigitalOutputBuf[i].strDgDevNmb;
                    for (j = 0; j < 6000; j++)
                    {
                        if (DigitalOutputBuf[j].sDevKnd == 0)
                        {
                            break;
                        }
                        // Rows are scanned in order, so the first duplicate found pairs the
                        // earlier row i with a later row j; the cursor goes to j, and i takes j
                        // for the scroll.
                        if (i != j && strDev == DigitalOutputBuf[j].strDgDevNmb)
                        {
                            BitOutGridViewEx.CurrentCell = BitOutGridViewEx[0, j];
                            MessageBox.Show("アドレスが重複して設定されています。", "エラー",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
                            bJu = false;
                            i = j;
                            break;
                        }
                    }
                    if (!bJu)
                    {
                        break;
                    }
                }
            }
            if (bJu)
            {
                // Scans all 6000 slots: a slot with kind 0 that still has a group, name, TAG or
                // property is a row whose address was cleared or never set.
                for (i = 0; i < 6000; i++)
                {
                    if (DigitalOutputBuf[i].sDevKnd == 0)
                    {
                        if (DigitalOutputBuf[i].sGrpNmb != 0
                            || DigitalOutputBuf[i].strDigitalName != "" && DigitalOutputBuf[i].strDigitalName != null
                            || DigitalOutputBuf[i].strDgTagName != "" && DigitalOutputBuf[i].strDgTagName != null
                            || DigitalOutputBuf[i].strProperty != "" && DigitalOutputBuf[i].strProperty != null)
                        {
                            BitOutGridViewEx.CurrentCell = BitOutGridViewEx[0, i];
                            MessageBox.Show("アドレスが設定されていません。", "エラー",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
                            bJu = false;
                            break;
                        }
                    }
                }
            }
            if (bJu)
            {
                // Also scans all 6000 slots; a comma in a name or TAG would break the
                // comma-separated file line.
                for (i = 0; i < 6000; i++)
                {
                    if ((DigitalOutputBuf[i].strDigitalName != ""
                        && DigitalOutputBuf[i].strDigitalName != null
                        && DigitalOutputBuf[i].strDigitalName.Contains(","))
                        || (DigitalOutputBuf[i].strDgTagName != null
                        && DigitalOutputBuf[i].strDgTagName.Contains(",")))
                    {
                        MessageBox.Show("アドレス(" + DigitalOutputBuf[i].strDgDevNmb + ")に、"
                            + "使用できない文字カンマ( , )が使用されています。", "エラー",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Error);
                        bJu = false;
                        break;
                    }
                }
            }
            if (!bJu)
            {
                // Scrolls so the failing row sits about ten rows below the top; row 25 gives 15,
                // and row 4 gives 0.
                int iDispRow = i - 10;
                if (iDispRow < 0)
                {
                    iDispRow = 0;
                }
                BitOutGridViewEx.FirstDisplayedScrollingRowIndex = iDispRow;
            }
            return bJu;
        }
        /// <summary>
        /// デバイス選択漏れ対応 条件変えない
        /// </summary>
        private void MemKindComboBox_Click(object sender, EventArgs e)
        {
            // 編集データがあれば、クリック -> 警告
            if (bEdit)
            {
                // The warning does not stop the kind change; the reload in the TextChanged handler
                // still drops the edits.
                MessageBox.Show("編集したデータが失われますので、保存する場合はすぐに「保存」ボタンをクリックください。", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            // Cleared here so the TextChanged handler does not warn a second time for the same
            // change.
            bEdit = false;
        }
        /// <summary>
        /// リサイズ表示
        /// </summary>

        private void BitOutDefForm_Shown(object sender, EventArgs e)
        {
            // Started once the form is shown, so the window-state sync runs only while the form is
            // visible.
            SizeTimer.Enabled = true;
        }
        /// <summary>
        /// Every 500 ms this form follows the shared minimised flag: minimised while
        /// CComFunc.bMainMini is set, restored to normal once it is cleared.
        /// </summary>
        private void SizeTimer_Tick(object sender, EventArgs e)
        {
            if (CComFunc.bMainMini)
            {
                if (WindowState != FormWindowState.Minimized)
                {
                    WindowState = FormWindowState.Minimized;
                }
            }
            else
            {
                if (WindowState == FormWindowState.Minimized)
                {
                    WindowState = FormWindowState.Normal;
                }
            }
        }
        private void BitOutDefForm_SizeChanged(object sender, System.EventArgs e)
        {
            // Restoring this form by hand clears the shared flag, so the next timer tick does not
            // minimise it again.
            if (WindowState != FormWindowState.Minimized)
            {
                CComFunc.bMainMini = false;
            }
        }
        /// <summary>
        /// Walks entries up to the first empty address and passes only rows whose image changed
        /// through the property form to ActDefData_IconXchg. bIconChg is not copied from CDataBase,
        /// so rows loaded after a kind change are not passed.
        /// </summary>
        private void BitOut_IconRefr()
        {
            for (int i = 0; i < 6000; i++)
            {
                if (DigitalOutputBuf[i].strDgDevNmb == null || DigitalOutputBuf[i].strDgDevNmb == "")
                {
                    break;
                }
                if (DigitalOutputBuf[i].bIconChg)         // アイコン無しや、各端ＩＤ毎動作有りの動作アイコンをセット
                {
                    ComFuncBitOut.ActDefData_IconXchg(DigitalOutputBuf[i]);
                }
            }
        }
    }

}
