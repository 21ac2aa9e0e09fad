/*
 * Edits the digital input definitions of one PLC input device kind at a time in a grid. The rows
 * live in DigitalInputBuf, where entry i is grid row i and the first entry whose sDevKnd is 0 ends
 * the list. BitInDef_VariInit fills the kind list and loads from CDataBase the first kind that has
 * saved rows; changing the kind reloads from CDataBase and drops unsaved rows. Cell edits, the
 * Enter auto-fill, clipboard paste, insert, delete and the group and property forms all change the
 * buffer, and the grid is then rebuilt from it. Saving validates the buffer, rewrites the
 * Shift_JIS definition file for all six kinds with this kind taken from the buffer, and then calls
 * CComFunc to read it and build device blocks. A 500 ms timer minimizes or restores this window to
 * follow the shared CComFunc.bMainMini flag.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Text;

namespace PltSim
{
    public partial class BitIn_DefForm : Form
    {
        /// <summary>
        /// Capacity of DigitalInputBuf and DigitalInputBufWork and the upper bound of every buffer
        /// scan; the trial-limit message quotes it as the full row limit.
        /// </summary>
        private const int DG_IN_MAX = 6000;
        /// <summary>
        /// Marker written into sDevKnd of rows picked for deletion; it differs from 0, so marked
        /// rows still count as inside the list while BitInDelButton_Click compacts it.
        /// </summary>
        private const short DELETE = 99;

        /// <summary>
        /// Group form opened last by GrpNameFormDsp; a new one is created on each opening.
        /// </summary>
        GroupInputForm GrpBitInDef;
        BitInPrptyForm BitInPrtyDef;
        /// <summary>
        /// Menu form whose ButtonUnLock is called when this form closes without being cancelled.
        /// </summary>
        private IoDefMenuForm IoDefMenuBitIn;
        private CComFunc ComFuncBitIn;
        /// <summary>
        /// Working rows of the kind selected in MemKindComboBox; entry i is shown in grid row i,
        /// and the first entry with sDevKnd 0 ends the list for the display, insert, delete, paste
        /// and validation scans. It is created in BitInDef_VariInit and on each kind change, not in
        /// the constructor.
        /// </summary>
        public DIGTAL_DSPBUF[] DigitalInputBuf;
        /// <summary>
        /// Scratch array used only by BitInDelButton_Click to compact the kept rows before they are
        /// copied back.
        /// </summary>
        public DIGTAL_DSPBUF[] DigitalInputBufWork;
        /// <summary>
        /// Column and row of the cell last acted on, -1 when none. Clicks, Enter, SetCopyData and
        /// paste move them, and GroupNameSet and BitInPrptySet write to the row held here at the
        /// time they are called.
        /// </summary>
        private int iSelectSell_Col;
        private int iSelectSell_Row;
        /// <summary>
        /// Template row for a clipboard paste, chosen by SetCopyData; ToolCopyProc advances its
        /// address after each row it writes, so the next row gets the following address.
        /// </summary>
        private DIGTAL_DSPBUF CopyData;
        /// <summary>
        /// True when the row picked for pasting already has an address and is its own template;
        /// false when the row above is the template.
        /// </summary>
        private bool bNowLine;
        /// <summary>
        /// Set by any click, paste, insert or delete. While true, a change of device kind warns
        /// before reloading the grid, and closing the form asks before discarding edits.
        /// </summary>
        private bool bEdit;
        /// <summary>
        /// Set when a property form is opened here and checked to refuse a second one; in this
        /// class only the constructor sets it false.
        /// </summary>
        public bool bPrptyDsp;
        /// <summary>
        /// Same rule as bPrptyDsp, for the group form.
        /// </summary>
        public bool bGroupDsp;
        /// <summary>
        /// Set by BitInDefSaveExe when it refused a save over the trial row limit, so
        /// BitInSaveButton_Click can choose the right error message.
        /// </summary>
        private bool bTryQtyOver;
        /// <summary>
        /// The grid columns are built before any data; DigitalInputBuf stays null until
        /// BitInDef_VariInit or a kind change creates it, so one of those must run before the grid
        /// is used.
        /// </summary>
        public BitIn_DefForm(IoDefMenuForm iodefmenu, CComFunc comfunc)
        {
            this.IoDefMenuBitIn = iodefmenu;
            this.ComFuncBitIn = comfunc;

            InitializeComponent();

            // Drop-down list style lets the user only pick a listed kind, never type one.
            MemKindComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            MemKindComboBox.SelectionLength = 0;

            this.BitIn_GridInit();

            this.bEdit = false;

            this.bPrptyDsp = false;
            this.bGroupDsp = false;

            DigitalInputBufWork = new DIGTAL_DSPBUF[DG_IN_MAX];
        
            // -1 means no cell chosen; the group and property buttons and insert refuse to act
            // until a cell is picked.
            iSelectSell_Col = -1;
            iSelectSell_Row = -1;

            bTryQtyOver = false;

            // Only run mode 0 gets a caption here; other modes keep the caption set in
            // InitializeComponent.
            switch (CDataBase.iRunModeFlg)
            {
                case 0:
                    this.Text = "接点入力編集";
                    break;
                   
            }
        }
        /// <summary>
        /// Paints the banner: a horizontal gradient that is dark at both edges and the control
        /// color in the middle, with the title drawn over it. It draws through CreateGraphics, so
        /// the image lasts only until the next repaint, which starts DspInitTimer again.
        /// </summary>
        public void BitInDef_DspInit()
        {
            System.Drawing.Color col = SystemColors.Control;

            int tx;

            Graphics gff = LinePictureBox1.CreateGraphics();

            // The White end colors have no effect once InterpolationColors is set below, which
            // blends three stops at positions 0, 0.5 and 1.
            LinearGradientBrush br = new LinearGradientBrush(gff.VisibleClipBounds,
               Color.White, Color.White, LinearGradientMode.Horizontal);

            ColorBlend cb = new ColorBlend();
            cb.Positions = new float[] { 0.0f, 0.5f, 1.0f };
            cb.Colors = new Color[] { SystemColors.ControlDarkDark, col, SystemColors.ControlDarkDark };

            br.InterpolationColors = cb;

            gff.FillRectangle(br, gff.VisibleClipBounds); ;

            // The text starts 42 pixels left of the center; with the 780-pixel-wide picture box,
            // tx is 348.
            tx = LinePictureBox1.Width / 2 - 42;

            Font f = new Font("MS UI Gothic", 14, FontStyle.Bold);

            gff.DrawString("接点入力", f, Brushes.Gray, (float)tx, 6);

            // Brush, graphics and font are made anew on each tick, so each is disposed here.
            br.Dispose();
            gff.Dispose();
            f.Dispose();

        }
        /// <summary>
        /// Fills the kind list for the configured maker, selects and loads the first kind with
        /// saved rows, sets the paste button label, and leaves the form unedited with no cell
        /// chosen. Nothing in this class calls it.
        /// </summary>
        public void BitInDef_VariInit()
        {

            MemKindComboBox.Items.Clear();
            // Maker 1 takes up to six names from CComFunc.strOMRON_BitDev, stopping at the first
            // empty entry; maker 2 lists X and M, plus B unless iTypeNmb is 2; any other maker
            // adds nothing here.
            if (CComFunc.EnvSet.iPlcMaker == 1)
            {
                for (int i = 0; i < 6; i++)
                {
                    if (CComFunc.strOMRON_BitDev[i] == "")
                    {
                        break;
                    }
                    else
                    {
                        MemKindComboBox.Items.Add(CComFunc.strOMRON_BitDev[i]);
                    }
                }
            }
            else if (CComFunc.EnvSet.iPlcMaker == 2)
            {
                MemKindComboBox.Items.Add("X");
                MemKindComboBox.Items.Add("M");

                if (CComFunc.EnvSet.iTypeNmb != 2)
                {
                    MemKindComboBox.Items.Add("B");
                }
            }

            int i_Set;

            bool b = false;
            // Finds the lowest kind index with a nonzero saved count; after the break i_Set holds
            // it and the kind number is i_Set + 1. For counts {0, 0, 12, 0, 0, 0}, i_Set is 2 and
            // kind 3 is loaded.
            for (i_Set = 0; i_Set < 6; i_Set++)
            {
                if (CDataBase.iDgtInDevQty[i_Set] != 0)
                {
                    b = true;
                    break;
                }
            }
            if (b)
            {
                // DevKindNmbToIndex turns the kind number into a combo index; the handlers go from
                // combo to kind with GetDevKindNmb(SelectedIndex + 1, 2, 0).
                MemKindComboBox.SelectedIndex = ComFuncBitIn.DevKindNmbToIndex((i_Set+1),2,0);
            }
            else
            {
                // With no saved rows at all, kind 1 and the first combo entry are used, giving an
                // empty table.
                i_Set = 0;
                MemKindComboBox.SelectedIndex = i_Set;
            }

            // Every entry of a fresh buffer has sDevKnd 0, so the list ends right after the rows
            // InDgtlBufSet copies in.
            DigitalInputBuf = new DIGTAL_DSPBUF[DG_IN_MAX];
            System.Array.Clear(DigitalInputBuf, 0, DG_IN_MAX);
            InDgtlBufSet(i_Set+1);
            InDgtlDefDsp(CDataBase.iDgtInDevQty[i_Set]);
            // Leaves no cell current, so a paste first asks for a row to be picked.
            BitIn_GridViewEx.CurrentCell = null;


            // Only the paste button label follows the maker; the paste itself is the same.
            if(CComFunc.EnvSet.iPlcMaker == 1)
            {
                CopyButton.Text = "CX-Prog.から貼付";
            }
            else if(CComFunc.EnvSet.iPlcMaker == 2)
            {
                CopyButton.Text = "ツールから貼付";
            }
            else
            {
                CopyButton.Text = "KV STU.から貼付";
            }

            // Setting SelectedIndex above may already have raised TextChanged and loaded once;
            // either way the loaded table counts as unedited and no cell as chosen.
            bEdit = false;

            iSelectSell_Col = -1;
            iSelectSell_Row = -1;
        }
        /// <summary>
        /// Each repaint of the banner box restarts the one-shot 10 ms DspInitTimer, so the banner
        /// is drawn after this Paint handler has returned.
        /// </summary>
        private void LinePictureBox1_Paint(object sender, PaintEventArgs e)
        {
            this.DspInitTimer.Enabled = true;
        }
        private void DspInitTimer_Tick(object sender, EventArgs e)
        {
            // Disabled first so the banner is drawn once per repaint, not every 10 ms.
            this.DspInitTimer.Enabled = false;

            this.BitInDef_DspInit();

        }
        /// <summary>
        /// Builds six columns, in this order: address, name, TAG, group, property, and an image
        /// column for the symbol. Their indexes 0 to 5 are used throughout the class.
        /// </summary>
        private void BitIn_GridInit()
        {
            int TmpHeight;

            DataGridViewColumn dataGridViewTextBoxColumn1 = new DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn1.HeaderText = "アドレス";
            DataGridViewColumn dataGridViewTextBoxColumn2 = new DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn2.HeaderText = "名称";
            DataGridViewColumn dataGridViewTextBoxColumn3 = new DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn3.HeaderText = "TAG";
            DataGridViewColumn dataGridViewTextBoxColumn4 = new DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn4.HeaderText = "グループ";
            DataGridViewColumn dataGridViewTextBoxColumn5 = new DataGridViewTextBoxColumn();
            dataGridViewTextBoxColumn5.HeaderText = "属性";

            DataGridViewImageColumn dataGridViewImageColumn6 = new DataGridViewImageColumn();
            dataGridViewImageColumn6.HeaderText = "記号";
            dataGridViewImageColumn6.ValuesAreIcons = false;

            dataGridViewImageColumn6.CellTemplate = new DataGridViewImageCellEx();
            // A null NullValue shows an empty cell, not the default missing-image picture, for
            // rows without a symbol.
            dataGridViewImageColumn6.DefaultCellStyle.NullValue = null;
            dataGridViewImageColumn6.ImageLayout = DataGridViewImageCellLayout.Zoom;
            dataGridViewImageColumn6.Description = "記号";
            dataGridViewImageColumn6.Name = "記号";

            BitIn_GridViewEx.Columns.Add(dataGridViewTextBoxColumn1);
            BitIn_GridViewEx.Columns.Add(dataGridViewTextBoxColumn2);
            BitIn_GridViewEx.Columns.Add(dataGridViewTextBoxColumn3);
            BitIn_GridViewEx.Columns.Add(dataGridViewTextBoxColumn4);
            BitIn_GridViewEx.Columns.Add(dataGridViewTextBoxColumn5);
            BitIn_GridViewEx.Columns.Add(dataGridViewImageColumn6);

            BitIn_GridViewEx.RowHeadersVisible = false;               // 行ヘッダﾃﾞｰﾀ非表示
            BitIn_GridViewEx.Columns[0].Width = 70;                // 列1ﾌｨｰﾙﾄﾞ幅
            BitIn_GridViewEx.Columns[1].Width = 253;                // 列2ﾌｨｰﾙﾄﾞ幅
            BitIn_GridViewEx.Columns[2].Width = 70;                // 列3ﾌｨｰﾙﾄﾞ幅
            BitIn_GridViewEx.Columns[3].Width = 80;                // 列4ﾌｨｰﾙﾄﾞ幅
            BitIn_GridViewEx.Columns[4].Width = 240;                // 列5ﾌｨｰﾙﾄﾞ幅
            BitIn_GridViewEx.Columns[5].Width = 50;                // 列6ﾌｨｰﾙﾄﾞ幅
            BitIn_GridViewEx.Width = 783;
            TmpHeight = BitIn_GridViewEx.RowTemplate.Height;
            // 23 rows high: with the designer's row height of 21 this gives 483 pixels, the height
            // the designer also sets.
            BitIn_GridViewEx.Height = TmpHeight * 23;               // 全表示領域高さ
         
            // New entries are typed into the grid's extra row at the bottom;
            // BitIn_GridViewEx_CellEndEdit handles that row separately.
            BitIn_GridViewEx.AllowUserToAddRows = true;             // 新規行追加可
            BitIn_GridViewEx.AllowUserToResizeColumns = false;
            BitIn_GridViewEx.AllowUserToResizeRows = false;

            BitIn_GridViewEx.MultiSelect = true;
            // Sorting is turned off because grid row i must stay matched to DigitalInputBuf[i]; a
            // sorted view would send edits to the wrong buffer entry.
            foreach (DataGridViewColumn c in BitIn_GridViewEx.Columns)
            {
                c.SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            // Group, property and symbol cannot be typed; they are set through the group and
            // property forms, the Enter auto-fill or paste.
            BitIn_GridViewEx.Columns[3].ReadOnly = true;
            BitIn_GridViewEx.Columns[4].ReadOnly = true;
            BitIn_GridViewEx.Columns[5].ReadOnly = true;
            //代替背景色の設定
            this.BitIn_GridViewEx.AlternatingRowsDefaultCellStyle.BackColor
                = Color.LemonChiffon;

            BitIn_GridViewEx.CurrentCell = null;
        }
        /// <summary>
        /// Double-clicks on the header row have RowIndex -1 and are ignored.
        /// </summary>
        private void BitIn_GridViewEx_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            int i;

            i = e.RowIndex;
            if (i < 0)
            {
                return;
            }


            // Double-clicking the address cell of a row without an address pre-fills the cell with
            // the head characters GetDevTopChar gives for the current kind; only the cell changes,
            // the buffer is not touched here.
            if (e.ColumnIndex == 0)
            {
                i = e.RowIndex;
                string s = DigitalInputBuf[i].strDgDevNmb;
                if (s != "" && s != null)
                {
                    return;
                }

                int iDevKndNmb, iDevAdrs;
               
                iDevKndNmb = ComFuncBitIn.GetDevKindNmb(MemKindComboBox.SelectedIndex + 1, 2, 0);

                string strHed;
                strHed = ComFuncBitIn.GetDevTopChar(iDevKndNmb);
                BitIn_GridViewEx[0, i].Value = strHed;
            }
            else
            {

                // In other columns the cell is recorded as chosen; column 3 opens the group form
                // and column 4 the property form for this row.
                this.bEdit = true;

                iSelectSell_Col = e.ColumnIndex;
                iSelectSell_Row = e.RowIndex;

                if (e.ColumnIndex == 3)
                {
                    this.GrpNameFormDsp();
                }
                else if (e.ColumnIndex == 4)
                {
                    this.PrtySetFormDsp();
                }

            }

        }
        /// <summary>
        /// Copies the saved rows of one kind, given by its 1-based number, from CDataBase.DgtIn_Def
        /// into DigitalInputBuf from index 0. Only the listed fields are copied; iYob1 to iYob5,
        /// iDevNmb, iDevBit and bIconChg keep what the buffer held, and entries past the saved
        /// count are untouched, so callers pass a freshly created buffer.
        /// </summary>
        private void InDgtlBufSet(int iDevKndNmb)
        {
            int i;
            int iDevQty;

            iDevQty = CDataBase.iDgtInDevQty[iDevKndNmb - 1];
            for (i = 0; i < iDevQty; i++)
            {
                DigitalInputBuf[i].sDevKnd = CDataBase.DgtIn_Def[iDevKndNmb - 1, i].sDevKnd;
                DigitalInputBuf[i].strDgDevNmb = CDataBase.DgtIn_Def[iDevKndNmb - 1, i].strDgDevNmb;
                DigitalInputBuf[i].strDigitalName = CDataBase.DgtIn_Def[iDevKndNmb - 1, i].strDigitalName;
                DigitalInputBuf[i].strDgTagName = CDataBase.DgtIn_Def[iDevKndNmb - 1, i].strDgTagName;
                DigitalInputBuf[i].sGrpNmb = CDataBase.DgtIn_Def[iDevKndNmb - 1, i].sGrpNmb;
                DigitalInputBuf[i].strProperty = CDataBase.DgtIn_Def[iDevKndNmb - 1, i].strProperty;
                DigitalInputBuf[i].iImgNmb = CDataBase.DgtIn_Def[iDevKndNmb - 1, i].iImgNmb;
                DigitalInputBuf[i].sDigitalType = CDataBase.DgtIn_Def[iDevKndNmb - 1, i].sDigitalType;
                DigitalInputBuf[i].sActType = CDataBase.DgtIn_Def[iDevKndNmb - 1, i].sActType;
                DigitalInputBuf[i].sCuplNmb = CDataBase.DgtIn_Def[iDevKndNmb - 1, i].sCuplNmb;

            }
        }
        /// <summary>
        /// Rebuilds the grid from DigitalInputBuf, adding at most iDevQty rows and stopping early
        /// at the first entry with sDevKnd 0; insert and paste pass a count at least as large as
        /// the list and rely on that stop.
        /// </summary>
        private void InDgtlDefDsp(int iDevQty)
        {
            int i;
            string strGName;


            BitIn_GridViewEx.Rows.Clear();
            for (i = 0; i < iDevQty; i++)
            {
                if (DigitalInputBuf[i].sDevKnd == 0)
                {
                    break;
                }
                short GrpNmb = DigitalInputBuf[i].sGrpNmb;
                // Group numbers are 1-based into CDataBase.strPlantGrpName; 0 means no group and
                // shows an empty cell. Group 3 shows strPlantGrpName[2].
                if (GrpNmb > 0)
                {
                    strGName = CDataBase.strPlantGrpName[GrpNmb - 1];
                }
                else
                {
                    strGName = "";

                }
                // The application icon only fills the image column during Add; the row's symbol or
                // null replaces it right below.
                BitIn_GridViewEx.Rows.Add(new object[] { DigitalInputBuf[i].strDgDevNmb, DigitalInputBuf[i].strDigitalName,
                      DigitalInputBuf[i].strDgTagName,strGName,DigitalInputBuf[i].strProperty,SystemIcons.Application });

                // Image number 0 means no symbol; other numbers index ActImageList directly, with
                // no offset.
                if (DigitalInputBuf[i].iImgNmb != 0)
                {
                    BitIn_GridViewEx[5, i].Value = CDataBase.ActImageList[DigitalInputBuf[i].iImgNmb];
                }
                else
                {
                    BitIn_GridViewEx[5, i].Value = null;
                }


            }
        }
        /// <summary>
        /// Switching kind discards the buffer and reloads from the database. An edit in progress
        /// is warned about before the reload, so unsaved rows are not lost silently.
        /// </summary>
        void MemKindComboBox_TextChanged(Object sender, EventArgs e)
        {
            // The warning does not stop the reload; MemKindComboBox_Click shows it and clears
            // bEdit.
            if (bEdit)
            {
                MemKindComboBox_Click(sender, e);
            }

            int iDevKndNmb;
    
            // The combo index + 1 is mapped to a kind number, and the buffer is replaced, so
            // unsaved rows of the previous kind are gone.
            iDevKndNmb = ComFuncBitIn.GetDevKindNmb(MemKindComboBox.SelectedIndex + 1, 2, 0);
            DigitalInputBuf = new DIGTAL_DSPBUF[DG_IN_MAX];
            InDgtlBufSet(iDevKndNmb);
            InDgtlDefDsp(CDataBase.iDgtInDevQty[iDevKndNmb - 1]);
        }

        /// <summary>
        /// Any cell click counts as an edit and records the cell, including header clicks, which
        /// leave the row at -1.
        /// </summary>
        private void BitIn_GridViewEx_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            this.bEdit = true;
            iSelectSell_Col = e.ColumnIndex;
            iSelectSell_Row = e.RowIndex;
        }
        private void GrpPtyButton_Click(object sender, EventArgs e)
        {
            
            // The group button needs a chosen cell in column 3; a header click leaves the row at
            // -1 and is refused too.
            if ((iSelectSell_Row == -1) || (iSelectSell_Col != 3))
            {
                MessageBox.Show("設定する箇所を選択してください。", "確認", MessageBoxButtons.OK, MessageBoxIcon.Question);
                return;
            }
            this.GrpNameFormDsp();
        }

        private void PtyButton_Click(object sender, EventArgs e)
        {
            if ((iSelectSell_Row == -1) || (iSelectSell_Col != 4))
            {
                MessageBox.Show("設定する箇所を選択してください。", "確認", MessageBoxButtons.OK, MessageBoxIcon.Question);
                return;
            }

            PrtySetFormDsp();
        }
        /// <summary>
        /// Opens the group form at the mouse pointer, shifted up or left by its own size when it
        /// would pass the bottom or right edge of the primary screen. While bGroupDsp is set, a
        /// second form is not opened.
        /// </summary>
        private void GrpNameFormDsp()
        {

            if (bGroupDsp)
            {
                return;
            }
            bGroupDsp = true;

            GrpBitInDef = new GroupInputForm();

            GrpBitInDef.BitInDefSet(this);
            // As an owned form it stays in front of this form.
            GrpBitInDef.Owner = this;


            int x_pos = Cursor.Position.X;
            int y_pos = Cursor.Position.Y;

            // sw holds the screen height and sh the width, and each is compared on the matching
            // axis. On a 1080-pixel-high screen, with the pointer at y 900 and a 300-pixel-high
            // form, 1080 - 1200 is negative and y becomes 600.
            int sw = Screen.PrimaryScreen.Bounds.Height;
            int sh = Screen.PrimaryScreen.Bounds.Width;

            if (sw - (y_pos + GrpBitInDef.Height) < 0)
            {
                y_pos -= GrpBitInDef.Height;
            }

            if (sh - (x_pos + GrpBitInDef.Width) < 0)
            {
                x_pos -= GrpBitInDef.Width;
            }
            GrpBitInDef.Location = new Point(x_pos, y_pos);

            GrpBitInDef.Show();
            // GrpInputDspInit runs only after Show, once the form is on screen.
            GrpBitInDef.GrpInputDspInit();


        }
        /// <summary>
        /// Opens the property form without blocking, for the row in iSelectSell_Row, and refuses
        /// while bPrptyDsp is set; the row is handed to BitInPrpty_DspInit before the form is
        /// shown.
        /// </summary>
        private void PrtySetFormDsp()
        {

            if (bPrptyDsp)
            {
                return;
            }
            bPrptyDsp = true;

            BitInPrtyDef = new BitInPrptyForm(this);

           
            BitInPrtyDef.BitInPrpty_DspInit(iSelectSell_Row);
            BitInPrtyDef.Show();

        }
        /// <summary>
        /// Stores the group number and shows its name in the row held in iSelectSell_Row at the
        /// time of the call; clicks in the grid in the meantime change that row.
        /// </summary>
        public void GroupNameSet(string strGrpName, Int16 sGroupNmb)
        {

            DigitalInputBuf[iSelectSell_Row].sGrpNmb = sGroupNmb;
            BitIn_GridViewEx[3, iSelectSell_Row].Value = strGrpName;


        }
        /// <summary>
        /// Copies the property fields from DspBuff into the row in iSelectSell_Row and shows its
        /// text and symbol. bIconChg records whether the image number changed, for BitIn_IconRefr
        /// after the next save; setting the same image clears it.
        /// </summary>
        public void BitInPrptySet(DIGTAL_DSPBUF DspBuff)
        {
            if (DigitalInputBuf[iSelectSell_Row].iImgNmb != DspBuff.iImgNmb)
            {
                DigitalInputBuf[iSelectSell_Row].bIconChg = true;
            }
            else
            {
                DigitalInputBuf[iSelectSell_Row].bIconChg = false;
            }

            DigitalInputBuf[iSelectSell_Row].strProperty = DspBuff.strProperty;
            DigitalInputBuf[iSelectSell_Row].iImgNmb = DspBuff.iImgNmb;
            DigitalInputBuf[iSelectSell_Row].sDigitalType = DspBuff.sDigitalType;
            DigitalInputBuf[iSelectSell_Row].sActType = DspBuff.sActType;
            DigitalInputBuf[iSelectSell_Row].sCuplNmb = DspBuff.sCuplNmb;
            BitIn_GridViewEx[4, iSelectSell_Row].Value = DspBuff.strProperty;
            // ActImageList is indexed by the image number directly, as in InDgtlDefDsp.
            BitIn_GridViewEx[5, iSelectSell_Row].Value = CDataBase.ActImageList[DspBuff.iImgNmb];

        }
        /// <summary>
        /// Saves the current kind: counts the rows, applies the trial limit, stores the count,
        /// rewrites the file, has CComFunc read it and build device blocks, then refreshes changed
        /// icons. Returns false on the trial limit or when MakeDevBlock returns false.
        /// </summary>
        public bool BitInDefSaveExe()
        {

            int i,j;
            int iDevKnd;


            iDevKnd = ComFuncBitIn.GetDevKindNmb(MemKindComboBox.SelectedIndex + 1, 2, 0);

            // Rows are counted up to the first empty address, not the first sDevKnd 0 used
            // elsewhere; i is the number of rows saved.
            for (i = 0; i < DG_IN_MAX; i++)
            {
                if (DigitalInputBuf[i].strDgDevNmb == null || DigitalInputBuf[i].strDgDevNmb == "")
                {
                    break;
                }
            }
            // Outside use mode "71" more than 50 rows are refused: 50 rows save, 51 return false
            // with bTryQtyOver set and nothing written.
            if(CDataBase.strUseMode != "71")
            { 
                if (i > 50)
                {
                    bTryQtyOver = true;
                    return false;
                }
                bTryQtyOver = false;
            }
            // The count has to be stored before DgtlInFileWrite, which takes both the header
            // counts and this kind's row count from CDataBase.iDgtInDevQty.
            CDataBase.iDgtInDevQty[iDevKnd - 1] = i;
            DgtlInFileWrite(iDevKnd, i);
            // Called only after the file has been written.
            ComFuncBitIn.DgtlInFileRead();

            //戻り値：デバイス配置時のエラー有無
            bool b1;
            b1 = ComFuncBitIn.MakeDevBlock(iDevKnd,0);

            // Runs after MakeDevBlock, for rows whose bIconChg is set.
            this.BitIn_IconRefr();

            return b1;


        }
        /// <summary>
        /// Builds the whole definition file in memory and overwrites it. It starts with six lines
        /// of "&amp;count", one per kind, then a blank line; each kind with a nonzero count then
        /// gets "&amp;kind", one line of 15 comma-separated fields per row, and a blank line. With
        /// counts {12, 0, 0, 0, 0, 0} the text is six count lines, a blank, "&amp;1", 12 row lines
        /// and a blank.
        /// </summary>
        private void DgtlInFileWrite(int iDevKnd, int iNewQty)
        {
            int i, j;
            int iDevQty;
            string strToString;

            strToString = "";
            for (i = 0; i < 6; i++)
            {
                strToString = strToString + "&" + CDataBase.iDgtInDevQty[i].ToString() + "\n";
            }
            strToString = strToString + "\n";

            for (i = 0; i < 6; i++)
            {
                iDevQty = CDataBase.iDgtInDevQty[i];
                if (iDevQty != 0)
                {
                    strToString = strToString + "&" + (Convert.ToString(i + 1) + "\n");

                    for (j = 0; j < iDevQty; j++)
                    {
                        // Other kinds are written from CDataBase.DgtIn_Def as they are, with iYob1
                        // to iYob5; the kind being saved comes from DigitalInputBuf with those
                        // five fields written as 0.
                        if ((i + 1) != iDevKnd)
                        {

                            // Fields are joined by commas without quoting, so a comma inside a
                            // name or tag would shift the fields; JudErrCheckBitIn rejects such
                            // text and paste turns commas into underscores. Null strings join as
                            // empty text.
                            strToString = strToString
                                        + (CDataBase.DgtIn_Def[i, j].sDevKnd.ToString() + ","
                                        + CDataBase.DgtIn_Def[i, j].strDgDevNmb + ","
                                        + CDataBase.DgtIn_Def[i, j].strDigitalName + ","
                                        + CDataBase.DgtIn_Def[i, j].strDgTagName + ","
                                        + CDataBase.DgtIn_Def[i, j].sGrpNmb.ToString() + ","
                                        + CDataBase.DgtIn_Def[i, j].strProperty + ","
                                        + CDataBase.DgtIn_Def[i, j].iImgNmb.ToString() + ","
                                        + CDataBase.DgtIn_Def[i, j].sDigitalType.ToString() + ","
                                        + CDataBase.DgtIn_Def[i, j].sActType.ToString() + ","
                                        + CDataBase.DgtIn_Def[i, j].sCuplNmb.ToString() + ","
                                        + CDataBase.DgtIn_Def[i, j].iYob1.ToString() + ","
                                        + CDataBase.DgtIn_Def[i, j].iYob2.ToString() + ","
                                        + CDataBase.DgtIn_Def[i, j].iYob3.ToString() + ","
                                        + CDataBase.DgtIn_Def[i, j].iYob4.ToString() + ","
                                        + CDataBase.DgtIn_Def[i, j].iYob5.ToString() + "\n" 

                                        );
                        }
                        else
                        {


                            strToString = strToString
                                        + (DigitalInputBuf[j].sDevKnd.ToString() + ","
                                        + DigitalInputBuf[j].strDgDevNmb + ","
                                        + DigitalInputBuf[j].strDigitalName + ","
                                        + DigitalInputBuf[j].strDgTagName + ","
                                        + DigitalInputBuf[j].sGrpNmb.ToString() + ","
                                        + DigitalInputBuf[j].strProperty + ","
                                        + DigitalInputBuf[j].iImgNmb.ToString() + ","
                                        + DigitalInputBuf[j].sDigitalType.ToString() + ","
                                        + DigitalInputBuf[j].sActType.ToString() + ","
                                        + DigitalInputBuf[j].sCuplNmb.ToString() + "," 
                                        + "0,0,0,0,0\n"
                                        );



                        }
                    }
                    strToString = strToString + "\n";
                }
            }
            // Written in Shift_JIS, replacing the old content (append false), at strProjDirCom +
            // "\" + strDgtInDefFile.
            StreamWriter swFile = new StreamWriter(ComFuncBitIn.strProjDirCom + "\\" + ComFuncBitIn.strDgtInDefFile,
                                                   false, Encoding.GetEncoding("shift_jis"));
            swFile.Write(strToString);
            swFile.Close();

        }
        private void BitInSaveButton_Click(object sender, EventArgs e)
        {

            // Validation must pass before anything is written.
            if (!JudErrCheckBitIn())
            {
                return;
            }
            bool b;
            b = BitInDefSaveExe();
            if (b)
            {
                MessageBox.Show("保存しました。", "確認", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                // A false result has two causes, told apart by bTryQtyOver: the trial row limit,
                // or a false result from MakeDevBlock.
                if (bTryQtyOver)
                {
                    MessageBox.Show("試用版のため、設定数を50行以下にしてください。（製品版は" + DG_IN_MAX.ToString() + "行まで）", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Hand);

                }
                else
                {
                    MessageBox.Show("模擬できない状態ですので、今入力した内容を削除してください。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
            // bEdit is cleared whatever the result, so closing right after a failed save does not
            // ask.
            bEdit = false;

        }
        private void BitIn_GridViewEx_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            int col, row;

            // Mono raises CellEndEdit for a row typed into the grid's new row before it adds that
            // row, so the cell still reads empty; the call is handed on to run once the row is in.
            if (sender == BitIn_GridViewEx && e.RowIndex == BitIn_GridViewEx.NewRowIndex)
            {
                BeginInvoke(new DataGridViewCellEventHandler(BitIn_GridViewEx_CellEndEdit), this, e);
                return;
            }

            // Copies the finished cell into DigitalInputBuf at the same row index; columns 3 to 5
            // are read-only and never reach here.
            col = e.ColumnIndex;
            row = e.RowIndex;

            // An emptied cell clears its field. Emptying the address sets sDevKnd to 0, which
            // makes this row the end of the list for every sDevKnd scan and hides the rows below
            // from them; the address text itself stays in the buffer.
            if (BitIn_GridViewEx[col, row].Value == null)
            {
                switch (col)
                {
                    case 0:
                        DigitalInputBuf[row].sDevKnd = 0;
                        return;
                    case 1:
                        DigitalInputBuf[row].strDigitalName = "";
                        return;
                    case 2:
                        DigitalInputBuf[row].strDgTagName = "";
                        return;
                }
            }
            switch (col)
            {
                case 0:
                    int iDevKnd;
                    if (BitIn_GridViewEx[col, row].Value == null)
                    {
                        break;
                    }

                    // JudDevNmb checks the typed address against the current kind; on success
                    // CComFunc.strDevNmbIn, read right after the call, replaces both the buffer
                    // address and the cell text.
                    iDevKnd = ComFuncBitIn.GetDevKindNmb(MemKindComboBox.SelectedIndex + 1, 2, 0);
                    if (!ComFuncBitIn.JudDevNmb(BitIn_GridViewEx[col, row].Value.ToString(), iDevKnd, 2))
                    {
                        // A message box opened while the grid ends the edit lets the title's redraw clear
                        // CurrentCell under Mono's EndEdit, which then fails; so it opens once the edit ended.
                        BeginInvoke((MethodInvoker)delegate { MessageBox.Show("アドレスの表現が間違っています。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Hand); });
                        // The rejected text is cleared from the cell; the buffer keeps its
                        // previous address and kind.
                        BitIn_GridViewEx[col, row].Value = "";
                        break;
                    }

                    DigitalInputBuf[row].strDgDevNmb = CComFunc.strDevNmbIn;
                    BitIn_GridViewEx[col, row].Value = CComFunc.strDevNmbIn;
                    // Setting sDevKnd puts the row into the list, so an address typed into the
                    // bottom row extends the list by one.
                    DigitalInputBuf[row].sDevKnd = (Int16)ComFuncBitIn.GetDevKindNmb(MemKindComboBox.SelectedIndex + 1, 2, 0);

                    break;
                case 1:
                    DigitalInputBuf[row].strDigitalName = BitIn_GridViewEx[col, row].Value.ToString();
               
                    break;
                case 2:
                    DigitalInputBuf[row].strDgTagName = BitIn_GridViewEx[col, row].Value.ToString();

                    break;
            }
        }
        private void BitInCancelButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        private void BitIn_GridViewEx_KeyDown(object sender, KeyEventArgs e)
        {

            // Enter on an empty cell fills it: below row 0 from the row above, on row 0 with
            // defaults for group and property. The cell is recorded first so later actions use it.
            if (e.KeyCode == Keys.Return)
            {
                if (BitIn_GridViewEx.CurrentCell == null)
                {
                    return;
                }

                iSelectSell_Col = BitIn_GridViewEx.CurrentCell.ColumnIndex;
                iSelectSell_Row = BitIn_GridViewEx.CurrentCell.RowIndex;


                if ((BitIn_GridViewEx.CurrentCell.Value == null) || BitIn_GridViewEx.CurrentCell.Value.ToString() == "")
                {
                    // Below row 0 the empty cell takes the value of the row above; in the address
                    // column BitDevNmbInc gives the next address after the row above, with its
                    // device number and bit.
                    if (iSelectSell_Row != 0)
                    {
                        switch (iSelectSell_Col)
                        {

                            case 0:
                                // A grid row is appended and the current cell is set to the edited
                                // one before it is filled.
                                BitIn_GridViewEx.Rows.Add();

                                BitIn_GridViewEx.CurrentCell = BitIn_GridViewEx[iSelectSell_Col, iSelectSell_Row];

                                string s;
                                int i1, i2;

                                ComFuncBitIn.BitDevNmbInc(DigitalInputBuf[iSelectSell_Row - 1].strDgDevNmb,
                                                                 out s, out i1, out i2);
                                DigitalInputBuf[iSelectSell_Row].strDgDevNmb = s;
                                DigitalInputBuf[iSelectSell_Row].sDevKnd = (Int16)ComFuncBitIn.GetDevKindNmb(MemKindComboBox.SelectedIndex + 1, 2, 0);
                                BitIn_GridViewEx[0, iSelectSell_Row].Value = DigitalInputBuf[iSelectSell_Row].strDgDevNmb;
                                DigitalInputBuf[iSelectSell_Row].iDevNmb = i1;
                                DigitalInputBuf[iSelectSell_Row].iDevBit = i2;

                                break;
                            case 1:
                                DigitalInputBuf[iSelectSell_Row].strDigitalName = DigitalInputBuf[iSelectSell_Row - 1].strDigitalName;

                                BitIn_GridViewEx[1, iSelectSell_Row].Value = DigitalInputBuf[iSelectSell_Row].strDigitalName;
                                break;
                            case 2:
                                DigitalInputBuf[iSelectSell_Row].strDgTagName = DigitalInputBuf[iSelectSell_Row - 1].strDgTagName;

                                BitIn_GridViewEx[2, iSelectSell_Row].Value = DigitalInputBuf[iSelectSell_Row].strDgTagName;
                                break;
                            case 3:
                                // The group number is copied and its name looked up 1-based; 0
                                // shows an empty cell.
                                DigitalInputBuf[iSelectSell_Row].sGrpNmb = DigitalInputBuf[iSelectSell_Row - 1].sGrpNmb;
                                if (DigitalInputBuf[iSelectSell_Row].sGrpNmb > 0)
                                {
                                    BitIn_GridViewEx[3, iSelectSell_Row].Value = CDataBase.strPlantGrpName[DigitalInputBuf[iSelectSell_Row].sGrpNmb - 1];
                                }
                                else
                                {
                                    BitIn_GridViewEx[3, iSelectSell_Row].Value = "";
                                }
                                break;
                            case 4:
                                // Copies every field that BitInPrptySet sets, and shows the symbol
                                // too.
                                DigitalInputBuf[iSelectSell_Row].strProperty = DigitalInputBuf[iSelectSell_Row - 1].strProperty;
                                DigitalInputBuf[iSelectSell_Row].iImgNmb = DigitalInputBuf[iSelectSell_Row - 1].iImgNmb;
                                DigitalInputBuf[iSelectSell_Row].sDigitalType = DigitalInputBuf[iSelectSell_Row - 1].sDigitalType;
                                DigitalInputBuf[iSelectSell_Row].sActType = DigitalInputBuf[iSelectSell_Row - 1].sActType;
                                DigitalInputBuf[iSelectSell_Row].sCuplNmb = DigitalInputBuf[iSelectSell_Row - 1].sCuplNmb;

                                BitIn_GridViewEx[4, iSelectSell_Row].Value = DigitalInputBuf[iSelectSell_Row].strProperty;
                                BitIn_GridViewEx[5, iSelectSell_Row].Value = CDataBase.ActImageList[DigitalInputBuf[iSelectSell_Row].iImgNmb];

                                break;
                        }

                    }
                }
                // This block and the one above are exclusive by row. On row 0 only group and
                // property get values: the group from JudGrpNameSet, and the property "その他" with
                // image iInputImageNmb[0] and all types 0; address, name and tag stay empty.
                if ((BitIn_GridViewEx.CurrentCell.Value == null) || BitIn_GridViewEx.CurrentCell.Value.ToString() == "")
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
                                DigitalInputBuf[iSelectSell_Row].sGrpNmb = (Int16)ComFuncBitIn.JudGrpNameSet();
                                BitIn_GridViewEx[3, iSelectSell_Row].Value = CDataBase.strPlantGrpName[DigitalInputBuf[iSelectSell_Row].sGrpNmb - 1];
                                break;
                            case 4:

                                DigitalInputBuf[iSelectSell_Row].strProperty = "その他";

                                DigitalInputBuf[iSelectSell_Row].iImgNmb = CDataBase.iInputImageNmb[0];
                                DigitalInputBuf[iSelectSell_Row].sDigitalType = 0;
                                DigitalInputBuf[iSelectSell_Row].sActType = 0;
                                DigitalInputBuf[iSelectSell_Row].sCuplNmb = 0;

                                BitIn_GridViewEx[4, iSelectSell_Row].Value = DigitalInputBuf[iSelectSell_Row].strProperty;
                                BitIn_GridViewEx[5, iSelectSell_Row].Value = CDataBase.ActImageList[DigitalInputBuf[iSelectSell_Row].iImgNmb];

                                break;
                        }

                    }
                }

                // After Enter on the symbol column, the recorded cell moves to column 0 of the
                // next row.
                if (iSelectSell_Col == 5)
                {
                    iSelectSell_Row++;
                    iSelectSell_Col = 0;
                }

            }
        }

        private void CopyButton_Click(object sender, EventArgs e)
        {
            // SetCopyData must choose a template row before the clipboard is read.
            if (!SetCopyData())
            {
                return;
            }

            if (System.Windows.Forms.Clipboard.ContainsText())
            {


                string strText;
                string strNameText;
                strText = Clipboard.GetText().ToString();
                // Commas become underscores, so pasted names cannot add fields to a line of the
                // comma-separated file.
                strText = strText.Replace(",", "_");
                strNameText = strText;
                int iLength = strNameText.Length; 

                ToolCopyProc(strNameText);
         
            }
            else
            {
                MessageBox.Show("クリップボードにコピーされた文字列がありません。", "確認", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }



            // bEdit is set even when the clipboard held no text.
            bEdit = true;


        }
        /// <summary>
        /// Pastes text units as rows starting at iSelectSell_Row. A first pass counts the units,
        /// rows below are moved down to make room, and a second pass writes one row per unit: the
        /// next address after CopyData, the unit as name, an empty tag, and CopyData's group and
        /// property. SetCopyData must have set CopyData, bNowLine and the selection first.
        /// </summary>
        public void ToolCopyProc(string strNameText)
        {

            int iLoop,i,iLength;
            int iLinesNmb;

            string strVariable;

            string strNewDevNmb;

            int iDevNmb,iBit;


            iLength = strNameText.Length;

            // GetStringUnit reads from the shared cursor ComFuncBitIn.iChrPnt, so it is reset
            // before each pass. The unit that moves the cursor past the end is not counted, and at
            // most 1000 units are read.
            ComFuncBitIn.iChrPnt = 0;

            for (iLinesNmb = 0; iLinesNmb < 1000; iLinesNmb++)
            {
                strVariable = ComFuncBitIn.GetStringUnit(strNameText, iLength);

                if (ComFuncBitIn.iChrPnt > iLength)
                {
                    break;
                }

            }
            int iCopyLine = iLinesNmb;


            // iLoop becomes the list length: the index of the first entry with sDevKnd 0.
            for (iLoop = 0; iLoop < DG_IN_MAX; iLoop++)
            {
                if (DigitalInputBuf[iLoop].sDevKnd == 0)
                {
                    break;
                }
            }

            int iNextNmb;
            // At least the new list length; InDgtlDefDsp stops at the end marker anyway.
            int iUndeEnd = iLoop + iCopyLine;

            // Rows are moved only when the list runs past the chosen row and holds more than one
            // row; the move starts at the end entry itself.
            if ((iLoop > iSelectSell_Row) && (iLoop > 1))
            {
                iNextNmb = iLoop + iCopyLine;
                // A chosen row that already holds a row is overwritten by the first unit, so the
                // move is one shorter. With 5 rows, row 2 chosen with an address and 3 units,
                // iNextNmb starts at 7, entries 5, 4 and 3 move to 7, 6 and 5, and rows 2 to 4
                // take the units, giving 7 rows.
                if (bNowLine || (DigitalInputBuf[iSelectSell_Row].sDevKnd != 0))
                {
                    iNextNmb--;
                }
                while (iLoop > iSelectSell_Row)
                {
                    this.DigitalInputBuf[iNextNmb] = this.DigitalInputBuf[iLoop];

                    iNextNmb--;
                    iLoop--;
                }
            }

            // When the chosen row is its own template, its address is stepped back once, so the
            // first BitDevNmbInc gives that row its own address again.
            if (bNowLine)
            {
                ComFuncBitIn.BitDevNmbDec(CopyData.strDgDevNmb, out strNewDevNmb, out iDevNmb, out iBit);
                CopyData.strDgDevNmb = strNewDevNmb;
                BitIn_GridViewEx.Rows.RemoveAt(iSelectSell_Row);

            }




            iLength = strNameText.Length;

            ComFuncBitIn.iChrPnt = 0;


            for (iLoop = 0; iLoop < 1000; iLoop++)
            {
                strVariable = ComFuncBitIn.GetStringUnit(strNameText, iLength);

                // Stops at the same point as the counting pass, so exactly iCopyLine rows are
                // written.
                if (ComFuncBitIn.iChrPnt > iLength)
                {
                    break;
                }
                DigitalInputBuf[iSelectSell_Row].sDevKnd = CopyData.sDevKnd;

                // Each row takes the next address after CopyData, and CopyData then takes that
                // address, so addresses run on row by row from the template.
                ComFuncBitIn.BitDevNmbInc(CopyData.strDgDevNmb, out strNewDevNmb, out iDevNmb, out iBit);

                DigitalInputBuf[iSelectSell_Row].strDgDevNmb = strNewDevNmb;
                DigitalInputBuf[iSelectSell_Row].iDevNmb = iDevNmb;
                DigitalInputBuf[iSelectSell_Row].iDevBit = iBit;
                DigitalInputBuf[iSelectSell_Row].strDigitalName = strVariable;
                DigitalInputBuf[iSelectSell_Row].strDgTagName = ""; ;
                DigitalInputBuf[iSelectSell_Row].sGrpNmb = CopyData.sGrpNmb;
                DigitalInputBuf[iSelectSell_Row].strProperty = CopyData.strProperty;
                DigitalInputBuf[iSelectSell_Row].iImgNmb = CopyData.iImgNmb;
                DigitalInputBuf[iSelectSell_Row].sDigitalType = CopyData.sDigitalType;
                DigitalInputBuf[iSelectSell_Row].sActType = CopyData.sActType;
                DigitalInputBuf[iSelectSell_Row].sCuplNmb =CopyData.sCuplNmb;



                CopyData.strDgDevNmb = DigitalInputBuf[iSelectSell_Row].strDgDevNmb;
                CopyData.iDevNmb = DigitalInputBuf[iSelectSell_Row].iDevNmb;
                CopyData.iDevBit = DigitalInputBuf[iSelectSell_Row].iDevBit;

               
                // After the loop iSelectSell_Row is the first row after the pasted block.
                iSelectSell_Row++;
            }

            this.InDgtlDefDsp(iUndeEnd);
            // Scrolls so the row after the pasted block is at the top; CellSelectTimer selects its
            // address cell on its first tick, at the timer's default interval.
            BitIn_GridViewEx.FirstDisplayedScrollingRowIndex = iSelectSell_Row;


            CellSelectTimer.Enabled = true;

        }
        /// <summary>
        /// Chooses the paste template from the current cell and returns false with a message when
        /// it cannot be used. A row with an address is its own template and needs a group and
        /// property; an empty row uses the row above, which needs address, group and property.
        /// Either way the current cell must be in the address column.
        /// </summary>
        private bool SetCopyData()
        {

            if (BitIn_GridViewEx.CurrentCell == null)
            {
                System.Windows.Forms.MessageBox.Show("貼り付ける行を選択してください。", "確認", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }
            // The template is the current cell's row, whether it was picked by mouse or keyboard.
            iSelectSell_Col = BitIn_GridViewEx.CurrentCell.ColumnIndex;
            iSelectSell_Row = BitIn_GridViewEx.CurrentCell.RowIndex;

            if (BitIn_GridViewEx[0, iSelectSell_Row].Value == null)
            {
                // A null address on row 0 is refused, as there is no row above to copy from.
                if (iSelectSell_Row == 0)
                {
                    MessageBox.Show("先頭アドレスを設定してください。", "確認", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }
                else
                {
                    bNowLine = false;
                }
            }
            else if (BitIn_GridViewEx[0, iSelectSell_Row].Value.ToString() != "")
            {
                bNowLine = true;
            }
            else
            {
                bNowLine = false;
            }


            if (bNowLine)
            {
                if (BitIn_GridViewEx[0, iSelectSell_Row].Value == null)
                {
                    MessageBox.Show("先頭アドレスを設定してください。", "確認", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }
                if (BitIn_GridViewEx[3, iSelectSell_Row].Value == null)
                {
                    MessageBox.Show("グループを設定してください。", "確認", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }
                if (BitIn_GridViewEx[4, iSelectSell_Row].Value == null)
                {
                    MessageBox.Show("属性を設定してください。", "確認", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }
                if (BitIn_GridViewEx[0, iSelectSell_Row].Value.ToString() == "")
                {
                    MessageBox.Show("先頭アドレスを設定してください。", "確認", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }
                if (BitIn_GridViewEx[3, iSelectSell_Row].Value.ToString() == "")
                {
                    MessageBox.Show("グループを設定してください。", "確認", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }
                if (BitIn_GridViewEx[4, iSelectSell_Row].Value.ToString() == "")
                {
                    MessageBox.Show("属性を設定してください。", "確認", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }
                if (iSelectSell_Col != 0)
                {
                    MessageBox.Show("アドレスの列を選択してください。", "確認", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }

                CopyData = DigitalInputBuf[iSelectSell_Row];
                return true;
            }
            else
            {
                // Convert.ToString gives "" for null, so null and empty cells of the row above
                // fail alike. With row 5 chosen empty and row 4 complete, row 4 becomes CopyData
                // and the pasted addresses follow on from row 4's.
                if (Convert.ToString(BitIn_GridViewEx[0, iSelectSell_Row - 1].Value) == "")
                {
                    MessageBox.Show("上の行のアドレスを設定してください。", "確認", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }
                if (Convert.ToString(BitIn_GridViewEx[3, iSelectSell_Row - 1].Value) == "")
                {
                    MessageBox.Show("上の行のグループを設定してください。", "確認", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }
                if (Convert.ToString(BitIn_GridViewEx[4, iSelectSell_Row - 1].Value) == "")
                {
                    MessageBox.Show("上の行の属性を設定してください。", "確認", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }
                if (iSelectSell_Col != 0)
                {
                    MessageBox.Show("アドレスの列を選択してください。", "確認", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }

                CopyData = DigitalInputBuf[iSelectSell_Row - 1];
                return true;



            }

        }

        /// <summary>
        /// One-shot: disabled first, then the address cell of the row in iSelectSell_Row is
        /// selected.
        /// </summary>
        private void CellSelectTimer_Tick(object sender, EventArgs e)
        {

            CellSelectTimer.Enabled = false;
            BitIn_GridViewEx[0, iSelectSell_Row].Selected = true;

        }

        private void BitIn_DefForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // With unsaved edits the user is asked; No cancels the close, and ButtonUnLock is then
            // not called and SizeTimer keeps running.
            if (bEdit)
            {
                if (MessageBox.Show("編集したデータが失われます。よろしいですか？ ", "確認", MessageBoxButtons.YesNo, MessageBoxIcon.Question)
                    == DialogResult.No)
                {
                    e.Cancel = true;
                    return;
                }
                
            }
            IoDefMenuBitIn.ButtonUnLock();
            this.SizeTimer.Enabled = false;
        }

        /// <summary>
        /// Deletes every row that has at least one selected cell: marks them with DELETE, copies
        /// the others in order into DigitalInputBufWork up to the end marker, then clears
        /// DigitalInputBuf and copies them back. With rows 0 to 4 and cells selected in rows 1 and
        /// 3, rows 0, 2 and 4 stay as rows 0 to 2 and i ends at 3.
        /// </summary>
        private void BitInDelButton_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("削除します。よろしいですか？ ", "確認", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {
                return;
            }

            bEdit = true;

            foreach (DataGridViewCell item in BitIn_GridViewEx.SelectedCells)
            {
                int iRow = item.RowIndex;

                this.DigitalInputBuf[iRow].sDevKnd = DELETE;
            }

            // Cleared first so the copy back stops at the first unused work entry.
            System.Array.Clear(DigitalInputBufWork, 0, DG_IN_MAX);

            int i, j;
            j = 0;
            for (i = 0; i < DG_IN_MAX; i++)
            {
                if (DigitalInputBuf[i].sDevKnd == 0)
                {
                    break;
                }
                if (DigitalInputBuf[i].sDevKnd != DELETE)
                {
                    DigitalInputBufWork[j] = DigitalInputBuf[i];

                    j++;
                }

            }


            // Clearing leaves sDevKnd 0 after the kept rows, so the list ends there.
            System.Array.Clear(DigitalInputBuf, 0, DG_IN_MAX);

            for (i = 0; i < DG_IN_MAX; i++)
            {
                if (DigitalInputBufWork[i].sDevKnd == 0)
                {
                    break;
                }
                DigitalInputBuf[i] = DigitalInputBufWork[i];
            }

            this.InDgtlDefDsp(i);

        }

        /// <summary>
        /// Opens an empty row at iSelectSell_Row by moving that row and every row below it down by
        /// one. The count is of selected cells, so even two cells in one row are refused.
        /// </summary>
        private void BitInInsButton_Click(object sender, EventArgs e)
        {
            int iFrom;
            int iTo;
            int i;
            int iQty;
            int iCnt = 0;


            foreach (DataGridViewCell item in BitIn_GridViewEx.SelectedCells)
            {
                int iRow = item.RowIndex;

                iCnt++;

            }

            if (iCnt > 1)
            {
                MessageBox.Show("選択は、1行にしてください。", "確認", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                return;
            }

            if (iSelectSell_Row < 0)
            {
                MessageBox.Show("挿入する行を選択してください。", "確認", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                return;
            }

            bEdit = true;

            //挿入データを作る
            for (i = 0; i < DG_IN_MAX; i++)
            {
                if (DigitalInputBuf[i].sDevKnd == 0)
                {
                    break;
                }
            }
            iQty = i;
            // With 5 rows and row 2 chosen, entries 4, 3 and 2 move to 5, 4 and 3; the entry after
            // them was already 0, so the list still ends right after.
            while (i > iSelectSell_Row)
            {
                this.DigitalInputBuf[i] = this.DigitalInputBuf[i - 1];

                i--;

            }

            // sDevKnd is not cleared, so the blank row keeps the kind of the row it displaced and
            // is not taken as the end of the list; its group 0 fails the group check until it is
            // set.
            this.DigitalInputBuf[i].strDgDevNmb = "";
            this.DigitalInputBuf[i].strDigitalName = "";
            this.DigitalInputBuf[i].strDgTagName = "";
            this.DigitalInputBuf[i].sGrpNmb = 0;
            this.DigitalInputBuf[i].strProperty = "";
            this.DigitalInputBuf[i].iImgNmb = 0;
            this.DigitalInputBuf[i].sDigitalType = 0;
            this.DigitalInputBuf[i].sActType = 0;
            this.DigitalInputBuf[i].sCuplNmb = 0;

            // One more row is shown, and the selection follows the chosen row, now one lower.
            InDgtlDefDsp(iQty+1);
            iSelectSell_Row++;
            BitIn_GridViewEx.CurrentCell = BitIn_GridViewEx[iSelectSell_Col, iSelectSell_Row];

        }
        /// <summary>
        /// Runs six checks in order and stops at the first failure, showing a message and making
        /// the offending cell current where it can: address valid for its kind, group set, property
        /// set, no duplicate address, no leftover data after the list end, no comma in a name or
        /// tag. Returns true only when all six pass.
        /// </summary>
        private bool JudErrCheckBitIn()
        {
            int i;
            int j;
            bool bRet;

            bRet = true;

            for (i = 0; i < DG_IN_MAX; i++)
            {
                if (DigitalInputBuf[i].sDevKnd == 0)
                {
                    break;
                }

                if (!ComFuncBitIn.JudDevNmb(DigitalInputBuf[i].strDgDevNmb, DigitalInputBuf[i].sDevKnd, 2))
                {
                    BitIn_GridViewEx.CurrentCell = BitIn_GridViewEx[0, i];
                    MessageBox.Show("アドレスの表現が間違っています。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    bRet = false;
                    break;
                }
            }
            if (bRet)
            {
                for (i = 0; i < DG_IN_MAX; i++)
                {
                    if (DigitalInputBuf[i].sDevKnd == 0)
                    {
                        break;
                    }
                    if (DigitalInputBuf[i].sGrpNmb == 0)
                    {
                        BitIn_GridViewEx.CurrentCell = BitIn_GridViewEx[3, i];
                        MessageBox.Show("グループが設定されていません。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        bRet = false;
                        break;
                    }
                }
            }
            if (bRet)
            {
                for (i = 0; i < DG_IN_MAX; i++)
                {
                    if (DigitalInputBuf[i].sDevKnd == 0)
                    {
                        break;
                    }
                    if (string.IsNullOrEmpty(DigitalInputBuf[i].strProperty))
                    {
                        BitIn_GridViewEx.CurrentCell = BitIn_GridViewEx[4, i];
                        MessageBox.Show("属性が設定されていません。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        bRet = false;
                        break;
                    }
                }
            }
            if (bRet)
            {
                for (i = 0; i < DG_IN_MAX; i++)
                {
                    if (DigitalInputBuf[i].sDevKnd == 0)
                    {
                        break;
                    }
                    // Each address is compared as text with every other row's; on a match that row
                    // is made current and i takes its index, so the scroll below shows it.
                    string s = DigitalInputBuf[i].strDgDevNmb;
                    for (j = 0; j < DG_IN_MAX; j++)
                    {
                        if (DigitalInputBuf[j].sDevKnd == 0)
                        {
                            break;
                        }
                        if (i != j)
                        {
                            if (s == DigitalInputBuf[j].strDgDevNmb)
                            {
                                BitIn_GridViewEx.CurrentCell = BitIn_GridViewEx[0, j];
                                MessageBox.Show("アドレスが重複して設定されています。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                bRet = false;
                                i = j;
                                break;
                            }
                        }
                    }
                    if (!bRet)
                    {
                        break;
                    }
                }
            }



            if (bRet)
            {
                // This scan runs over all entries, past the end marker: an entry with sDevKnd 0
                // that still has a group, name, tag or property is reported as missing its
                // address, as after an address cell was emptied but the rest of its row was not.
                for (i = 0; i < DG_IN_MAX; i++)
                {
                    if (DigitalInputBuf[i].sDevKnd == 0)
                    {
                        if ((DigitalInputBuf[i].sGrpNmb != 0) || (DigitalInputBuf[i].strDigitalName != "" && DigitalInputBuf[i].strDigitalName != null) ||
                           (DigitalInputBuf[i].strDgTagName != "" && DigitalInputBuf[i].strDgTagName != null) ||
                            (DigitalInputBuf[i].strProperty != "" && DigitalInputBuf[i].strProperty != null))
                        {
                            BitIn_GridViewEx.CurrentCell = BitIn_GridViewEx[0, i];
                            MessageBox.Show("アドレスが設定されていません。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            bRet = false;
                            break;
                        }
                    }
                }
            }
            if (bRet)
            {
                // Also scans all entries; a comma would add fields to a line of the file written
                // by DgtlInFileWrite.
                for (i = 0; i < DG_IN_MAX; i++)
                {
                    if (((DigitalInputBuf[i].strDigitalName != "" && DigitalInputBuf[i].strDigitalName != null) && (DigitalInputBuf[i].strDigitalName.Contains(","))) || (DigitalInputBuf[i].strDgTagName != null && DigitalInputBuf[i].strDgTagName.Contains(",")))
                    {
                        MessageBox.Show("アドレス(" +  DigitalInputBuf[i].strDgDevNmb + ")に、使用できない文字カンマ( , )が使用されています。" , "エラー", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        bRet = false;
                        break;
                    }
                }

            }

            // On failure the grid scrolls so row i is about ten rows below the top: for row 25 the
            // first shown row is 15, and rows below 10 scroll to the top.
            if (!bRet)
            {
                int j1 = i - 10;
                if (j1 < 0)
                {
                    j1 = 0;
                }
                BitIn_GridViewEx.FirstDisplayedScrollingRowIndex = j1;
            }
            return bRet;

        }

        /// <summary>
        /// Warns once per editing run: clearing bEdit keeps MemKindComboBox_TextChanged from
        /// warning again, and also means closing afterwards no longer asks.
        /// </summary>
        private void MemKindComboBox_Click(object sender, EventArgs e)
        {
            if (bEdit)
            {
                MessageBox.Show("編集したデータが失われますので、保存する場合はすぐに「保存」ボタンをクリックください。", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.bEdit = false;
            }
        }


        /*---------------------------------*/
        /* アプリ全面に来た時の初期設定    */
        /*---------------------------------*/
        private void BitIn_DefForm_Shown(object sender, EventArgs e)
        {
            // The 500 ms window-state follower starts only once the form is on screen.
            this.SizeTimer.Enabled = true;
        }
        /// <summary>
        /// Follows the shared CComFunc.bMainMini flag: minimizes this form while it is true and
        /// restores it to Normal once it is false.
        /// </summary>
        private void SizeTimer_Tick(object sender, EventArgs e)
        {
            if (CComFunc.bMainMini)
            {
                if (this.WindowState != FormWindowState.Minimized)
                {
                    this.WindowState = FormWindowState.Minimized;
                }
            }
            else
            {
                if (this.WindowState == FormWindowState.Minimized)
                {
                    this.WindowState = FormWindowState.Normal;
                }
            }
        }
        /// <summary>
        /// Any state other than minimized clears the shared flag, so after the user restores this
        /// form the next tick leaves it open instead of minimizing it again.
        /// </summary>
        private void BitIn_DefForm_SizeChanged(object sender, EventArgs e)
        {
            if (this.WindowState != FormWindowState.Minimized)
            {
                CComFunc.bMainMini = false;
            }
        }
        /// <summary>
        /// Calls ActDefData_IconXchg for each row up to the first empty address whose symbol was
        /// changed through BitInPrptySet.
        /// </summary>
        private void BitIn_IconRefr()
        {
            int i;

            for (i = 0; i < DG_IN_MAX; i++)
            {
                if (DigitalInputBuf[i].strDgDevNmb == null || DigitalInputBuf[i].strDgDevNmb == "")
                {
                    break;
                }
                if (!DigitalInputBuf[i].bIconChg)
                {
                    continue;
                }

                ComFuncBitIn.ActDefData_IconXchg(DigitalInputBuf[i]);
            }
        }

    }
}
