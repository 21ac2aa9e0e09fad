/*
 * Edits the analog output definitions for one device kind at a time. The rows live in
 * AnalogOutputBuf, and the grid mirrors them row for row. Loading copies the saved rows for the
 * kind chosen in MemKindComboBox from CDataBase.AngOut_Def into the buffer and redraws the grid.
 * Cell edits, Enter fill-down, insert, delete and clipboard paste change the buffer and the grid
 * together, while the group and property forms write back through GroupNameSet and DataOutPrptySet
 * to the row recorded in iSelectSell_Row. Saving validates the buffer, writes every kind to one
 * text file, reads the file back and builds the device block. DataOutDef_VariInit must run before
 * any grid event, since the constructor does not allocate AnalogOutputBuf.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace PltSim
{
    public partial class DataOutDefForm : Form
    {
        /// <summary>
        /// Group picker form opened by GrpNameFormDsp; it reports back through GroupNameSet.
        /// </summary>
        GroupInputForm GrpDataOutDef;
        /// <summary>
        /// Menu form that opened this editor; FormClosing calls its ButtonUnLock.
        /// </summary>
        IoDefMenuForm IoDefMenuDataOut;
        /// <summary>
        /// Shared helper used for kind mapping, address checks and increments, paste parsing, file
        /// reading and device block building.
        /// </summary>
        CComFunc ComFuncDataOut;
        /// <summary>
        /// Property form opened by PrtySetFormDsp; it reports back through DataOutPrptySet.
        /// </summary>
        DataOutPrptyForm DataOutPrptyDef;

        /// <summary>
        /// Working rows of the kind being edited, 6000 slots. Grid row i always shows slot i. Most
        /// scans treat the first slot whose sDevKnd is 0 as the end of data, but the save count and
        /// icon refresh stop at the first empty address instead.
        /// </summary>
        public ANALOG_DSPBUF[] AnalogOutputBuf;
        /// <summary>
        /// Scratch buffer used only by the delete compaction.
        /// </summary>
        public ANALOG_DSPBUF[] AnalogOutputBufWork;
        /// <summary>
        /// Cell recorded by the last click, double-click, Enter or paste. A value of -1 means
        /// nothing is recorded yet, and the group, property and insert actions refuse to run.
        /// </summary>
        private int iSelectSell_Col, iSelectSell_Row;
        /// <summary>
        /// Template row for a paste: its property fields are copied into every pasted row, and its
        /// address is advanced once per row.
        /// </summary>
        ANALOG_DSPBUF CopyDataAn;
        /// <summary>
        /// bNowLine is true when the paste target row already has an address, so that row is
        /// overwritten instead of inserted below. bEdit is true while there are unsaved edits;
        /// MemKindComboBox_TextChanged warns and clears it before reloading the buffer.
        /// </summary>
        Boolean bNowLine, bEdit;
        /// <summary>
        /// Set while a property form is open and blocks a second one. Within this class it is reset
        /// only in the constructor.
        /// </summary>
        public Boolean bPrptyDsp;
        /// <summary>
        /// Same guard as bPrptyDsp, for the group form.
        /// </summary>
        public Boolean bGroupDsp;
        /// <summary>
        /// Set by DataOutDefSaveExe when the save failed on the row limit, so Save_Button_Click can
        /// choose which error message to show.
        /// </summary>
        Boolean bTryQtyOver;

        //---------------------初期化処理 -------------------------
        public DataOutDefForm(IoDefMenuForm iodefmenu, CComFunc comfunc)
        {
            // The menu form is kept so that closing can unlock its buttons. The CComFunc instance
            // is used by almost every later step.
            IoDefMenuDataOut = iodefmenu;
            ComFuncDataOut = comfunc;
            this.InitializeComponent();
            
            // DropDownList stops free text, so the box's text is always one of the listed kinds,
            // and its SelectedIndex can be mapped through GetDevKindNmb.
            MemKindComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            MemKindComboBox.SelectionLength = 0;

            // Columns are built once here; rows are filled later by DataOutDef_VariInit and by
            // kind changes.
            DataOutGridInit();      //テーブルの初期化

            bEdit = false;
            bPrptyDsp = false;
            bGroupDsp = false;
            // Only the work buffer is allocated here. AnalogOutputBuf is created by
            // DataOutDef_VariInit or by a kind change.
            AnalogOutputBufWork = new ANALOG_DSPBUF[6000];
            iSelectSell_Col = iSelectSell_Row = -1;
            bTryQtyOver = false;
            // The title is replaced only when iRunModeFlg is 0; otherwise the designer text stays.
            if (CDataBase.iRunModeFlg == 0)
            {
                this.Text = "数値出力編集";
            }
        }
        // フォームの背景・デバイスメニュー表示
        public void DataOutDef_DspInit()
        {
            Color C1 = SystemColors.Control;
            int iSx;
            // CreateGraphics draws straight onto the control's surface, so the picture lasts only
            // until the next repaint. That is why the paint handler arms the timer again on every
            // paint.
            Graphics g = LinePictureBox1.CreateGraphics();
            //背景を変える
            System.Drawing.Drawing2D.LinearGradientBrush gb = new System.Drawing.Drawing2D.LinearGradientBrush(g.VisibleClipBounds, Color.White, Color.White, System.Drawing.Drawing2D.LinearGradientMode.Horizontal);
            System.Drawing.Drawing2D.ColorBlend cb = new System.Drawing.Drawing2D.ColorBlend();
            // Three stops give dark edges that fade to the control colour at the centre, blended
            // horizontally across the visible area.
            cb.Positions = new float[] { 0.0f, 0.5f, 1.0f };
            cb.Colors = new Color[] { SystemColors.ControlDarkDark, C1, SystemColors.ControlDarkDark };
            gb.InterpolationColors = cb;
            g.FillRectangle(gb, g.VisibleClipBounds);

            // Centres the title by a fixed 42-pixel offset from the middle. With the designer
            // width of 482, the text starts at x = 241 - 42 = 199.
            iSx = (LinePictureBox1.Width / 2) - 42;
            //ウインドウタイトル
            Font font1 = new Font("MS UI Gothic", 14, FontStyle.Bold);
            g.DrawString("数値出力", font1, Brushes.Gray, (float)iSx, 6);
            gb.Dispose();
            g.Dispose();
            font1.Dispose();

            // Every repaint of the title strip ends here, so each repaint also leaves the grid
            // without a current cell.
            DataOutGridViewEx.CurrentCell = null;
        }
        //LINEエリアのペイント完了通知
        private void LinePictureBox1_Paint(object sender, PaintEventArgs e)
        {
            // Only arms the 10 ms timer. The drawing runs on the tick, after this paint pass has
            // returned, so the control's own painting does not draw over it.
            DspInitTimer.Enabled = true;
        }
        //LINEエリアのペイント完了通知
        private void DspInitTimer_Tick(object sender, EventArgs e)
        {
            // The timer is disabled first, so the title is drawn once per paint rather than every
            // 10 ms.
            DspInitTimer.Enabled = false;
            DataOutDef_DspInit();
        }
        //
        private void DataOutGridInit()
        {
            int iH;
            DataGridViewTextBoxColumn column0 = new DataGridViewTextBoxColumn();
            column0.HeaderText = "アドレス";
            //
            DataGridViewTextBoxColumn column1 = new DataGridViewTextBoxColumn();
            column1.HeaderText = "名称";
            //
            DataGridViewTextBoxColumn column2 = new DataGridViewTextBoxColumn();
            column2.HeaderText = "TAG";
            //
            DataGridViewTextBoxColumn column3 = new DataGridViewTextBoxColumn();
            column3.HeaderText = "グループ";
            //
            DataGridViewTextBoxColumn column4 = new DataGridViewTextBoxColumn();
            column4.HeaderText = "属性";
            //
            DataGridViewImageColumn column5 = new DataGridViewImageColumn();
            column5.HeaderText = "記号";
            column5.Description = "記号";
            column5.Name = "記号";

            // The lambda only configures the image column, and its return value is ignored.
            // DataGridViewImageCellEx becomes the template for the symbol cells, and a null value
            // shows nothing rather than a placeholder image.
            Func<DataGridViewImageColumn, int> format = x =>
            {
                // 画像を列(セル)に表示したいときの指定
                x.ValuesAreIcons = false;
                x.CellTemplate = new DataGridViewImageCellEx();

                // 下記により空白セルにImageの"X"が表示されることを防ぐ
                x.DefaultCellStyle.NullValue = null;

                // 列サイズに応じて画像のサイズも変更する
                x.ImageLayout = DataGridViewImageCellLayout.Zoom;

                return 0;
            };
            format(column5);

            // The order in which columns are added fixes the indices used everywhere else: 0
            // address, 1 name, 2 tag, 3 group, 4 property, 5 symbol.
            DataOutGridViewEx.Columns.Add(column0);
            DataOutGridViewEx.Columns.Add(column1);
            DataOutGridViewEx.Columns.Add(column2);
            DataOutGridViewEx.Columns.Add(column3);
            DataOutGridViewEx.Columns.Add(column4);
            DataOutGridViewEx.Columns.Add(column5);
            DataOutGridViewEx.RowHeadersVisible = false;
            //テーブルカラム幅調整
            DataOutGridViewEx.Columns[0].Width = 70;
            DataOutGridViewEx.Columns[1].Width = 253;
            DataOutGridViewEx.Columns[2].Width = 70;
            DataOutGridViewEx.Columns[3].Width = 80;
            DataOutGridViewEx.Columns[4].Width = 240;
            DataOutGridViewEx.Columns[5].Width = 50;
            DataOutGridViewEx.Width = 783;
            //テーブル高さ初期化
            iH = DataOutGridViewEx.RowTemplate.Height;
            // 23 rows of the 21-pixel template give a height of 483, the same as the designer
            // size.
            this.DataOutGridViewEx.Height = iH * 23;
            //
            DataOutGridViewEx.AllowUserToAddRows = true;
            DataOutGridViewEx.AllowUserToResizeColumns = false;
            DataOutGridViewEx.AllowUserToResizeRows = false;
            DataOutGridViewEx.MultiSelect = true;
            // Sorting stays off because every handler uses the grid row index as the buffer slot
            // index; a sorted view would point edits at the wrong slots.
            foreach (DataGridViewColumn item in DataOutGridViewEx.Columns)
            {
                item.SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            // Group, property and symbol cells are never typed into. They are filled by the group
            // and property forms, by Enter fill-down, or by a reload.
            DataOutGridViewEx.Columns[3].ReadOnly = true;
            DataOutGridViewEx.Columns[4].ReadOnly = true;
            DataOutGridViewEx.Columns[5].ReadOnly = true;
            DataOutGridViewEx.AlternatingRowsDefaultCellStyle.BackColor = Color.LemonChiffon;
            DataOutGridViewEx.CurrentCell = null;
        }
        // メニュー指定返却信号返却
        public void DataOutDef_VariInit()
        {
            int i;

            // Rebuilds the kind list from the PLC maker setting. Maker 1 lists names from
            // strOMRON_Dev up to the first empty entry of six. Maker 2 lists D, and also W unless
            // iTypeNmb is 2. Any other maker adds nothing here.
            MemKindComboBox.Items.Clear();
            if (CComFunc.EnvSet.iPlcMaker == 1)
            {
                for (i = 0; i < 6; i++)
                {
                    if (CComFunc.strOMRON_Dev[i] == "")
                    {
                        break;
                    }
                    MemKindComboBox.Items.Add(CComFunc.strOMRON_Dev[i]);
                }
            }
            else if (CComFunc.EnvSet.iPlcMaker == 2)
            {
                MemKindComboBox.Items.Add("D");
                if (CComFunc.EnvSet.iTypeNmb != 2)
                {
                    MemKindComboBox.Items.Add("W");
                }
            }

            // Finds the first kind (1 to 6) that already has saved rows. Example: counts
            // 0,0,5,0,0,0 stop the loop at i = 2, so kind 3 is selected and its five rows are
            // loaded.
            Boolean bData = false;
            for (i = 0; i < 6; i++)
            {
                if (CDataBase.iAngOutDevQty[i] != 0)
                {
                    bData = true;
                    break;
                }
            }
            if (bData)
            {
                // Setting SelectedIndex can raise TextChanged, which already loads a buffer. The
                // explicit load below then replaces it with the rows for kind i + 1.
                MemKindComboBox.SelectedIndex = ComFuncDataOut.DevKindNmbToIndex(i + 1, 3, 1);
            }
            else
            {
                // With no saved rows anywhere, the loop has left i at 6, so it is reset to 0 to
                // select the first kind.
                i = 0;
                MemKindComboBox.SelectedIndex = i;
            }

            // A fresh buffer leaves every slot past the loaded count empty (sDevKnd 0, null
            // strings), which the end-of-data scans rely on.
            AnalogOutputBuf = new ANALOG_DSPBUF[6000];
            Array.Clear(AnalogOutputBuf, 0, 6000);

            OutAnalogBufSet(i + 1);                          // ディスプレイバッファに現在登録されている値を入れる
            OutAnalogDefDsp(CDataBase.iAngOutDevQty[i]);     // 指定されたデバイスに合わせてウインドウを表示する

            DataOutGridViewEx.CurrentCell = null;
            // The paste button's label follows the maker: one label each for maker 1 and maker 2,
            // and a third for any other value.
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
            // The edit flag and the recorded cell are cleared last, after any loads that ran
            // through TextChanged above.
            bEdit = false;
            iSelectSell_Col = iSelectSell_Row = -1;
        }
        // アナログRAMバッファへの書き込み
        private void OutAnalogBufSet(int iDevKndNmb)
        {
            int i, n;

            // iDevKndNmb counts from 1, so kind 1 reads entry 0 of iAngOutDevQty and row 0 of
            // AngOut_Def. Only the first n slots are written; the caller passes a fresh buffer so
            // the rest stay empty. The iYob reserve fields, iDevNmb, dConstA/B and bIconChg are
            // not copied and keep their defaults.
            n = CDataBase.iAngOutDevQty[iDevKndNmb - 1];                       // 指定されたデバイスに合わせてウインドウを表示する

            for (i = 0; i < n; i++)
            {
                AnalogOutputBuf[i].sDevKnd = CDataBase.AngOut_Def[iDevKndNmb - 1, i].sDevKnd;                  // デバイス種類
                AnalogOutputBuf[i].strAngDevNmb = CDataBase.AngOut_Def[iDevKndNmb - 1, i].strAngDevNmb;        // デバイスナンバー
                AnalogOutputBuf[i].strAnalogName = CDataBase.AngOut_Def[iDevKndNmb - 1, i].strAnalogName;      // 名称
                AnalogOutputBuf[i].strAngTagName = CDataBase.AngOut_Def[iDevKndNmb - 1, i].strAngTagName;      // タグ名
                AnalogOutputBuf[i].sGrpNmb = CDataBase.AngOut_Def[iDevKndNmb - 1, i].sGrpNmb;                  // グループ
                AnalogOutputBuf[i].strProperty = CDataBase.AngOut_Def[iDevKndNmb - 1, i].strProperty;          // プロパティ
                AnalogOutputBuf[i].iImgNmb = CDataBase.AngOut_Def[iDevKndNmb - 1, i].iImgNmb;                  // 記号
                AnalogOutputBuf[i].sAnalogType = CDataBase.AngOut_Def[iDevKndNmb - 1, i].sAnalogType;          // 型式
                AnalogOutputBuf[i].sDp = CDataBase.AngOut_Def[iDevKndNmb - 1, i].sDp;                          // 小数点
                AnalogOutputBuf[i].strUnit = CDataBase.AngOut_Def[iDevKndNmb - 1, i].strUnit;                  // 単位
                AnalogOutputBuf[i].iScaleX1 = CDataBase.AngOut_Def[iDevKndNmb - 1, i].iScaleX1;                // ｽｹｰﾙ-X(変換前)
                AnalogOutputBuf[i].iScaleY1 = CDataBase.AngOut_Def[iDevKndNmb - 1, i].iScaleY1;                // ｽｹｰﾙ-Y(変換前)
                AnalogOutputBuf[i].iScaleX2 = CDataBase.AngOut_Def[iDevKndNmb - 1, i].iScaleX2;                // ｽｹｰﾙ-X(変換後)
                AnalogOutputBuf[i].iScaleY2 = CDataBase.AngOut_Def[iDevKndNmb - 1, i].iScaleY2;                // ｽｹｰﾙ-Y(変換後)
                AnalogOutputBuf[i].iMinVal = CDataBase.AngOut_Def[iDevKndNmb - 1, i].iMinVal;                  // 入力最小値
                AnalogOutputBuf[i].iMaxVal = CDataBase.AngOut_Def[iDevKndNmb - 1, i].iMaxVal;                  // 入力最大値
            }
        }
        // アナログ出力一覧再描画
        private void OutAnalogDefDsp(int iDevQty)
        {
            int i;
            String strGrpName;

            // The grid is rebuilt from scratch. iDevQty alone decides how many rows appear,
            // whatever the buffer holds past that point.
            DataOutGridViewEx.Rows.Clear();

            for (i = 0; i < iDevQty; i++)
            {
                //グループ(名称)
                if (AnalogOutputBuf[i].sGrpNmb > 0)
                {
                    strGrpName = CDataBase.strPlantGrpName[AnalogOutputBuf[i].sGrpNmb - 1];
                }
                else
                {
                    strGrpName = "";
                }

                //一覧に追加
                DataOutGridViewEx.Rows.Add(new Object[] {
                AnalogOutputBuf[i].strAngDevNmb,
                AnalogOutputBuf[i].strAnalogName,
                AnalogOutputBuf[i].strAngTagName,
                strGrpName,
                AnalogOutputBuf[i].strProperty,
                SystemIcons.Application
                });

                //記号セットと表示
                if (AnalogOutputBuf[i].iImgNmb != 0)
                {
                    DataOutGridViewEx[5, i].Value = CDataBase.ActImageList[AnalogOutputBuf[i].iImgNmb];
                }
                else
                {
                    DataOutGridViewEx[5, i].Value = null;
                }
            }
        }
        // 区分設定変更
        private void MemKindComboBox_TextChanged(object sender, EventArgs e)
        {
            int iDevKndNmb;

            // With unsaved edits, the click handler shows its warning and clears bEdit. The buffer
            // is then replaced, so those edits are discarded, not saved.
            if (bEdit)
                MemKindComboBox_Click(sender, e);

            // Maps the 1-based list position to a kind number, with the same 3 and 1 arguments
            // used everywhere else in this class.
            iDevKndNmb = ComFuncDataOut.GetDevKindNmb(MemKindComboBox.SelectedIndex + 1, 3, 1);                   // 指定されたデバイスに合わせてウインドウを表示する

            // A new buffer discards the rows of the previous kind before the chosen kind is
            // loaded.
            AnalogOutputBuf = new ANALOG_DSPBUF[6000];
            OutAnalogBufSet(iDevKndNmb);                          // ディスプレイバッファに現在登録されている値を入れる

            OutAnalogDefDsp(CDataBase.iAngOutDevQty[iDevKndNmb - 1]);       // リストの再描画
        }

        //---------------------データ設定時の処理---------------------
        private void DataOutGridViewEx_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            int iColNmb, iRowNmb;
            // Mono raises CellEndEdit for a row typed into the grid's new row before it adds that
            // row, so the cell still reads empty; the call is handed on to run once the row is in.
            if (sender == DataOutGridViewEx && e.RowIndex == DataOutGridViewEx.NewRowIndex)
            {
                BeginInvoke(new DataGridViewCellEventHandler(DataOutGridViewEx_CellEndEdit), this, e);
                return;
            }

            //
            iColNmb = e.ColumnIndex;
            iRowNmb = e.RowIndex;

            // A cleared cell empties the matching buffer field. Clearing the address sets sDevKnd
            // to 0, which makes that row the end marker for scans that stop at sDevKnd 0, so the
            // rows below it drop out of those scans. strAngDevNmb keeps its old text, and the save
            // count stops on the address rather than on the kind.
            if (DataOutGridViewEx[iColNmb, iRowNmb].Value == null)
            {
                switch (iColNmb)
                {
                    case 0: //ビットラベル
                        AnalogOutputBuf[iRowNmb].sDevKnd = 0;
                        break;
                    case 1: //名称
                        AnalogOutputBuf[iRowNmb].strAnalogName = "";
                        break;
                    case 2: //タグ
                        AnalogOutputBuf[iRowNmb].strAngTagName = "";
                        break;
                }
                return;
            }

            //入力セルに文字列を入れた場合の処理
            switch (iColNmb)
            {
                case 0: //ビットラベル
                    int iDevKindNmb;
                    // The typed address is checked against the kind currently selected in the
                    // combo box.
                    iDevKindNmb = ComFuncDataOut.GetDevKindNmb(MemKindComboBox.SelectedIndex + 1, 3, 1);
                    //入力したデバイスナンバーの形式のチェック
                    if (!ComFuncDataOut.JudDevNmb(DataOutGridViewEx[iColNmb, iRowNmb].Value.ToString(), iDevKindNmb, 3))
                    {
                        // A message box opened while the grid ends the edit lets the title's redraw clear
                        // CurrentCell under Mono's EndEdit, which then fails; so it opens once the edit ended.
                        BeginInvoke((MethodInvoker)delegate { MessageBox.Show("アドレスの表現が間違っています。", "エラー",
                              MessageBoxButtons.OK, MessageBoxIcon.Error); });
                        // On a rejected address only the cell is blanked; the buffer keeps its
                        // previous address and kind.
                        DataOutGridViewEx[iColNmb, iRowNmb].Value = "";
                        return;
                    }
                    //これは入力デバイスナンバーを修正で入っている場合もありうる。
                    AnalogOutputBuf[iRowNmb].strAngDevNmb = CComFunc.strDevNmbIn;
                    DataOutGridViewEx[iColNmb, iRowNmb].Value = CComFunc.strDevNmbIn;
                    // A non-zero sDevKnd marks the row as data for the scans that stop at sDevKnd
                    // 0.
                    AnalogOutputBuf[iRowNmb].sDevKnd = (short)(ComFuncDataOut.GetDevKindNmb(MemKindComboBox.SelectedIndex + 1, 3, 1));   // デバイス種類
                    break;
                case 1: //名称
                    AnalogOutputBuf[iRowNmb].strAnalogName = DataOutGridViewEx[iColNmb, iRowNmb].Value.ToString();
                    break;
                case 2: //タグ
                    AnalogOutputBuf[iRowNmb].strAngTagName = DataOutGridViewEx[iColNmb, iRowNmb].Value.ToString();
                    break;
            }
        }
        //---------------------セルのダブルクリック時の処理--------------
        private void DataOutGridViewEx_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Double-clicking an address cell whose slot has no address puts the kind's leading
            // characters from GetDevTopChar into the cell. Only the grid changes; the buffer
            // follows only if an edit of that cell then ends.
            if (e.ColumnIndex == 0)
            {
                int iRow = e.RowIndex;
                // A double-click on the column header reports row -1.
                if (iRow < 0)
                {
                    return;
                }
                String strDevNmb = AnalogOutputBuf[iRow].strAngDevNmb;
                if (strDevNmb != "" && strDevNmb != null)
                {
                    return;
                }
                int iKnd = ComFuncDataOut.GetDevKindNmb(MemKindComboBox.SelectedIndex + 1, 3, 1);
                String strTop = ComFuncDataOut.GetDevTopChar(iKnd);
                DataOutGridViewEx[0, iRow].Value = strTop;
                return;
            }
            // Other columns record the cell and flag unsaved edits. Column 3 opens the group form,
            // column 4 opens the property form, and any other column does nothing more.
            bEdit = true;
            iSelectSell_Col = e.ColumnIndex;
            iSelectSell_Row = e.RowIndex;
            //
            if (e.ColumnIndex == 3)
            {
                GrpNameFormDsp();
            }
            else if (e.ColumnIndex == 4)
            {
                PrtySetFormDsp();
            }
            else
            {
                return;
            }
        }
        //
        private void DataOutGridViewEx_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Every click records the cell, even a header click with row or column -1, and flags
            // unsaved edits. Merely clicking around therefore triggers the close and kind-change
            // warnings.
            bEdit = true;
            iSelectSell_Col = e.ColumnIndex;
            iSelectSell_Row = e.RowIndex;
        }
        //
        private void GrpNameButton_Click(object sender, EventArgs e)
        {
            // The group form opens only when the recorded cell is in the group column. A recorded
            // cell in any other column just gets the prompt.
            if ((iSelectSell_Row == -1) || iSelectSell_Col != 3)
            {
                MessageBox.Show("設定する箇所を選択してください。", "確認",
                      MessageBoxButtons.OK, MessageBoxIcon.Question);
                return;
            }
            GrpNameFormDsp();
        }
        private void PtyButton_Click(object sender, EventArgs e)
        {
            // Same rule as the group button, for the property column.
            if ((iSelectSell_Row == -1) || iSelectSell_Col != 4)
            {
                MessageBox.Show("設定する箇所を選択してください。", "確認",
                      MessageBoxButtons.OK, MessageBoxIcon.Question);
                return;
            }
            PrtySetFormDsp();
        }
        //---------------------グループ名フォーム表示--------------
        private void GrpNameFormDsp()
        {
            // Allows only one group form at a time.
            if (bGroupDsp)
                return;
            bGroupDsp = true;
            GrpDataOutDef = new GroupInputForm();
            GrpDataOutDef.DataOutDefSet(this);
            GrpDataOutDef.Owner = this;
            // The form opens at the mouse position, shifted up or left when it would run past the
            // primary screen's edge. Example: screen height 1080, cursor y 900 and form height 300
            // give 1080 - 1200 < 0, so y becomes 600.
            int iPosX = Cursor.Position.X;
            int iPosY = Cursor.Position.Y;
            int iScrW = Screen.PrimaryScreen.Bounds.Width;
            int iScrH = Screen.PrimaryScreen.Bounds.Height;
            if ((iScrH - (iPosY + GrpDataOutDef.Height)) < 0)
                iPosY = iPosY - GrpDataOutDef.Height;
            if ((iScrW - (iPosX + GrpDataOutDef.Width)) < 0)
                iPosX = iPosX - GrpDataOutDef.Width;
            GrpDataOutDef.Location = new Point(iPosX, iPosY);
            
            // GrpInputDspInit is called after Show, once the form is on screen.
            GrpDataOutDef.Show();
            GrpDataOutDef.GrpInputDspInit();
        }
        //---------------------属性設定フォーム表示--------------
        private void PrtySetFormDsp()
        {
            if (bPrptyDsp)
                return;
            // Allows only one property form at a time.
            bPrptyDsp = true;
            DataOutPrptyDef = new DataOutPrptyForm(this, ComFuncDataOut);
            // The property form gets the recorded row before it is shown. Its result comes back
            // through DataOutPrptySet.
            DataOutPrptyDef.DataOutPrpty_DspInit(iSelectSell_Row);
            DataOutPrptyDef.Show();
        }
        //
        public void GroupNameSet(String strGrpName, short sGroupNmb)
        {
            // Called back by the group form. It writes to iSelectSell_Row as it stands at call
            // time, so a click on another cell while the form is open sends the result to that
            // cell's row.
            AnalogOutputBuf[iSelectSell_Row].sGrpNmb = sGroupNmb;
            DataOutGridViewEx[3, iSelectSell_Row].Value = strGrpName;
        }
        // データ入力情報データ復帰
        public void DataOutPrptySet(ANALOG_DSPBUF DspBuff)
        {
            // bIconChg marks a row whose symbol number changed. After a save, DataOut_IconRefr
            // passes only the marked rows to ActDefData_IconXchgAng; an unchanged symbol clears
            // the mark.
            if (AnalogOutputBuf[iSelectSell_Row].iImgNmb != DspBuff.iImgNmb)
            {
                AnalogOutputBuf[iSelectSell_Row].bIconChg = true;
            }
            else
            {
                AnalogOutputBuf[iSelectSell_Row].bIconChg = false;
            }
            // Takes every property field from the form's buffer except dConstA and dConstB, which
            // keep their old values.
            AnalogOutputBuf[iSelectSell_Row].strProperty = DspBuff.strProperty;            // プロパティ
            AnalogOutputBuf[iSelectSell_Row].iImgNmb = DspBuff.iImgNmb;                    // 記号
            AnalogOutputBuf[iSelectSell_Row].sAnalogType = DspBuff.sAnalogType;            // 型式
            AnalogOutputBuf[iSelectSell_Row].sDp = DspBuff.sDp;                            // 小数点
            AnalogOutputBuf[iSelectSell_Row].strUnit = DspBuff.strUnit;                    // 単位
            AnalogOutputBuf[iSelectSell_Row].iScaleX1 = DspBuff.iScaleX1;                  // ｽｹｰﾙ-X(変換前)
            AnalogOutputBuf[iSelectSell_Row].iScaleY1 = DspBuff.iScaleY1;                  // ｽｹｰﾙ-Y(変換前)
            AnalogOutputBuf[iSelectSell_Row].iScaleX2 = DspBuff.iScaleX2;                  // ｽｹｰﾙ-X(変換後)
            AnalogOutputBuf[iSelectSell_Row].iScaleY2 = DspBuff.iScaleY2;                  // ｽｹｰﾙ-Y(変換後)
            AnalogOutputBuf[iSelectSell_Row].iMinVal = DspBuff.iMinVal;                    // 入力最小値
            AnalogOutputBuf[iSelectSell_Row].iMaxVal = DspBuff.iMaxVal;                    // 入力最大値

            DataOutGridViewEx[4, iSelectSell_Row].Value = DspBuff.strProperty;
            // The symbol cell always gets ActImageList[iImgNmb], even for 0, whereas
            // OutAnalogDefDsp leaves a cell with number 0 empty.
            DataOutGridViewEx[5, iSelectSell_Row].Value = CDataBase.ActImageList[DspBuff.iImgNmb];
        }
        //-------------------------データ保存-------------------------
        private void Save_Button_Click(object sender, EventArgs e)
        {
            // A validation failure returns before anything is written and leaves bEdit as it was.
            if (!JudErrCheckDataOut())
            {
                return;
            }
            if (DataOutDefSaveExe())
            {
                MessageBox.Show("保存しました。", "確認",
                  MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                // bTryQtyOver chooses between the row-limit message and the general failure
                // message.
                if (bTryQtyOver)
                {
                    MessageBox.Show("試用版のため、設定数を50行以下にしてください。（製品版は6000行まで）", "エラー",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    MessageBox.Show("模擬できない状態ですので、今入力した内容を削除してください。", "エラー",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            // Any save that passed validation clears the edit flag, including one that failed.
            bEdit = false;
        }
        //
        public Boolean DataOutDefSaveExe()
        {
            int i, iDevKnd;
            //
            iDevKnd = ComFuncDataOut.GetDevKindNmb(MemKindComboBox.SelectedIndex + 1, 3, 1);
            // The row count is the first slot with a null or empty address, not the first slot
            // with sDevKnd 0. Example: addresses in slots 0 to 9 and an empty slot 10 give i = 10.
            for (i = 0; i < 6000; i++)
            {
                if (AnalogOutputBuf[i].strAngDevNmb == null || AnalogOutputBuf[i].strAngDevNmb == "") break;
            }
            // When strUseMode is not the compared value, more than 50 rows fail the save with
            // bTryQtyOver set, and nothing is written. Otherwise the flag is reset.
            if (CDataBase.strUseMode != "71")       // 試用区分(チェック)
            {
                if (i > 50)
                {
                    bTryQtyOver = true;
                    return false;
                }
                bTryQtyOver = false;
            }
            // The new count goes into the shared table first, because AnalogOutFileWrite takes
            // both its header counts and each kind's row count from iAngOutDevQty.
            CDataBase.iAngOutDevQty[iDevKnd - 1] = i;
            AnalogOutFileWrite(iDevKnd, i);    // 一旦、入力された、アナログ入力DEF構造体を保存します。
            // The file just written is read back through AngOutFileRead before the device block is
            // built for this kind.
            ComFuncDataOut.AngOutFileRead();          // ファイル保存が正しく行われているか、ファイルを読んでチェックします。
            // The save result is whatever MakeDevBlock returns. The icon refresh runs whether or
            // not it succeeded.
            Boolean bRtnCd=ComFuncDataOut.MakeDevBlock(iDevKnd, 1);
            DataOut_IconRefr();
            return bRtnCd;              // エンジェルブロック展開処理
        }
        //  テキストファイル書き込み
        private void AnalogOutFileWrite(int iDevKnd, int iNewQty)
        {
            // Builds the whole file as one string. It starts with six header lines of the form
            // "&count" and a blank line. Each kind that has rows then gets a line "&kind", one
            // line of 21 comma-separated fields per row, and a blank line. Example, counts
            // 0,2,0,0,0,0 with kind 2 edited: &0, &2, &0, &0, &0, &0, blank, &2, two rows from
            // AnalogOutputBuf, blank.
            String strDef = "";
            int i, j, iDevQty;
            //
            for (i = 0; i < 6; i++)
            {
                strDef = strDef + "&" + CDataBase.iAngOutDevQty[i].ToString() + "\n";
            }
            strDef = strDef + "\n";
            for (i = 0; i < 6; i++)
            {
                iDevQty = CDataBase.iAngOutDevQty[i];
                if (iDevQty == 0)
                {
                    continue;
                }
                strDef = strDef + "&" + System.Convert.ToString(i + 1) + "\n";
                for (j = 0; j < iDevQty; j++)
                {
                    // Other kinds are written from the stored AngOut_Def rows, reserve fields
                    // included. The edited kind comes from the buffer, with five zeros for the
                    // reserve fields. A comma inside a name or tag would shift every later field
                    // of its line, which is why the save checks reject commas.
                    if (i + 1 != iDevKnd)
                    {
                        strDef = strDef
                            + CDataBase.AngOut_Def[i, j].sDevKnd.ToString() + ","                  // デバイス種類
                            + CDataBase.AngOut_Def[i, j].strAngDevNmb + ","                        // デバイスナンバー
                            + CDataBase.AngOut_Def[i, j].strAnalogName + ","                       // 名称
                            + CDataBase.AngOut_Def[i, j].strAngTagName + ","                       // タグ名
                            + CDataBase.AngOut_Def[i, j].sGrpNmb.ToString() + ","                  // グループ
                            + CDataBase.AngOut_Def[i, j].strProperty + ","                         // プロパティ
                            + CDataBase.AngOut_Def[i, j].iImgNmb.ToString() + ","                  // 記号
                            + CDataBase.AngOut_Def[i, j].sAnalogType.ToString() + ","              // 型式
                            + CDataBase.AngOut_Def[i, j].sDp.ToString() + ","                      // 小数点
                            + CDataBase.AngOut_Def[i, j].strUnit + ","                             // 単位
                            + CDataBase.AngOut_Def[i, j].iScaleX1.ToString() + ","                 // ｽｹｰﾙ-X(変換前)
                            + CDataBase.AngOut_Def[i, j].iScaleY1.ToString() + ","                 // ｽｹｰﾙ-Y(変換前)
                            + CDataBase.AngOut_Def[i, j].iScaleX2.ToString() + ","                 // ｽｹｰﾙ-X(変換後)
                            + CDataBase.AngOut_Def[i, j].iScaleY2.ToString() + ","                 // ｽｹｰﾙ-Y(変換後)
                            + CDataBase.AngOut_Def[i, j].iMinVal.ToString() + ","                  // 入力最小値
                            + CDataBase.AngOut_Def[i, j].iMaxVal.ToString() + ","                  // 入力最大値
                            + CDataBase.AngOut_Def[i, j].iYob1.ToString() + ","                    // 予備1
                            + CDataBase.AngOut_Def[i, j].iYob2.ToString() + ","                    // 予備2
                            + CDataBase.AngOut_Def[i, j].iYob3.ToString() + ","                    // 予備3
                            + CDataBase.AngOut_Def[i, j].iYob4.ToString() + ","                    // 予備4
                            + CDataBase.AngOut_Def[i, j].iYob5.ToString() + "\n";                  // 予備5
                    }
                    else
                    {
                        strDef = strDef
                            + AnalogOutputBuf[j].sDevKnd.ToString() + ","                  // デバイス種類
                            + AnalogOutputBuf[j].strAngDevNmb + ","                        // デバイスナンバー
                            + AnalogOutputBuf[j].strAnalogName + ","                       // 名称
                            + AnalogOutputBuf[j].strAngTagName + ","                       // タグ名
                            + AnalogOutputBuf[j].sGrpNmb.ToString() + ","                  // グループ
                            + AnalogOutputBuf[j].strProperty + ","                         // プロパティ
                            + AnalogOutputBuf[j].iImgNmb.ToString() + ","                  // 記号
                            + AnalogOutputBuf[j].sAnalogType.ToString() + ","              // 型式
                            + AnalogOutputBuf[j].sDp.ToString() + ","                      // 小数点
                            + AnalogOutputBuf[j].strUnit + ","                             // 単位
                            + AnalogOutputBuf[j].iScaleX1.ToString() + ","                 // ｽｹｰﾙ-X(変換前)
                            + AnalogOutputBuf[j].iScaleY1.ToString() + ","                 // ｽｹｰﾙ-Y(変換前)
                            + AnalogOutputBuf[j].iScaleX2.ToString() + ","                 // ｽｹｰﾙ-X(変換後)
                            + AnalogOutputBuf[j].iScaleY2.ToString() + ","                 // ｽｹｰﾙ-Y(変換後)
                            + AnalogOutputBuf[j].iMinVal.ToString() + ","                  // 入力最小値
                            + AnalogOutputBuf[j].iMaxVal.ToString() + ","                  // 入力最大値
                            + "0,0,0,0,0\n";
                    }
                }
                strDef = strDef + "\n";
            }
            // Overwrites the file (append is false) in the project directory, encoded as
            // Shift_JIS.
            StreamWriter sw1 = new StreamWriter(ComFuncDataOut.strProjDirCom + "\\" + ComFuncDataOut.strAngOutDefFile, false, Encoding.GetEncoding("shift_jis"));
            sw1.Write(strDef);         //
            sw1.Close();
        }
        //--------------------データコピー(貼付)処理--------------
        private void CopyButton_Click(object sender, EventArgs e)
        {
            // SetCopyData picks the template row and bNowLine. If it refuses, nothing is pasted.
            if (!SetCopyData())
                return;
            //
            if (Clipboard.ContainsText())
            {
                // Commas become underscores, so a pasted name cannot add fields to the saved
                // file's comma-separated lines.
                String csvText = Clipboard.GetText().Replace(",", "_");
                ToolCopyProc(csvText);
            }
            else
            {
                MessageBox.Show("クリップボードにコピーされた文字列がありません。", "確認",
                  MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            // The edit flag is set even when the clipboard held no text.
            bEdit = true;
        }
        //
        private Boolean SetCopyData()
        {
            if (DataOutGridViewEx.CurrentCell == null)
            {
                MessageBox.Show("貼り付ける行を選択してください。", "確認",
                MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }
            // The template is the current cell's row, whether it was picked by mouse or keyboard.
            iSelectSell_Col = DataOutGridViewEx.CurrentCell.ColumnIndex;
            iSelectSell_Row = DataOutGridViewEx.CurrentCell.RowIndex;

            // bNowLine is decided by the address cell. If it is non-empty, the pasted rows start
            // on this row and overwrite it. If it is empty or null, the paste lands here and the
            // row above is the template; on row 0 there is no row above, so the paste is refused.
            if (DataOutGridViewEx[0, iSelectSell_Row].Value == null)
            {
                if (iSelectSell_Row == 0)
                {
                    MessageBox.Show("先頭アドレスを設定してください。", "確認",
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }
                bNowLine = false;
            }
            else
            {
                if (DataOutGridViewEx[0, iSelectSell_Row].Value.ToString() != "")
                {
                    bNowLine = true;
                }
                else
                {
                    bNowLine = false;
                }
            }
            // When overwriting, the selected row must have an address, a group and a property, and
            // the address column must be selected.
            if (bNowLine)                   // すでにデータがある
            {
                if (DataOutGridViewEx[0, iSelectSell_Row].Value == null)
                {
                    MessageBox.Show("先頭アドレスを設定してください。", "確認",
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }
                if (DataOutGridViewEx[3, iSelectSell_Row].Value == null)
                {
                    MessageBox.Show("グループを設定してください。", "確認",
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }
                if (DataOutGridViewEx[4, iSelectSell_Row].Value == null)
                {
                    MessageBox.Show("属性を設定してください。", "確認",
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }
                if (DataOutGridViewEx[0, iSelectSell_Row].Value.ToString() == "")
                {
                    MessageBox.Show("先頭アドレスを設定してください。", "確認",
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }
                if (DataOutGridViewEx[3, iSelectSell_Row].Value.ToString() == "")
                {
                    MessageBox.Show("グループを設定してください。", "確認",
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }
                if (DataOutGridViewEx[4, iSelectSell_Row].Value.ToString() == "")
                {
                    MessageBox.Show("属性を設定してください。", "確認",
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }
                if (iSelectSell_Col != 0)
                {
                    MessageBox.Show("アドレスの列を選択してください。", "確認",
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }
                //コピー対象とする行データをセットする(ビットラベルの変更がアップする)
                CopyDataAn = AnalogOutputBuf[iSelectSell_Row];
                return true;
            }
            // Convert.ToString turns null into "", so missing and empty cells in the row above are
            // refused alike.
            if (Convert.ToString(DataOutGridViewEx[0, iSelectSell_Row - 1].Value) == "")
            {
                MessageBox.Show("上の行のアドレスを設定してください。", "確認",
                MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }
            if (Convert.ToString(DataOutGridViewEx[3, iSelectSell_Row - 1].Value) == "")
            {
                MessageBox.Show("上の行のグループを設定してください。", "確認",
                MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }
            if (Convert.ToString(DataOutGridViewEx[4, iSelectSell_Row - 1].Value) == "")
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
            //コピー対象とする行データをセットする(ビットラベルの変更がアップする)
            CopyDataAn = AnalogOutputBuf[iSelectSell_Row - 1];
            return true;
        }
        // アナログ出力指定ツールデータの読込
        public void ToolCopyProc(String strNameText)
        {
            int i;
            //
            //複数貼り付けを考慮し、貼付文字の数を調べる
            int iLen = strNameText.Length;
            // GetStringUnit reads from the shared iChrPnt cursor, so the cursor is reset before
            // each pass. This first pass only counts: iCnt ends as the number of calls made before
            // iChrPnt passed the text length, at most 1000.
            ComFuncDataOut.iChrPnt = 0;
            //
            for (i = 0; i < 1000; i++)
            {
                ComFuncDataOut.GetStringUnit(strNameText, iLen);
                if (ComFuncDataOut.iChrPnt > iLen)
                {
                    break;
                }
            }
            int iCnt = i;
            //データ総数
            int iVol1;
            // i becomes the number of rows, ending at the first slot with sDevKnd 0. iDevDataQty
            // adds the paste count and is the number of rows redrawn at the end.
            for (i = 0; i < 6000; i++)
            {
                if (AnalogOutputBuf[i].sDevKnd == 0) break;
            }
            int iDevDataQty = i + iCnt;
            //以降のデータを下げる
            if (i > iSelectSell_Row && i > 1)
            {
                iVol1 = i + iCnt;
                if (bNowLine || String.IsNullOrEmpty(AnalogOutputBuf[iSelectSell_Row].strAngDevNmb))
                {
                    iVol1 -= 1;
                }
                while (i > iSelectSell_Row)
                {
                    AnalogOutputBuf[iVol1] = AnalogOutputBuf[i];
                    iVol1--; i--;
                }
            }
            //nowLine != falseの場合は、現在選択行のデータは1つ下に落とされているので、消しておく
            if (bNowLine)               // すでにデータがある
            {
                String strDevNmb;
                int iDevKnd;
                // When a row is overwritten, the template address is first passed through
                // WordDevNmbDec. The loop below then applies WordDevNmbInc once per pasted row.
                // The grid row is removed too, but the whole grid is redrawn after the loop.
                ComFuncDataOut.WordDevNmbDec(CopyDataAn.strAngDevNmb, out strDevNmb, out iDevKnd);
                CopyDataAn.strAngDevNmb = strDevNmb;
                DataOutGridViewEx.Rows.RemoveAt(iSelectSell_Row);       // データグリッドから選択行を消す
            }
            //
            iLen = strNameText.Length;
            ComFuncDataOut.iChrPnt = 0;
            for (i = 0; i < 1000; i++)
            {
                String strData1 = ComFuncDataOut.GetStringUnit(strNameText, iLen);
                if (ComFuncDataOut.iChrPnt > iLen)
                {
                    break;
                }
                //
                AnalogOutputBuf[iSelectSell_Row] = CopyDataAn;
                //デバイスナンバーをインクリメント
                String strDevNmb;
                Int32 iDevNmb;
                ComFuncDataOut.WordDevNmbInc(CopyDataAn.strAngDevNmb, out strDevNmb, out iDevNmb);
                AnalogOutputBuf[iSelectSell_Row].strAngDevNmb = strDevNmb;
                AnalogOutputBuf[iSelectSell_Row].iDevNmb = iDevNmb;
                //ラベル名を入力し、タグ名は削除
                AnalogOutputBuf[iSelectSell_Row].strAnalogName = strData1;
                AnalogOutputBuf[iSelectSell_Row].strAngTagName = "";
                CopyDataAn.strAngDevNmb = AnalogOutputBuf[iSelectSell_Row].strAngDevNmb;
                CopyDataAn.iDevNmb = AnalogOutputBuf[iSelectSell_Row].iDevNmb;
                iSelectSell_Row++;
            }

            //表示を更新	
            OutAnalogDefDsp(iDevDataQty);
            // After the loop, iSelectSell_Row is the slot just after the last pasted row. That row
            // is scrolled to the top, and the timer selects its address cell.
            DataOutGridViewEx.FirstDisplayedScrollingRowIndex = iSelectSell_Row;      // 現在選択行を最上部表示

            //セルの選択
            CellSelectTimer.Enabled = true;
        }
        //
        private void CellSelectTimer_Tick(object sender, EventArgs e)
        {
            // Runs once, after the redraw, to select the address cell of the row after the paste.
            // The designer sets no interval, so the Timer uses its default of 100 ms.
            CellSelectTimer.Enabled = false;
            DataOutGridViewEx[0, iSelectSell_Row].Selected = true;
        }
        //名称表または結線図でEnter押下時の処理(カレントセルは名称列または結線図がアクティブ状態であること)
        private void DataOutGridViewEx_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter on an empty cell fills it: from the row above on any row after the first, or
            // with defaults on the first row. Only the buffer, the grid and the recorded cell
            // change.
            if (e.KeyCode == Keys.Return)
            {
                if (DataOutGridViewEx.CurrentCell == null)
                {
                    return;
                }
                iSelectSell_Col = DataOutGridViewEx.CurrentCell.ColumnIndex;
                iSelectSell_Row = DataOutGridViewEx.CurrentCell.RowIndex;
                //定型入力
                if (DataOutGridViewEx.CurrentCell.Value == null || DataOutGridViewEx.CurrentCell.Value.ToString() == "")
                {
                    if (iSelectSell_Row !=0)
                    {
                        switch (iSelectSell_Col)
                        {
                            case 0:     //アドレス
                                // For the address column a grid row is added and the current cell
                                // is put back on the selected cell. The address is WordDevNmbInc
                                // of the previous row's address, and the kind comes from the combo
                                // box.
                                DataOutGridViewEx.Rows.Add();
                                DataOutGridViewEx.CurrentCell = DataOutGridViewEx[iSelectSell_Col, iSelectSell_Row];
                                String strDevNmb;
                                Int32 iDevNmb;
                                ComFuncDataOut.WordDevNmbInc(AnalogOutputBuf[iSelectSell_Row - 1].strAngDevNmb, out strDevNmb, out iDevNmb);
                                AnalogOutputBuf[iSelectSell_Row].strAngDevNmb = strDevNmb;
                                AnalogOutputBuf[iSelectSell_Row].sDevKnd = (Int16)(ComFuncDataOut.GetDevKindNmb(MemKindComboBox.SelectedIndex + 1, 3, 1));   // デバイス種類
                                DataOutGridViewEx[0, iSelectSell_Row].Value = AnalogOutputBuf[iSelectSell_Row].strAngDevNmb;
                                AnalogOutputBuf[iSelectSell_Row].iDevNmb = iDevNmb;
                                break;
                            case 1:     //
                                // Name, tag and group are copied straight from the row above. A
                                // copied group of 0 is shown blank.
                                AnalogOutputBuf[iSelectSell_Row].strAnalogName = AnalogOutputBuf[iSelectSell_Row - 1].strAnalogName;
                                DataOutGridViewEx[1, iSelectSell_Row].Value = AnalogOutputBuf[iSelectSell_Row].strAnalogName;
                                break;
                            case 2:     //
                                AnalogOutputBuf[iSelectSell_Row].strAngTagName = AnalogOutputBuf[iSelectSell_Row - 1].strAngTagName;
                                DataOutGridViewEx[2, iSelectSell_Row].Value = AnalogOutputBuf[iSelectSell_Row].strAngTagName;
                                break;
                            case 3:     //
                                AnalogOutputBuf[iSelectSell_Row].sGrpNmb = AnalogOutputBuf[iSelectSell_Row - 1].sGrpNmb;
                                if (AnalogOutputBuf[iSelectSell_Row].sGrpNmb > 0)
                                {
                                    DataOutGridViewEx[3, iSelectSell_Row].Value = CDataBase.strPlantGrpName[AnalogOutputBuf[iSelectSell_Row].sGrpNmb - 1];
                                }
                                else
                                {
                                    DataOutGridViewEx[3, iSelectSell_Row].Value = "";
                                }
                                break;
                            case 4:     //
                                // Every property field, dConstA and dConstB included, is copied
                                // from the row above, and the symbol is shown from ActImageList.
                                AnalogOutputBuf[iSelectSell_Row].strProperty = AnalogOutputBuf[iSelectSell_Row - 1].strProperty;
                                AnalogOutputBuf[iSelectSell_Row].iImgNmb = AnalogOutputBuf[iSelectSell_Row - 1].iImgNmb;
                                AnalogOutputBuf[iSelectSell_Row].sAnalogType = AnalogOutputBuf[iSelectSell_Row - 1].sAnalogType;
                                AnalogOutputBuf[iSelectSell_Row].sDp = AnalogOutputBuf[iSelectSell_Row - 1].sDp;
                                AnalogOutputBuf[iSelectSell_Row].strUnit = AnalogOutputBuf[iSelectSell_Row - 1].strUnit;
                                AnalogOutputBuf[iSelectSell_Row].iScaleX1 = AnalogOutputBuf[iSelectSell_Row - 1].iScaleX1;
                                AnalogOutputBuf[iSelectSell_Row].iScaleY1 = AnalogOutputBuf[iSelectSell_Row - 1].iScaleY1;
                                AnalogOutputBuf[iSelectSell_Row].iScaleX2 = AnalogOutputBuf[iSelectSell_Row - 1].iScaleX2;
                                AnalogOutputBuf[iSelectSell_Row].iScaleY2 = AnalogOutputBuf[iSelectSell_Row - 1].iScaleY2;
                                AnalogOutputBuf[iSelectSell_Row].dConstA = AnalogOutputBuf[iSelectSell_Row - 1].dConstA;
                                AnalogOutputBuf[iSelectSell_Row].dConstB = AnalogOutputBuf[iSelectSell_Row - 1].dConstB;
                                AnalogOutputBuf[iSelectSell_Row].iMinVal = AnalogOutputBuf[iSelectSell_Row - 1].iMinVal;
                                AnalogOutputBuf[iSelectSell_Row].iMaxVal = AnalogOutputBuf[iSelectSell_Row - 1].iMaxVal;

                                DataOutGridViewEx[4, iSelectSell_Row].Value = AnalogOutputBuf[iSelectSell_Row].strProperty;
                                DataOutGridViewEx[5, iSelectSell_Row].Value = CDataBase.ActImageList[AnalogOutputBuf[iSelectSell_Row].iImgNmb];
                                break;
                            default:     // 
                                break;
                        }
                    }
                }
                // The first row has no row above. The group gets the number from JudGrpNameSet,
                // used as a 1-based index into strPlantGrpName. The property gets "  BIN" with the
                // symbol from iAnalogInImageNmb[1], zero scales, dConstA 1 and dConstB 0. Address,
                // name and tag are left for typing.
                if ((DataOutGridViewEx.CurrentCell.Value == null || DataOutGridViewEx.CurrentCell.Value.ToString() == "") && iSelectSell_Row == 0)
                {
                    switch (iSelectSell_Col)
                    {
                        case 0: //
                            break;
                        case 1:     //
                            break;
                        case 2:     //
                            break;
                        case 3:     //
                            AnalogOutputBuf[iSelectSell_Row].sGrpNmb = (short)(ComFuncDataOut.JudGrpNameSet());
                            DataOutGridViewEx[3, iSelectSell_Row].Value = CDataBase.strPlantGrpName[AnalogOutputBuf[iSelectSell_Row].sGrpNmb - 1];
                            break;
                        case 4:     //
                            AnalogOutputBuf[iSelectSell_Row].strProperty = "  BIN";
                            AnalogOutputBuf[iSelectSell_Row].iImgNmb = CDataBase.iAnalogInImageNmb[1];
                            AnalogOutputBuf[iSelectSell_Row].sAnalogType = 0;
                            AnalogOutputBuf[iSelectSell_Row].sDp = 0;
                            AnalogOutputBuf[iSelectSell_Row].strUnit = "";
                            AnalogOutputBuf[iSelectSell_Row].iScaleX1 = 0;
                            AnalogOutputBuf[iSelectSell_Row].iScaleY1 = 0;
                            AnalogOutputBuf[iSelectSell_Row].iScaleX2 = 0;
                            AnalogOutputBuf[iSelectSell_Row].iScaleY2 = 0;
                            AnalogOutputBuf[iSelectSell_Row].dConstA = 1.0;
                            AnalogOutputBuf[iSelectSell_Row].dConstB = 0.0;
                            DataOutGridViewEx[4, iSelectSell_Row].Value = AnalogOutputBuf[iSelectSell_Row].strProperty;
                            DataOutGridViewEx[5, iSelectSell_Row].Value=CDataBase.ActImageList[AnalogOutputBuf[iSelectSell_Row].iImgNmb];
                            break;
                        default:     // 
                            break;
                    }
                }
                //
                if (iSelectSell_Col == 5)
                {
                    iSelectSell_Row++;
                    iSelectSell_Col = 0;
                }
            }
        }

        //------------------データ設定終了-------------------
        private void DataDefCloseButton_Click(object sender, EventArgs e)
        {
            Close();
        }
        //
        private void DataOutDefForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // With unsaved edits the user must confirm. Answering No cancels the close and keeps
            // the form open.
            if (bEdit)
            {
                if (MessageBox.Show("編集したデータが失われます。よろしいですか？ ", "確認"
                        , MessageBoxButtons.YesNo, MessageBoxIcon.Question)
                         == System.Windows.Forms.DialogResult.No)
                {
                    e.Cancel = true;
                    return;
                }
            }
            // Runs on every close that was not cancelled: the menu buttons are unlocked and the
            // minimise polling stops.
            IoDefMenuDataOut.ButtonUnLock();
            SizeTimer.Enabled = false;
        }
        //
        private void DelButton_Click(object sender, EventArgs e)
        {
            int i, k;

            if (MessageBox.Show("削除します。よろしいですか？ ", "確認"
                        , MessageBoxButtons.YesNo, MessageBoxIcon.Question)
                         == System.Windows.Forms.DialogResult.No)
            {
                return;
            }
            bEdit = true;

            // Each row that holds a selected cell is marked with sDevKnd 99; several selected
            // cells in one row simply mark it again.
            foreach (DataGridViewCell item in DataOutGridViewEx.SelectedCells)
            {
                i = item.RowIndex;
                AnalogOutputBuf[i].sDevKnd = 99;
            }
            // Survivors are copied in order into the work buffer, up to the first slot with
            // sDevKnd 0, and then copied back. Example: rows 0 to 4 with rows 1 and 3 selected
            // leave rows 0, 2 and 4, so three rows are redrawn. Rows after a slot with sDevKnd 0
            // are not carried over.
            Array.Clear(AnalogOutputBufWork, 0, 6000);
            k = 0;
            for (i = 0; i < 6000; i++)
            {
                if (AnalogOutputBuf[i].sDevKnd == 0)
                {
                    break;
                }
                if (AnalogOutputBuf[i].sDevKnd != 99)
                {
                    AnalogOutputBufWork[k] = AnalogOutputBuf[i];
                    k++;
                }
            }
            Array.Clear(AnalogOutputBuf, 0, 6000);
            for (i = 0; i < 6000; i++)
            {
                if (AnalogOutputBufWork[i].sDevKnd == 0)
                {
                    break;
                }
                AnalogOutputBuf[i] = AnalogOutputBufWork[i];
            }
            // i is the number of surviving rows.
            OutAnalogDefDsp(i);
        }
        //
        private void InsButton_Click(object sender, EventArgs e)
        {
            int iSelCount = 0;
            // Counts selected cells rather than rows, so two selected cells in the same row are
            // also refused.
            foreach (DataGridViewCell item in DataOutGridViewEx.SelectedCells)
            {
                iSelCount++;
            }
            if (iSelCount > 1)
            {
                MessageBox.Show("選択は、1行にしてください。", "確認"
                    , MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                return;
            }
            // A row must have been recorded by a click, Enter or paste first.
            if (iSelectSell_Row < 0)
            {
                MessageBox.Show("挿入する行を選択してください。", "確認"
                    , MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                return;
            }
            bEdit = true;
            //
            int i, j;

            // j is the row count. Slots from the selected row to j - 1 move down one. Example: 4
            // rows with row 1 selected: rows 1 to 3 move to 2 to 4, row 1 is blanked, 5 rows are
            // redrawn, and the current cell moves to row 2, which now holds the previously
            // selected row.
            for (i = 0; i < 6000; i++)
            {
                if (AnalogOutputBuf[i].sDevKnd == 0) break;
            }
            j = i;
            for (; i > iSelectSell_Row; i--)
            {
                AnalogOutputBuf[i] = AnalogOutputBuf[i - 1];
            }
            // Every field is blanked except sDevKnd and iDevNmb. The blank row keeps the shifted
            // row's kind and so still counts as data for scans that stop at sDevKnd 0.
            AnalogOutputBuf[i].strAngDevNmb = "";
            AnalogOutputBuf[i].strAnalogName = "";
            AnalogOutputBuf[i].strAngTagName = "";
            AnalogOutputBuf[i].sGrpNmb = 0;
            AnalogOutputBuf[i].strProperty = "";
            AnalogOutputBuf[i].iImgNmb = 0;
            AnalogOutputBuf[i].sAnalogType = 0;
            AnalogOutputBuf[i].sDp = 0;
            AnalogOutputBuf[i].strUnit = "";
            AnalogOutputBuf[i].iScaleX1 = 0;
            AnalogOutputBuf[i].iScaleY1 = 0;
            AnalogOutputBuf[i].iScaleX2 = 0;
            AnalogOutputBuf[i].iScaleY2 = 0;
            AnalogOutputBuf[i].dConstA = 0;
            AnalogOutputBuf[i].dConstB = 0;
            OutAnalogDefDsp(j + 1);
            iSelectSell_Row += 1;
            DataOutGridViewEx.CurrentCell = DataOutGridViewEx[iSelectSell_Col, iSelectSell_Row];
        }
        // 入力時のエラーチェック判定
        private Boolean JudErrCheckDataOut()
        {
            // Runs the checks in order and stops at the first failure: address format, group set,
            // property set, duplicate addresses, stray entries past the data, and commas in names
            // or tags. The first four scan up to the first slot whose sDevKnd is 0.
            int i, j;
            Boolean bRtn = true;
            //アドレスの表現入力チェック
            for (i = 0; i < 6000; i++)
            {
                if (AnalogOutputBuf[i].sDevKnd == 0)
                {
                    break;
                }
                // Each row's address is checked against that row's own sDevKnd.
                if (!(ComFuncDataOut.JudDevNmb(AnalogOutputBuf[i].strAngDevNmb, AnalogOutputBuf[i].sDevKnd, 3)))        // アドレス表現チェック
                {
                    DataOutGridViewEx.CurrentCell = DataOutGridViewEx[0, i];
                    MessageBox.Show("アドレスの表現が間違っています。", "エラー",
                      MessageBoxButtons.OK, MessageBoxIcon.Error);
                    bRtn = false;
                    break;
                }
            }
            //グループ指定
            if (bRtn)
            {
                for (i = 0; i < 6000; i++)
                {
                    if (AnalogOutputBuf[i].sDevKnd == 0)
                    {
                        break;
                    }
                    if (AnalogOutputBuf[i].sGrpNmb == 0)
                    {
                        DataOutGridViewEx.CurrentCell = DataOutGridViewEx[3, i];
                        MessageBox.Show("グループが設定されていません。", "エラー",
                          MessageBoxButtons.OK, MessageBoxIcon.Error);
                        bRtn = false;
                        break;
                    }
                }
            }
            //属性指定
            if (bRtn)
            {
                for (i = 0; i < 6000; i++)
                {
                    if (AnalogOutputBuf[i].sDevKnd == 0)
                    {
                        break;
                    }
                    if (string.IsNullOrEmpty(AnalogOutputBuf[i].strProperty))
                    {
                        DataOutGridViewEx.CurrentCell = DataOutGridViewEx[4, i];
                        MessageBox.Show("属性が設定されていません。", "エラー",
                          MessageBoxButtons.OK, MessageBoxIcon.Error);
                        bRtn = false;
                        break;
                    }
                }
            }
            //アドレスの重複チェック(何回も実施)
            if (bRtn)
            {
                for (i = 0; i < 6000; i++)
                {
                    if (AnalogOutputBuf[i].sDevKnd == 0)
                    {
                        break;
                    }
                    String strDevNmb = AnalogOutputBuf[i].strAngDevNmb;
                    // Compares each row with every other one, so n rows cost about n² comparisons.
                    // On a match, i is set to j so that the scroll below targets the duplicate
                    // found.
                    for (j = 0; j < 6000; j++)
                    {
                        if (AnalogOutputBuf[j].sDevKnd == 0)
                        {
                            break;
                        }
                        if (i == j)
                        {
                            continue;
                        }
                        if (strDevNmb == AnalogOutputBuf[j].strAngDevNmb)
                        {
                            DataOutGridViewEx.CurrentCell = DataOutGridViewEx[0, j];
                            MessageBox.Show("アドレスが重複して設定されています。", "エラー",
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                            bRtn = false;
                            i = j;
                            break;
                        }
                    }
                    if (!bRtn)
                    {
                        break;
                    }
                }
            }
            //アドレス以外が入力されている場合はエラーとする
            if (bRtn)
            {
                // This pass covers all 6000 slots. Any slot with sDevKnd 0 that still has a group,
                // name, tag or property is reported, for example text left in a row whose address
                // was cleared.
                for (i = 0; i < 6000; i++)
                {
                    if (AnalogOutputBuf[i].sDevKnd == 0)
                    {
                        if (AnalogOutputBuf[i].sGrpNmb != 0 ||
                            (AnalogOutputBuf[i].strAnalogName != "" && AnalogOutputBuf[i].strAnalogName != null) ||
                            (AnalogOutputBuf[i].strAngTagName != "" && AnalogOutputBuf[i].strAngTagName != null) ||
                            (AnalogOutputBuf[i].strProperty != "" && AnalogOutputBuf[i].strProperty != null))
                        {
                            DataOutGridViewEx.CurrentCell = DataOutGridViewEx[0, i];
                            MessageBox.Show("アドレスが設定されていません。", "エラー",
                              MessageBoxButtons.OK, MessageBoxIcon.Error);
                            bRtn = false;
                            break;
                        }
                    }
                }
            }
            //「名称」「タグ」指定にてカンマ( , ) が使われている場合はエラーとする
            if (bRtn)
            {
                // Also covers all 6000 slots. This check moves no current cell; its message names
                // the row's address instead.
                for (i = 0; i < 6000; i++)
                {
                    if ((AnalogOutputBuf[i].strAnalogName != "" && AnalogOutputBuf[i].strAnalogName != null &&
                        AnalogOutputBuf[i].strAnalogName.Contains(",")) ||
                        (AnalogOutputBuf[i].strAngTagName != null && AnalogOutputBuf[i].strAngTagName.Contains(",")))
                    {
                        MessageBox.Show("アドレス(" + AnalogOutputBuf[i].strAngDevNmb + ")に、使用できない文字カンマ( , )が使用されています。", "エラー",
                              MessageBoxButtons.OK, MessageBoxIcon.Error);
                        bRtn = false;
                        break;
                    }
                }
            }
            //表示位置調整
            if (!bRtn)
            {
                // Scrolls so the failing row i sits ten rows below the top. Example: i = 25 gives
                // top row 15, and i = 4 is clamped to 0.
                int iTop = i - 10;
                if (iTop < 0)
                {
                    iTop = 0;
                }
                DataOutGridViewEx.FirstDisplayedScrollingRowIndex = iTop;
            }
            return bRtn;
        }
        //入力中の場合にメニューを変更したとき、メッセージを出す
        private void MemKindComboBox_Click(object sender, EventArgs e)
        {
            // bEdit is cleared after the warning, so when TextChanged calls this handler after a
            // click has already warned, the warning is not shown twice.
            if (bEdit)
            {
                MessageBox.Show("編集したデータが失われますので、保存する場合はすぐに「保存」ボタンをクリックください。", "警告",
                  MessageBoxButtons.OK, MessageBoxIcon.Warning);
                bEdit = false;
            }
        }

        private void DataOutDefForm_Shown(object sender, EventArgs e)
        {
            // Polling starts once the form is shown and stops in FormClosing.
            SizeTimer.Enabled = true;
        }

        //親フォームの最小・復帰に連動させるための処理
        private void SizeTimer_Tick(object sender, EventArgs e)
        {
            // Every 500 ms the form follows the shared CComFunc.bMainMini: minimised while it is
            // set, restored to normal once it is cleared.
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

        private void DataOutDefForm_SizeChanged(object sender, EventArgs e)
        {
            // Any size change while not minimised clears the shared flag, so restoring this form
            // by hand stops the next tick from minimising it again.
            if (this.WindowState != FormWindowState.Minimized)
            {
                CComFunc.bMainMini = false;
            }
        }
        // アイコンが変更された場合、アイコン表示を切替
        private void DataOut_IconRefr()
        {
            // Scans up to the first empty address, the same end rule as the save count, and passes
            // each row marked with bIconChg to ActDefData_IconXchgAng.
            int i;
            //
            for (i = 0; i < 6000; i++)
            {
                if (AnalogOutputBuf[i].strAngDevNmb == null || AnalogOutputBuf[i].strAngDevNmb == "") break;
                if (AnalogOutputBuf[i].bIconChg == true)
                {
                    ComFuncDataOut.ActDefData_IconXchgAng(AnalogOutputBuf[i]);
                }
            }
        }
    }
}
