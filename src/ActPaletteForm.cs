/*
 * Builds the palette window from which the user picks one action element for an action definition.
 * It switches among four overlapping panels: the bit and numeric I/O lists by group, the system
 * functions, the common actions and the control blocks. Each panel's grid is filled from static
 * tables in CDataBase. A screen switch always runs the same steps: light the chosen button, show
 * its panel, copy the table into a display buffer, then copy that buffer into the grid. A
 * double-click remembers the row and either opens a detail form or builds the action record at
 * once. The public *Set methods read the remembered row, pass the result to the Mogi_ActDefForm
 * given to the constructor, and close the palette.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace PltSim
{
    /// <summary>
    /// Palette form that owns the current screen, group and function-group selection. The public
    /// *Set and *Proc methods hand the chosen action to MogiActDefPale and then close this form.
    /// </summary>
    public class ActPaletteForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Bit action dialog created anew on each double-click of a bit input or output row.
        /// </summary>
        private BitActSetForm BitActSetPale;
        /// <summary>
        /// Receiver of every finished action record; also notified through ActPaletClose when this
        /// palette closes.
        /// </summary>
        private Mogi_ActDefForm MogiActDefPale;

        /// <summary>
        /// Shared helper used for popup placement and clearing the macro buffers, and passed on to
        /// the detail forms.
        /// </summary>
        private CComFunc ComFuncPale;
        /// <summary>
        /// Common-action editor opened from the macro list; a new instance is created on each
        /// double-click.
        /// </summary>
        private ComActDefineForm ComDefActPalet;
        /// <summary>
        /// Paint helper received from the caller and passed unchanged to the common-action editor.
        /// </summary>
        private CActPaint ActPaintPalet;
        /// <summary>
        /// Tank control-block form, created when a type 1 control-block row is double-clicked.
        /// </summary>
        private Tank_CtrlForm TankCtrlPalet;
        private InnMemoryForm InnMemPalet;
        private DelayTimerForm DelayTimePalet;
        private ImmedValueForm ImmedValPalet;
        private LinearUpDownForm LinearPalet;
        private UpDownCntSetForm UpDownCntPalet;
        private ShiftRegForm SftRegPalet;
        private PulseEmtForm PulseEmtPalet;
        /// <summary>
        /// Auto-simulation object received from the caller and passed only to the tank
        /// control-block form.
        /// </summary>
        private CAutoSim AutoSimPalet;

        /// <summary>
        /// Shared top-left origin for all four content panels, just below the screen-switch button
        /// row.
        /// </summary>
        private const int PANEL_LOCT_X     = 0;			// ﾊﾟﾈﾙ左上座標
        private const int PANEL_LOCT_Y     = 27;		// ﾊﾟﾈﾙ左上座標


        /// <summary>
        /// 0 bit input, 1 bit output, 2 numeric input, 3 numeric output, 4 system functions, 5
        /// macros, 6 control blocks; the value is also the index into ScrnBtnAry for the highlight
        /// lamp.
        /// </summary>
        private int iDspScreen;		 //表示中ｽｸﾘｰﾝ種類
        /// <summary>
        /// One-based; GrpDspBufSet and GroupLmp subtract 1 to index the group tables and
        /// GroupBtnAry.
        /// </summary>
        private int iDspGroup;		 //表示中グループ番号( 1～8 )
        /// <summary>
        /// 0 timer/memory, 1 arithmetic, 2 logic, 3 up/down; indexes SysFuncBtnAry and the first
        /// dimension of CDataBase.SysFuncGrp.
        /// </summary>
        private int iFuncGrp;		 // システム機能表示ｸﾞﾙｰﾌﾟ番号

        /// <summary>
        /// Index matches iDspScreen, so DspKindLmp can highlight a button by the screen number;
        /// only slots 0 to 6 are filled.
        /// </summary>
        private System.Windows.Forms.Button[] ScrnBtnAry;	 //表示切替えﾎﾞﾀﾝ配列
        /// <summary>
        /// Index is iDspGroup minus 1.
        /// </summary>
        private System.Windows.Forms.Button[] GroupBtnAry;	 //ｸﾞﾙｰﾌﾟ切替えﾎﾞﾀﾝ配列
        /// <summary>
        /// Index matches iFuncGrp.
        /// </summary>
        private System.Windows.Forms.Button[] SysFuncBtnAry; //システム機能切換えボタン配列

        /// <summary>
        /// Reallocated by GrpDspBufSet on every screen or group change, sized to the device count
        /// of the current screen.
        /// </summary>
        private DIGTAL_DSPBUF[] GrpDspBuff;	//ｸﾞﾙｰﾌﾟ別表示ﾃﾞｰﾀ
        /// <summary>
        /// Fixed 30 entries; an entry whose iImgNmb is 0 marks the end of the list.
        /// </summary>
        private DIGTAL_DSPBUF[] FuncDspBuff;// システム機能表示ﾃﾞｰﾀ

        /// <summary>
        /// Entry count of GrpDspBuff, set together with it and used by DspBufGridSet as the loop
        /// bound.
        /// </summary>
        private int iBufLen;		//表示ﾃﾞｰﾀ配列長
        /// <summary>
        /// Last macro-use record handed in by MacroUseSetProc.
        /// </summary>
        private MACRO_USE_SET MacroUseData;
        /// <summary>
        /// Scratch record filled by InnerMemoryActSet for internal relay devices of kind 8.
        /// </summary>
        private DIGTAL_DSPBUF InnerRelayBuf;

        /// <summary>
        /// Row of the last double-click on the I/O grid; equals the GrpDspBuff index because
        /// sorting is disabled and rows are added in buffer order.
        /// </summary>
        private int iSelectRow;	//DataGridViewEx選択行取り出し
        /// <summary>
        /// Row of the last double-click on the system grid; the later callbacks read FuncDspBuff at
        /// this index to get the image number.
        /// </summary>
        private int iFuncSelectRow;// DataGridViewEx選択行取り出し

        /// <summary>
        /// Working copy of the common-action definitions; every nested array is allocated once in
        /// the constructor.
        /// </summary>
        public ACT_DATA_SIM[] MacroList;//共通動作リスト
	    /// <summary>
	    /// One-based number of the macro row double-clicked last; 0 means none chosen since
	    /// construction.
	    /// </summary>
	    public int iUseMacro;			//選択した共通動作   // maco1～20
        /// <summary>
        /// Packed list of tank and shift-register blocks built by CtrlBlckLoadCopy; its index
        /// equals the control-block grid row.
        /// </summary>
        private CTRL_LIST[]	CtrlListAct;	// 使用制御ブロックリスト
        /// <summary>
        /// -1 until a control-block row has been double-clicked.
        /// </summary>
        private int iCtrlBkSelect;			// 画面表示行番号

        /// <summary>
        /// Designer component container; it owns SizeTimer and is released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel InOutPanel;
        private System.Windows.Forms.Button BitInButton;
        private System.Windows.Forms.Button BitOutButton;
        private System.Windows.Forms.Button DataInButton;
        private System.Windows.Forms.Button DataOutButton;
        private System.Windows.Forms.Button SysDevButton;
        private System.Windows.Forms.Button MacroButton;
        private System.Windows.Forms.Button BlockButton;
        private System.Windows.Forms.Button GroupButton1;
        private System.Windows.Forms.Button GroupButton4;
        private System.Windows.Forms.Button GroupButton3;
        private System.Windows.Forms.Button GroupButton2;
        private System.Windows.Forms.Button GroupButton8;
        private System.Windows.Forms.Button GroupButton7;
        private System.Windows.Forms.Button GroupButton6;
        private System.Windows.Forms.Button GroupButton5;
        private System.Windows.Forms.Panel panel1;
        private DataGridViewEx InOutListDataGridViewEx;
        private System.Windows.Forms.Panel SysTemPanel;
        private System.Windows.Forms.Button UpDwonButton;
        private DataGridViewEx SystemDataGridViewEx;
        private System.Windows.Forms.Button LogicButton;
        private System.Windows.Forms.Button ArithButton;
        private System.Windows.Forms.Button TimerButton;
        private System.Windows.Forms.Panel MacroPanel;
        private DataGridViewEx MacroLstDataGridViewEx;
        private System.Windows.Forms.Panel CtrlBlockPanel;
        private DataGridViewEx CtrlBkDataGridViewEx;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        /// <summary>
        /// Polls the shared minimize flag every 500 ms while the form is shown.
        /// </summary>
        private System.Windows.Forms.Timer SizeTimer;

        //*******************************************************
        // モギ注＆ラダー表示用フォーム
        // 【】
        // 機能説明：
        //         プロパティペインに表示するフォーム。
        //引き数： Mogi_ActDefForm mogiactdefform
        //         左記フォームクラスを参照
        //戻り値：なし
        //*******************************************************
        public ActPaletteForm(Mogi_ActDefForm mogiactdefform,
                        CComFunc  comfunc,
						CActPaint actpaint,CAutoSim autosim)
        {
            // The references must be stored before anything else runs, because later steps call
            // ComFuncPale.
            MogiActDefPale = mogiactdefform;
            this.ComFuncPale         = comfunc;
            this.ActPaintPalet        = actpaint;
            this.AutoSimPalet		 = autosim;

            // Must come first: until InitializeComponent runs, every button and grid field is
            // null, and the arrays below would capture nulls.
            InitializeComponent();

            // Eight slots are allocated, but only indices 0 to 6 are assigned, in the order of the
            // iDspScreen values.
            ScrnBtnAry = new System.Windows.Forms.Button[8];
            ScrnBtnAry[0] = this.BitInButton;
            ScrnBtnAry[1] = this.BitOutButton;
            ScrnBtnAry[2] = this.DataInButton;
            ScrnBtnAry[3] = this.DataOutButton;
            ScrnBtnAry[4] = this.SysDevButton;
            ScrnBtnAry[5] = this.MacroButton;
            ScrnBtnAry[6] = this.BlockButton;

            // Group buttons 1 to 8 go to slots 0 to 7, so a group number g is found at g - 1.
            GroupBtnAry = new System.Windows.Forms.Button[8];
            GroupBtnAry[0] = GroupButton1;
            GroupBtnAry[1] = GroupButton2;
            GroupBtnAry[2] = GroupButton3;
            GroupBtnAry[3] = GroupButton4;
            GroupBtnAry[4] = GroupButton5;
            GroupBtnAry[5] = GroupButton6;
            GroupBtnAry[6] = GroupButton7;
            GroupBtnAry[7] = GroupButton8;

            // The order timer, arithmetic, logic, up/down matches the iFuncGrp values 0 to 3 used
            // by the click handlers.
            SysFuncBtnAry = new System.Windows.Forms.Button[4];
            SysFuncBtnAry[0] = this.TimerButton;
            SysFuncBtnAry[1] = this.ArithButton;
            SysFuncBtnAry[2] = this.LogicButton;
            SysFuncBtnAry[3] = this.UpDwonButton;

            // Adds the columns to the four grids; it needs the grid instances created by
            // InitializeComponent.
            this.InOutListGrid_Init();					// 接点リスト表示形式定義(3620)
            // 30 entries match the fixed bounds used in FuncDspBuffSet and FuncDspBufGridSet.
            FuncDspBuff = new DIGTAL_DSPBUF[30];		// ［システム機能］は、２８個まで
            // All four panels are placed at the same origin, overriding the designer positions;
            // they overlap, so only DevicePanelControl's Visible switching decides which one is
            // seen.
            this.InOutPanel.Location    = new System.Drawing.Point(PANEL_LOCT_X, PANEL_LOCT_Y);		// ﾊﾟﾈﾙ左上座標

     //-----------24.02.21 共通動作設定操作追加---------
            this.SysTemPanel.Location   = new System.Drawing.Point(PANEL_LOCT_X, PANEL_LOCT_Y);		// ﾊﾟﾈﾙ左上座標
            // The macro panel shares the same origin as the others.
            this.MacroPanel.Location    = new System.Drawing.Point(PANEL_LOCT_X, PANEL_LOCT_Y);		// ﾊﾟﾈﾙ左上座標
            // The control-block panel also shares the same origin.
            this.CtrlBlockPanel.Location= new System.Drawing.Point(PANEL_LOCT_X, PANEL_LOCT_Y);		// ﾊﾟﾈﾙ左上座標


            int Z;
            // Z is the element count per action line; McrDefLoadCopyForAct loops over the same
            // count.
            Z = CDataBase.ACTPLTDEF_QTY;								// 20
            // The nested arrays are allocated here because McrDefLoadCopyForAct fills them with
            // Array.Copy, which needs destinations that already exist with enough length.
            MacroList	= new ACT_DATA_SIM[CDataBase.ACTPLTDEF_QTY];	// [20]
            for(int X = 0; X < CDataBase.ACTPLTDEF_QTY; X++)			// X:=0 to 20       コメント追加 (240223)
            {
                // Each definition holds 20 action lines, matching the 20-line loop in
                // McrDefLoadCopyForAct.
                MacroList[X].ActDataLine = new ACT_DATA[20];// [20]
                for(int Y = 0; Y < 20; Y++)				// Y:=0 to 20       コメント追加 (240223) 
                {
                    // Each line holds Z elements.
                    MacroList[X].ActDataLine[Y].ActDataEmt = new ACT_DATA_EMT[Z];// [20]
                    for(int ZZ = 0; ZZ < Z; ZZ++)							    // ZZ:=0 to 20      コメント追加 (240223)
                    {
                        // 15 ints per element, matching the Array.Copy length of 15 in
                        // McrDefLoadCopyForAct.
                        MacroList[X].ActDataLine[Y].ActDataEmt[ZZ].iActOpeData = new int[15];
                    }
                }
                // Both device arrays get ACTPLTDEF_QTY entries, exactly the count copied in
                // McrDefLoadCopyForAct.
                MacroList[X].PlcOutDev = new MACRO_DEVINFO[CDataBase.ACTPLTDEF_QTY];	// [20]
                MacroList[X].PlcInDev  = new MACRO_DEVINFO[CDataBase.ACTPLTDEF_QTY];	// [20]
            }

            // The clear runs only after every nested array exists; the list is passed by ref with
            // a count of 20.
            ComFuncPale.ActDefBufAllClear(ref MacroList,20);	// 20個全部クリア 
            // No macro is selected until a macro row is double-clicked.
            iUseMacro	= 0;

            // 50 entries match the 50 CtrlAdmin slots scanned by CtrlBlckLoadCopy and the display
            // loop bound.
            CtrlListAct  = new CTRL_LIST[50];// 使用制御共通ブロックリスト
            // -1 marks that no control-block row has been chosen yet.
            iCtrlBkSelect= -1;

	        // The title is replaced only in run mode 0; in any other mode it keeps the designer
	        // text.
	        if(CDataBase.iRunModeFlg == 0)	//00=機能設定
	        {
                  // Window title used for run mode 0.
                  this.Text = "動作定義";
           }
        }

        //*******************************************************
        //フォームロード時
        //****************************************************
        private void ActPaletteForm_Load(object sender, EventArgs e)
        {
            // Loop counter over the eight group buttons.
            int iCnt;
            // Runs when the form loads, so the group names in CDataBase must already be set by
            // then.
            for(iCnt = 0; iCnt < 8; iCnt++)
            {
                // The button text is the group name from CDataBase, one per group.
                GroupBtnAry[iCnt].Text = CDataBase.strPlantGrpName[iCnt];
                // A group with no name gets a disabled button, so its click handler can never load
                // that group.
                if(CDataBase.strPlantGrpName[iCnt] == "" || CDataBase.strPlantGrpName[iCnt] == null)
                {
                    // Disabled: this group has no name.
                    GroupBtnAry[iCnt].Enabled = false;
                }
                else
                {
                    // Enabled again explicitly, so a name that reappears on a later load makes the
                    // button usable.
                    GroupBtnAry[iCnt].Enabled = true;
                }
            }
        }
        #region     ｸﾞﾘｯﾄﾞビューエクス△初期化
        //****************************************************
        //各ﾊﾟﾈﾙ内のﾃﾞｰﾀｸﾞﾘｯﾄﾞﾋﾞｭｰｴｸｽの初期化
        //2006.10.20
        //****************************************************
        private void InOutListGrid_Init()
        {
            // Each of the four grids is set up the same way: columns added in code, fixed widths,
            // a height of N template rows, read-only, single full-row selection, and no sorting.
            System.Windows.Forms.DataGridViewTextBoxColumn Col1	= new System.Windows.Forms.DataGridViewTextBoxColumn();
            // Column 0 shows strDgDevNmb, the field that DspBufGridSet also uses as its end
            // marker.
            Col1.HeaderText	= "アドレス";
            System.Windows.Forms.DataGridViewTextBoxColumn Col2	= new System.Windows.Forms.DataGridViewTextBoxColumn();
            Col2.HeaderText	= "名称";
            System.Windows.Forms.DataGridViewTextBoxColumn Col3	= new System.Windows.Forms.DataGridViewTextBoxColumn();
            Col3.HeaderText	= "TAG";
            System.Windows.Forms.DataGridViewTextBoxColumn Col4	= new System.Windows.Forms.DataGridViewTextBoxColumn();
            Col4.HeaderText	= "属性";
            // Column 4 is the image column that DspBufGridSet writes by index after each row is
            // added.
            System.Windows.Forms.DataGridViewImageColumn Col5 = new System.Windows.Forms.DataGridViewImageColumn();
            Col5.HeaderText = "記号";
            Col5.ValuesAreIcons = false;	//未設定で記号消える対策
            Col5.ImageLayout = System.Windows.Forms.DataGridViewImageCellLayout.Zoom;
            Col5.Description = "記号";
            Col5.Name = "記号";
            // With NullValue null, an image cell that has no value stays blank instead of showing
            // the default missing-image glyph.
            Col5.DefaultCellStyle.NullValue = null;

            // The columns must be added in this order, because DspBufGridSet passes row values by
            // position and then writes column 4.
            InOutListDataGridViewEx.Columns.Add(Col1);
            InOutListDataGridViewEx.Columns.Add(Col2);
            InOutListDataGridViewEx.Columns.Add(Col3);
            InOutListDataGridViewEx.Columns.Add(Col4);
            InOutListDataGridViewEx.Columns.Add(Col5);

            InOutListDataGridViewEx.RowHeadersVisible = false;            //行ヘッダを表示しない(MSーMemo)
            InOutListDataGridViewEx.Columns[0].Width = 70;
            InOutListDataGridViewEx.Columns[1].Width = 190;
            InOutListDataGridViewEx.Columns[2].Width = 70;
            InOutListDataGridViewEx.Columns[3].Width = 189;
            InOutListDataGridViewEx.Columns[4].Width = 50;
            // The columns sum to 70+190+70+189+50 = 569 px; the extra 20 px of the 589 px width
            // leave room for the vertical scrollbar set in the designer.
            InOutListDataGridViewEx.Width = 589;

            // The row height comes from the template, which the designer sets to 21.
            int rowHeight = InOutListDataGridViewEx.RowTemplate.Height;
            // The height is 21 × 15 = 315 px, and the column header takes part of that height.
            InOutListDataGridViewEx.Height = rowHeight * 15;		//15行分の領域を設ける

            InOutListDataGridViewEx.AllowUserToAddRows    = false;//行追加不可
            InOutListDataGridViewEx.AllowUserToResizeColumns = false;//列幅変更不可
            InOutListDataGridViewEx.AllowUserToResizeRows = false;       //行ヘッダの用を変更不可
            InOutListDataGridViewEx.MultiSelect           = false;       //複数行選択を禁止する
            // Full-row selection means a double-click on any cell reports the row index used as
            // the buffer index.
            InOutListDataGridViewEx.SelectionMode         = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            // Sorting is turned off so that grid row order always stays equal to buffer order; the
            // double-click handlers depend on this.
            foreach(DataGridViewColumn dgvc in InOutListDataGridViewEx.Columns)
                dgvc.SortMode = DataGridViewColumnSortMode.NotSortable;

            // Read-only stops cell editing, so a double-click only selects the row.
            InOutListDataGridViewEx.ReadOnly = true;			//セルの内容が変更されないようにする
            // Every other row gets a tinted background so long lists are easier to read.
            InOutListDataGridViewEx.AlternatingRowsDefaultCellStyle.BackColor = Color.LemonChiffon;		//行の色を変更する
            // Clearing the current cell stops the grid from showing a preselected first row.
            InOutListDataGridViewEx.CurrentCell = null;			 // ここまでコード追加　2007.02.20

            // システム機能リスト
            System.Windows.Forms.DataGridViewTextBoxColumn SysCol1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            // The system grid has three columns: name, explanation and image; FuncDspBufGridSet
            // writes the image into column 2.
            SysCol1.HeaderText = "名称";
            // Column 1 takes the strExplanat text copied by FuncDspBuffSet.
            System.Windows.Forms.DataGridViewTextBoxColumn SysCol2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            SysCol2.HeaderText = "説明";
            // Image column for the system grid, set up with the same options as the I/O grid's
            // image column.
            System.Windows.Forms.DataGridViewImageColumn SysCol3 = new System.Windows.Forms.DataGridViewImageColumn();
            SysCol3.HeaderText = "記号";
            SysCol3.ValuesAreIcons = false;	//未設定で記号消える対策
            SysCol3.ImageLayout = System.Windows.Forms.DataGridViewImageCellLayout.Zoom;
            SysCol3.Description = "記号";
            SysCol3.Name = "記号";
            // Empty image cells in the system grid also stay blank.
            SysCol3.DefaultCellStyle.NullValue = null;

            // The column order here must match the positional values passed to Rows.Add in
            // FuncDspBufGridSet.
            SystemDataGridViewEx.Columns.Add(SysCol1);
            SystemDataGridViewEx.Columns.Add(SysCol2);
            SystemDataGridViewEx.Columns.Add(SysCol3);

            // Row headers are hidden so the grid shows only the data columns.
            SystemDataGridViewEx.RowHeadersVisible = false;            //行ヘッダを表示しない
            SystemDataGridViewEx.Columns[0].Width = 190;
            SystemDataGridViewEx.Columns[1].Width = 346;
            // The column widths sum to 190+346+50 = 586, equal to the grid width, since this grid
            // has no scrollbar.
            SystemDataGridViewEx.Columns[2].Width = 50;
            SystemDataGridViewEx.Width = 586;

            // The row height is read again from this grid's own template before sizing it.
            rowHeight = SystemDataGridViewEx.RowTemplate.Height;
            // The height is 16 rows × 21 = 336 px, header included; with ScrollBars.None, rows
            // beyond that are not reachable by scrolling.
            SystemDataGridViewEx.Height = rowHeight * 16;		//16行分の領域を設ける

            // As on the I/O grid, the user cannot add rows or resize columns.
            SystemDataGridViewEx.AllowUserToAddRows    = false;//行追加不可
            SystemDataGridViewEx.AllowUserToResizeColumns = false;//列幅変更不可
            SystemDataGridViewEx.AllowUserToResizeRows = false;
            // Only one row can be selected at a time.
            SystemDataGridViewEx.MultiSelect           = false;       //複数行選択を禁止する
            // Full-row selection makes the clicked row index map directly to the FuncDspBuff
            // entry.
            SystemDataGridViewEx.SelectionMode         = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            // Sorting is turned off so that the grid row stays equal to the FuncDspBuff index.
            foreach(DataGridViewColumn dgvc in SystemDataGridViewEx.Columns)
                dgvc.SortMode = DataGridViewColumnSortMode.NotSortable;

            // The system grid is read-only.
            SystemDataGridViewEx.ReadOnly = true;			//セルの内容が変更されないようにする
            // Alternate rows are tinted as on the I/O grid.
            SystemDataGridViewEx.AlternatingRowsDefaultCellStyle.BackColor = Color.LemonChiffon;		//行の色を変更する
            // No row is preselected in the system grid.
            SystemDataGridViewEx.CurrentCell = null;

            // 共通動作リスト
            System.Windows.Forms.DataGridViewTextBoxColumn McrCol1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            // The macro grid holds text only: the name, the explanation and a usage count filled
            // by MacroDefNameDspForAct.
            McrCol1.HeaderText = "共通動作設定名";
            // Column 1 shows strSim_Explant.
            System.Windows.Forms.DataGridViewTextBoxColumn McrCol2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            McrCol2.HeaderText = "説明";
            // Column 2 shows the usage count taken from CDataBase.iMacroUseN.
            System.Windows.Forms.DataGridViewTextBoxColumn McrCol3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            McrCol3.HeaderText = "使用状況";

            // The order must match the three-element object array built in MacroDefNameDspForAct.
            MacroLstDataGridViewEx.Columns.Add(McrCol1);
            MacroLstDataGridViewEx.Columns.Add(McrCol2);
            MacroLstDataGridViewEx.Columns.Add(McrCol3);

            // Row headers are hidden in the macro grid.
            MacroLstDataGridViewEx.RowHeadersVisible = false;            //行ヘッダを表示しない
            // The three columns are 200, 288 and 100 px wide.
            MacroLstDataGridViewEx.Columns[0].Width = 200;
            MacroLstDataGridViewEx.Columns[1].Width = 288;
            MacroLstDataGridViewEx.Columns[2].Width = 100;
            MacroLstDataGridViewEx.Width = 788;

            // The height is based on the template row height of 21 from the designer.
            rowHeight = MacroLstDataGridViewEx.RowTemplate.Height;
            // The height is 21 × 21 = 441 px, header included.
            MacroLstDataGridViewEx.Height = rowHeight * 21;		//21行分の領域を設ける

            // As on the other grids, the user cannot add rows.
            MacroLstDataGridViewEx.AllowUserToAddRows    = false;//行追加不可
            MacroLstDataGridViewEx.AllowUserToResizeColumns = false;//列幅変更不可
            MacroLstDataGridViewEx.AllowUserToResizeRows = false;
            // Only one row can be selected at a time.
            MacroLstDataGridViewEx.MultiSelect           = false;       //複数行選択を禁止する
            // Full-row selection keeps e.RowIndex equal to the MacroList index in the double-click
            // handler.
            MacroLstDataGridViewEx.SelectionMode         = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            // Sorting is turned off so that the row index stays equal to the MacroList index.
            foreach(DataGridViewColumn dgvc in MacroLstDataGridViewEx.Columns)
                dgvc.SortMode = DataGridViewColumnSortMode.NotSortable;

            // The macro grid is read-only.
            MacroLstDataGridViewEx.ReadOnly = true;			//セルの内容が変更されないようにする
            // Alternate rows are tinted.
            MacroLstDataGridViewEx.AlternatingRowsDefaultCellStyle.BackColor = Color.LemonChiffon;		//行の色を変更する
            // No row is preselected in the macro grid.
            MacroLstDataGridViewEx.CurrentCell = null;

            // 制御ブロックリスト
            System.Windows.Forms.DataGridViewTextBoxColumn BlkCol1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            // The control-block grid has name, explanation, base type name and an image column
            // that CtrlBlckListDsp fills at index 3.
            BlkCol1.HeaderText = "名称";
            System.Windows.Forms.DataGridViewTextBoxColumn BlkCol2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            // Column 1 shows strCtrlExplant.
            BlkCol2.HeaderText = "説明";
            System.Windows.Forms.DataGridViewTextBoxColumn BlkCol3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            // Column 2 shows the base type name looked up from CDataBase.CtrlBlkMenu.
            BlkCol3.HeaderText = "制御対象基本型名";
            // Image column for the control blocks, set up with the same options as the other image
            // columns.
            System.Windows.Forms.DataGridViewImageColumn BlkCol4 = new System.Windows.Forms.DataGridViewImageColumn();
            BlkCol4.HeaderText = "記号";
            BlkCol4.ValuesAreIcons = false;	//未設定で記号消える対策
            BlkCol4.ImageLayout = System.Windows.Forms.DataGridViewImageCellLayout.Zoom;
            BlkCol4.Description = "記号";
            BlkCol4.Name = "記号";
            // Empty image cells stay blank here too.
            BlkCol4.DefaultCellStyle.NullValue = null;

            // The order must match the values passed in CtrlBlckListDsp.
            CtrlBkDataGridViewEx.Columns.Add(BlkCol1);
            CtrlBkDataGridViewEx.Columns.Add(BlkCol2);
            CtrlBkDataGridViewEx.Columns.Add(BlkCol3);
            CtrlBkDataGridViewEx.Columns.Add(BlkCol4);

            // Row headers are hidden in the control-block grid.
            CtrlBkDataGridViewEx.RowHeadersVisible = false;            //行ヘッダを表示しない
            CtrlBkDataGridViewEx.Columns[0].Width = 200;
            CtrlBkDataGridViewEx.Columns[1].Width = 196;
            CtrlBkDataGridViewEx.Columns[2].Width = 122;
            CtrlBkDataGridViewEx.Columns[3].Width = 50;
            // The columns total 200+196+122+50 = 568 px within a 588 px grid.
            CtrlBkDataGridViewEx.Width = 588;

            // The height is based on the template row height of 21.
            rowHeight = CtrlBkDataGridViewEx.RowTemplate.Height;
            // The height is 18 rows × 21 = 378 px, header included.
            CtrlBkDataGridViewEx.Height = rowHeight * 18;		//18行分の領域を設ける

            // As on the other grids, the user cannot add rows.
            CtrlBkDataGridViewEx.AllowUserToAddRows    = false;//行追加不可
            CtrlBkDataGridViewEx.AllowUserToResizeColumns = false;//列幅変更不可
            CtrlBkDataGridViewEx.AllowUserToResizeRows = false;
            // Only one row can be selected at a time.
            CtrlBkDataGridViewEx.MultiSelect           = false;       //複数行選択を禁止する
            // Full-row selection gives the row index that CtrlBkDataGridViewEx_CellDoubleClick
            // uses as the CtrlListAct index.
            CtrlBkDataGridViewEx.SelectionMode         = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            // Sorting is turned off so that the grid row stays equal to the CtrlListAct index.
            foreach(DataGridViewColumn dgvc in CtrlBkDataGridViewEx.Columns)
                dgvc.SortMode = DataGridViewColumnSortMode.NotSortable;

            // The control-block grid is read-only.
            CtrlBkDataGridViewEx.ReadOnly = true;			//セルの内容が変更されないようにする
            // Alternate rows are tinted.
            CtrlBkDataGridViewEx.AlternatingRowsDefaultCellStyle.BackColor = Color.LemonChiffon;		//行の色を変更する
            // No row is preselected in the control-block grid.
            CtrlBkDataGridViewEx.CurrentCell = null;
        }
        #endregion

        #region     データ表示初期化？
        //================================================================
        //  システム・機能表示初期化▲　2006.10.23
        //================================================================
        public void ActPalette_InitDsp(int iCol)
        {
            // Only iCol 1 opens the bit-output screen; every other value, including 0, negatives
            // and larger numbers, opens the bit-input screen.
            if(iCol == 1)
            {
                // Opens on the bit-output screen.
                this.iDspScreen = 1;
            }
            else
            {
                // Opens on the bit-input screen.
                this.iDspScreen = 0;
            }

            // The order matters: lamp and panel first, then iDspGroup is reset to 1, then the
            // group lamp and the buffer and grid reload for group 1.
            DspKindLmp();		//表示種別ランプ表示
            DevicePanelControl();//ビューセルの表示設定
            // The group always restarts at 1 on this entry path, whichever group was shown before.
            iDspGroup = 1;		//グループは1
            GroupLmp();			//グループランプ表示
            GrpDspBufSet();		//グループ表示ﾃﾞｰﾀ登録
            // Reads iBufLen and GrpDspBuff just set by GrpDspBufSet, so it must follow that call.
            DspBufGridSet();	//表ビューグルッドエクスへ表示ﾃﾞｰﾀ転送

            // Re-enables the seven screen buttons, which ActPalette_LinkInitDsp leaves disabled.
            for(int X = 0; X < 7; X++)
            {
                // Screen button X is usable again.
                ScrnBtnAry[X].Enabled = true;
            }
            // Restores the function-group captions and enabled states that ActPalette_LinkInitDsp
            // or SysDevButton_Click may have blanked or disabled.
            SysFuncBtnAry[0].Text = "時限・内部メモリ";
            SysFuncBtnAry[0].Enabled = true;
            // Restores the arithmetic caption.
            SysFuncBtnAry[1].Text = "算術演算";
            SysFuncBtnAry[1].Enabled = true;
            // Restores the logic caption.
            SysFuncBtnAry[2].Text = "論理演算";
            SysFuncBtnAry[2].Enabled = true;
            // Restores the up/down caption.
            SysFuncBtnAry[3].Text = "増減要素";
            // The up/down button is usable again.
            SysFuncBtnAry[3].Enabled = true;
        }
        #endregion
        #region     連携用初期化
        //================================================================
        //  連携用▲　2006.11.06
        //================================================================
        public void ActPalette_LinkInitDsp()
        {
            // This entry path goes straight to the system-function screen, with no group list
            // shown.
            this.iDspScreen = 4;//表示中ｽｸﾘｰﾝは時限等(=4)で開始。

            // The lamp and the panel are set for screen 4.
            DspKindLmp();		//表示種別ランプ表示
            // Shows the system panel and hides the others.
            DevicePanelControl();//ビューセルの表示設定
            // All seven screen buttons are disabled, so the user cannot leave the system-function
            // panel on this path.
            for(int X = 0; X < 7; X++)
            {
                // Screen button X is locked.
                ScrnBtnAry[X].Enabled = false;
            }
            // Preselects the logic group, so the grid below lists the logic functions.
            iFuncGrp = 2;//連携用論理演算ラジオﾎﾞﾀﾝ表示(プロパティパネルの中ほどで使う)

            // 右側グループランプ表示
            SysFuncLmp();

            //右側グループボタン表示と使える表示なし
            SysFuncBtnAry[0].Text = "";
            // The timer/memory group is blanked and disabled.
            SysFuncBtnAry[0].Enabled = false;
            // Arithmetic stays selectable.
            SysFuncBtnAry[1].Enabled   = true;
            // Logic stays selectable.
            SysFuncBtnAry[2].Enabled   = true;
            // The up/down group is blanked.
            SysFuncBtnAry[3].Text = "";
            // The up/down button is disabled, leaving only arithmetic and logic usable on this
            // path.
            SysFuncBtnAry[3].Enabled = false;

            // Fills FuncDspBuff for iFuncGrp 2 and then shows it; the buffer must be filled first.
            FuncDspBuffSet();	//ｸﾞﾙｰﾌﾟ別表示ﾃﾞｰﾀ登録
            FuncDspBufGridSet();
        }

        #endregion
        //================================================================
        //  ﾃﾞﾊﾞｲｽﾊﾟﾈﾙ 表示制御▲　2006.10.20
        //================================================================
        #region     デバイスパネル表示制御
        private void DevicePanelControl()
        {
            // Values 0 to 3 all use the single I/O panel, since GrpDspBufSet converts every device
            // list to one shape; any value above 6 leaves the visibility unchanged.
            switch (iDspScreen)
            {
                case 0://接点入力
                case 1://接点出力
                case 2://数値入力
                case 3://数値出力
                    // Shows the I/O panel for screens 0 to 3.
                    InOutPanel.Visible = true;
                    SysTemPanel.Visible = false;
                    MacroPanel.Visible = false;
                    CtrlBlockPanel.Visible = false;
                    break;
                case 4:
                    // Screen 4 shows the system-function panel.
                    SysTemPanel.Visible = true;
                    InOutPanel.Visible = false;
                    MacroPanel.Visible = false;
                    CtrlBlockPanel.Visible = false;
                    break;
                case 5:
                    // Screen 5 shows the macro panel.
                    MacroPanel.Visible = true;
                    SysTemPanel.Visible = false;
                    InOutPanel.Visible = false;
                    CtrlBlockPanel.Visible = false;
                    break;
                case 6:
                    // Screen 6 hides the others and shows the control-block panel.
                    MacroPanel.Visible = false;
                    SysTemPanel.Visible = false;
                    InOutPanel.Visible = false;
                    CtrlBlockPanel.Visible = true;
                    break;
            }
        }
        #endregion

        #region     ｸﾞﾙｰﾌﾟﾃﾞｰﾀ登録
        //================================================================
        // ｸﾞﾙｰﾌﾟ表示ﾃﾞｰﾀ登録▲　2006.10.20
        //
        //  接点入出力、数値入出力の中から、1グループ分を抽出し、
        //  表示ﾃﾞｰﾀｸﾞﾙｰﾌﾟｴﾘｱにｺﾋﾟｰする。
        //================================================================
        private void GrpDspBufSet()
        {
            // Loop counter and zero-based group index.
            int iCnt, iCrtGrp;

            // Converts the one-based group to the row of the two-dimensional CDataBase tables, for
            // example group 3 gives row 2.
            iCrtGrp = iDspGroup - 1;

            // Chooses the source table by screen; any value other than 0, 1 or 2 falls into the
            // numeric-output branch.
            switch (iDspScreen)
            {
                case 0://接点入力
                    // The length comes from the device count for this screen kind, not from how
                    // many entries in the group are actually filled.
                    iBufLen      = CDataBase.iInQty;
                    // A new array replaces the old one, so sActComd, blOnOff and blKeep written by
                    // earlier callbacks are discarded.
                    GrpDspBuff = new DIGTAL_DSPBUF[iBufLen];
                    for(iCnt = 0; iCnt < iBufLen; iCnt++)
                    {
                     	// Seven fields are copied one by one; fields not listed here, such as
                     	// sActComd, start at their default values.
                     	GrpDspBuff[iCnt].sDevKnd		= CDataBase.DgtIn_Grp[iCrtGrp, iCnt].sDevKnd;
                    	GrpDspBuff[iCnt].strDgDevNmb	= CDataBase.DgtIn_Grp[iCrtGrp, iCnt].strDgDevNmb;
                    	GrpDspBuff[iCnt].strDigitalName	= CDataBase.DgtIn_Grp[iCrtGrp, iCnt].strDigitalName;
                    	GrpDspBuff[iCnt].strDgTagName	= CDataBase.DgtIn_Grp[iCrtGrp, iCnt].strDgTagName;
                    	GrpDspBuff[iCnt].sGrpNmb		= CDataBase.DgtIn_Grp[iCrtGrp, iCnt].sGrpNmb;
                    	GrpDspBuff[iCnt].strProperty	= CDataBase.DgtIn_Grp[iCrtGrp, iCnt].strProperty;
                    	GrpDspBuff[iCnt].iImgNmb		= CDataBase.DgtIn_Grp[iCrtGrp, iCnt].iImgNmb;
                    }
                    break;
                case 1://接点出力
                    // Bit outputs are sized by iOutQty.
                    iBufLen      = CDataBase.iOutQty;
                    GrpDspBuff = new DIGTAL_DSPBUF[iBufLen];
                    for(iCnt = 0; iCnt < iBufLen; iCnt++)
                    {
                        // The bit-output fields are copied in the same way as for bit inputs.
                        GrpDspBuff[iCnt].sDevKnd = CDataBase.DgtOut_Grp[iCrtGrp, iCnt].sDevKnd;
                        GrpDspBuff[iCnt].strDgDevNmb = CDataBase.DgtOut_Grp[iCrtGrp, iCnt].strDgDevNmb;
                        GrpDspBuff[iCnt].strDigitalName = CDataBase.DgtOut_Grp[iCrtGrp, iCnt].strDigitalName;
                        GrpDspBuff[iCnt].strDgTagName = CDataBase.DgtOut_Grp[iCrtGrp, iCnt].strDgTagName;
                        GrpDspBuff[iCnt].sGrpNmb = CDataBase.DgtOut_Grp[iCrtGrp, iCnt].sGrpNmb;
                        GrpDspBuff[iCnt].strProperty = CDataBase.DgtOut_Grp[iCrtGrp, iCnt].strProperty;
                        GrpDspBuff[iCnt].iImgNmb = CDataBase.DgtOut_Grp[iCrtGrp, iCnt].iImgNmb;
                    }
                    break;
                case 2://数値入力
                    // Numeric inputs are sized by iInAnQty.
                    iBufLen      = CDataBase.iInAnQty;
                    GrpDspBuff = new DIGTAL_DSPBUF[iBufLen];
                    for(iCnt = 0; iCnt < iBufLen; iCnt++)
                    {
                        // The analog field names are copied into the digital-named fields, so
                        // DspBufGridSet and DataDevActSet can handle every screen with one record
                        // shape.
                        GrpDspBuff[iCnt].sDevKnd		= CDataBase.AngIn_Grp[iCrtGrp, iCnt].sDevKnd;
                        GrpDspBuff[iCnt].strDgDevNmb	= CDataBase.AngIn_Grp[iCrtGrp, iCnt].strAngDevNmb;
                        GrpDspBuff[iCnt].strDigitalName	= CDataBase.AngIn_Grp[iCrtGrp, iCnt].strAnalogName;
                        GrpDspBuff[iCnt].strDgTagName	= CDataBase.AngIn_Grp[iCrtGrp, iCnt].strAngTagName;
                    	GrpDspBuff[iCnt].sGrpNmb		= CDataBase.AngIn_Grp[iCrtGrp, iCnt].sGrpNmb;
                    	GrpDspBuff[iCnt].strProperty	= CDataBase.AngIn_Grp[iCrtGrp, iCnt].strProperty;
                    	GrpDspBuff[iCnt].iImgNmb		= CDataBase.AngIn_Grp[iCrtGrp, iCnt].iImgNmb;
                    }
                    break;
                case 3://数値出力
                default:
                    // Numeric outputs are sized by iOutAnQty; the default branch shares this code.
                    iBufLen      = CDataBase.iOutAnQty;
                    GrpDspBuff = new DIGTAL_DSPBUF[iBufLen];
                    for(iCnt = 0; iCnt < iBufLen; iCnt++)
                    {
                        // The analog-output fields map onto the same shared record shape.
                        GrpDspBuff[iCnt].sDevKnd		= CDataBase.AngOut_Grp[iCrtGrp, iCnt].sDevKnd;
                        GrpDspBuff[iCnt].strDgDevNmb	= CDataBase.AngOut_Grp[iCrtGrp, iCnt].strAngDevNmb;
                        GrpDspBuff[iCnt].strDigitalName	= CDataBase.AngOut_Grp[iCrtGrp, iCnt].strAnalogName;
                        GrpDspBuff[iCnt].strDgTagName	= CDataBase.AngOut_Grp[iCrtGrp, iCnt].strAngTagName;
                        GrpDspBuff[iCnt].sGrpNmb		= CDataBase.AngOut_Grp[iCrtGrp, iCnt].sGrpNmb;
                        GrpDspBuff[iCnt].strProperty	= CDataBase.AngOut_Grp[iCrtGrp, iCnt].strProperty;
                        GrpDspBuff[iCnt].iImgNmb		= CDataBase.AngOut_Grp[iCrtGrp, iCnt].iImgNmb;
                    }
                    break;
            }
        }
        #endregion
        #region       ｸﾞﾘｯﾄﾞ表示ﾃﾞｰﾀ登録　2006.10.20
        //================================================================
        // ｸﾞﾘｯﾄﾞ表示ﾃﾞｰﾀ登録▲　2006.10.20
        //
        //  表示ﾃﾞｰﾀｸﾞﾙｰﾌﾟｴﾘｱから、ﾃﾞｰﾀｸﾞﾘｯﾄﾞﾋﾞｭｰｴｸｽへｺﾋﾟｰする。
        //================================================================
        private void DspBufGridSet()
        {
            // Loop counter over the display buffer.
            int iCnt;
            // The grid is cleared first, so rows from the previous screen or group never remain.
            InOutListDataGridViewEx.Rows.Clear();

            // Stops at the first entry with no device number, so a blank in the middle hides every
            // later entry; the rows added so far keep grid row equal to buffer index.
            for(iCnt = 0; iCnt < iBufLen; iCnt++)
            {
                if(GrpDspBuff[iCnt].strDgDevNmb == null || GrpDspBuff[iCnt].strDgDevNmb == "")
                {
                    break;
                }
             	// Values are passed by column position; the application icon fills the image
             	// column only until the next line replaces it.
             	InOutListDataGridViewEx.Rows.Add(new object[] {
                    GrpDspBuff[iCnt].strDgDevNmb,
                    GrpDspBuff[iCnt].strDigitalName,
                    GrpDspBuff[iCnt].strDgTagName,
                    GrpDspBuff[iCnt].strProperty,
                    System.Drawing.SystemIcons.Application});
                // The row just added has index iCnt, because the grid was cleared and one row is
                // added per loop, so the image column can be addressed by iCnt; iImgNmb selects
                // the picture from ActImageList.
                InOutListDataGridViewEx[4, iCnt].Value = CDataBase.ActImageList[GrpDspBuff[iCnt].iImgNmb];
            }

            // Clears the current cell so a fresh list shows no selected row.
            InOutListDataGridViewEx.CurrentCell = null;		 // ここに　2007.02.20
        }
        #endregion

        //================================================================
        // 【ｸﾞﾙｰﾌﾟﾎﾞﾀﾝｸﾘｯｸ時処理　2006.10.20 ▲】
        //================================================================
        #region    ｸﾞﾙｰﾌﾟﾎﾞﾀﾝ　処理
        //****************************************************
        //ｸﾞﾙｰﾌﾟﾎﾞﾀﾝがｸﾘｯｸされた時の処理
        //****************************************************
        private void GroupButton1_Click(object sender, EventArgs e)
        {
            // Every group button handler follows the same pattern: set the one-based group, move
            // the lamp, and reload the list for the current iDspScreen.
            iDspGroup = 1;		//ｸﾞﾙｰﾌﾟ1
            GroupLmp();			//ｸﾞﾙｰﾌﾟﾗﾝﾌﾟ表示
            GroupDspExe();		//会話ﾊﾟﾈﾙに表示するデータの読み込み
        }
        /// <summary>
        /// Group 2 uses the same steps as group 1.
        /// </summary>
        private void GroupButton2_Click(object sender, EventArgs e)
        {
            // Selects group 2.
            iDspGroup = 2;		//ｸﾞﾙｰﾌﾟ2
            GroupLmp();			//ｸﾞﾙｰﾌﾟﾗﾝﾌﾟ表示
            GroupDspExe();		//会話ﾊﾟﾈﾙに表示するデータの読み込み
        }
        /// <summary>
        /// Group 3 uses the same steps.
        /// </summary>
        private void GroupButton3_Click(object sender, EventArgs e)
        {
            // Selects group 3.
            iDspGroup = 3;		//ｸﾞﾙｰﾌﾟ3
            GroupLmp();			//ｸﾞﾙｰﾌﾟﾗﾝﾌﾟ表示
            GroupDspExe();		//会話ﾊﾟﾈﾙに表示するデータの読み込み
        }
        /// <summary>
        /// Group 4 uses the same steps.
        /// </summary>
        private void GroupButton4_Click(object sender, EventArgs e)
        {
            // Selects group 4.
            iDspGroup = 4;		//ｸﾞﾙｰﾌﾟ4
            GroupLmp();			//ｸﾞﾙｰﾌﾟﾗﾝﾌﾟ表示
            GroupDspExe();		//会話ﾊﾟﾈﾙに表示するデータの読み込み
        }
        /// <summary>
        /// Group 5 uses the same steps.
        /// </summary>
        private void GroupButton5_Click(object sender, EventArgs e)
        {
            // Selects group 5.
            iDspGroup = 5;		//ｸﾞﾙｰﾌﾟ5
            GroupLmp();			//ｸﾞﾙｰﾌﾟﾗﾝﾌﾟ表示
            GroupDspExe();		//会話ﾊﾟﾈﾙに表示するデータの読み込み
        }
        /// <summary>
        /// Group 6 uses the same steps.
        /// </summary>
        private void GroupButton6_Click(object sender, EventArgs e)
        {
            // Selects group 6.
            iDspGroup = 6;		//ｸﾞﾙｰﾌﾟ6
            GroupLmp();			//ｸﾞﾙｰﾌﾟﾗﾝﾌﾟ表示
            GroupDspExe();		//会話ﾊﾟﾈﾙに表示するデータの読み込み
        }
        /// <summary>
        /// Group 7 uses the same steps.
        /// </summary>
        private void GroupButton7_Click(object sender, EventArgs e)
        {
            // Selects group 7.
            iDspGroup = 7;		//ｸﾞﾙｰﾌﾟ7
            GroupLmp();			//ｸﾞﾙｰﾌﾟﾗﾝﾌﾟ表示
            GroupDspExe();		//会話ﾊﾟﾈﾙに表示するデータの読み込み
        }
        /// <summary>
        /// Group 8 uses the same steps.
        /// </summary>
        private void GroupButton8_Click(object sender, EventArgs e)
        {
            // Selects group 8.
            iDspGroup = 8;		//ｸﾞﾙｰﾌﾟ8
            GroupLmp();			//ｸﾞﾙｰﾌﾟﾗﾝﾌﾟ表示
            GroupDspExe();		//会話ﾊﾟﾈﾙに表示するデータの読み込み
        }
        //****************************************************
        //ｸﾞﾙｰﾌﾟﾎﾞﾀﾝより一連の処理を行う
        //****************************************************
        private void GroupDspExe()
        {
            // GrpDspBufSet has to run before DspBufGridSet, because the copy to the grid reads
            // iBufLen and GrpDspBuff as GrpDspBufSet leaves them.
            GrpDspBufSet();		//ｸﾞﾙｰﾌﾟ別表示ﾃﾞｰﾀ登録
            DspBufGridSet();	//ｸﾞﾘｯﾄﾞﾋﾞｭｰｴｸｽへのｺﾋﾟｰ
        }
        //****************************************************
        //ｸﾞﾙｰﾌﾟﾗﾝﾌﾟを表示
        //****************************************************
        private void GroupLmp()
        {
            // All eight buttons are first reset to the plain color, so only one lamp is lit
            // afterwards.
            for(int iCnt = 0; iCnt < 8; iCnt++)
            {
                // Resets the lamp of button iCnt.
                GroupBtnAry[iCnt].BackColor = System.Drawing.SystemColors.ControlLightLight;
            }
            // iDspGroup must be 1 to 8 here, or the index falls outside the eight-button array.
            GroupBtnAry[iDspGroup-1].BackColor 	= System.Drawing.Color.Orange;
        }

        #endregion

        #region    ｸﾞﾘｯﾄﾞﾋﾞｭｰｴｸｽ ｸﾘｯｸ処理　2006.10.20
        //****************************************************
        //ﾃﾞｰﾀｸﾞﾘｯﾄﾞﾋﾞｭｰｴｸｽを行指定でﾀﾞﾌﾞﾙｸﾘｯｸされた時の処理
        //****************************************************
        private void InOutListDataGridViewEx_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A double-click on the column header reports a negative row index and is ignored.
            if(e.RowIndex < 0) return;	//ヘッダ行は対象外
            // This row is stored for BitDevActSet or DataDevActSet, which read GrpDspBuff at this
            // index later.
            iSelectRow = e.RowIndex;	//DataGridViewExの行情報

            // Bit screens open a dialog; numeric screens build the record right away through
            // DataDevActSet.
            if(iDspScreen == 0 || iDspScreen == 1)		//接点入力または、接点出力だったら
            {
                // The popup request combines the cursor position, a 10 px offset, an assumed 300 ×
                // 300 dialog size and the screen size; the computed top-left is returned in iXw
                // and iYw.
                POPUP_POS PopupPos;
                // iXw and iYw start at 0 and are written back by PopUpWindPos.
                PopupPos.iXw = 0;
                PopupPos.iYw = 0;
                // The cursor position is in screen coordinates, the same system as the bounds read
                // below.
                PopupPos.iXms = Cursor.Position.X;		//マウスカーソルの右下ｘ座標
                PopupPos.iYms = Cursor.Position.Y;		//マウスカーソルの右下ｙ座標
                // The popup sits 10 px right of and below the cursor.
                PopupPos.iXoff = 10;
                PopupPos.iYoff = 10;
                // Fixed size estimate for the popup; the real dialog size is not measured.
                PopupPos.iWw = 300;         // popform.Width 308;| 293 324 320
                PopupPos.iHw = 300;		    // popform height 262 | 248 247 284 181 175

                // Uses the bounds of the screen that holds this form, so multi-monitor setups
                // measure the right display.
                PopupPos.iWs = Screen.GetBounds(this).Width;	//取得したパソコン側の画面の横幅
                PopupPos.iHs = Screen.GetBounds(this).Height;	//取得したパソコン側の画面の高さ
  
                // Passed by ref so the computed position comes back in the same struct.
                ComFuncPale.PopUpWindPos(ref PopupPos);
       
                
                // A new dialog is created on every double-click and gets this palette as its owner
                // reference; the other four arguments are null.
                BitActSetPale = new BitActSetForm(this,null,null,null,null);      //プロパティーパネル作成,プロジェクトのインスタンス参照
                // The location is set before Show, so the dialog first appears at the computed
                // spot.
                BitActSetPale.Location = new Point(PopupPos.iXw, PopupPos.iYw );
                // Show is modeless, so this handler returns while the dialog stays open.
                BitActSetPale.Show();
                // The screen kind is passed after Show, so the dialog knows whether it is handling
                // input or output.
                BitActSetPale.FormDspInit(iDspScreen);		//ダイアログに画面種別を渡す
            }
            else
            {
			    // Numeric input or output rows need no dialog; the record is finished and the
			    // palette closes.
			    DataDevActSet();
            }
        }
        #endregion

        #region     接点設定　共通スタートボタンより 80ｼﾘｰｽﾞ
        //================================================================
        //  接点設定　共通スタートボタンより▲　2006.11.15
        //================================================================
        public void BitDevActSet(bool blOnOff,bool blKeep)
        {
    	    // Writes into the entry for the last double-clicked row, so GrpDspBuff must not have
    	    // been rebuilt between that click and this call.
    	    GrpDspBuff[iSelectRow].blOnOff		= blOnOff;
    	    // Stores the keep setting on the same entry.
    	    GrpDspBuff[iSelectRow].blKeep		= blKeep;

            // 32 remains only if the current screen is neither bit input nor bit output.
            GrpDspBuff[iSelectRow].sActComd		= 32;
            if(iDspScreen == 0 )//接点入力
            {
                // Bit input gets command 2.
                GrpDspBuff[iSelectRow].sActComd = 02;
            }
            else if(iDspScreen == 1)//接点出力
            {
                // Bit output gets command 1.
                GrpDspBuff[iSelectRow].sActComd = 01;
            }

            // The finished record is handed to the definition form before the palette closes.
            MogiActDefPale.BitDevActionSet(GrpDspBuff[iSelectRow]);
            // Closing raises FormClosing, which notifies MogiActDefPale and stops the timer.
            this.Close();
            
        }
        #endregion

        //====================================【▲画面種別切替え　070625_02】 */
        #region      画面切替え実行　
        //生成ディスプレイボタンの処理
        //アプリケーションに表示しているボタンの処理（名前が正しくない）
        private void BitInButton_Click(object sender, EventArgs e)
        {
            // Each screen button sets iDspScreen and runs the same four-step refresh; iDspGroup
            // keeps its previous value, so the new screen opens on the group shown last.
            this.iDspScreen = 0;				//画面種別 接点入力
            // Moves the screen lamp to the bit-input button.
            this.DspKindLmp();		//表示種別ランプ表示
            this.DevicePanelControl();//ビューセルの表示設定
            // Reloads the buffer for bit inputs in the current group.
            this.GrpDspBufSet();	//グループ表示ﾃﾞｰﾀ登録
            this.DspBufGridSet();	//ビューセル転送
        }
        private void BitOutButton_Click(object sender, EventArgs e)
        {
            // Bit-output screen; the current group is kept.
            this.iDspScreen = 1;				//画面種別 接点出力
            this.DspKindLmp();		//表示種別ランプ表示
            this.DevicePanelControl();//ビューセルの表示設定
            // Reloads the buffer for bit outputs.
            this.GrpDspBufSet();	//グループ表示ﾃﾞｰﾀ登録
            this.DspBufGridSet();	//ビューセル転送
        }
        private void DataInButton_Click(object sender, EventArgs e)
        {
            // Numeric-input screen; the current group is kept.
            this.iDspScreen = 2;				//画面種別  数値入力
            this.DspKindLmp();		//表示種別ランプ表示
            this.DevicePanelControl();//ビューセルの表示設定
            // Reloads the buffer for numeric inputs.
            this.GrpDspBufSet();	//グループ表示ﾃﾞｰﾀ登録
            this.DspBufGridSet();	//ビューセル転送
        }
        private void DataOutButton_Click(object sender, EventArgs e)
        {
            // Numeric-output screen; the current group is kept.
            this.iDspScreen = 3;				//画面種別  数値出力
            this.DspKindLmp();		//表示種別ランプ表示
            this.DevicePanelControl();//ビューセルの表示設定
            // Reloads the buffer for numeric outputs.
            this.GrpDspBufSet();	//グループ表示ﾃﾞｰﾀ登録
            this.DspBufGridSet();	//ビューセル転送
        }
        private void SysDevButton_Click(object sender, EventArgs e)
        {
            // The system screen always opens on the timer/memory group.
            this.iDspScreen = 4;				//画面種別 システム機能
            // Moves the screen lamp to the system button.
            this.DspKindLmp();		//表示種別ランプ表示
            // Shows the system panel.
            this.DevicePanelControl();//ビューセルの表示設定
            // Calling the click handler directly does the group-0 lamp, buffer and grid work; its
            // arguments are not used.
            this.TimerButton_Click(null,null);	//システム機能の「時限」初期表示
            //INIT の Arith と Logic のボタンが有効になるので、デフォルト値で設定する。
            this.ArithButton.Enabled = false;
            this.ArithButton.Text = "";
            // The logic button is blanked and disabled in the same way.
            this.LogicButton.Enabled = false;
            this.LogicButton.Text = "";
        }
        private void MacroButton_Click(object sender, EventArgs e)
        {
        }
        private void BlockButton_Click(object sender, EventArgs e)
        {
            // Screen 6 lists the control blocks.
            this.iDspScreen = 6;				//画面種別 制御ブロック設定
            // Moves the screen lamp to the control-block button.
            this.DspKindLmp();		//表示種別ランプ表示
            // Shows the control-block panel.
            this.DevicePanelControl();//ビューセルの表示設定

            // The list is rebuilt from CDataBase each time, so blocks added elsewhere appear; the
            // display must follow the rebuild.
            CtrlBlckLoadCopy();
            // Fills the grid from the list just rebuilt.
            CtrlBlckListDsp();
        }
        #endregion
        #region     デバイス 表示ランプ
        /// <summary>
        /// Resets the seven screen buttons and lights the one at iDspScreen, which must be 0 to 6.
        /// </summary>
        private void DspKindLmp()
        {
            // Only slots 0 to 6 of ScrnBtnAry are visited.
            for(int iCnt = 0; iCnt < 7; iCnt++)
            {
                // Resets button iCnt to the plain color.
                ScrnBtnAry[iCnt].BackColor = SystemColors.Control;
            }
            // Lights the current screen's button.
            ScrnBtnAry[iDspScreen].BackColor = System.Drawing.Color.Orange;
        }
        #endregion


        private void panel1_Click(object sender, EventArgs e)
        {

        }
        //有効ボタン処理
        #region     機能ランプ表示 システム機能
        //時限ボタン処理
        //システム機能の時限、内部メモリ表示
        private void TimerButton_Click(object sender, EventArgs e)
        {
            // The timer/memory group is 0; the lamp, buffer and grid refresh steps match the other
            // three group handlers.
            iFuncGrp = 0;
            // Moves the lamp to the timer button.
            this.SysFuncLmp();
            // Loads row 0 of SysFuncGrp.
            this.FuncDspBuffSet();	//ｸﾞﾙｰﾌﾟ別表示ﾃﾞｰﾀ登録
            this.FuncDspBufGridSet();//表ｸﾞﾙｯﾄﾞﾋﾞｭｰへの表示
        }
        //Arithボタン処理
        //システム機能の算術演算ボタン表示
        private void ArithButton_Click(object sender, EventArgs e)
        {
            // Arithmetic group is 1.
            iFuncGrp = 1;
            // Moves the lamp to the arithmetic button.
            this.SysFuncLmp();
            // Loads row 1 of SysFuncGrp.
            this.FuncDspBuffSet();	//ｸﾞﾙｰﾌﾟ別表示ﾃﾞｰﾀ登録
            this.FuncDspBufGridSet();//表ｸﾞﾙｯﾄﾞﾋﾞｭｰへの表示
        }
        //Logicボタン処理
        //システム機能の論理演算ボタン表示
        private void LogicButton_Click(object sender, EventArgs e)
        {
            // Logic group is 2.
            iFuncGrp = 2;
            // Moves the lamp to the logic button.
            this.SysFuncLmp();
            // Loads row 2 of SysFuncGrp.
            this.FuncDspBuffSet();	//ｸﾞﾙｰﾌﾟ別表示ﾃﾞｰﾀ登録
            this.FuncDspBufGridSet();//表ｸﾞﾙｯﾄﾞﾋﾞｭｰへの表示
        }
        //UpDwonボタン処理
        //システム機能の増減ボタン表示
        private void UpDwonButton_Click(object sender, EventArgs e)
        {
            // Up/down group is 3.
            iFuncGrp = 3;
            // Moves the lamp to the up/down button.
            this.SysFuncLmp();
            // Loads row 3 of SysFuncGrp.
            this.FuncDspBuffSet();	//ｸﾞﾙｰﾌﾟ別表示ﾃﾞｰﾀ登録
            this.FuncDspBufGridSet();//表ｸﾞﾙｯﾄﾞﾋﾞｭｰへの表示
        }
        #endregion
        #region    システム機能の表示ランプ処理
        /// <summary>
        /// Resets all four function-group buttons and lights the one at iFuncGrp.
        /// </summary>
        private void SysFuncLmp()
        {
            // Resets each of the four lamps.
            for(int iCnt = 0; iCnt < 4; iCnt++)
            {
                SysFuncBtnAry[iCnt].BackColor = System.Drawing.SystemColors.ControlLightLight;
            }
            // iFuncGrp must be 0 to 3 for this index.
            SysFuncBtnAry[iFuncGrp].BackColor 	= System.Drawing.Color.Orange;
        }
        #endregion
        #region     機能ダブルクリック処理
        #region    機能表示バッファセット
        private void FuncDspBuffSet()
        {
            // Loop counter for the copy.
            int iCnt;
            // Clearing all 30 entries stops a longer previous group from leaving items behind, and
            // resets sActComd to 0 before any command is written.
            System.Array.Clear(FuncDspBuff,0,30);		// DIGTAL_DSPBUF構造体配列クリア

            // The four branches differ only in the first index of SysFuncGrp; an iFuncGrp outside
            // 0 to 3 leaves the buffer all cleared, so the grid shows no rows.
            if(iFuncGrp == 0)
            {
                // Copies up to 30 entries of group 0.
                for(iCnt = 0; iCnt < 30; iCnt++)
                {
                    // Image number 0 ends the list; for example, if items 0 to 8 have images and
                    // item 9 has 0, nine entries are copied and entry 9 stays cleared.
                    if(CDataBase.SysFuncGrp[0,iCnt].iFuncImge == 0) break;
                    // Copies the name, explanation and image of each function.
                    FuncDspBuff[iCnt].strDigitalName = CDataBase.SysFuncGrp[0,iCnt].strName;
                    FuncDspBuff[iCnt].strProperty    = CDataBase.SysFuncGrp[0,iCnt].strExplanat;
                    FuncDspBuff[iCnt].iImgNmb        = CDataBase.SysFuncGrp[0,iCnt].iFuncImge;
                }
            }
            else if(iFuncGrp == 1)
            {
                // Copies up to 30 entries of group 1.
                for(iCnt = 0; iCnt < 30; iCnt++)
                {
                    // The same end rule applies to group 1.
                    if(CDataBase.SysFuncGrp[1,iCnt].iFuncImge == 0) break;
                    // Copies the fields of a group-1 function.
                    FuncDspBuff[iCnt].strDigitalName = CDataBase.SysFuncGrp[1,iCnt].strName;
                    FuncDspBuff[iCnt].strProperty    = CDataBase.SysFuncGrp[1,iCnt].strExplanat;
                    FuncDspBuff[iCnt].iImgNmb        = CDataBase.SysFuncGrp[1,iCnt].iFuncImge;
                }
            }
            else if(iFuncGrp == 2)
            {
                // Copies up to 30 entries of group 2.
                for(iCnt = 0; iCnt < 30; iCnt++)
                {
                    // The same end rule applies to group 2.
                    if(CDataBase.SysFuncGrp[2,iCnt].iFuncImge == 0) break;
                    // Copies the fields of a group-2 function.
                    FuncDspBuff[iCnt].strDigitalName = CDataBase.SysFuncGrp[2,iCnt].strName;
                    FuncDspBuff[iCnt].strProperty    = CDataBase.SysFuncGrp[2,iCnt].strExplanat;
                    FuncDspBuff[iCnt].iImgNmb        = CDataBase.SysFuncGrp[2,iCnt].iFuncImge;
                }
            }
            else if(iFuncGrp == 3)
            {
                // Copies up to 30 entries of group 3.
                for(iCnt = 0; iCnt < 30; iCnt++)
                {
                    // The same end rule applies to group 3.
                    if(CDataBase.SysFuncGrp[3,iCnt].iFuncImge == 0) break;
                    // Copies the fields of a group-3 function.
                    FuncDspBuff[iCnt].strDigitalName = CDataBase.SysFuncGrp[3,iCnt].strName;
                    FuncDspBuff[iCnt].strProperty    = CDataBase.SysFuncGrp[3,iCnt].strExplanat;
                    FuncDspBuff[iCnt].iImgNmb        = CDataBase.SysFuncGrp[3,iCnt].iFuncImge;
                }
            }
        }
        #endregion
        #region      グリット転送　　▽機能ダブルクリック処理
        //================================================================
        //  ｸﾞﾘｯﾄﾞ表示ﾃﾞｰﾀ登録▲　2007.11.13
        //
        //  表示ﾃﾞｰﾀｸﾞﾙｰﾌﾟｴﾘｱから、ﾃﾞｰﾀｸﾞﾘｯﾄﾞﾋﾞｭｰｴｸｽへｺﾋﾟｰする。
        //================================================================
        private void FuncDspBufGridSet()
        {
            // Loop counter over FuncDspBuff.
            int iCnt;
            // Clears the old rows before filling the grid again.
            SystemDataGridViewEx.Rows.Clear();

            // Up to 30 rows, the size of FuncDspBuff.
            for(iCnt = 0; iCnt < 30; iCnt++)
            {
                // Uses the same end marker as FuncDspBuffSet, so the grid rows match exactly the
                // entries copied there.
                if(FuncDspBuff[iCnt].iImgNmb == 0)
                {
                    break;
                }
                // Row values follow the column order name, explanation, image; the icon is
                // replaced on the next line.
                SystemDataGridViewEx.Rows.Add(
                    FuncDspBuff[iCnt].strDigitalName,
                    FuncDspBuff[iCnt].strProperty,
                    System.Drawing.SystemIcons.Application
                );
                // Row iCnt is the row just added, so column 2 receives the ActImageList picture
                // for this function's image number.
                SystemDataGridViewEx[2, iCnt].Value = CDataBase.ActImageList[FuncDspBuff[iCnt].iImgNmb];
            }
            // Leaves no row preselected.
            SystemDataGridViewEx.CurrentCell = null;	//	ここに追加
        }
        #endregion      グリット転送

        //================================================================
        //  ﾃﾞｰﾀｸﾞﾘｯﾄﾞﾋﾞｭｰｴｸｽ ﾀﾞﾌﾞﾙｸﾘｯｸ 表示▲　2007.11.13
        //================================================================
        #region      ビューエクス元の情報から表示画面へ
        private void SystemDataGridViewEx_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header double-clicks give a negative row and are ignored.
            if(e.RowIndex < 0) return;	//ヘッダ行は対象外
            // Remembered for the later callbacks such as TimerDevActSet, PulseDevActSet,
            // ImmedValSet and the UpDwn* methods, which read the image number from FuncDspBuff at
            // this row.
            iFuncSelectRow = e.RowIndex;	//DataGridViewExの行情報

            // In the timer/memory group the row number chooses the handler: rows 0 and 1 open the
            // delay timer, 2 to 5 the memory dialog, 6 the immediate-value dialog, 7 the pulse
            // dialog, and 8 and 9 finish at once.
            if(iFuncGrp == 0)
            {
                // The row, 0 or 1, is passed as the timer kind to EditTimeInitDsp.
                if(iFuncSelectRow == 0 || iFuncSelectRow == 1)		//時限ﾀｲﾏ⇒ｵﾝﾃﾞｨﾚｲ、ｵﾌﾃﾞｨﾚｲ
                {
                    // A new delay-timer dialog gets this palette; the other arguments are null.
                    DelayTimePalet = new DelayTimerForm(this,null,null,null);
                    DelayTimePalet.Show();
                    // The timer kind is set after Show.
                    DelayTimePalet.EditTimeInitDsp(iFuncSelectRow);
                }
                else if(iFuncSelectRow == 7)					// パ ル ス
                {
                    // Pulse dialog; its result comes back through PulseDevActSet.
                    PulseEmtPalet = new PulseEmtForm(this,null);
                    PulseEmtPalet.Show();
                }
                else if(iFuncSelectRow == 8)					// No_Ope
                {
                    // No dialog: the record is sent and the palette closes at once.
                    NoOperation();
                }
                else if(iFuncSelectRow == 9)					// 進 捗 値
                {
                    // Also finishes without a dialog.
                    LF_Operation();
                }
                else
                {
                    // I/O mode for the memory dialogs: rows 2 and 4 get 'I', rows 3, 5 and 6 get
                    // 'O'; the immediate-value row does not use it.
                    char cIOMode;
                    // Rows 2 and 4 read internal values.
                    if(iFuncSelectRow == 2 || iFuncSelectRow == 4)			//内部ﾘﾚｰ値取り出し
                    {
                        // Input mode.
                        cIOMode = 'I';
                    }
                    else
                    {
                        // Output mode for rows 3, 5 and 6.
                        cIOMode = 'O';
                    }
                    // Rows 2 and 3 open the relay view of the memory form; rows 4 and 5 open the
                    // register view of the same form.
                    if(iFuncSelectRow == 2 || iFuncSelectRow == 3)			//ｾｯﾄ･ﾘｾｯﾄ(接続型)
                    {
                        // A new memory form gets this palette, the helper and MogiActDefPale; the
                        // last argument is 0.
                        InnMemPalet	= new InnMemoryForm(this,ComFuncPale,null,null,MogiActDefPale,null,null,0);
                        InnMemPalet.Show();
                        // Shows the relay view in the chosen I/O mode.
                        InnMemPalet.InnRelayDsp(cIOMode);
                    }
                    else if(iFuncSelectRow == 4 || iFuncSelectRow == 5)		//ﾚｼﾞｽﾀ･ﾏｽｸﾚｼﾞｽﾀ(=入力)、(=出力)
                    {
                        // A new memory form for the register rows.
                        InnMemPalet	= new InnMemoryForm(this,ComFuncPale,null,null,MogiActDefPale,null,null,0);
                        InnMemPalet.Show();
                        // Shows the register view in the chosen I/O mode.
                        InnMemPalet.InnMemoryDsp(cIOMode);
                    }
                    else if(iFuncSelectRow == 6)									//ｲﾐｰﾄﾞ値
                    {
                        // Immediate-value dialog; its result comes back through ImmedValSet.
                        ImmedValPalet = new ImmedValueForm(this,null,null);
                        ImmedValPalet.Show();
                    }
                }
            }
            else if(iFuncGrp == 1)//Arithmeticﾎﾞﾀﾝ選択だったら
            {
                // Arithmetic rows need no dialog: the command is set and the palette closes.
                ArithmeticActSet(iFuncSelectRow);
            }
            else if(iFuncGrp == 2)//Logicﾎﾞﾀﾝ選択だったら
            {
                // Logic rows 0 to 6 go to DirectFuncSet; rows 7 and up go to LogicFuncSet.
                if(iFuncSelectRow <= 6)
                {
                    // Direct logic set with commands 13 to 19.
                    DirectFuncSet(iFuncSelectRow);
                }
                else
                {
                    // Word-move and shift commands.
                    LogicFuncSet(iFuncSelectRow);
                }
            }
            else if(iFuncGrp == 3)//UpDownﾎﾞﾀﾝ選択だったら
            {
                // Up/down rows 0 and 1 open the linear form; every later row opens the counter
                // form, and the row is passed on to DspInit.
                if(iFuncSelectRow < 2)
                {
                    // Linear up/down form; its result comes back through UpDwnLineActSet.
                    LinearPalet = new LinearUpDownForm(this, null,ComFuncPale);
                    LinearPalet.Show();
                    // Row 0 or 1 is passed as the dialog mode.
                    LinearPalet.DspInit(iFuncSelectRow);
                }
                else
                {
                    // Counter form; its result comes back through UpDwnCntActSet.
                    UpDownCntPalet = new UpDownCntSetForm(this, null,ComFuncPale);
                    UpDownCntPalet.Show();
                    // The row number is passed on as the counter mode.
                    UpDownCntPalet.DspInit(iFuncSelectRow);
                }
            }
        }
        #endregion

        #endregion
        //================================================================
        //  機　能　右側の処理が終わって元の表示に戻す▲　2006.12.04
        //================================================================
        #region     アップダウン　スタートボタンより
        public void UpDwnLineActSet(short sActComd,int[] iActOpeData, double dA, double dB)
        {
            // Adds the image number of the remembered function row to the values from the dialog,
            // forwards them, and closes.
            MogiActDefPale.UpDwnLineActionSet(FuncDspBuff[iFuncSelectRow].iImgNmb, sActComd,iActOpeData, dA, dB);
            // Closing notifies MogiActDefPale through FormClosing.
            this.Close();
        }
        public void UpDwnCntActSet( short sActComd,int[] iActOpeData)
        {
            // The counter variant forwards the image number, command and operand array, then
            // closes.
            MogiActDefPale.UpDwnCntActionSet(FuncDspBuff[iFuncSelectRow].iImgNmb, sActComd,iActOpeData);
            // Closes the palette.
            this.Close();
        }
        #endregion
        #region     論理演算の直接型 スタートボタンより
        private void DirectFuncSet(int iSelectFunc)
        {
            // Maps logic rows to commands: 0→13, 1→14, 2→15, 3→16, 4→17, 5→18, 6→19; for example,
            // row 3 gives 16.
            switch (iSelectFunc)
            {
                case 0:		//ｾｯﾄ
                    FuncDspBuff[iFuncSelectRow].sActComd = 13;
                    break;
                case 1:		//ﾘｾｯﾄ
                    FuncDspBuff[iFuncSelectRow].sActComd = 14;
                    break;
                case 2:		//ｵﾙ
                    FuncDspBuff[iFuncSelectRow].sActComd = 15;
                    break;
                case 3:		//ｱﾝﾄﾞ
                    FuncDspBuff[iFuncSelectRow].sActComd = 16;
                    break;
                case 4:		//ﾉﾄｵﾙ
                    FuncDspBuff[iFuncSelectRow].sActComd = 17;
                    break;
                case 5:		//ﾉﾄｱﾝﾄﾞ
                    FuncDspBuff[iFuncSelectRow].sActComd = 18;
                    break;
                case 6:		//		NOT orB
                    FuncDspBuff[iFuncSelectRow].sActComd = 19;
                    break;
            }

            // The caller passes iFuncSelectRow, so iSelectFunc and iFuncSelectRow point to the
            // same entry whose command was just set.
            MogiActDefPale.LinkDevActionSet(FuncDspBuff[iSelectFunc]);
	        // Closes the palette after the record is handed over.
	        this.Close();
        }
        #endregion
        #region     論理演算 その他のMDW
        private void LogicFuncSet(int iSelectFunc)
        {
            // Rows 7 to 11 map to 24 to 28, row 12 to 33 and row 13 to 34; any other row keeps the
            // 0 left by the clear in FuncDspBuffSet.
            switch (iSelectFunc)
            {
                case 7:		//  "MDW(W1⇒B)
                    FuncDspBuff[iFuncSelectRow].sActComd = 24;
                    break;
                case 8:		//  "MDW(B⇒W1)
                    FuncDspBuff[iFuncSelectRow].sActComd = 25;
                    break;
                case 9:		//  "MDW(W1⇒W2(W1 to W2))
                    FuncDspBuff[iFuncSelectRow].sActComd = 26;
                    break;
                case 10:	//  "MDR(W1⇒W2(W1 RIGHT SHIFT W2))
                    FuncDspBuff[iFuncSelectRow].sActComd = 27;
                    break;
                case 11:	//  "MDL(W1⇒W2(W1 LEFT SHIFT W2))
                    FuncDspBuff[iFuncSelectRow].sActComd = 28;
                    break;
                case 12:	//  "ODR(W1⇒W2(W1 OR RIGHT SHIFT W2))
                    FuncDspBuff[iFuncSelectRow].sActComd = 33;
                    break;
                case 13:	//  "ODL(W1⇒W2(W1 OR LEFT SHIFT W2))
                    FuncDspBuff[iFuncSelectRow].sActComd = 34;
                    break;
            }

            // The same entry is read through iSelectFunc, which equals iFuncSelectRow for this
            // caller.
            MogiActDefPale.LinkDevActionSet(FuncDspBuff[iSelectFunc]);
	        // Closes the palette after the record is handed over.
	        this.Close();
        }
        #endregion
        #region     算術演算 スタートボタンより
        private void ArithmeticActSet(int iSelectFunc)
        {
            // Arithmetic rows 0 to 3 map to commands 20 to 23; for example, row 2 gives 22; any
            // other row keeps command 0.
            switch (iSelectFunc)
            {
                case 0:		// 加算
                    FuncDspBuff[iFuncSelectRow].sActComd = 20;
                    break;
                case 1:		//減算
                    FuncDspBuff[iFuncSelectRow].sActComd = 21;
                    break;
                case 2:		//乗算
                    FuncDspBuff[iFuncSelectRow].sActComd = 22;
                    break;
                case 3:		//除算
                    FuncDspBuff[iFuncSelectRow].sActComd = 23;
                    break;
            }

            // The updated entry goes to the arithmetic setter.
            MogiActDefPale.ArithDevActionSet(FuncDspBuff[iSelectFunc]);
	        // Closes the palette after the record is handed over.
	        this.Close();
        }
        #endregion
        //================================================================
        // 【	　 ▲　2007.11.28
        //================================================================
        #region     共通動作設定　操作　24.02.28 ---------------
        private void McrDefLoadCopyForAct()
        {
            // Copies every common-action definition from CDataBase.MacroDefData into MacroList.
            int i, j, k;			// 3621 GLOBAL_DEFINE_DM_55  動作定義ﾃﾞｰﾀ
            // The element count per line matches the allocation in the constructor.
            int Z = CDataBase.ACTPLTDEF_QTY;
            // All ACTPLTDEF_QTY definitions are copied, defined or not.
            for(i = 0; i < CDataBase.ACTPLTDEF_QTY; i++)//クリア20個分
            {
                // The header fields are copied one by one.
                MacroList[i].bDef          = CDataBase.MacroDefData[i].bDef;
                MacroList[i].bFile_Mukou   = CDataBase.MacroDefData[i].bFile_Mukou;
                MacroList[i].strSim_Name   = CDataBase.MacroDefData[i].strSim_Name;
                MacroList[i].strSim_Explant= CDataBase.MacroDefData[i].strSim_Explant;
								  // ﾌﾟﾗﾝﾄｵﾌﾟｼｮﾝ機器ﾃﾞｰﾀ	ｺﾋﾟｰﾌｧﾝｸｼｮﾝ
                System.Array.Copy(CDataBase.MacroDefData[i].PlcOutDev, MacroList[i].PlcOutDev, CDataBase.ACTPLTDEF_QTY);
                System.Array.Copy(CDataBase.MacroDefData[i].PlcInDev , MacroList[i].PlcInDev , CDataBase.ACTPLTDEF_QTY);

                							       // 動作設定ﾃﾞｰﾀ格納	20行分
                for(j = 0; j < 20; j++)//20行分
                {
                    // The comment text of each line is copied too.
                    MacroList[i].ActDataLine[j].ActComment = CDataBase.MacroDefData[i].ActDataLine[j].ActComment;		 // コメント文
                    // Copies every element of the line.
                    for(k = 0; k < Z; k++)
                    {
                        // Each element field is assigned individually.
                        MacroList[i].ActDataLine[j].ActDataEmt[k].iCol            = CDataBase.MacroDefData[i].ActDataLine[j].ActDataEmt[k].iCol;
                        MacroList[i].ActDataLine[j].ActDataEmt[k].iRow            = CDataBase.MacroDefData[i].ActDataLine[j].ActDataEmt[k].iRow;
                        MacroList[i].ActDataLine[j].ActDataEmt[k].iActImage       = CDataBase.MacroDefData[i].ActDataLine[j].ActDataEmt[k].iActImage; 
                        MacroList[i].ActDataLine[j].ActDataEmt[k].sKind           = CDataBase.MacroDefData[i].ActDataLine[j].ActDataEmt[k].sKind;
                        MacroList[i].ActDataLine[j].ActDataEmt[k].sActComd        = CDataBase.MacroDefData[i].ActDataLine[j].ActDataEmt[k].sActComd;
                        MacroList[i].ActDataLine[j].ActDataEmt[k].dConstA         = CDataBase.MacroDefData[i].ActDataLine[j].ActDataEmt[k].dConstA;
                        MacroList[i].ActDataLine[j].ActDataEmt[k].dConstB         = CDataBase.MacroDefData[i].ActDataLine[j].ActDataEmt[k].dConstB;
                        MacroList[i].ActDataLine[j].ActDataEmt[k].iUseMacroNmb    = CDataBase.MacroDefData[i].ActDataLine[j].ActDataEmt[k].iUseMacroNmb;
                        MacroList[i].ActDataLine[j].ActDataEmt[k].iMacroLinkDev   = CDataBase.MacroDefData[i].ActDataLine[j].ActDataEmt[k].iMacroLinkDev;
                        // Copies 15 operands into the int array prepared in the constructor.
                        System.Array.Copy(CDataBase.MacroDefData[i].ActDataLine[j].ActDataEmt[k].iActOpeData, MacroList[i].ActDataLine[j].ActDataEmt[k].iActOpeData, 15);
                    }
                }
            }
        }

        // [共通動作ﾘｽﾄ]                                       	【共通動作登録名の表示】
        //                                                        確認　2007.11.28
        /* 1.登録済みの共通動作の名称・説明・使用数を表一覧に表示する
         */
        private void MacroDefNameDspForAct()
        {

            // Clears the rows first, so the list always reflects MacroList as it is now.
            MacroLstDataGridViewEx.Rows.Clear();            // DataGridView 表示クリア
            // N ends as one past the last defined entry, and stays 0 if none are defined.
            int N = 0;
            int j, TbData;									// 動作設定____20個分
            // Scans all 20 entries; for example, with bDef set only on entries 0 and 4, N becomes
            // 5.
            for(j = 0; j < 20; j++)
            {
                if(MacroList[j].bDef)
                {
                    // Remembers one past this defined entry.
                    N = j + 1;
                }
            }
            // Rows are added for every index below N, including undefined ones, so the grid row
            // always equals the MacroList index used by the double-click handler.
            for(j = 0; j < N; j++)							// N が入力データ数 元データ
            {
                // The use count for the same index comes from the shared table.
                TbData = CDataBase.iMacroUseN[j];				// 元データ
                string strNumb;     //20個の入力データを取り出して
                // A count of 0 shows as a blank cell.
                if(TbData == 0)
                {
                    strNumb = "";
                }
                else
                {
                    // Other counts are padded with five spaces, for example 3 is shown as five
                    // spaces followed by 3.
                    strNumb = "     " + TbData.ToString();
                }
                // The order of name, explanation and count matches the column order.
                Object[] buf = new Object[]{
                    MacroList[j].strSim_Name,
                    MacroList[j].strSim_Explant,
                    strNumb
                };
                // Adds the row for entry j.
                MacroLstDataGridViewEx.Rows.Add(buf);		// 一列分を表示  追加
            }
            // Leaves no row preselected.
            MacroLstDataGridViewEx.CurrentCell = null;
        }

        //================================================================
        //  動作定義___ﾃﾞｰﾀ取込み▲　2007.11.28
        //================================================================
        // ﾄｰﾀﾙﾒﾆｭｰ↓
        // [登録削除処理] -->新規登録
        // [新規登録]
        // [新規登録]-->[共通動作リスト]-->[動作定義]ボタン
        // [動作定義]	【新規登録時の共通動作設定窓】

        /// ﾄｰﾀﾙﾒﾆｭｰで　ﾓｰﾄﾞ切換え　が　０：ｼﾐｭﾚｰｼｮﾝ(機能設定) の時は、この動作はしない。
        private void MacroLstDataGridViewEx_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            //ﾗﾄﾞｰ作成をｸﾘｯｸしたときの動き
            if(e.RowIndex < 0) return;	//ヘッダ行は対象外
            // The grid row equals the MacroList index, as rows are added in index order with no
            // sorting.
            int i = e.RowIndex;
            // Stored one-based, for example row 0 gives 1, and set even when the entry turns out
            // to be undefined.
            iUseMacro = i + 1;

            // An undefined entry does nothing more, and the palette stays open.
            if(!MacroList[i].bDef)						// 動作設定ﾃﾞｰﾀが設定されていない
            {
                // Leaves the palette open for an undefined entry.
                return;
            }

            //20昨日の延長　2007.11.27    ﾗﾄﾞｰ作成呼び出し　2006/11/22 
            ComDefActPalet = new ComActDefineForm(null, this, null, ActPaintPalet,ComFuncPale);
            //ハードコピー追加 2006/11/30	
            int xx = Screen.GetBounds(this).Width;	//取得したパソコン側の画面の横幅
            // Screen size of the monitor that holds this form.
            int yy = Screen.GetBounds(this).Height;	//取得したパソコン側の画面の高さ

            // Puts the editor's 1024 × 619 area in the bottom-right corner, with 32 px spare at
            // the bottom; on a 1280 × 1024 screen this gives lx 256 and ly 373.
            int lx = xx - 1024;//ラダー作成ﾊﾟﾈﾙ位置
            int ly = yy - 619 - 32;

            // On screens smaller than the editor the offset would be negative, so it is clamped to
            // 0, for example an 800 px wide screen gives lx 0.
            if(lx < 0) lx = 0;
            if(ly < 0) ly = 0;

            // The location is set before Show.
            ComDefActPalet.Location	= new Point(lx, ly );
            // The editor is modeless.
            ComDefActPalet.Show();

            // The lamps are initialised before the chosen definition, with its zero-based index i,
            // is shown.
            ComDefActPalet.ComActDef_DspInit();			// ﾗﾝﾌﾟ初期設定
            ComDefActPalet.ComActEdit_Dsp(i);			// 該当共通動作設定画面表示  = CDataBase.Macro_Def_buf[iIdxNo]

		    // The palette closes while the editor stays open.
		    this.Close();		// 共通動作　リストは消える	
        }

        #endregion
        #region    共通動作　操作　March.15 ﾗﾄﾞｰ動作の設定後の処理
        //================================================================
        //  共通動作　操作　S.66--▲2008.03.10
        //================================================================
        public void MacroUseSetProc(MACRO_USE_SET macrodata)
        {
            // The record is kept in MacroUseData and forwarded with fixed arguments false and 0,
            // then the palette closes.
            MacroUseData = macrodata;
            // Hands the macro-use record to the definition form.
            MogiActDefPale.MacroActionSet(MacroUseData, false, 0);
            // Closes the palette.
            Close();
        }
        #endregion
        //================================================================
        //  制御ブロック　操作▲　2007.11.28
        //  ７番目のタブーメニューボタンを押したとき
        //================================================================
        #region     制御ブロック　操作
        private void CtrlBlckLoadCopy()
        {
            // Clears all 50 slots so names from a longer earlier list cannot remain after the
            // packed end, where CtrlBlckListDsp stops reading.
            System.Array.Clear(CtrlListAct, 0, 50);
            // Cnt walks CDataBase.CtrlAdmin; Cnt2 is the next free slot in the packed list.
            int Cnt =0, Cnt2 =0;
            // Scans all 50 admin slots.
            for(Cnt = 0; Cnt < 50; Cnt++)
            {
                // Type 0 marks an empty admin slot.
                if(CDataBase.CtrlAdmin[Cnt].sCtrlBlkType == 0) continue;

                // Only tank (1) and shift-register (2) blocks reach the list; other types skip the
                // increment below.
                switch (CDataBase.CtrlAdmin[Cnt].sCtrlBlkType)
                {
                    // sCtrlNmbInBlck and sCtrlBlkType are both one-based; for example, type 1 with
                    // number 3 reads TankEmt[2] and CtrlBlkMenu[0].
                    case 1:			// 1：Tank
                        // Takes the tank's name from TankEmt.
                        CtrlListAct[Cnt2].strCtrlBlkName= CDataBase.TankEmt[CDataBase.CtrlAdmin[Cnt].sCtrlNmbInBlck -1].strCtrlBlkName;
                        CtrlListAct[Cnt2].strCtrlExplant= CDataBase.TankEmt[CDataBase.CtrlAdmin[Cnt].sCtrlNmbInBlck -1].strCtrlExplant;
                        CtrlListAct[Cnt2].strBaseName   = CDataBase.CtrlBlkMenu[CDataBase.CtrlAdmin[Cnt].sCtrlBlkType -1].strBaseName;
                        // The tank's image number is used by CtrlBlckListDsp for column 3.
                        CtrlListAct[Cnt2].iImgNmb       = CDataBase.TankEmt[CDataBase.CtrlAdmin[Cnt].sCtrlNmbInBlck -1].iImgNmb;
                        // Type and number are kept so the double-click handler can open the
                        // matching form.
                        CtrlListAct[Cnt2].sCtrlBlkType  = CDataBase.CtrlAdmin[Cnt].sCtrlBlkType;
                        CtrlListAct[Cnt2].sCtrlNmbInBlck= CDataBase.CtrlAdmin[Cnt].sCtrlNmbInBlck;
                        break;
                    // Shift registers read SftRegEmt with the same one-based lookup.
                    case 2:			// 2：ｼﾌﾄﾚｼﾞｽﾀ
                        // Takes the register's name from SftRegEmt.
                        CtrlListAct[Cnt2].strCtrlBlkName= CDataBase.SftRegEmt[CDataBase.CtrlAdmin[Cnt].sCtrlNmbInBlck -1].strCtrlBlkName;
                        CtrlListAct[Cnt2].strCtrlExplant= CDataBase.SftRegEmt[CDataBase.CtrlAdmin[Cnt].sCtrlNmbInBlck -1].strCtrlExplant;
                        CtrlListAct[Cnt2].strBaseName   = CDataBase.CtrlBlkMenu[CDataBase.CtrlAdmin[Cnt].sCtrlBlkType -1].strBaseName;
                        // The register's image number is used for column 3.
                        CtrlListAct[Cnt2].iImgNmb       = CDataBase.SftRegEmt[CDataBase.CtrlAdmin[Cnt].sCtrlNmbInBlck -1].iImgNmb;
                        // Type and number are kept for the double-click handler.
                        CtrlListAct[Cnt2].sCtrlBlkType  = CDataBase.CtrlAdmin[Cnt].sCtrlBlkType;
                        CtrlListAct[Cnt2].sCtrlNmbInBlck= CDataBase.CtrlAdmin[Cnt].sCtrlNmbInBlck;
                        break;
                    // Type 4 and any other type are left out of the list.
                    case 4:			//「4：増減要素」であったら
                    default:
                        // Skips this admin slot without advancing Cnt2.
                        continue;
                }
                // Cnt2 advances only for tank and shift-register blocks, so the list stays packed
                // for CtrlBlckListDsp, which stops at the first blank name.
                Cnt2++;
            }
        }

        private void CtrlBlckListDsp()
        {
            // Clears the old rows before filling the grid again.
            CtrlBkDataGridViewEx.Rows.Clear();
            // Up to 50 rows, the size of CtrlListAct.
            for(int iCnt = 0; iCnt < 50; iCnt++)
            {
                // A null or empty name marks the end of the packed list.
                if(CtrlListAct[iCnt].strCtrlBlkName == "" || CtrlListAct[iCnt].strCtrlBlkName == null)
                {
                    // Stops at the end of the packed list.
                    break;
                }
             	// The icon fills column 3 only until the next line replaces it.
             	CtrlBkDataGridViewEx.Rows.Add(new object[] {
                    CtrlListAct[iCnt].strCtrlBlkName,
                    CtrlListAct[iCnt].strCtrlExplant,
                    CtrlListAct[iCnt].strBaseName,
                    System.Drawing.SystemIcons.Application});
                // Row iCnt is the row just added; column 3 receives the block's picture from
                // ActImageList.
                CtrlBkDataGridViewEx[3, iCnt].Value = CDataBase.ActImageList[CtrlListAct[iCnt].iImgNmb];
            }

            // Leaves no row preselected.
            CtrlBkDataGridViewEx.CurrentCell = null;		 // ここに　2007.02.20
        }

        private void CtrlBkDataGridViewEx_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header double-clicks are ignored.
            if(e.RowIndex < 0) return;	//ヘッダ行は対象外
            // The row indexes CtrlListAct directly, since the list is packed in display order.
            iCtrlBkSelect = e.RowIndex;				// [制御ﾌﾞﾛｯｸ]Gridｸﾘチック表示行取出

            // The block type chooses the form; the one-based block number goes to Kizon_Dsp after
            // Show.
            switch (CtrlListAct[iCtrlBkSelect].sCtrlBlkType)
            {
                // Tank block.
                case 1:			// 1：Tank
                    // A new tank form gets this palette as its third argument and the auto-sim
                    // object as its last.
                    TankCtrlPalet = new Tank_CtrlForm(null,null,this,ComFuncPale,null,AutoSimPalet);
                    TankCtrlPalet.Show();
                    // Shows the existing tank with this one-based number.
                    TankCtrlPalet.Kizon_Dsp(CtrlListAct[iCtrlBkSelect].sCtrlNmbInBlck);
                    break;
                // Shift-register block.
                case 2:			// 2：ｼﾌﾄﾚｼﾞｽﾀ
                    // A new shift-register form gets this palette as its third argument.
                    SftRegPalet = new ShiftRegForm(null,null,this,ComFuncPale,null);
                    SftRegPalet.Show();
                    // Shows the existing register with this one-based number.
                    SftRegPalet.Kizon_Dsp(CtrlListAct[iCtrlBkSelect].sCtrlNmbInBlck);
               		break;
                // Types 3 and 4 open nothing.
                case 3:
                case 4:			//「4：増減要素」であったら
                    break;
            }
        }
        #endregion
        //================================================================
        //  制御ブロック　切り替えボタン押したら▲　2007.11.28
        //================================================================
        #region     制御ブロック登録スタートボタン押した時の動作設定作成
        // 制御ブロック　ラダー作成（共通動作設定）スタートボタンより（共通動作と共通かも）
        public void CtrlBlckUseSetProc(short sCtrlBlkType,short sCtrlNmbInBlck,int iImageNmb)
        {
            //複数の共通動作を作成　重複記載
            MogiActDefPale.CtrlBlockActionSet(sCtrlBlkType,sCtrlNmbInBlck,iImageNmb);
            // Closes after handing the block's type, number and image to the definition form.
            Close();
        }
        #endregion


        //================================================================
        //  出力リレーメモリ▲　2008.03.11
        //  出力にインターナルリレー、出力リレーメモリ
        //  出力にリトリガブルワンショット
        //     入力にCPシグナルがある。
        //================================================================
        #region     出力リレーメモリ
        public void InnerMemoryActSet(short sDevKind,string strDevNmb,char cInOutMode,bool blOnOff,bool blKeep,int iImg)
        {
            // Only device kind 8 builds and forwards a record; any other kind closes the palette
            // without sending anything.
            if(sDevKind == 8)
            {
		        // Fills the shared scratch record; fields not set here keep their values from an
		        // earlier call.
		        InnerRelayBuf.sDevKnd		= sDevKind;
                // Stores the device number.
                InnerRelayBuf.strDgDevNmb   = strDevNmb;	
                // Stores the image number.
                InnerRelayBuf.iImgNmb       = iImg;
                // cInOutMode  I:入力 O:出力
                if(cInOutMode == 'I')
                {
                    // Mode 'I' gives command 1, and every other mode character gives 2.
                    InnerRelayBuf.sActComd	= 1;
                }
                else
                {
                    // Command 2 for any mode other than 'I'.
                    InnerRelayBuf.sActComd	= 2;
                }
                // The on/off setting is stored as passed in.
                InnerRelayBuf.blOnOff		= blOnOff;
                // The keep setting is stored as passed in.
                InnerRelayBuf.blKeep		= blKeep;

                // Sent through the same bit-device setter used by BitDevActSet.
                MogiActDefPale.BitDevActionSet(InnerRelayBuf);
            }
	        // Closes the palette whatever the device kind.
	        this.Close();
        }

        #endregion
        //================================================================
        //  「保留」時限タイマのスタートボタン処理▲　2007.11.28
        //
        //  ボタン⇒　Mogi_ActDefForm.cs で処理
        //================================================================
        #region     時限タイマスタートボタン
        public void TimerDevActSet(int iTimerKind,int iTimeVal,int iUnit)
        {
            // The image comes from the function row remembered at double-click time, so
            // FuncDspBuff must still hold that group.
            int iImg = FuncDspBuff[iFuncSelectRow].iImgNmb;
            // Forwards the timer kind, time value and unit with the image.
            MogiActDefPale.TimerDevActionSet(iTimerKind,iTimeVal,iUnit,iImg);
	        // Closes the palette.
	        this.Close();
        }
        #endregion

        #region     パルス　スタートボタン押したら
        public void PulseDevActSet(int iPulseCommnd,int iOnTime,int iOffTime)
        {
            // Takes the image from the remembered function row.
            int iImg = FuncDspBuff[iFuncSelectRow].iImgNmb;
            // Forwards the pulse command and on/off times with the image.
            MogiActDefPale.PulseDevActionSet(iPulseCommnd,iOnTime,iOffTime,iImg);
	        // Closes the palette.
	        this.Close();
        }
        #endregion
        //================================================================
        //  数値入力、数値出力が dataGridView ダブルクリック ▲　2007.11.28
        //================================================================
        #region　入出力ダブルクリック時の処理
        private void DataDevActSet()
        {
            // Numeric output (screen 3) gets command 10; any other screen, normally numeric input,
            // gets 11.
            if(iDspScreen == 3)
            {
                // Command for numeric output.
                GrpDspBuff[iSelectRow].sActComd = 10;
            }
            else
            {
                // Command for numeric input.
                GrpDspBuff[iSelectRow].sActComd = 11;
            }

            // Forwards the entry of the remembered I/O row.
            MogiActDefPale.DataDevActionSet(GrpDspBuff[iSelectRow]);
            // Closes the palette.
            this.Close();
        }
        #endregion
        //================================================================
        //  イミード値 スタートボタン ▲　2007.11.28
        //================================================================
        #region     イミードモード設備値
        public void ImmedValSet(double dSetVal)
        {
            // Takes the image from the remembered function row.
            int iImg = FuncDspBuff[iFuncSelectRow].iImgNmb;
            // Forwards the set value with the image.
            MogiActDefPale.ImmedValActionSet(dSetVal,iImg);
	        // Closes the palette.
	        this.Close();
        }
        #endregion
        #region     No_Ope スタートボタン　押した時
        public void NoOperation()
        {
            // Called straight from the double-click handler, with iFuncSelectRow already set to
            // the selected row.
            int iImg = FuncDspBuff[iFuncSelectRow].iImgNmb;
            // Forwards only the image number.
            MogiActDefPale.NopActionSet(iImg);
	        // Closes the palette.
	        this.Close();
        }
        #endregion
        #region     LF_Operation ▲　2007.11.28
        public void LF_Operation()
        {
            //値　ﾌﾟﾛｸﾞﾚｽ進捗順位
            int iImg = FuncDspBuff[iFuncSelectRow].iImgNmb;
            // Forwards only the image number of the selected row.
            MogiActDefPale.LF_ActionSet(iImg);
	        // Closes the palette.
	        this.Close();
        }
        #endregion
        //================================================================
        //  ﾌｫｰﾑｸﾛｰｽﾞｲﾍﾞﾝﾄ 動作定義閉じるときによばれる↓
        //================================================================
        private void ActPaletteForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Runs on every close, including those started by the *Set methods, so the definition
            // form always learns that the palette has gone.
            MogiActDefPale.ActPaletClose();
            // Stops the timer so that no Tick fires after the form has closed.
            SizeTimer.Enabled = false;
        }

        private void label1_Click(object sender, EventArgs e)
        {

        }

        private void ActPaletteForm_Shown(object sender, EventArgs e)
        {
            // Polling starts only after the form is first shown.
            SizeTimer.Enabled = true;
        }


        private void SizeTimer_Tick(object sender, EventArgs e)
        {
            // Follows the shared flag: minimise this window while it is true, and restore it from
            // the minimised state while it is false.
            if(CComFunc.bMainMini)
            {
                // Only changes the state when it differs, so no resize event is raised without
                // need.
                if(this.WindowState != FormWindowState.Minimized)
                {
                    // Minimises the palette.
                    this.WindowState = FormWindowState.Minimized;
                }
            }
            else
            {
                // Restores only from the minimised state; a normal window is left alone.
                if(this.WindowState == FormWindowState.Minimized)
                {
                    // Restores the palette.
                    this.WindowState = FormWindowState.Normal;
                }
            }
        }

        private void ActPaletteForm_SizeChanged(object sender, EventArgs e)
        {
            // If the window is shown while the flag is still true, for example after the user
            // restores it, the flag is cleared so the next tick does not minimise it again.
            if(this.WindowState != FormWindowState.Minimized)
            {
                // Clears the shared minimise flag.
                CComFunc.bMainMini = false;
            }
        }

        /// <summary>
        /// Releases the designer components, which include SizeTimer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Components are released only during explicit disposal.
            if(disposing && (components != null))
            {
                // Disposes the component container.
                components.Dispose();
            }
            // Lets the base form release its own resources.
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード
        /// <summary>
        /// Designer layout: the panel positions set here are overridden in the constructor; the
        /// form is TopMost with a manual start position, and SizeTimer ticks every 500 ms.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ActPaletteForm));
            this.InOutPanel = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.InOutListDataGridViewEx = new DataGridViewEx();
            this.GroupButton8 = new System.Windows.Forms.Button();
            this.GroupButton7 = new System.Windows.Forms.Button();
            this.GroupButton6 = new System.Windows.Forms.Button();
            this.GroupButton5 = new System.Windows.Forms.Button();
            this.GroupButton4 = new System.Windows.Forms.Button();
            this.GroupButton3 = new System.Windows.Forms.Button();
            this.GroupButton2 = new System.Windows.Forms.Button();
            this.GroupButton1 = new System.Windows.Forms.Button();
            this.BitInButton = new System.Windows.Forms.Button();
            this.BitOutButton = new System.Windows.Forms.Button();
            this.DataInButton = new System.Windows.Forms.Button();
            this.DataOutButton = new System.Windows.Forms.Button();
            this.SysDevButton = new System.Windows.Forms.Button();
            this.MacroButton = new System.Windows.Forms.Button();
            this.BlockButton = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.SysTemPanel = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.UpDwonButton = new System.Windows.Forms.Button();
            this.SystemDataGridViewEx = new DataGridViewEx();
            this.LogicButton = new System.Windows.Forms.Button();
            this.ArithButton = new System.Windows.Forms.Button();
            this.TimerButton = new System.Windows.Forms.Button();
            this.MacroPanel = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.MacroLstDataGridViewEx = new DataGridViewEx();
            this.CtrlBlockPanel = new System.Windows.Forms.Panel();
            this.label4 = new System.Windows.Forms.Label();
            this.CtrlBkDataGridViewEx = new DataGridViewEx();
            this.SizeTimer = new System.Windows.Forms.Timer(this.components);
            this.InOutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.InOutListDataGridViewEx)).BeginInit();
            this.SysTemPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SystemDataGridViewEx)).BeginInit();
            this.MacroPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MacroLstDataGridViewEx)).BeginInit();
            this.CtrlBlockPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CtrlBkDataGridViewEx)).BeginInit();
            this.SuspendLayout();
            // 
            // InOutPanel
            // 
            this.InOutPanel.Controls.Add(this.label1);
            this.InOutPanel.Controls.Add(this.InOutListDataGridViewEx);
            this.InOutPanel.Controls.Add(this.GroupButton8);
            this.InOutPanel.Controls.Add(this.GroupButton7);
            this.InOutPanel.Controls.Add(this.GroupButton6);
            this.InOutPanel.Controls.Add(this.GroupButton5);
            this.InOutPanel.Controls.Add(this.GroupButton4);
            this.InOutPanel.Controls.Add(this.GroupButton3);
            this.InOutPanel.Controls.Add(this.GroupButton2);
            this.InOutPanel.Controls.Add(this.GroupButton1);
            this.InOutPanel.Location = new System.Drawing.Point(0, 50);
            this.InOutPanel.Name = "InOutPanel";
            this.InOutPanel.Size = new System.Drawing.Size(594, 393);
            this.InOutPanel.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(12, 63);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(531, 12);
            this.label1.TabIndex = 34;
            this.label1.Text = "目的の行をダブルクリックして、選択、設定を行ってください。(・・入力は模擬からの出力、・・出力は模擬への入力)";
            this.label1.Click += new System.EventHandler(this.label1_Click);
            // 
            // InOutListDataGridViewEx
            // 
            this.InOutListDataGridViewEx.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.InOutListDataGridViewEx.Location = new System.Drawing.Point(3, 79);
            this.InOutListDataGridViewEx.Name = "InOutListDataGridViewEx";
            this.InOutListDataGridViewEx.RowTemplate.Height = 21;
            this.InOutListDataGridViewEx.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.InOutListDataGridViewEx.Size = new System.Drawing.Size(586, 100);
            this.InOutListDataGridViewEx.TabIndex = 33;
            this.InOutListDataGridViewEx.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.InOutListDataGridViewEx_CellDoubleClick);
            // 
            // GroupButton8
            // 
            this.GroupButton8.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.GroupButton8.FlatAppearance.MouseOverBackColor = System.Drawing.Color.PeachPuff;
            this.GroupButton8.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.GroupButton8.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.GroupButton8.Location = new System.Drawing.Point(443, 29);
            this.GroupButton8.Name = "GroupButton8";
            this.GroupButton8.Size = new System.Drawing.Size(147, 28);
            this.GroupButton8.TabIndex = 32;
            this.GroupButton8.Text = "グループ８";
            this.GroupButton8.UseVisualStyleBackColor = false;
            this.GroupButton8.Click += new System.EventHandler(this.GroupButton8_Click);
            // 
            // GroupButton7
            // 
            this.GroupButton7.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.GroupButton7.FlatAppearance.MouseOverBackColor = System.Drawing.Color.PeachPuff;
            this.GroupButton7.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.GroupButton7.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.GroupButton7.Location = new System.Drawing.Point(296, 29);
            this.GroupButton7.Name = "GroupButton7";
            this.GroupButton7.Size = new System.Drawing.Size(147, 28);
            this.GroupButton7.TabIndex = 31;
            this.GroupButton7.Text = "グループ７";
            this.GroupButton7.UseVisualStyleBackColor = false;
            this.GroupButton7.Click += new System.EventHandler(this.GroupButton7_Click);
            // 
            // GroupButton6
            // 
            this.GroupButton6.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.GroupButton6.FlatAppearance.MouseOverBackColor = System.Drawing.Color.PeachPuff;
            this.GroupButton6.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.GroupButton6.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.GroupButton6.Location = new System.Drawing.Point(149, 29);
            this.GroupButton6.Name = "GroupButton6";
            this.GroupButton6.Size = new System.Drawing.Size(147, 28);
            this.GroupButton6.TabIndex = 30;
            this.GroupButton6.Text = "グループ６";
            this.GroupButton6.UseVisualStyleBackColor = false;
            this.GroupButton6.Click += new System.EventHandler(this.GroupButton6_Click);
            // 
            // GroupButton5
            // 
            this.GroupButton5.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.GroupButton5.FlatAppearance.MouseOverBackColor = System.Drawing.Color.PeachPuff;
            this.GroupButton5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.GroupButton5.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.GroupButton5.Location = new System.Drawing.Point(2, 29);
            this.GroupButton5.Name = "GroupButton5";
            this.GroupButton5.Size = new System.Drawing.Size(147, 28);
            this.GroupButton5.TabIndex = 29;
            this.GroupButton5.Text = "グループ５";
            this.GroupButton5.UseVisualStyleBackColor = false;
            this.GroupButton5.Click += new System.EventHandler(this.GroupButton5_Click);
            // 
            // GroupButton4
            // 
            this.GroupButton4.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.GroupButton4.FlatAppearance.MouseOverBackColor = System.Drawing.Color.PeachPuff;
            this.GroupButton4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.GroupButton4.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.GroupButton4.Location = new System.Drawing.Point(443, 1);
            this.GroupButton4.Name = "GroupButton4";
            this.GroupButton4.Size = new System.Drawing.Size(147, 28);
            this.GroupButton4.TabIndex = 28;
            this.GroupButton4.Text = "グループ４";
            this.GroupButton4.UseVisualStyleBackColor = false;
            this.GroupButton4.Click += new System.EventHandler(this.GroupButton4_Click);
            // 
            // GroupButton3
            // 
            this.GroupButton3.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.GroupButton3.FlatAppearance.MouseOverBackColor = System.Drawing.Color.PeachPuff;
            this.GroupButton3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.GroupButton3.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.GroupButton3.Location = new System.Drawing.Point(296, 1);
            this.GroupButton3.Name = "GroupButton3";
            this.GroupButton3.Size = new System.Drawing.Size(147, 28);
            this.GroupButton3.TabIndex = 27;
            this.GroupButton3.Text = "グループ３";
            this.GroupButton3.UseVisualStyleBackColor = false;
            this.GroupButton3.Click += new System.EventHandler(this.GroupButton3_Click);
            // 
            // GroupButton2
            // 
            this.GroupButton2.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.GroupButton2.FlatAppearance.MouseOverBackColor = System.Drawing.Color.PeachPuff;
            this.GroupButton2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.GroupButton2.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.GroupButton2.Location = new System.Drawing.Point(149, 1);
            this.GroupButton2.Name = "GroupButton2";
            this.GroupButton2.Size = new System.Drawing.Size(147, 28);
            this.GroupButton2.TabIndex = 26;
            this.GroupButton2.Text = "グループ２";
            this.GroupButton2.UseVisualStyleBackColor = false;
            this.GroupButton2.Click += new System.EventHandler(this.GroupButton2_Click);
            // 
            // GroupButton1
            // 
            this.GroupButton1.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.GroupButton1.FlatAppearance.MouseOverBackColor = System.Drawing.Color.PeachPuff;
            this.GroupButton1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.GroupButton1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.GroupButton1.Location = new System.Drawing.Point(2, 1);
            this.GroupButton1.Name = "GroupButton1";
            this.GroupButton1.Size = new System.Drawing.Size(147, 28);
            this.GroupButton1.TabIndex = 25;
            this.GroupButton1.Text = "グループ１";
            this.GroupButton1.UseVisualStyleBackColor = false;
            this.GroupButton1.Click += new System.EventHandler(this.GroupButton1_Click);
            // 
            // BitInButton
            // 
            this.BitInButton.BackColor = System.Drawing.SystemColors.Control;
            this.BitInButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.PeachPuff;
            this.BitInButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BitInButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BitInButton.Location = new System.Drawing.Point(2, 0);
            this.BitInButton.Name = "BitInButton";
            this.BitInButton.Size = new System.Drawing.Size(73, 28);
            this.BitInButton.TabIndex = 18;
            this.BitInButton.Text = "接点入力";
            this.BitInButton.UseVisualStyleBackColor = false;
            this.BitInButton.Click += new System.EventHandler(this.BitInButton_Click);
            // 
            // BitOutButton
            // 
            this.BitOutButton.BackColor = System.Drawing.SystemColors.Control;
            this.BitOutButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.PeachPuff;
            this.BitOutButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BitOutButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BitOutButton.Location = new System.Drawing.Point(75, 0);
            this.BitOutButton.Name = "BitOutButton";
            this.BitOutButton.Size = new System.Drawing.Size(74, 28);
            this.BitOutButton.TabIndex = 19;
            this.BitOutButton.Text = "接点出力";
            this.BitOutButton.UseVisualStyleBackColor = false;
            this.BitOutButton.Click += new System.EventHandler(this.BitOutButton_Click);
            // 
            // DataInButton
            // 
            this.DataInButton.BackColor = System.Drawing.SystemColors.Control;
            this.DataInButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.PeachPuff;
            this.DataInButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.DataInButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.DataInButton.Location = new System.Drawing.Point(149, 0);
            this.DataInButton.Name = "DataInButton";
            this.DataInButton.Size = new System.Drawing.Size(73, 28);
            this.DataInButton.TabIndex = 20;
            this.DataInButton.Text = "数値入力";
            this.DataInButton.UseVisualStyleBackColor = false;
            this.DataInButton.Click += new System.EventHandler(this.DataInButton_Click);
            // 
            // DataOutButton
            // 
            this.DataOutButton.BackColor = System.Drawing.SystemColors.Control;
            this.DataOutButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.PeachPuff;
            this.DataOutButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.DataOutButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.DataOutButton.Location = new System.Drawing.Point(222, 0);
            this.DataOutButton.Name = "DataOutButton";
            this.DataOutButton.Size = new System.Drawing.Size(74, 28);
            this.DataOutButton.TabIndex = 21;
            this.DataOutButton.Text = "数値出力";
            this.DataOutButton.UseVisualStyleBackColor = false;
            this.DataOutButton.Click += new System.EventHandler(this.DataOutButton_Click);
            // 
            // SysDevButton
            // 
            this.SysDevButton.BackColor = System.Drawing.SystemColors.Control;
            this.SysDevButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.PeachPuff;
            this.SysDevButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.SysDevButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.SysDevButton.Location = new System.Drawing.Point(296, 0);
            this.SysDevButton.Name = "SysDevButton";
            this.SysDevButton.Size = new System.Drawing.Size(73, 28);
            this.SysDevButton.TabIndex = 22;
            this.SysDevButton.Text = "システム";
            this.SysDevButton.UseVisualStyleBackColor = false;
            this.SysDevButton.Click += new System.EventHandler(this.SysDevButton_Click);
            // 
            // MacroButton
            // 
            this.MacroButton.BackColor = System.Drawing.SystemColors.Control;
            this.MacroButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.PeachPuff;
            this.MacroButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.MacroButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.MacroButton.Location = new System.Drawing.Point(369, 0);
            this.MacroButton.Name = "MacroButton";
            this.MacroButton.Size = new System.Drawing.Size(74, 28);
            this.MacroButton.TabIndex = 23;
            this.MacroButton.UseVisualStyleBackColor = false;
            this.MacroButton.Click += new System.EventHandler(this.MacroButton_Click);
            // 
            // BlockButton
            // 
            this.BlockButton.BackColor = System.Drawing.SystemColors.Control;
            this.BlockButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.PeachPuff;
            this.BlockButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BlockButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BlockButton.Location = new System.Drawing.Point(443, 0);
            this.BlockButton.Name = "BlockButton";
            this.BlockButton.Size = new System.Drawing.Size(73, 28);
            this.BlockButton.TabIndex = 24;
            this.BlockButton.Text = "制御ﾌﾞﾛｯｸ";
            this.BlockButton.UseVisualStyleBackColor = false;
            this.BlockButton.Click += new System.EventHandler(this.BlockButton_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.ControlDark;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Location = new System.Drawing.Point(516, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(75, 28);
            this.panel1.TabIndex = 25;
            this.panel1.Click += new System.EventHandler(this.panel1_Click);
            // 
            // SysTemPanel
            // 
            this.SysTemPanel.Controls.Add(this.label2);
            this.SysTemPanel.Controls.Add(this.UpDwonButton);
            this.SysTemPanel.Controls.Add(this.SystemDataGridViewEx);
            this.SysTemPanel.Controls.Add(this.LogicButton);
            this.SysTemPanel.Controls.Add(this.ArithButton);
            this.SysTemPanel.Controls.Add(this.TimerButton);
            this.SysTemPanel.Location = new System.Drawing.Point(0, 172);
            this.SysTemPanel.Name = "SysTemPanel";
            this.SysTemPanel.Size = new System.Drawing.Size(594, 393);
            this.SysTemPanel.TabIndex = 27;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Location = new System.Drawing.Point(12, 36);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(259, 12);
            this.label2.TabIndex = 32;
            this.label2.Text = "目的の行をダブルクリックして、選択、設定してください。";
            // 
            // UpDwonButton
            // 
            this.UpDwonButton.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.UpDwonButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.PeachPuff;
            this.UpDwonButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.UpDwonButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.UpDwonButton.Location = new System.Drawing.Point(443, 1);
            this.UpDwonButton.Name = "UpDwonButton";
            this.UpDwonButton.Size = new System.Drawing.Size(147, 28);
            this.UpDwonButton.TabIndex = 31;
            this.UpDwonButton.Text = "増減要素";
            this.UpDwonButton.UseVisualStyleBackColor = false;
            this.UpDwonButton.Click += new System.EventHandler(this.UpDwonButton_Click);
            // 
            // SystemDataGridViewEx
            // 
            this.SystemDataGridViewEx.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.SystemDataGridViewEx.Location = new System.Drawing.Point(3, 52);
            this.SystemDataGridViewEx.Name = "SystemDataGridViewEx";
            this.SystemDataGridViewEx.RowTemplate.Height = 21;
            this.SystemDataGridViewEx.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.SystemDataGridViewEx.Size = new System.Drawing.Size(586, 100);
            this.SystemDataGridViewEx.TabIndex = 30;
            this.SystemDataGridViewEx.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.SystemDataGridViewEx_CellDoubleClick);
            // 
            // LogicButton
            // 
            this.LogicButton.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.LogicButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.PeachPuff;
            this.LogicButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.LogicButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.LogicButton.Location = new System.Drawing.Point(296, 1);
            this.LogicButton.Name = "LogicButton";
            this.LogicButton.Size = new System.Drawing.Size(147, 28);
            this.LogicButton.TabIndex = 28;
            this.LogicButton.Text = "論理演算";
            this.LogicButton.UseVisualStyleBackColor = false;
            this.LogicButton.Click += new System.EventHandler(this.LogicButton_Click);
            // 
            // ArithButton
            // 
            this.ArithButton.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.ArithButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.PeachPuff;
            this.ArithButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ArithButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ArithButton.Location = new System.Drawing.Point(149, 1);
            this.ArithButton.Name = "ArithButton";
            this.ArithButton.Size = new System.Drawing.Size(147, 28);
            this.ArithButton.TabIndex = 27;
            this.ArithButton.Text = "算術演算";
            this.ArithButton.UseVisualStyleBackColor = false;
            this.ArithButton.Click += new System.EventHandler(this.ArithButton_Click);
            // 
            // TimerButton
            // 
            this.TimerButton.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.TimerButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.PeachPuff;
            this.TimerButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.TimerButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.TimerButton.Location = new System.Drawing.Point(2, 1);
            this.TimerButton.Name = "TimerButton";
            this.TimerButton.Size = new System.Drawing.Size(147, 28);
            this.TimerButton.TabIndex = 26;
            this.TimerButton.Text = "時限・内部メモリ";
            this.TimerButton.UseVisualStyleBackColor = false;
            this.TimerButton.Click += new System.EventHandler(this.TimerButton_Click);
            // 
            // MacroPanel
            // 
            this.MacroPanel.Controls.Add(this.label3);
            this.MacroPanel.Controls.Add(this.MacroLstDataGridViewEx);
            this.MacroPanel.Location = new System.Drawing.Point(0, 249);
            this.MacroPanel.Name = "MacroPanel";
            this.MacroPanel.Size = new System.Drawing.Size(594, 393);
            this.MacroPanel.TabIndex = 29;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.Color.White;
            this.label3.Location = new System.Drawing.Point(12, 8);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(259, 12);
            this.label3.TabIndex = 2;
            this.label3.Text = "目的の行をダブルクリックして、選択、設定してください。";
            // 
            // MacroLstDataGridViewEx
            // 
            this.MacroLstDataGridViewEx.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.MacroLstDataGridViewEx.Location = new System.Drawing.Point(2, 24);
            this.MacroLstDataGridViewEx.Name = "MacroLstDataGridViewEx";
            this.MacroLstDataGridViewEx.RowTemplate.Height = 21;
            this.MacroLstDataGridViewEx.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.MacroLstDataGridViewEx.Size = new System.Drawing.Size(588, 100);
            this.MacroLstDataGridViewEx.TabIndex = 1;
            this.MacroLstDataGridViewEx.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.MacroLstDataGridViewEx_CellDoubleClick);
            // 
            // CtrlBlockPanel
            // 
            this.CtrlBlockPanel.Controls.Add(this.label4);
            this.CtrlBlockPanel.Controls.Add(this.CtrlBkDataGridViewEx);
            this.CtrlBlockPanel.Location = new System.Drawing.Point(0, 330);
            this.CtrlBlockPanel.Name = "CtrlBlockPanel";
            this.CtrlBlockPanel.Size = new System.Drawing.Size(594, 393);
            this.CtrlBlockPanel.TabIndex = 31;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.Color.White;
            this.label4.Location = new System.Drawing.Point(12, 9);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(259, 12);
            this.label4.TabIndex = 2;
            this.label4.Text = "目的の行をダブルクリックして、選択、設定してください。";
            // 
            // CtrlBkDataGridViewEx
            // 
            this.CtrlBkDataGridViewEx.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.CtrlBkDataGridViewEx.Location = new System.Drawing.Point(2, 24);
            this.CtrlBkDataGridViewEx.Name = "CtrlBkDataGridViewEx";
            this.CtrlBkDataGridViewEx.RowTemplate.Height = 21;
            this.CtrlBkDataGridViewEx.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.CtrlBkDataGridViewEx.Size = new System.Drawing.Size(588, 100);
            this.CtrlBkDataGridViewEx.TabIndex = 1;
            this.CtrlBkDataGridViewEx.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.CtrlBkDataGridViewEx_CellDoubleClick);
            // 
            // SizeTimer
            // 
            this.SizeTimer.Interval = 500;
            this.SizeTimer.Tick += new System.EventHandler(this.SizeTimer_Tick);
            // 
            // ActPaletteForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.ClientSize = new System.Drawing.Size(594, 426);
            this.Controls.Add(this.CtrlBlockPanel);
            this.Controls.Add(this.MacroPanel);
            this.Controls.Add(this.SysTemPanel);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.BlockButton);
            this.Controls.Add(this.MacroButton);
            this.Controls.Add(this.SysDevButton);
            this.Controls.Add(this.DataOutButton);
            this.Controls.Add(this.DataInButton);
            this.Controls.Add(this.BitOutButton);
            this.Controls.Add(this.BitInButton);
            this.Controls.Add(this.InOutPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ActPaletteForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "ActPaletteForm";
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ActPaletteForm_FormClosing);
            this.Load += new System.EventHandler(this.ActPaletteForm_Load);
            this.Shown += new System.EventHandler(this.ActPaletteForm_Shown);
            this.SizeChanged += new System.EventHandler(this.ActPaletteForm_SizeChanged);
            this.InOutPanel.ResumeLayout(false);
            this.InOutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.InOutListDataGridViewEx)).EndInit();
            this.SysTemPanel.ResumeLayout(false);
            this.SysTemPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SystemDataGridViewEx)).EndInit();
            this.MacroPanel.ResumeLayout(false);
            this.MacroPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MacroLstDataGridViewEx)).EndInit();
            this.CtrlBlockPanel.ResumeLayout(false);
            this.CtrlBlockPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CtrlBkDataGridViewEx)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
