/*
 * Edits the analog (word) input definitions of one device kind at a time, in a grid whose row i
 * mirrors slot i of AnalogInputBuf. DataInDef_VariInit fills the kind combo, loads the first kind
 * that has saved rows from CDataBase.AngIn_Def and shows it. Grid edits, the Enter key, clipboard
 * pastes, insert, delete and the group and property child forms then change AnalogInputBuf; the
 * child forms write through GroupNameSet and DataInPrptySet at the row held in iSelectSell_Row.
 * Saving validates the buffer, stores the row count, rewrites the definition file for all six
 * kinds in Shift_JIS, has ComFuncDataIn reread it and rebuild the kind's device block, then
 * refreshes changed icons. In most scans the first slot whose sDevKnd is 0 ends the list, so a row
 * counts as used once its kind is set.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Drawing.Drawing2D;

namespace PltSim
{
    public partial class DataIn_DefForm : Form
    {
        /// <summary>
        /// Group picker form, created anew each time it opens; it reports the chosen group back
        /// through GroupNameSet.
        /// </summary>
        private GroupInputForm GrpDataInDef;
        /// <summary>
        /// Property editor form, created anew each time it opens with the selected row index; it
        /// reports back through DataInPrptySet.
        /// </summary>
        private DataInPrptyForm DataInPrptyDef;

        /// <summary>
        /// Parent menu form; its ButtonUnLock is called once this form is allowed to close.
        /// </summary>
        private IoDefMenuForm IoDefMenuDataIn;
        /// <summary>
        /// Shared helper used here for device-number checks and stepping, kind-number mapping,
        /// clipboard tokenizing, and rereading the file after a save.
        /// </summary>
        private CComFunc ComFuncDataIn;

        /// <summary>
        /// Working rows of the kind shown in the combo. Slot i is grid row i, and the first slot
        /// with sDevKnd 0 ends the list for the insert, delete, paste and validation scans. It
        /// stays null until DataInDef_VariInit runs.
        /// </summary>
        public ANALOG_DSPBUF[] AnalogInputBuf;
        /// <summary>
        /// Scratch array used by DelButton_Click to compact the surviving rows before they are
        /// copied back.
        /// </summary>
        public ANALOG_DSPBUF[] AnalogInputBufWork;

        /// <summary>
        /// Column and row last picked by click, double click, Enter or paste; -1 means none. The
        /// group and property callbacks write to whatever row this holds when they are called.
        /// </summary>
        int iSelectSell_Col;
        int iSelectSell_Row;
        /// <summary>
        /// Template row for a paste: its group, attribute and scaling fields are reused for every
        /// pasted name, and its address is advanced once per name.
        /// </summary>
        ANALOG_DSPBUF CopyDataAn;

        /// <summary>
        /// Set by SetCopyData when the selected row already has an address. The paste then
        /// overwrites that row starting from its own address; otherwise it fills from the selected
        /// row using the row above as the template.
        /// </summary>
        bool bNowLine;
        /// <summary>
        /// Unsaved-change flag behind the close prompt and the kind-switch warning. It is set by
        /// clicks, double clicks, paste, insert and delete, and cleared on load, on a save that
        /// passed validation, and after a warning.
        /// </summary>
        bool bEdit;

        /// <summary>
        /// Open flags for the property and group forms that keep a second copy from opening;
        /// nothing in this form clears them after an open.
        /// </summary>
        public bool bPrptyDsp;
        public bool bGroupDsp;

        /// <summary>
        /// Whether the last refused save was stopped by the 50-row limit, so Save_Button_Click can
        /// pick the matching message.
        /// </summary>
        bool bTryQtyOver;

        /// <summary>
        /// Keeps both collaborators and builds the grid columns. AnalogInputBuf is not created
        /// here, so DataInDef_VariInit must run before any handler that touches rows.
        /// </summary>
        public DataIn_DefForm(IoDefMenuForm iodefmenu,  CComFunc comfunc)
        {
            IoDefMenuDataIn = iodefmenu;
            ComFuncDataIn = comfunc;

            InitializeComponent();

            // DropDownList lets the user only pick a listed kind, never type one, so SelectedIndex
            // + 1 always refers to a list entry once one is selected.
            MemKindComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            MemKindComboBox.SelectionLength = 0;
            DataIn_GridInit();
            bEdit = false;

            bPrptyDsp = false;
            bGroupDsp = false;

            // Allocated once here and cleared before each use in DelButton_Click.
            AnalogInputBufWork = new ANALOG_DSPBUF[6000];

            // -1 means no selected cell; GrpNameButton_Click, PtyButton_Click and InsButton_Click
            // test for it before acting.
            iSelectSell_Col = -1;
            iSelectSell_Row = -1;

            bTryQtyOver = false;

            // When iRunModeFlg is 0, the caption becomes the numeric input editor title; otherwise
            // the designer text stays.
            if( CDataBase.iRunModeFlg == 0){
                this.Text = "数値入力編集";
            }
        }

        // 画面初期化
        public void DataInDef_DspInit(){
      
            // Middle color of the title band's gradient.
            System.Drawing.Color DispBackColor = System.Drawing.SystemColors.Control;
  
            int i;

             // ライン描画
            System.Drawing.Graphics DisplayGraphics = LinePictureBox1.CreateGraphics();
            // Draws through CreateGraphics over the whole visible area rather than in a Paint
            // event, so the drawing stays only until the box is repainted. That is why
            // LinePictureBox1_Paint schedules this again.
            System.Drawing.RectangleF DisplayRect = DisplayGraphics.VisibleClipBounds;

            LinearGradientBrush gb = new LinearGradientBrush(DisplayRect, Color.White, Color.White, LinearGradientMode.Horizontal);
            ColorBlend cb = new ColorBlend();
            // Three stops, dark, control, dark, give a band that is lightest in the middle; the
            // blend replaces the two White colors passed to the brush.
            cb.Positions = new[] { 0f, 0.5f, 1f };
            cb.Colors = new[] {System.Drawing.SystemColors.ControlDarkDark, DispBackColor, System.Drawing.SystemColors.ControlDarkDark };
            gb.InterpolationColors = cb;
            DisplayGraphics.FillRectangle(gb, DisplayRect);


            // Centres the title roughly: half the box width less 42 pixels, e.g. 472 / 2 - 42 =
            // 194.
            i = (LinePictureBox1.Width / 2) - 42;
            Font DisplayFont = new Font("MS UI Gothic", 14, FontStyle.Bold);
            DisplayGraphics.DrawString("数値入力", DisplayFont, Brushes.Gray, i, 6);

            gb.Dispose();
            
            DisplayGraphics.Dispose();
            DisplayFont.Dispose();

            // Runs after every title repaint, so each repaint also clears the grid's current cell.
            this.DataIn_GridViewEx.CurrentCell = null;
        }

        //-----------------------------------------------------------
        // 表タイトルの描画
        //-----------------------------------------------------------
        private void LinePictureBox1_Paint(object sender, PaintEventArgs e)
        {
            // Draws nothing itself; it arms the 10 ms DspInitTimer, whose tick draws the title
            // after this paint pass has ended.
            this.DspInitTimer.Enabled = true;
        }

        private void DspInitTimer_Tick(object sender, EventArgs e)
        {
            // Disabled first so that each arming draws once.
            this.DspInitTimer.Enabled = false;

            DataInDef_DspInit();
        }


        // -----------------------------------------------
        // 表の初期化
        //------------------------------------------------
        private void DataIn_GridInit()
        {

             // Fixed column order that every handler below addresses by number: 0 address, 1 name,
             // 2 tag, 3 group, 4 attribute, 5 symbol.
             DataIn_GridViewEx.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "アドレス" });
             DataIn_GridViewEx.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "名称" });
             DataIn_GridViewEx.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "TAG"} );
             DataIn_GridViewEx.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "グループ" });
             DataIn_GridViewEx.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "属性" });
             // Symbol image column using the custom cell type and zoom layout; NullValue null lets
             // a row with no symbol show nothing.
             DataIn_GridViewEx.Columns.Add(new DataGridViewImageColumn { HeaderText = "記号", ValuesAreIcons = false,
                                                                                          CellTemplate = new DataGridViewImageCellEx(), 
	                                                                                      DefaultCellStyle = { NullValue = null },
		                                                                                  ImageLayout = DataGridViewImageCellLayout.Zoom,
			                                                                              Description = "記号" , Name = "記号"});

            DataIn_GridViewEx.RowHeadersVisible = false;	

            DataIn_GridViewEx.Columns[0].Width = 70;
            // Column widths add up to 70 + 253 + 70 + 80 + 240 + 50 = 763 pixels.
            DataIn_GridViewEx.Columns[1].Width = 170 + 83;
            DataIn_GridViewEx.Columns[2].Width = 70;
            DataIn_GridViewEx.Columns[3].Width = 80;
            DataIn_GridViewEx.Columns[4].Width = 240;
            DataIn_GridViewEx.Columns[5].Width = 50;

            // 783 pixels leaves 20 pixels beyond the 763 pixels of columns.
            DataIn_GridViewEx.Width = 783;
            
            int h = DataIn_GridViewEx.RowTemplate.Height;
            // 23 rows of the 21-pixel template give 483 pixels, the same height the designer sets.
            DataIn_GridViewEx.Height = h * 23;

            // The trailing new row lets the user start a row by typing into it; CellEndEdit
            // handles that row specially.
            DataIn_GridViewEx.AllowUserToAddRows = true;
            DataIn_GridViewEx.AllowUserToResizeColumns = false;
            DataIn_GridViewEx.AllowUserToResizeRows = false;

            // Multi-selection lets DelButton_Click delete several rows at once; InsButton_Click
            // refuses more than one selected cell.
            DataIn_GridViewEx.MultiSelect = true;

            //各列のユーザーによるソートを禁止する
            foreach (DataGridViewColumn c in DataIn_GridViewEx.Columns) {
                // Sorting would break the rule that grid row i matches AnalogInputBuf[i].
                c.SortMode = DataGridViewColumnSortMode.NotSortable;
            }

            // Group, attribute and symbol are filled only through the child forms, a double click,
            // or the Enter key.
            DataIn_GridViewEx.Columns[3].ReadOnly = true;
            DataIn_GridViewEx.Columns[4].ReadOnly = true;
            DataIn_GridViewEx.Columns[5].ReadOnly = true;

            //交互に行の背景色を変更する
            DataIn_GridViewEx.AlternatingRowsDefaultCellStyle.BackColor = Color.LemonChiffon;

            DataIn_GridViewEx.CurrentCell = null;
        }

        public void DataInDef_VariInit()
        {      
            // Rebuilds the kind list for the configured PLC maker, loads the first kind with saved
            // rows, shows it, and resets paste-button text, the edit flag and the selection.
            int i;

            MemKindComboBox.Items.Clear();
            // Maker 1 lists up to six names from strOMRON_Dev, stopping at the first empty one;
            // maker 2 lists D, plus W unless iTypeNmb is 2; any other maker leaves the list empty.
            if (CComFunc.EnvSet.iPlcMaker == 1)
            {
                for (i = 0; i < 6; i++)
                {
                    if (CComFunc.strOMRON_Dev[i] == "") { break; }
                    MemKindComboBox.Items.Add(CComFunc.strOMRON_Dev[i]);
                }
            }
            else if (CComFunc.EnvSet.iPlcMaker == 2)
            {
                MemKindComboBox.Items.Add("D");
                if (CComFunc.EnvSet.iTypeNmb != 2) { 
                    MemKindComboBox.Items.Add("W");
                }
            }

            bool bDataIn;

            bDataIn = false;

            // Finds the first of the six kind slots with a nonzero saved count; after the loop i
            // is that slot, or 6 if every count is 0.
            for (i = 0; i < 6; i++)
            {
                if (CDataBase.iAngInDevQty[i] != 0)
                {
                    bDataIn = true;
                    break;
                }
            }

            if (bDataIn)
            {
                // Maps kind number i + 1 to its position in the combo.
                MemKindComboBox.SelectedIndex = ComFuncDataIn.DevKindNmbToIndex(i + 1, 3, 0);     // 格納デバイスコンボセット
            }
            else
            {
                // No saved rows: fall back to kind slot 0 and the first combo entry.
                i = 0;
                MemKindComboBox.SelectedIndex = i;     // 格納デバイスコンボセット
            }


            // Fresh buffer whose unused slots hold default values, so sDevKnd reads 0 right after
            // the loaded rows.
            this.AnalogInputBuf = new ANALOG_DSPBUF[6000];
            Array.Clear(AnalogInputBuf, 0, 6000);				// 読み取りバッファー クリア

            // Loads and shows kind i + 1; e.g. when only slot 2 has rows, kind 3 is loaded and
            // iAngInDevQty[2] rows are shown.
            InAnalogBufSet(i + 1);
            InAnalogDefDsp(CDataBase.iAngInDevQty[i]);

            DataIn_GridViewEx.CurrentCell = null;

            // The paste button caption names the source tool for the configured maker.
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


            bEdit = false;

            // 前回の状態をクリア
            iSelectSell_Col = -1;
            iSelectSell_Row = -1;
        }

        // 表示バッファー本体に写す
        void InAnalogBufSet(int iDevKndNmb)
        {
            // Kind numbers are 1-based while the CDataBase arrays are 0-based, hence the - 1. Only
            // the listed fields are copied; others, such as iDevNmb and dConstA, keep their
            // defaults.
            for (int i = 0; i < CDataBase.iAngInDevQty[iDevKndNmb - 1]; i++)
            {
                this.AnalogInputBuf[i].sDevKnd = CDataBase.AngIn_Def[iDevKndNmb - 1, i].sDevKnd;
                this.AnalogInputBuf[i].strAngDevNmb = CDataBase.AngIn_Def[iDevKndNmb - 1, i].strAngDevNmb;
                this.AnalogInputBuf[i].strAnalogName = CDataBase.AngIn_Def[iDevKndNmb - 1, i].strAnalogName;
                this.AnalogInputBuf[i].strAngTagName = CDataBase.AngIn_Def[iDevKndNmb - 1, i].strAngTagName;
                this.AnalogInputBuf[i].sGrpNmb = CDataBase.AngIn_Def[iDevKndNmb - 1, i].sGrpNmb;
                this.AnalogInputBuf[i].strProperty = CDataBase.AngIn_Def[iDevKndNmb - 1, i].strProperty;
                this.AnalogInputBuf[i].iImgNmb = CDataBase.AngIn_Def[iDevKndNmb - 1, i].iImgNmb;
                this.AnalogInputBuf[i].sAnalogType = CDataBase.AngIn_Def[iDevKndNmb - 1, i].sAnalogType;
                this.AnalogInputBuf[i].sDp = CDataBase.AngIn_Def[iDevKndNmb - 1, i].sDp;
                this.AnalogInputBuf[i].strUnit = CDataBase.AngIn_Def[iDevKndNmb - 1, i].strUnit;
                this.AnalogInputBuf[i].iScaleX1 = CDataBase.AngIn_Def[iDevKndNmb - 1, i].iScaleX1;
                this.AnalogInputBuf[i].iScaleY1 = CDataBase.AngIn_Def[iDevKndNmb - 1, i].iScaleY1;
                this.AnalogInputBuf[i].iScaleX2 = CDataBase.AngIn_Def[iDevKndNmb - 1, i].iScaleX2;
                this.AnalogInputBuf[i].iScaleY2 = CDataBase.AngIn_Def[iDevKndNmb - 1, i].iScaleY2;
                this.AnalogInputBuf[i].iMinVal = CDataBase.AngIn_Def[iDevKndNmb - 1, i].iMinVal;
                this.AnalogInputBuf[i].iMaxVal = CDataBase.AngIn_Def[iDevKndNmb - 1, i].iMaxVal;
            }
        }

        /// <summary>
        /// Rebuilds every grid row from the first iDevQty buffer slots; the count comes from the
        /// caller, so slots beyond it are not shown even when filled.
        /// </summary>
        void InAnalogDefDsp(int iDevQty)
        {

            int i;

            // Clearing first keeps grid row index equal to buffer index.
            this.DataIn_GridViewEx.Rows.Clear();

            for (i = 0; i < iDevQty; i++)
            {
                string strGrpName;

                // Group numbers are 1-based and 0 means none; e.g. sGrpNmb 3 shows
                // strPlantGrpName[2], while 0 shows an empty cell.
                if (AnalogInputBuf[i].sGrpNmb > 0)
                {
                    strGrpName = CDataBase.strPlantGrpName[AnalogInputBuf[i].sGrpNmb-1];
                }
                else
                {
                    strGrpName = "";
                }

                // The symbol cell starts with a stock icon as a placeholder and is set just below.
                this.DataIn_GridViewEx.Rows.Add(
                AnalogInputBuf[i].strAngDevNmb,
                AnalogInputBuf[i].strAnalogName,
                AnalogInputBuf[i].strAngTagName,
                strGrpName,
                AnalogInputBuf[i].strProperty,
                SystemIcons.Application);

                // Image number 0 means no symbol; any other number indexes ActImageList directly,
                // without the - 1 used for groups.
                if (AnalogInputBuf[i].iImgNmb != 0)
                {
                    DataIn_GridViewEx[5, i].Value = CDataBase.ActImageList[AnalogInputBuf[i].iImgNmb];
                }
                else
                {
                    DataIn_GridViewEx[5, i].Value = null;
                }

            }

        }

        //----------------------------------------
        // アドレスコンボ
        //----------------------------------------

        private void MemKindComboBox_TextChanged(object sender, EventArgs e)
        { 

            // While editing, switching kind warns through the Click handler, which clears bEdit,
            // then reloads.
            if (bEdit){MemKindComboBox_Click(sender, e);}

            int iDevKndNmb;

            // The combo position is 0-based, so + 1 is passed, with the same 3, 0 arguments used
            // for this lookup throughout the form.
            iDevKndNmb = ComFuncDataIn.GetDevKindNmb((MemKindComboBox.SelectedIndex + 1), 3, 0);

            // A fresh buffer drops any unsaved rows of the previous kind before the saved rows of
            // the new one are loaded.
            AnalogInputBuf = new ANALOG_DSPBUF[6000];

            InAnalogBufSet(iDevKndNmb);
            // Shows the saved count for the new kind from CDataBase, not any count from the
            // screen.
            InAnalogDefDsp(CDataBase.iAngInDevQty[iDevKndNmb - 1]);
        }

        private void DataIn_GridViewEx_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Copies an edited address, name or tag cell into the matching buffer slot; the
            // read-only columns 3 to 5 are ignored.
            int iCol;
            int iRow;

            // Mono raises CellEndEdit for a row typed into the grid's new row before it adds that
            // row, so the cell still reads empty; the call is handed on to run once the row is in.
            if (sender == DataIn_GridViewEx && e.RowIndex == DataIn_GridViewEx.NewRowIndex)
            {
                BeginInvoke(new DataGridViewCellEventHandler(DataIn_GridViewEx_CellEndEdit), this, e);
                return;
            }

            // Only the three editable text columns continue; any other column returns at once.
            if (e.ColumnIndex == 0){ iCol = 0;}
            else if (e.ColumnIndex == 1){ iCol = 1;}
            else if (e.ColumnIndex == 2) { iCol = 2;}
            else {
                return;
            }

            iRow = e.RowIndex;

            // An emptied address sets only sDevKnd to 0, which makes that slot the end marker for
            // the list scans; an emptied name or tag becomes an empty string.
            if (DataIn_GridViewEx[e.ColumnIndex, e.RowIndex].Value == null)
            {
                if (iCol == 0)
                {
                    AnalogInputBuf[iRow].sDevKnd = 0;
                }
                else if (iCol == 1)
                {
                    AnalogInputBuf[iRow].strAnalogName = "";
                }
                else
                {
                    AnalogInputBuf[iRow].strAngTagName = "";
                }

                return;
            }


            if (iCol == 0)
            {
                int iDevKndNmb;

                // The kind shown in the combo decides which address forms are accepted.
                iDevKndNmb = ComFuncDataIn.GetDevKindNmb((MemKindComboBox.SelectedIndex + 1), 3, 0);

                // On success the helper leaves the accepted text in CComFunc.strDevNmbIn, which is
                // written to both the buffer and the cell.
                if (!ComFuncDataIn.JudDevNmb(DataIn_GridViewEx[e.ColumnIndex, e.RowIndex].Value.ToString(), iDevKndNmb, 3))
                {
                    // A message box opened while the grid ends the edit lets the title's redraw clear
                    // CurrentCell under Mono's EndEdit, which then fails; so it opens once the edit ended.
                    BeginInvoke((MethodInvoker)delegate { MessageBox.Show("アドレスの表現が間違っています。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Hand); });
                    // A rejected address is blanked in the cell while the buffer slot keeps what
                    // it had.
                    DataIn_GridViewEx[e.ColumnIndex, e.RowIndex].Value = "";
                }
                else{
                    AnalogInputBuf[iRow].strAngDevNmb = CComFunc.strDevNmbIn;
                    DataIn_GridViewEx[e.ColumnIndex, e.RowIndex].Value = CComFunc.strDevNmbIn;

                    // Setting the kind marks the slot as used, so the insert, delete, paste and
                    // validation scans count it.
                    AnalogInputBuf[iRow].sDevKnd = (short)ComFuncDataIn.GetDevKindNmb((MemKindComboBox.SelectedIndex + 1), 3, 0);
                }
            }
            else if (iCol == 1)
            {
                // Name and tag are copied as typed; commas are refused only at save time by
                // JudErrCheckDataIn.
                AnalogInputBuf[iRow].strAnalogName = DataIn_GridViewEx[e.ColumnIndex, e.RowIndex].Value.ToString();
            }
            else
            {
                AnalogInputBuf[iRow].strAngTagName = DataIn_GridViewEx[e.ColumnIndex, e.RowIndex].Value.ToString();
            }
        }

        private void DataIn_GridViewEx_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Any click marks the form as edited, even without a change, and records the cell for
            // the group and property buttons; a header click records row -1.
            bEdit = true;

            this.iSelectSell_Col = e.ColumnIndex;
            this.iSelectSell_Row = e.RowIndex;
        }

        private void GrpNameButton_Click(object sender, EventArgs e)
        {
            // The group button acts only when the last click was on a group cell (column 3) of a
            // real row.
            if (this.iSelectSell_Row == -1 || this.iSelectSell_Col != 3 )
            {
                MessageBox.Show("設定する箇所を選択してください。", "確認", MessageBoxButtons.OK, MessageBoxIcon.Question);
                return;
            }

            GrpNameFormDsp();
        }

        private void PtyButton_Click(object sender, EventArgs e)
        {
            // The property button acts only when the last click was on an attribute cell (column
            // 4) of a real row.
            if (this.iSelectSell_Row == -1 || this.iSelectSell_Col != 4)
            {
                MessageBox.Show("設定する箇所を選択してください。", "確認", MessageBoxButtons.OK, MessageBoxIcon.Question);
                return;
            }

            PrtySetFormDsp();
        }

        // -----------------------------------------
        // グループ名入力表示
        // -----------------------------------------
        void GrpNameFormDsp()
        {
            // While the flag is set, further requests are ignored, so at most one group form is
            // opened from here.
            if (this.bGroupDsp){ return;}
            this.bGroupDsp = true;

            GrpDataInDef = new GroupInputForm();

            GrpDataInDef.DataInDefSet ( this );
            GrpDataInDef.Owner = this;

            // Opens at the mouse pointer, moved up or left when it would pass the primary screen's
            // bottom or right edge; e.g. a 1080-high screen, y 900 and a 300-high form give 1080 -
            // 1200 < 0, so y becomes 600.
            int x = System.Windows.Forms.Cursor.Position.X;
            int y = System.Windows.Forms.Cursor.Position.Y;
            
            int iHeightTemp = Screen.PrimaryScreen.Bounds.Height;
            int iWidth = Screen.PrimaryScreen.Bounds.Width;

            if ((iHeightTemp - (y + GrpDataInDef.Height)) < 0) {
                y -= GrpDataInDef.Height;
            }
            if ((iWidth - (x + GrpDataInDef.Width)) < 0){
                x -= GrpDataInDef.Width;
            }

            GrpDataInDef.Location = new Point(x,y);

            // The form is shown before GrpInputDspInit is called on it.
            GrpDataInDef.Show();
            GrpDataInDef.GrpInputDspInit();
      }

        // -----------------------------------------
        // 属性編集表示
        // -----------------------------------------
        void PrtySetFormDsp()
        {
            if (this.bPrptyDsp){ return;}
            this.bPrptyDsp = true;

            // The editor gets this form and the helper, and is initialised with the selected row
            // before it is shown.
            DataInPrptyDef = new DataInPrptyForm( this , ComFuncDataIn );

            DataInPrptyDef.DataInPrpty_DspInit(this.iSelectSell_Row);
            DataInPrptyDef.Show();
        }

        public void GroupNameSet(string strGrpName, short sGroupNmb)
        {
            // Writes the group number and name to the row held in iSelectSell_Row at the time of
            // the call.
            AnalogInputBuf[this.iSelectSell_Row].sGrpNmb = sGroupNmb;
            this.DataIn_GridViewEx[3, iSelectSell_Row].Value = strGrpName;
        }

        public void DataInPrptySet(ANALOG_DSPBUF DspBuff)
        {
            // bIconChg records whether the new symbol differs from the row's current one; after a
            // save, DataIn_IconRefr passes only flagged rows to ActDefData_IconXchgAng.
            if (AnalogInputBuf[this.iSelectSell_Row].iImgNmb != DspBuff.iImgNmb)
            {
                AnalogInputBuf[this.iSelectSell_Row].bIconChg = true;
            }
            else
            {
                AnalogInputBuf[this.iSelectSell_Row].bIconChg = false;
            }

            AnalogInputBuf[this.iSelectSell_Row].strProperty = DspBuff.strProperty;
            AnalogInputBuf[this.iSelectSell_Row].iImgNmb = DspBuff.iImgNmb;
            AnalogInputBuf[this.iSelectSell_Row].sAnalogType = DspBuff.sAnalogType;
            AnalogInputBuf[this.iSelectSell_Row].sDp = DspBuff.sDp;
            AnalogInputBuf[this.iSelectSell_Row].strUnit = DspBuff.strUnit;
            AnalogInputBuf[this.iSelectSell_Row].iScaleX1 = DspBuff.iScaleX1;
            AnalogInputBuf[this.iSelectSell_Row].iScaleY1 = DspBuff.iScaleY1;
            AnalogInputBuf[this.iSelectSell_Row].iScaleX2 = DspBuff.iScaleX2;
            AnalogInputBuf[this.iSelectSell_Row].iScaleY2 = DspBuff.iScaleY2;
            AnalogInputBuf[this.iSelectSell_Row].iMinVal = DspBuff.iMinVal;
            AnalogInputBuf[this.iSelectSell_Row].iMaxVal = DspBuff.iMaxVal;

            this.DataIn_GridViewEx[4, iSelectSell_Row].Value = DspBuff.strProperty;
            // The symbol image is looked up by image number directly, as in InAnalogDefDsp.
            this.DataIn_GridViewEx[5, iSelectSell_Row].Value = CDataBase.ActImageList[ DspBuff.iImgNmb];
        }

        //---------------------------------------------
        // 保存ボタン処理
        //----------------------------------------------
        private void Save_Button_Click(object sender, EventArgs e)
        {
            // Validation runs first and shows its own message, selecting the offending cell, on
            // failure.
            if (!JudErrCheckDataIn())
            {
                return;
            }

            // On failure bTryQtyOver tells apart the row-limit refusal from a false result of
            // MakeDevBlock.
            if (DataInDefSaveExe())
            {
                MessageBox.Show("保存しました。", "確認", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                if (bTryQtyOver)
                {
                MessageBox.Show("試用版のため、設定数を50行以下にしてください。（製品版は6000行まで）", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                else{
                MessageBox.Show("模擬できない状態ですので、今入力した内容を削除してください。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }

            // Cleared after any save that passed validation, even when DataInDefSaveExe returned
            // false.
            bEdit = false;
        }

        //--------------------------
        // データ入力保存
        //--------------------------
        public bool DataInDefSaveExe()
        {
            int iDevKndNmb;
            // The kind being saved is the one currently shown in the combo.
            iDevKndNmb = ComFuncDataIn.GetDevKindNmb((MemKindComboBox.SelectedIndex + 1), 3, 0);

            int j;
            // Counts rows up to the first slot with no address; e.g. addresses in slots 0 to 11
            // and none in slot 12 give j = 12. This count uses the address, whereas validation
            // stops at sDevKnd 0.
            for (j = 0; j < 6000; j++)
            {
                if (AnalogInputBuf[j].strAngDevNmb == null || AnalogInputBuf[j].strAngDevNmb == "") { break; }
            }

            // Unless strUseMode is "71", more than 50 rows refuse the save before anything is
            // written; e.g. 51 rows set bTryQtyOver and return false.
            if (CDataBase.strUseMode != "71")
            {
                if (j > 50)
                {
                    bTryQtyOver = true;
                    return false;
                }
                else
                {
                    bTryQtyOver = false;
                }
            }

            // Stored before writing because AnalogInFileWrite takes the counts of all six kinds,
            // this one included, from iAngInDevQty.
            CDataBase.iAngInDevQty[iDevKndNmb - 1] = (short)j;

            // The file holds every kind, so it is rewritten whole.
            AnalogInFileWrite(iDevKndNmb,j);

            // Rereads the file and rebuilds this kind's device block; that result is what the save
            // reports, so the file is already written when a failure is reported.
            ComFuncDataIn.AngInFileRead();
            bool bRet = ComFuncDataIn.MakeDevBlock(iDevKndNmb, 0);
  
            // Gives changed symbols to the helper after the new definitions are in place.
            DataIn_IconRefr();

            return bRet;
        }

        // ファイル書き込み
        void AnalogInFileWrite(int iDevKnd, int iNewQty)
        {
            string strOut;
            strOut = "";

            int i, j;

            // Header: one "&count" line for each of the six kinds, then a blank line; e.g. counts
            // 3, 0, 0, 0, 0, 2 give "&3", "&0", "&0", "&0", "&0", "&2".
            for (i = 0; i < 6; i++)
            {
                strOut = strOut + "&" + CDataBase.iAngInDevQty[i].ToString() + "\n";
            }
            strOut = strOut + "\n";


            // Each kind with rows gets an "&n" line with its 1-based number, one comma-separated
            // line per row, and a blank line; kinds with count 0 are left out.
            for (i = 0; i < 6; i++)
            {
                int iQty;

                iQty = CDataBase.iAngInDevQty[i];

                if (iQty != 0) 
                {
                    strOut = strOut + "&" + Convert.ToString(i + 1) + "\n";
               
                    for (j = 0 ; j < iQty; j++)
                    {
                        // Other kinds are written unchanged from CDataBase.AngIn_Def; only the
                        // kind being saved comes from AnalogInputBuf.
                        if (i + 1 != iDevKnd)
                        {
                            strOut = strOut +
                                CDataBase.AngIn_Def[i , j].sDevKnd.ToString() + "," + CDataBase.AngIn_Def[i, j].strAngDevNmb + "," + CDataBase.AngIn_Def[i, j].strAnalogName + ","
                                + CDataBase.AngIn_Def[i, j].strAngTagName + "," + CDataBase.AngIn_Def[i, j].sGrpNmb.ToString() + ","
                                + CDataBase.AngIn_Def[i, j].strProperty + "," + CDataBase.AngIn_Def[i, j].iImgNmb.ToString() + ","
                                + CDataBase.AngIn_Def[i, j].sAnalogType.ToString() + ","
                                + CDataBase.AngIn_Def[i, j].sDp.ToString() + "," + CDataBase.AngIn_Def[i, j].strUnit + ","
                                + CDataBase.AngIn_Def[i, j].iScaleX1.ToString() + "," + CDataBase.AngIn_Def[i, j].iScaleY1.ToString() + ","
                                + CDataBase.AngIn_Def[i, j].iScaleX2.ToString() + "," + CDataBase.AngIn_Def[i, j].iScaleY2.ToString() + ","
                                + CDataBase.AngIn_Def[i, j].iMinVal.ToString() + "," + CDataBase.AngIn_Def[i, j].iMaxVal.ToString()
                                + "," + CDataBase.AngIn_Def[i, j].iYob1.ToString() + "," + CDataBase.AngIn_Def[i, j].iYob2.ToString()
                                + "," + CDataBase.AngIn_Def[i, j].iYob3.ToString()
                                + "," + CDataBase.AngIn_Def[i, j].iYob4.ToString()
                                + "," + CDataBase.AngIn_Def[i, j].iYob5.ToString()

                                + "\n";
                        }
                        else
                        {
                            // 21 comma-separated fields per row, as in the other branch, but the
                            // five iYob fields are written as zeros. A comma inside a name or tag
                            // would shift the fields, which is why validation refuses commas.
                            strOut = strOut +
                                AnalogInputBuf[j].sDevKnd.ToString() + "," + AnalogInputBuf[j].strAngDevNmb + "," + AnalogInputBuf[j].strAnalogName + ","
                                + AnalogInputBuf[j].strAngTagName + "," + AnalogInputBuf[j].sGrpNmb.ToString() + ","
                                + AnalogInputBuf[j].strProperty + "," + AnalogInputBuf[j].iImgNmb.ToString() + ","
                                + AnalogInputBuf[j].sAnalogType.ToString() + ","
                                + AnalogInputBuf[j].sDp.ToString() + "," + AnalogInputBuf[j].strUnit + ","
                                + AnalogInputBuf[j].iScaleX1.ToString() + "," + AnalogInputBuf[j].iScaleY1.ToString() + ","
                                + AnalogInputBuf[j].iScaleX2.ToString() + "," + AnalogInputBuf[j].iScaleY2.ToString() + ","
                                + AnalogInputBuf[j].iMinVal.ToString() + "," + AnalogInputBuf[j].iMaxVal.ToString()
                                + ",0,0,0,0,0"  + "\n";
                        }
                    }
                    strOut = strOut + "\n";
                }
            }

            StreamWriter sWriter;

            // Overwrites, rather than appends to, the definition file in the project directory, in
            // Shift_JIS.
            sWriter = new StreamWriter(ComFuncDataIn.strProjDirCom + "\\"+ComFuncDataIn.strAngInDefFile, false, Encoding.GetEncoding("shift_jis"));
            sWriter.Write(strOut);
            sWriter.Close();
        }

        //----------------------------------------
        // ダブルクリックが呼ばれないとき、グループ、属性以外はダブルクリックで入力を可能にする
        //----------------------------------------

        private void DataIn_GridViewEx_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {

            // Column 0: on a row with no address, fills in the kind's leading characters from
            // GetDevTopChar to start typing; a row that already has an address is left alone, and
            // a header double click (row < 0) is ignored.
            if (e.ColumnIndex == 0)
            {
                int i;
                string strData;

                i = e.RowIndex;
                if (i < 0)
                {
                    return;
                }
                strData = AnalogInputBuf[i].strAngDevNmb;
                if (strData != "" && strData != null)
                {
                    return;
                }

                int iDevKndNmb;
                iDevKndNmb = ComFuncDataIn.GetDevKindNmb((MemKindComboBox.SelectedIndex + 1), 3, 0);

                string strCharData;
                strCharData = ComFuncDataIn.GetDevTopChar(iDevKndNmb);
                DataIn_GridViewEx[0,i].Value = strCharData;
            }
            else
            {
                // Other columns record the cell and open the group form for column 3 or the
                // property form for column 4; columns 1, 2 and 5 only record it.
                bEdit= true;

                this.iSelectSell_Col = e.ColumnIndex;
                this.iSelectSell_Row = e.RowIndex;
                if (e.ColumnIndex == 3)
                {
                    GrpNameFormDsp();
                }

                else if (e.ColumnIndex == 4)
                {
                    PrtySetFormDsp();
                }
            }
        }

        //----------------------------------------
        // コピー貼付
        //----------------------------------------

        private void CopyButton_Click(object sender, EventArgs e)
        {
            // SetCopyData must succeed first; it fixes the target row and the template row and
            // sets bNowLine.
            if ( !SetCopyData( ) )  { return;}

             if (Clipboard.ContainsText())
            {
 	            // クリップボードからデータを取得する
                string strRegTagText = Clipboard.GetText().Replace(",", "_");  //BDから得たデータにはカンマが入っていたのでアンダースコアに変換

                // Commas have already become underscores here, so pasted names cannot break the
                // comma-separated file.
                ToolCopyProc(strRegTagText);  

            }
            else
            {
                MessageBox.Show("クリップボードにコピーされた文字列がありません。", "確認", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }

            // Marked as edited even when the clipboard held no text.
            bEdit = true;
        }

        // コピー前データセット
        bool SetCopyData( )
        {
            // Requires a current cell in the address column. The template is the current row when
            // it has an address (bNowLine), otherwise the row above, and the template row must
            // have an address, group and attribute.
            if (this.DataIn_GridViewEx.CurrentCell == null)
            {
                MessageBox.Show("貼り付ける行を選択してください。", "確認", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }
            // The template is the current cell's row, whether it was picked by mouse or keyboard.
            this.iSelectSell_Col = this.DataIn_GridViewEx.CurrentCell.ColumnIndex;
            this.iSelectSell_Row = this.DataIn_GridViewEx.CurrentCell.RowIndex;

            // On row 0 there is no row above to act as the template, so an empty address is
            // refused.
            if (DataIn_GridViewEx[0, this.iSelectSell_Row].Value == null)
            {
                if (this.iSelectSell_Row == 0)
                {
                    MessageBox.Show("先頭アドレスを設定してください。", "確認", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return false;
                }
                else
                {
                    bNowLine = false;
                }
            }
            else
            {
                if (DataIn_GridViewEx[0, this.iSelectSell_Row].Value.ToString() != "")
                {
                    bNowLine = true;
                }
                else
                {
                    bNowLine = false;
                }
            }

            // The null checks come before the ToString checks so that ToString is called only on
            // non-null values.
            if (bNowLine)
            {
                if (DataIn_GridViewEx[0, this.iSelectSell_Row].Value == null)
                {
                    MessageBox.Show("先頭アドレスを設定してください。", "確認", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return false;
                }

                if (DataIn_GridViewEx[3, this.iSelectSell_Row].Value == null)
                {
                    MessageBox.Show("グループを設定してください。", "確認", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return false;
                }

                if (DataIn_GridViewEx[4, this.iSelectSell_Row].Value == null)
                {
                    MessageBox.Show("属性を設定してください。", "確認", MessageBoxButtons.OK, MessageBoxIcon.Asterisk); 
                    return false;
                }

                if (DataIn_GridViewEx[0, this.iSelectSell_Row].Value.ToString() == "" )
                {
                    MessageBox.Show("先頭アドレスを設定してください。", "確認", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return false;
                }

                if (DataIn_GridViewEx[3, this.iSelectSell_Row].Value.ToString() == "")
                {
                    MessageBox.Show("グループを設定してください。", "確認", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return false;
                }

                if (DataIn_GridViewEx[4, this.iSelectSell_Row].Value.ToString() == "")
                {
                    MessageBox.Show("属性を設定してください。", "確認", MessageBoxButtons.OK, MessageBoxIcon.Asterisk); 
                    return false;
                }

                if (this.iSelectSell_Col != 0)
                {
                    MessageBox.Show("アドレスの列を選択してください。", "確認", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return false;
                }

                // The template is the selected row itself; the paste starts from its address.
                CopyDataAn = AnalogInputBuf[this.iSelectSell_Row];
            }
            else
            {
                // Convert.ToString turns null into "", so an empty and a null cell in the row
                // above both fail.
                if (Convert.ToString(DataIn_GridViewEx[0, this.iSelectSell_Row - 1].Value) == "")
                {
                    MessageBox.Show("上の行のアドレスを設定してください。", "確認", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return false;
                }

                if (Convert.ToString(DataIn_GridViewEx[3, this.iSelectSell_Row - 1].Value) == "")
                {
                    MessageBox.Show("上の行のグループを設定してください。", "確認", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return false;
                }

                if (Convert.ToString(DataIn_GridViewEx[4, this.iSelectSell_Row - 1].Value) == "")
                {
                    MessageBox.Show("上の行の属性を設定してください。", "確認", MessageBoxButtons.OK, MessageBoxIcon.Asterisk); 
                    return false;
                }

                if (this.iSelectSell_Col != 0)
                {
                    MessageBox.Show("アドレスの列を選択してください。", "確認", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return false;
                }

                // The template is the row above; the paste fills from the selected row onward.
                CopyDataAn = AnalogInputBuf[this.iSelectSell_Row - 1];
            }

            return true;
        }

        // tool copy 処理
        public void ToolCopyProc(string strNameText)
        {
            int j;

            // 取り込む名称の数える
            int iNameChrQty;
            
            // First pass only counts names. GetStringUnit moves iChrPnt through the text, and the
            // loop ends once iChrPnt passes the text length, leaving j as the number of names, at
            // most 1000. iChrPnt is reset because the second pass reads the same text again.
            iNameChrQty = strNameText.Length;
            ComFuncDataIn.iChrPnt = 0;       // 先頭文字から開始

            for (j = 0; j < 1000; j++)
            {
                // 文字列を解析

                string strUnitBuff;

                strUnitBuff = ComFuncDataIn.GetStringUnit(strNameText, iNameChrQty);

                if (ComFuncDataIn.iChrPnt > iNameChrQty)
                {
                    break;  // 改行で呼ばれた
                }

            }

            int iAddQty;                // 増加数

            iAddQty = j;           
            int i;
            // i becomes the used row count: the first slot with sDevKnd 0.
            for (i = 0; i < 6000; i++)
            {
                if (AnalogInputBuf[i].sDevKnd == 0) { break; }
            }

            int iNewQty;
            // Row count given to the redisplay after the paste; e.g. 10 rows and 4 names give 14.
            iNewQty = i + iAddQty;

            int k;

            // Opens a gap of iAddQty slots at the selected row by moving later rows down. When the
            // selected row itself is replaced (bNowLine, or an inserted blank row), the gap is one
            // smaller. For example, with 10 rows, row 3 selected, 4 names and bNowLine set, k starts
            // at 13.
            if (i > iSelectSell_Row && i > 1)
            {                
                if(bNowLine || (AnalogInputBuf[iSelectSell_Row].sDevKnd != 0)){
                    k = i + iAddQty - 1;
                }
                else{
                    k = i + iAddQty;
                }

                // Moves from the end backward so that no row is overwritten before it has been
                // moved; the empty slot at i is moved too.
                while (i > iSelectSell_Row)
                {
                    AnalogInputBuf[k] = AnalogInputBuf[i];
                    k--;
                    i--;
                }
            }

            // Replacing the selected row: the template address is stepped back once because the
            // fill loop steps it forward before every write, so the first pasted row gets the
            // template's own address.
            if (bNowLine)
            {
                string strAdrs;
                int iNadrs;

                ComFuncDataIn.WordDevNmbDec(CopyDataAn.strAngDevNmb, out strAdrs , out iNadrs);
                CopyDataAn.strAngDevNmb = strAdrs;

                DataIn_GridViewEx.Rows.RemoveAt(this.iSelectSell_Row);
            }

            iNameChrQty = strNameText.Length;
            ComFuncDataIn.iChrPnt = 0;       // 先頭文字から開始

            for (j = 0; j < 1000; j++)
            {
                // 文字列を解析
                string strUnitBuff;

                // Second pass reads the same names; each one fills the next row with the template
                // fields, the next address, that name and an empty tag; e.g. a template at address
                // n and three names give rows at n + 1, n + 2 and n + 3 when the template is the
                // row above.
                strUnitBuff = ComFuncDataIn.GetStringUnit(strNameText, iNameChrQty);

                if (ComFuncDataIn.iChrPnt > iNameChrQty)
                {
                    break;  // 改行で呼ばれた
                }


                // 属性セットはインポート時に実行済み
                AnalogInputBuf[iSelectSell_Row] = CopyDataAn;

                string strAdrs;
                int iNadrs;

                ComFuncDataIn.WordDevNmbInc(CopyDataAn.strAngDevNmb, out strAdrs , out iNadrs );
                AnalogInputBuf[iSelectSell_Row].strAngDevNmb = strAdrs;
                AnalogInputBuf[iSelectSell_Row].iDevNmb = iNadrs;

                AnalogInputBuf[iSelectSell_Row].strAnalogName = strUnitBuff;
                AnalogInputBuf[iSelectSell_Row].strAngTagName = "";


                // The template carries the last address forward so the next name gets the one
                // after it.
                CopyDataAn.strAngDevNmb = AnalogInputBuf[iSelectSell_Row].strAngDevNmb;
                CopyDataAn.iDevNmb = AnalogInputBuf[iSelectSell_Row].iDevNmb;

                // After the loop this points just past the last pasted row, the row the scroll and
                // CellSelectTimer use.
                iSelectSell_Row++;
            }

            // Rebuilds the whole grid from the buffer, so the RemoveAt above is replaced along
            // with every other row.
            InAnalogDefDsp(iNewQty);

            // 貼付けよりも下にスクロール
            DataIn_GridViewEx.FirstDisplayedScrollingRowIndex = this.iSelectSell_Row;

            // 先頭セル選択
            CellSelectTimer.Enabled = true;
        }

                // 先頭セル選択
        private void CellSelectTimer_Tick(object sender, EventArgs e)
        {
            // One-shot tick that selects column 0 of the row after the paste.
            this.CellSelectTimer.Enabled = false;

            this.DataIn_GridViewEx[0, this.iSelectSell_Row].Selected  = true;
        }

        //---------------------------------------------
        // 操作ボタン
        //---------------------------------------------

        private void DataIn_GridViewEx_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter on an empty cell below row 0 copies that column's value from the row above; on
            // row 0 it fills default group and attribute values. It then records the cell, and
            // Enter on the symbol column moves the tracked cell to the next row.
            if(e.KeyCode == Keys.Return)
            {
                if (this.DataIn_GridViewEx.CurrentCell == null)
                {
                    return;
                }
                this.iSelectSell_Col = this.DataIn_GridViewEx.CurrentCell.ColumnIndex;
                this.iSelectSell_Row = this.DataIn_GridViewEx.CurrentCell.RowIndex;

                if(this.DataIn_GridViewEx.CurrentCell.Value == null ||
                        this.DataIn_GridViewEx.CurrentCell.Value.ToString() == "")
                {
                    if (this.iSelectSell_Row != 0) {
                        switch (this.iSelectSell_Col){
                        case 0:         // アドレス
                            // The address case appends a grid row and makes the recorded cell
                            // current before writing to it.
                            this.DataIn_GridViewEx.Rows.Add();
                            this.DataIn_GridViewEx.CurrentCell = this.DataIn_GridViewEx[this.iSelectSell_Col , this.iSelectSell_Row];

                            string strAdrs;
                            int iNadrs;

                            // The address is the row above's address stepped forward by
                            // WordDevNmbInc, and the kind comes from the combo so the row counts
                            // as used.
                            ComFuncDataIn.WordDevNmbInc(AnalogInputBuf[iSelectSell_Row - 1].strAngDevNmb, out strAdrs, out iNadrs);
                            AnalogInputBuf[this.iSelectSell_Row].strAngDevNmb = strAdrs;

                            AnalogInputBuf[this.iSelectSell_Row].sDevKnd = (short)ComFuncDataIn.GetDevKindNmb((MemKindComboBox.SelectedIndex + 1), 3, 0);

                            this.DataIn_GridViewEx[0, iSelectSell_Row].Value = AnalogInputBuf[this.iSelectSell_Row].strAngDevNmb;
                            AnalogInputBuf[this.iSelectSell_Row].iDevNmb = iNadrs;

                           break;

                        case 1:         // 名称
                            AnalogInputBuf[this.iSelectSell_Row].strAnalogName =  AnalogInputBuf[this.iSelectSell_Row -1].strAnalogName ;
                            this.DataIn_GridViewEx[1, iSelectSell_Row].Value = AnalogInputBuf[this.iSelectSell_Row].strAnalogName;
                           break;

                        case 2:         // TAG
                            AnalogInputBuf[this.iSelectSell_Row].strAngTagName =  AnalogInputBuf[this.iSelectSell_Row -1].strAngTagName ;
                            this.DataIn_GridViewEx[2, iSelectSell_Row].Value = AnalogInputBuf[this.iSelectSell_Row].strAngTagName;
                           break;

                        case 3:         // グループ
                            // Group number copied from the row above; 0 shows an empty cell, as in
                            // InAnalogDefDsp.
                            AnalogInputBuf[this.iSelectSell_Row].sGrpNmb =  AnalogInputBuf[this.iSelectSell_Row-1].sGrpNmb;
                            if (AnalogInputBuf[this.iSelectSell_Row].sGrpNmb > 0)
                            {
                                this.DataIn_GridViewEx[3, this.iSelectSell_Row].Value = CDataBase.strPlantGrpName[AnalogInputBuf[this.iSelectSell_Row].sGrpNmb-1];
                            }
                            else
                            {
                                this.DataIn_GridViewEx[3, this.iSelectSell_Row].Value = "";
                            }
                           break;

                        case 4:         // 属性
                            // Copies every attribute field from the row above, including dConstA
                            // and dConstB, which DataInPrptySet does not set.
                            AnalogInputBuf[this.iSelectSell_Row].strProperty =  AnalogInputBuf[this.iSelectSell_Row-1].strProperty;
                            AnalogInputBuf[this.iSelectSell_Row].iImgNmb =  AnalogInputBuf[this.iSelectSell_Row-1].iImgNmb;
                            AnalogInputBuf[this.iSelectSell_Row].sAnalogType =  AnalogInputBuf[this.iSelectSell_Row-1].sAnalogType;
                            AnalogInputBuf[this.iSelectSell_Row].sDp =  AnalogInputBuf[this.iSelectSell_Row-1].sDp;
                            AnalogInputBuf[this.iSelectSell_Row].strUnit =  AnalogInputBuf[this.iSelectSell_Row-1].strUnit;
                            AnalogInputBuf[this.iSelectSell_Row].iScaleX1 =  AnalogInputBuf[this.iSelectSell_Row-1].iScaleX1;
                            AnalogInputBuf[this.iSelectSell_Row].iScaleY1 =  AnalogInputBuf[this.iSelectSell_Row-1].iScaleY1;
                            AnalogInputBuf[this.iSelectSell_Row].iScaleX2 =  AnalogInputBuf[this.iSelectSell_Row-1].iScaleX2;
                            AnalogInputBuf[this.iSelectSell_Row].iScaleY2 =  AnalogInputBuf[this.iSelectSell_Row-1].iScaleY2;
                            AnalogInputBuf[this.iSelectSell_Row].dConstA =  AnalogInputBuf[this.iSelectSell_Row-1].dConstA;
                            AnalogInputBuf[this.iSelectSell_Row].dConstB =  AnalogInputBuf[this.iSelectSell_Row-1].dConstB;
                            AnalogInputBuf[this.iSelectSell_Row].iMinVal =  AnalogInputBuf[this.iSelectSell_Row-1].iMinVal;
                            AnalogInputBuf[this.iSelectSell_Row].iMaxVal =  AnalogInputBuf[this.iSelectSell_Row-1].iMaxVal;

                            this.DataIn_GridViewEx[4, iSelectSell_Row].Value = AnalogInputBuf[this.iSelectSell_Row].strProperty;
                            this.DataIn_GridViewEx[5, iSelectSell_Row].Value = CDataBase.ActImageList[ AnalogInputBuf[this.iSelectSell_Row].iImgNmb];
                           break;
                        }
                    }
                }

                // Checked again because the block above may already have filled the cell; only row
                // 0 is handled here.
                if(this.DataIn_GridViewEx.CurrentCell.Value == null ||
                      this.DataIn_GridViewEx.CurrentCell.Value.ToString() == "")
                {
                    if (this.iSelectSell_Row == 0)
                    {
                        switch (this.iSelectSell_Col)
                        {
                            case 0:         // アドレス
                            case 1:         // 名称
                            case 2:         // TAG
                               break;

                            case 3:         // グループ
                                // The group number comes from JudGrpNameSet, and its name is
                                // looked up 1-based.
                                AnalogInputBuf[this.iSelectSell_Row].sGrpNmb = (short)ComFuncDataIn.JudGrpNameSet();
                                this.DataIn_GridViewEx[3, this.iSelectSell_Row].Value = CDataBase.strPlantGrpName[AnalogInputBuf[this.iSelectSell_Row].sGrpNmb-1];
                               break;

                            case 4:         // 属性
                                // Row 0 defaults: attribute "  BIN", the first analog input image,
                                // type and decimal point 0, empty unit, zero scaling, dConstA 1
                                // and dConstB 0.
                                AnalogInputBuf[this.iSelectSell_Row].strProperty =  "  BIN";
                                AnalogInputBuf[this.iSelectSell_Row].iImgNmb = CDataBase.iAnalogInImageNmb[0];
                                AnalogInputBuf[this.iSelectSell_Row].sAnalogType = 0;
                                AnalogInputBuf[this.iSelectSell_Row].sDp = 0;
                                AnalogInputBuf[this.iSelectSell_Row].strUnit = "";
                                AnalogInputBuf[this.iSelectSell_Row].iScaleX1 = 0;
                                AnalogInputBuf[this.iSelectSell_Row].iScaleY1 = 0;
                                AnalogInputBuf[this.iSelectSell_Row].iScaleX2 = 0;
                                AnalogInputBuf[this.iSelectSell_Row].iScaleY2 = 0;
                                AnalogInputBuf[this.iSelectSell_Row].dConstA =  1;
                                AnalogInputBuf[this.iSelectSell_Row].dConstB = 0;

                                this.DataIn_GridViewEx[4, iSelectSell_Row].Value = AnalogInputBuf[this.iSelectSell_Row].strProperty;
                                this.DataIn_GridViewEx[5, iSelectSell_Row].Value = CDataBase.ActImageList[ AnalogInputBuf[this.iSelectSell_Row].iImgNmb];
    	                       break;
                        }
                    }
                }

                // Enter on the symbol column moves the tracked cell to column 0 of the next row;
                // the grid's current cell is not changed here.
                if(this.iSelectSell_Col == 5){
                    this.iSelectSell_Row = this.iSelectSell_Row +1;
                    this.iSelectSell_Col = 0;
                }
            }
        }

        //------------------------------------------
        // 終了 
        //------------------------------------------
        private void DataInCloseButton_Click(object sender, EventArgs e)
        {
            // Closing goes through DataIn_DefForm_FormClosing, which may cancel it.
            this.Close();
        }

        //----------------------------------------
        // ウィンドウ閉じようとしています　イベント
        //----------------------------------------
        private void DataIn_DefForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (bEdit)
            {
                // With unsaved edits, answering No cancels the close and keeps the form open.
                if (MessageBox.Show("編集したデータが失われます。よろしいですか？ ", "確認", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    e.Cancel = true;
                    return;
                }
            }

            // Reached only when the close goes ahead: unlocks the parent menu's buttons and stops
            // the minimize poll.
            IoDefMenuDataIn.ButtonUnLock();
            this.SizeTimer.Enabled = false;
        }

        //------------------------------------
        // Del関係
        //------------------------------------

        private void DelButton_Click(object sender, EventArgs e)
        {
            // Nothing is changed unless the user confirms.
            if (MessageBox.Show("削除します。よろしいですか？ ", "確認", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {
                return;
            }

            bEdit = true;

            int iRow;

            // マークを付ける
            foreach (DataGridViewCell cell in DataIn_GridViewEx.SelectedCells)
            {
                // Each selected cell's row is marked with kind 99; several cells in one row mark
                // it only once in effect.
                iRow = cell.RowIndex;
                AnalogInputBuf[iRow].sDevKnd = 99;
            }

            int i, j;

            //配列クリア
            Array.Clear(this.AnalogInputBufWork, 0, 6000);				// 読み取りバッファー クリア

            i = 0;
            j = 0;

            // Copies rows not marked 99 into the work array up to the first slot with sDevKnd 0;
            // e.g. rows 0 to 4 with 1 and 3 marked leave 0, 2 and 4.
            for (i = 0; i < 6000; i++)
            {
                if (AnalogInputBuf[i].sDevKnd == 0) { break; }

                if (AnalogInputBuf[i].sDevKnd != 99)
                {
                    AnalogInputBufWork[j] = AnalogInputBuf[i];
                    j++;
                }
            }

            //配列クリア
            Array.Clear(this.AnalogInputBuf, 0, 6000);				// 読み取りバッファー クリア
            
            //ワーク配列の有効データ長を求める
            i = 0;
            // Copies the survivors back; i ends as the new row count used for the redisplay.
            for (i = 0; i < 6000; i++)
            {
                if (AnalogInputBufWork[i].sDevKnd == 0)
                {
                    break;
                }

                this.AnalogInputBuf[i] = this.AnalogInputBufWork[i];
            }

            InAnalogDefDsp(i);
        }


        //------------------------------------
        // エラーJudgeメイン
        //------------------------------------
        private bool JudErrCheckDataIn()
        {
            int i, j;

            bool bRet;

            // Checks run in turn, each only when the ones before it passed; the first failure
            // selects the offending cell, shows a message and stops.
            bRet = true;

            for (i = 0; i < 6000; i++)
            {
                if (AnalogInputBuf[i].sDevKnd == 0) { break; }

                // Each address must be valid for its own stored kind.
                if (!ComFuncDataIn.JudDevNmb(AnalogInputBuf[i].strAngDevNmb, AnalogInputBuf[i].sDevKnd, 3))
                {
                    this.DataIn_GridViewEx.CurrentCell = DataIn_GridViewEx[0, i];
                    MessageBox.Show("アドレスの表現が間違っています。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    bRet = false;
                    break;
                }
            }

            if (bRet)
            {
                for (i = 0; i < 6000; i++)
                {
                    if (AnalogInputBuf[i].sDevKnd == 0) { break; }

                    // Group number 0 means no group, which is refused.
                    if (AnalogInputBuf[i].sGrpNmb == 0)
                    {
                        this.DataIn_GridViewEx.CurrentCell = DataIn_GridViewEx[3, i];
                        MessageBox.Show("グループが設定されていません。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        bRet = false;
                        break;
                    }
                }
            }

            if (bRet) {
                for (i = 0; i < 6000; i++)
                {
                    if (AnalogInputBuf[i].sDevKnd == 0) { break; }

                    // A null or empty attribute is refused.
                    if (string.IsNullOrEmpty(AnalogInputBuf[i].strProperty))
                    {
                        this.DataIn_GridViewEx.CurrentCell = DataIn_GridViewEx[4, i];
                        MessageBox.Show("属性が設定されていません。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        bRet = false;
                        break;
                    }

                }
            }

            if (bRet)
            {
                string strAngDevNmb;

                for (i = 0; i < 6000; i++)
                {
                    if (AnalogInputBuf[i].sDevKnd == 0) 
                    { 
                        break; 
                    }

                    strAngDevNmb = AnalogInputBuf[i].strAngDevNmb;

                    // Compares every pair of used rows. At the first row with a duplicate, any
                    // match found lies below it, so the lower row of the pair is selected and i is
                    // set to it for the scroll.
                    for (j = 0; j < 6000; j++)
                    {
                        if (AnalogInputBuf[j].sDevKnd == 0) { break; }

                        if (i != j)
                        {
                            if (strAngDevNmb == AnalogInputBuf[j].strAngDevNmb)
                            {
                                this.DataIn_GridViewEx.CurrentCell = DataIn_GridViewEx[0, j];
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
                for (i = 0; i < 6000; i++)
                {
                    // Scans all 6000 slots, not just to the first empty one, for a slot without a
                    // kind that still has a group, name, tag or attribute, such as a row whose
                    // address was cleared.
                    if (AnalogInputBuf[i].sDevKnd == 0) {
                        if (AnalogInputBuf[i].sGrpNmb != 0 || (AnalogInputBuf[i].strAnalogName != "" && AnalogInputBuf[i].strAnalogName != null)
                               || ( AnalogInputBuf[i].strAngTagName != "" && AnalogInputBuf[i].strAngTagName != null) || (AnalogInputBuf[i].strProperty != "" && AnalogInputBuf[i].strProperty != null))
                        {
                            this.DataIn_GridViewEx.CurrentCell = DataIn_GridViewEx[0, i];
                            MessageBox.Show("アドレスが設定されていません。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            bRet = false;
                            break;
                        } 
                    }
                }
            }

            if (bRet)
            {
                for (i = 0; i < 6000; i++)
                {
                    // Concatenating null strings gives "", so rows with neither name nor tag are
                    // skipped; the message names the row by its address.
                    if ( (AnalogInputBuf[i].strAnalogName + AnalogInputBuf[i].strAngTagName) != "")
                    {
                        if ( (AnalogInputBuf[i].strAnalogName + AnalogInputBuf[i].strAngTagName).Contains(",") )
                        {
                            MessageBox.Show("アドレス(" + AnalogInputBuf[i].strAngDevNmb +")に、使用できない文字カンマ( , )が使用されています。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            bRet = false;
                            break;
                        }
                    }
                }
            }

          if (!bRet)
          {
              int iScrollPoint;

              // Scrolls so the error row sits about ten rows below the top; e.g. an error at row
              // 25 shows row 15 first, and rows below 10 scroll to the top.
              iScrollPoint = i - 10;

              if (iScrollPoint < 0) iScrollPoint = 0;

            //エラー行のスクロールに戻す
              DataIn_GridViewEx.FirstDisplayedScrollingRowIndex = iScrollPoint;

          }


          return bRet;
        }

        //----------------------------------
        // 挿入
        //----------------------------------
        private void InsButton_Click(object sender, EventArgs e)
        {
            // 、数を数える
            int i;
            // Counts selected cells; more than one refuses the insert, so only a single selected
            // cell is accepted.
            i = 0;
            foreach (DataGridViewCell cell in DataIn_GridViewEx.SelectedCells)
            {
                i++;
                if (i > 1)
                {
                    MessageBox.Show("選択は、1行にしてください。", "確認", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    return;
                }
            }

            // -1 means no cell has been picked yet.
            if (this.iSelectSell_Row < 0 )
            {
                MessageBox.Show("挿入する行を選択してください。", "確認", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                return;
            }

            bEdit = true;

            int j;

            // i becomes the used row count: the first slot with sDevKnd 0.
            for (i = 0; i < 6000; i++)
            {
                if (AnalogInputBuf[i].sDevKnd == 0) { break; }
            }

            int iLastRow;

            iLastRow= i;

            // Moves rows down one slot from the end back to the selected row; e.g. 5 rows and row
            // 2 selected move 4 to 5, 3 to 4 and 2 to 3, leaving j at 2.
            for (j = i; j > this.iSelectSell_Row; j--)
            {
                AnalogInputBuf[j] = AnalogInputBuf[j-1];
            }

            // Only the listed fields are blanked; sDevKnd keeps the moved row's kind, so the blank
            // row still counts as used.
            AnalogInputBuf[j].strAngDevNmb = "";
            AnalogInputBuf[j].strAnalogName = "";
            AnalogInputBuf[j].strAngTagName = "";
            AnalogInputBuf[j].sGrpNmb = 0;
            AnalogInputBuf[j].strProperty = "";
            AnalogInputBuf[j].iImgNmb = 0;
            AnalogInputBuf[j].sAnalogType = 0;
            AnalogInputBuf[j].sDp = 0;
            AnalogInputBuf[j].strUnit = "";
            AnalogInputBuf[j].iScaleX1 = 0;
            AnalogInputBuf[j].iScaleY1 = 0;
            AnalogInputBuf[j].iScaleX2 = 0;
            AnalogInputBuf[j].iScaleY2 = 0;
            AnalogInputBuf[j].dConstA = 0;
            AnalogInputBuf[j].dConstB = 0;

            // Shows one more row, then moves the selection down one so it stays on the row that
            // was selected, now one lower.
            InAnalogDefDsp(iLastRow + 1);
            this.iSelectSell_Row = this.iSelectSell_Row + 1;
            this.DataIn_GridViewEx.CurrentCell = DataIn_GridViewEx[this.iSelectSell_Col, this.iSelectSell_Row];
        }

        //----------------------------------------
        // データ編集中にコンボ切り替えの警告
        //----------------------------------------
        private void MemKindComboBox_Click(object sender, EventArgs e)
        {
            // Warns once and clears the flag, so further switches do not warn again until the next
            // edit.
            if (bEdit)
            {
                MessageBox.Show("編集したデータが失われますので、保存する場合はすぐに「保存」ボタンをクリックください。", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                bEdit = false;
            }
        }

        //---------------------------------------------
        // 最小化。Windowsキー＋Dによる最小化対応
        //---------------------------------------------
        private void DataIn_DefForm_Shown(object sender, EventArgs e)
        {
            // The 500 ms minimize poll starts once the form has first been shown.
            this.SizeTimer.Enabled = true;
        }

        private void SizeTimer_Tick(object sender, EventArgs e)
        {
            // Follows the shared flag bMainMini: minimized while it is set, restored to normal
            // once it is cleared.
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

        private void DataIn_DefForm_SizeChanged(object sender, EventArgs e)
        {
            // Any size change that leaves the form not minimized clears the shared flag, so the
            // poll stops minimizing it.
            if (this.WindowState != FormWindowState.Minimized)
            {
                CComFunc.bMainMini = false;
            }
        }

        //-----------------------------------
        // アイコン再表示
        //-----------------------------------
        private void DataIn_IconRefr()
        {
            // Walks rows up to the first slot with no address and passes each row with bIconChg
            // set to ActDefData_IconXchgAng.
            int i;
            for (i = 0; i < 6000; i++)
            {
                if (AnalogInputBuf[i].strAngDevNmb == null || AnalogInputBuf[i].strAngDevNmb == "") { break; }

                if (AnalogInputBuf[i].bIconChg)
                {
                    ComFuncDataIn.ActDefData_IconXchgAng(AnalogInputBuf[i]);
                }
            }
        }

    }
}
