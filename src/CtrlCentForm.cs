/*
 * Shows four grids of configured PLC points: bit outputs, bit inputs, numeric outputs and numeric
 * inputs. Each grid is backed by two parallel arrays at the same index: a CC_IODEF list saying
 * which device is shown, and a display buffer holding the resolved definition and the current
 * value. CcFormScrInit copies the shared lists out of CDataBase; CcGridDataDsp then resolves,
 * reads and redraws everything; CcDspValReNew afterwards updates only the status and value cells
 * in place. Operator changes in the bit-input and numeric-input grids are held as pending until
 * SetButton sends them to CAutoSim, while adds, moves and deletes set bEdit so that closing the
 * form writes the lists back to CDataBase and to the definition file. Short timers defer header
 * painting and relayout, and drive the splitter drag between the upper and lower grids.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Text;

namespace PltSim
{
    public partial class CtrlCentForm : Form
    {
        /// <summary>
        /// Collaborators passed to the constructor; MainCent is called back when the form closes,
        /// ComCent supplies scaling, formatting and file paths, PlcImgCc is read for current device
        /// states, and AutoSimCc receives operator writes and supplies internal-device memory.
        /// </summary>
        MainForm MainCent;          //  MainFormのポインタ
        CComFunc ComCent;           //  クラスのポインタ
        /// <summary>
        /// Holds the most recent candidate palette opened by a right click on a grid; each right
        /// click replaces it with a new instance.
        /// </summary>
        CtrlCentPaletteForm CtrlPalett;
        CPlcImg PlcImgCc;           // I/Oモニタから
        CAutoSim AutoSimCc;          // 模擬データのポインタが必要

        //-------------        グローバル変数定義      -----------------
        private const int BIT_GRID_LINES = 11;                // 最大行数
        private const int DATA_GRID_LINES = 11;                //  データイン/アウトの方
        /// <summary>
        /// Client height recorded in CcFormScrInit; Cc_ControlCenter and the splitter moves measure
        /// window growth against it, so it must be set before either runs.
        /// </summary>
        private int iStandClientHgtC;       //  起動時の画面高さ
        /// <summary>
        /// True while the mouse is over the numeric-output header strip; KindColorPaint_C leaves
        /// the strip unpainted while this holds so the hover colour stays visible.
        /// </summary>
        private bool bDataOutPicIn_C;  //　データアウトエリアを選択
        /// <summary>
        /// True only while the left button is held on the numeric-output header strip;
        /// TrnTimerC_Tick moves that splitter only when it is set, and KindColorPaint_C fills the
        /// strip orange.
        /// </summary>
        private bool bDataOutSelect_C;  //　データアウトエリアを選択
        /// <summary>
        /// Input-side twin of bDataOutPicIn_C, set and cleared by the numeric-input header strip
        /// mouse handlers.
        /// </summary>
        private bool bDataIn_PicIn_C;  //　データアウトエリアを選択
        /// <summary>
        /// Input-side twin of bDataOutSelect_C; selects which splitter TrnTimerC_Tick moves.
        /// </summary>
        private bool bDataIn_Select_C;  //　データアウトエリアを選択
        /// <summary>
        /// Saved top of the numeric-output header strip; starts at the designer value 336 and is
        /// updated by each splitter move so CtrlInitPos_C can restore it after a resize.
        /// </summary>
        private int iDataOutPic_YC;   //  データアウトエリアのピクチャＹ座標
        private int iDataInPic_YC;   //  データアウトエリアのピクチャＹ座標
        /// <summary>
        /// Saved tops of the lower grids, always 18 pixels below their header strips (354 = 336 +
        /// 18) because every splitter move shifts strip and grid by the same pitch.
        /// </summary>
        private int iDataOutGrd_YC;   //  データアウトエリアのピクチャＹ座標
        private int iDataInGrd_YC;   //  データアウトエリアのピクチャＹ座標
        /// <summary>
        /// Current bit-grid heights, recorded after GridInit_C and after every splitter move.
        /// </summary>
        private int iBitOutGridHgt_C;   //  データアウトエリアのピクチャＹ座標
        private int iBitInGridHgt_C;   //  データアウトエリアのピクチャＹ座標
        /// <summary>
        /// Lower-grid heights with the window growth removed; Cc_ControlCenter adds the current
        /// growth back, so a grid keeps the height the user dragged it to whatever the window size.
        /// </summary>
        private int iDataOutGridHgt_C;   //  データアウトエリアのピクチャＹ座標
        private int iDataInGridHgt_C;   //  データアウトエリアのピクチャＹ座標
        /// <summary>
        /// Selected cell per grid; -1 means nothing selected. Every click handler clears all four
        /// pairs before recording its own, so at most one grid has a selection, which decides
        /// whether adds insert or append and which grid Up, Down and Delete act on.
        /// </summary>
        private int iSelCellBitIn_Col, iSelCellBitIn_Row;
        private int iSelCellBitOut_Col, iSelCellBitOut_Row;
        private int iSelCellAngIn_Col, iSelCellAngIn_Row;
        private int iSelCellAngOut_Col, iSelCellAngOut_Row;
        /// <summary>
        /// Display buffers, reallocated by CcGridDataDsp. Index i is grid row i, and the first
        /// entry with sDevKnd &lt;= 0 ends the list; sDevKnd 99 is used only transiently by the
        /// delete routines to mark rows for removal.
        /// </summary>
        private DIGTAL_DSPBUF[] CcBitOutDspBuff;   // 集中制御画面付加情報
        private DIGTAL_DSPBUF[] CcBitInDspBuff;   // 集中制御画面付加情報
        private ANALOG_DSPBUF[] CcAnalogOutDspBuff;  // 集中制御画面付加情報
        private ANALOG_DSPBUF[] CcAnalogInDspBuff;    // 集中制御画面付加情報
        /// <summary>
        /// Working copies of the configured point lists, sized by the CDataBase quantities and
        /// packed from index 0; they are copied back to CDataBase and written to file on close only
        /// when bEdit is set.
        /// </summary>
        private CC_IODEF[] CcBitOutDev;
        private CC_IODEF[] CcBitInDev;
        private CC_IODEF[] CcAngOutDev;
        private CC_IODEF[] CcAngInDev;
        /// <summary>
        /// Screen number given to the palette on the last right click (0, 1, 2 or 3).
        /// </summary>
        private int iPatettScr;
        /// <summary>
        /// Set by any add, move, delete or palette opening; FormClosing saves the lists only when
        /// it is true.
        /// </summary>
        private bool bEdit;
        /// <summary>
        /// Screen Y of the cursor at the previous drag tick; each tick moves the splitter by the
        /// difference and then stores the new position.
        /// </summary>
        private int iMouse_Y;
        /// <summary>
        /// When true, column 3 of every grid shows tag names instead of device addresses; toggled
        /// by AdrChgButton_Click and read by the four grid-building methods.
        /// </summary>
        private bool bTagDsp;
        /// <summary>
        /// Set when this form is minimized while the shared main-minimized flag is clear, which
        /// stops SizeTimer_Tick from restoring it; cleared when the form is shown normally again.
        /// </summary>
        private bool bSizeAlone;

        /// <summary>
        /// Stores the collaborators before InitializeComponent and sets drag state and saved
        /// positions to the designer layout. The four CC_IODEF lists are sized from the CDataBase
        /// quantities, so those must be known before the form is constructed. Display buffers are
        /// not created here; they stay null until CcGridDataDsp runs.
        /// </summary>
        public CtrlCentForm(MainForm mainform, CComFunc comfunc, CPlcImg plcimg, CAutoSim autosim)
        {
            //  Mainformのポインタを引き継ぎ
            MainCent = mainform;
            ComCent = comfunc;
            PlcImgCc = plcimg;
            AutoSimCc = autosim;
            //  初期表示位置
            InitializeComponent();
            bDataOutPicIn_C = false;
            bDataOutSelect_C = false;
            bDataIn_PicIn_C = false;
            bDataIn_Select_C = false;
            // These saved positions equal the designer locations of the lower header strips (336)
            // and grids (354), so the first CtrlInitPos_C call leaves the layout unchanged.
            iDataOutPic_YC = 336;
            iDataInPic_YC = 336;
            iDataOutGrd_YC = 354;
            iDataInGrd_YC = 354;
            CcBitOutDev = new CC_IODEF[CDataBase.iOutQty];
            CcBitInDev = new CC_IODEF[CDataBase.iInQty];
            CcAngOutDev = new CC_IODEF[CDataBase.iOutAnQty];
            CcAngInDev = new CC_IODEF[CDataBase.iInAnQty];
            Array.Clear(CcBitOutDev, 0, CDataBase.iOutQty);
            Array.Clear(CcBitInDev, 0, CDataBase.iInQty);
            Array.Clear(CcAngOutDev, 0, CDataBase.iOutAnQty);
            Array.Clear(CcAngInDev, 0, CDataBase.iInAnQty);
            // All selections start at -1, so the first item added from the palette is appended
            // rather than inserted.
            SelectInfoClear();
            bEdit = false;
            bTagDsp = false;
            // Only in run mode 0 is the caption replaced; otherwise the designer caption stays.
            if (CDataBase.iRunModeFlg == 0)
            {
                Text = "集中操作・監視";
            }
            bSizeAlone = false;
        }

        //  選択セル情報の初期化
        private void SelectInfoClear()
        {
            // Resets every grid's selected row and column to -1. Callers use this before recording
            // a new selection and after mark toggles, double clicks and edits, so a stale row
            // index never becomes the insertion point or the target of Up, Down or Delete.
            iSelCellBitIn_Col = -1;
            iSelCellBitIn_Row = -1;
            iSelCellBitOut_Col = -1;
            iSelCellBitOut_Row = -1;
            iSelCellAngIn_Col = -1;
            iSelCellAngIn_Row = -1;
            iSelCellAngOut_Col = -1;
            iSelCellAngOut_Row = -1;
        }

        //==============================================================
        //          初期設定
        //  【機能】  起動時の位置、データの初期セット
        //==============================================================
        private void CtrlCentForm_Load(object sender, EventArgs e)
        {
            //  各コントロール位置初期設定
            CtrlInitPos_C(0, 0);
            //  グリッド初期化
            GridInit_C();
            // Load positions the controls and builds the grid columns only; rows are added later
            // by CcGridDataDsp. The run indicator is then set from the simulator's current running
            // flag.
            CcAutoSimDsplay(AutoSimCc.bAutoSimExe);
        }

        //==============================================================
        //      画面表示
        //  【機能】  各コントロールの初期位置を設定
        //==============================================================
        //  各コントロール位置初期設定
        private void CtrlInitPos_C(int iOffsetX, int iOffsetY)
        {
            //  グリッド表示
            BitOutGridView_C.Top = 84;
            // Puts the upper grids and strips at fixed tops (84 and 66) and the lower ones at
            // their saved tops, so a dragged splitter survives resizes. iOffsetX shifts only the
            // left edges; Cc_ControlCenter passes 0 for it.
            BitOutGridView_C.Left = 6 + iOffsetX;
            BitInGridView_C.Top = 84;
            BitInGridView_C.Left = 510 + iOffsetX;
            DataOutGridView_C.Top = iDataOutGrd_YC;
            DataOutGridView_C.Left = 6 + iOffsetX;
            DataInGridView_C.Top = iDataInGrd_YC;
            DataInGridView_C.Left = 510 + iOffsetX;
            //  表タイトル表示
            BitOutPictureBox_C.Top = 66;
            BitInPictureBox_C.Top = 66;
            DataOutPictureBox_C.Top = iDataOutPic_YC;
            DataInPictureBox_C.Top = iDataInPic_YC;
        }

        //==============================================================
        //          グリッド初期化
        //  【機能】    グリッドにラベルを挿入
        //==============================================================
        private void GridInit_C()
        {
            // Builds the columns of all four grids. Column indices are fixed and used throughout:
            // 0 image, 1 name, 2 group, 3 address or tag, 4 status or value; the bit grids put the
            // mark in column 5, while the numeric grids put the unit in 5 and the mark in 6.
            // bTagDsp is reset so headers and contents start in address mode.
            int i;
            bTagDsp = false;
            //  アイルイメージ
            DataGridViewImageColumn gridImage = new DataGridViewImageColumn();
            gridImage.HeaderText = "記号";
            gridImage.ValuesAreIcons = false;
            gridImage.ImageLayout = DataGridViewImageCellLayout.Zoom;
            gridImage.Description = "記号";
            //  名称
            DataGridViewTextBoxColumn gridName = new DataGridViewTextBoxColumn();
            gridName.HeaderText = "名称";
            //  グループ
            DataGridViewTextBoxColumn gridGroup = new DataGridViewTextBoxColumn();
            gridGroup.HeaderText = "グループ";
            //  アドレス
            DataGridViewTextBoxColumn gridAddress = new DataGridViewTextBoxColumn();
            gridAddress.HeaderText = "アドレス";
            //  状態
            DataGridViewTextBoxColumn gridStatus = new DataGridViewTextBoxColumn();
            gridStatus.HeaderText = "状態";
            //  マーク
            DataGridViewTextBoxColumn gridMark = new DataGridViewTextBoxColumn();
            gridMark.HeaderText = "マーク";
            //  ビット出力グリッド
            BitOutGridView_C.Columns.Add(gridImage);
            BitOutGridView_C.Columns.Add(gridName);
            BitOutGridView_C.Columns.Add(gridGroup);
            BitOutGridView_C.Columns.Add(gridAddress);
            BitOutGridView_C.Columns.Add(gridStatus);
            BitOutGridView_C.Columns.Add(gridMark);
            BitOutGridView_C.RowHeadersVisible = false;         //行ヘッダーは非表示
            // Column widths total 50 + 180 + 83 + 70 + 50 + 50 = 483, inside the 503-pixel grid
            // width, which leaves room for the vertical scroll bar.
            BitOutGridView_C.Columns[0].Width = 50;         //記号
            BitOutGridView_C.Columns[1].Width = 180;         // 名称
            BitOutGridView_C.Columns[2].Width = 83;         // グループ
            BitOutGridView_C.Columns[3].Width = 70;         // アドレス
            BitOutGridView_C.Columns[4].Width = 50;         // 状態
            BitOutGridView_C.Columns[5].Width = 50;         // マーク
            BitOutGridView_C.Width = 503;         // 最大幅
            // With a row height of 21, the height becomes 21 * (11 + 1) = 252.
            i = BitOutGridView_C.RowTemplate.Height;        // 行高より、12行で表示
            BitOutGridView_C.Height = i * (BIT_GRID_LINES + 1);
            // Users cannot add rows, resize, sort or edit here; rows appear only through the
            // palette and IoItmSet, and the state column changes only through code.
            BitOutGridView_C.AllowUserToAddRows = false; // 新規行を表示しない
            BitOutGridView_C.AllowUserToResizeColumns = false;  // 列幅の変更を不可
            BitOutGridView_C.AllowUserToResizeRows = false;     // 行高さの変更を不可
            BitOutGridView_C.MultiSelect = true;            //一括選択を可
            foreach (DataGridViewColumn c in BitOutGridView_C.Columns)
            {
                c.SortMode = DataGridViewColumnSortMode.NotSortable; //並び替え不可
            }
            BitOutGridView_C.ReadOnly = true;             // データ更新不可
            BitOutGridView_C.AlternatingRowsDefaultCellStyle.BackColor = Color.LemonChiffon;    // 縞々
            // Clearing the current cell stops the first cell from showing as selected, which would
            // otherwise look like a chosen insertion point.
            BitOutGridView_C.CurrentCell = null;           // カレントセルの選択を行わない
            //              ビット入力
            DataGridViewImageColumn gridImage2 = new DataGridViewImageColumn();
            gridImage2.HeaderText = "記号";
            gridImage2.ValuesAreIcons = false;
            gridImage2.ImageLayout = DataGridViewImageCellLayout.Zoom;
            gridImage2.Description = "記号";
            //  名称
            DataGridViewTextBoxColumn gridName2 = new DataGridViewTextBoxColumn();
            gridName2.HeaderText = "名称";
            //  グループ
            DataGridViewTextBoxColumn gridGroup2 = new DataGridViewTextBoxColumn();
            gridGroup2.HeaderText = "グループ";
            //  アドレス
            DataGridViewTextBoxColumn gridAddress2 = new DataGridViewTextBoxColumn();
            gridAddress2.HeaderText = "アドレス";
            //  状態
            DataGridViewTextBoxColumn gridStatus2 = new DataGridViewTextBoxColumn();
            gridStatus2.HeaderText = "状態";
            //  マーク
            DataGridViewTextBoxColumn gridMark2 = new DataGridViewTextBoxColumn();
            gridMark2.HeaderText = "マーク";
            //  ビット入力グリッド
            BitInGridView_C.Columns.Add(gridImage2);
            BitInGridView_C.Columns.Add(gridName2);
            BitInGridView_C.Columns.Add(gridGroup2);
            BitInGridView_C.Columns.Add(gridAddress2);
            BitInGridView_C.Columns.Add(gridStatus2);
            BitInGridView_C.Columns.Add(gridMark2);
            BitInGridView_C.RowHeadersVisible = false;         //行ヘッダーは非表示
            BitInGridView_C.Columns[0].Width = 50;         //記号
            BitInGridView_C.Columns[1].Width = 180;         // 名称
            BitInGridView_C.Columns[2].Width = 83;         // グループ
            BitInGridView_C.Columns[3].Width = 70;         // アドレス
            BitInGridView_C.Columns[4].Width = 50;         // 状態
            BitInGridView_C.Columns[5].Width = 50;         // マーク
            BitInGridView_C.Width = 503;         // 最大幅
            i = BitInGridView_C.RowTemplate.Height;        // 行高より、12行で表示
            BitInGridView_C.Height = i * (BIT_GRID_LINES + 1);
            BitInGridView_C.AllowUserToAddRows = false; // 新規行を表示しない
            BitInGridView_C.AllowUserToResizeColumns = false;  // 列幅の変更を不可
            BitInGridView_C.AllowUserToResizeRows = false;     // 行高さの変更を不可
            BitInGridView_C.MultiSelect = true;            //一括選択を可
            foreach (DataGridViewColumn c in BitInGridView_C.Columns)
            {
                c.SortMode = DataGridViewColumnSortMode.NotSortable; //並び替え不可
            }
            BitInGridView_C.ReadOnly = true;             // データ更新不可
            BitInGridView_C.AlternatingRowsDefaultCellStyle.BackColor = Color.LemonChiffon;    // 縞々
            BitInGridView_C.CurrentCell = null;           // カレントセルの選択を行わない
            //          データ出力
            DataGridViewImageColumn gridData3 = new DataGridViewImageColumn();
            gridData3.HeaderText = "記号";
            gridData3.ValuesAreIcons = false;
            gridData3.ImageLayout = DataGridViewImageCellLayout.Zoom;
            gridData3.Description = "記号";
            //  名称
            DataGridViewTextBoxColumn gridData4 = new DataGridViewTextBoxColumn();
            gridData4.HeaderText = "名称";
            //  グループ
            DataGridViewTextBoxColumn gridData5 = new DataGridViewTextBoxColumn();
            gridData5.HeaderText = "グループ";
            //  アドレス
            DataGridViewTextBoxColumn gridData6 = new DataGridViewTextBoxColumn();
            gridData6.HeaderText = "アドレス";
            //  値
            DataGridViewTextBoxColumn gridData7 = new DataGridViewTextBoxColumn();
            gridData7.HeaderText = "値";
            //  単位
            DataGridViewTextBoxColumn gridData8 = new DataGridViewTextBoxColumn();
            gridData8.HeaderText = "単位";
            //  マーク
            DataGridViewTextBoxColumn gridData9 = new DataGridViewTextBoxColumn();
            gridData9.HeaderText = "マーク";
            //  データ出力グリッド
            DataOutGridView_C.Columns.Add(gridData3);
            DataOutGridView_C.Columns.Add(gridData4);
            DataOutGridView_C.Columns.Add(gridData5);
            DataOutGridView_C.Columns.Add(gridData6);
            DataOutGridView_C.Columns.Add(gridData7);
            DataOutGridView_C.Columns.Add(gridData8);
            DataOutGridView_C.Columns.Add(gridData9);
            DataOutGridView_C.RowHeadersVisible = false;         //行ヘッダーは非表示
            DataOutGridView_C.Columns[0].Width = 50;         //記号
            // The numeric grids narrow the name column to 130 so the extra unit column fits: 50 +
            // 130 + 83 + 70 + 50 + 50 + 50 = 483.
            DataOutGridView_C.Columns[1].Width = 130;         // 名称
            DataOutGridView_C.Columns[2].Width = 83;         // グループ
            DataOutGridView_C.Columns[3].Width = 70;         // アドレス
            DataOutGridView_C.Columns[4].Width = 50;         // 値
            DataOutGridView_C.Columns[5].Width = 50;         // 単位
            DataOutGridView_C.Columns[6].Width = 50;         // マーク
            DataOutGridView_C.Width = 503;         // 最大幅
            // The numeric grids take their row height from the bit-output grid's template; all
            // four grids use 21 in the designer, so the result is the same 252.
            i = BitOutGridView_C.RowTemplate.Height;        // 行高より、12行で表示
            DataOutGridView_C.Height = i * (DATA_GRID_LINES + 1);
            DataOutGridView_C.AllowUserToAddRows = false; // 新規行を表示しない
            DataOutGridView_C.AllowUserToResizeColumns = false;  // 列幅の変更を不可
            DataOutGridView_C.AllowUserToResizeRows = false;     // 行高さの変更を不可
            DataOutGridView_C.MultiSelect = true;            //一括選択を可
            foreach (DataGridViewColumn c in DataOutGridView_C.Columns)
            {
                c.SortMode = DataGridViewColumnSortMode.NotSortable; //並び替え不可
            }
            DataOutGridView_C.ReadOnly = true;             // データ更新不可
            DataOutGridView_C.AlternatingRowsDefaultCellStyle.BackColor = Color.LemonChiffon;    // 縞々
            DataOutGridView_C.CurrentCell = null;           // カレントセルの選択を行わない
            //                      データ入力
            DataGridViewImageColumn gridData10 = new DataGridViewImageColumn();
            gridData10.HeaderText = "記号";
            gridData10.ValuesAreIcons = false;
            gridData10.ImageLayout = DataGridViewImageCellLayout.Zoom;
            gridData10.Description = "記号";
            //  名称
            DataGridViewTextBoxColumn gridData11 = new DataGridViewTextBoxColumn();
            gridData11.HeaderText = "名称";
            //  グループ
            DataGridViewTextBoxColumn gridData12 = new DataGridViewTextBoxColumn();
            gridData12.HeaderText = "グループ";
            //  アドレス
            DataGridViewTextBoxColumn gridData13 = new DataGridViewTextBoxColumn();
            gridData13.HeaderText = "アドレス";
            //  値
            DataGridViewTextBoxColumn gridData14 = new DataGridViewTextBoxColumn();
            gridData14.HeaderText = "値";
            //  単位
            DataGridViewTextBoxColumn gridData15 = new DataGridViewTextBoxColumn();
            gridData15.HeaderText = "単位";
            //  マーク
            DataGridViewTextBoxColumn gridData16 = new DataGridViewTextBoxColumn();
            gridData16.HeaderText = "マーク";
            //  データ入力グリッド
            DataInGridView_C.Columns.Add(gridData10);
            DataInGridView_C.Columns.Add(gridData11);
            DataInGridView_C.Columns.Add(gridData12);
            DataInGridView_C.Columns.Add(gridData13);
            DataInGridView_C.Columns.Add(gridData14);
            DataInGridView_C.Columns.Add(gridData15);
            DataInGridView_C.Columns.Add(gridData16);
            DataInGridView_C.RowHeadersVisible = false;         //行ヘッダーは非表示
            DataInGridView_C.Columns[0].Width = 50;         //記号
            DataInGridView_C.Columns[1].Width = 130;         // 名称
            DataInGridView_C.Columns[2].Width = 83;         // グループ
            DataInGridView_C.Columns[3].Width = 70;         // アドレス
            DataInGridView_C.Columns[4].Width = 50;         // 値
            DataInGridView_C.Columns[5].Width = 50;         // 単位
            DataInGridView_C.Columns[6].Width = 50;         // マーク
            DataInGridView_C.Width = 503;         // 最大幅
            i = BitOutGridView_C.RowTemplate.Height;        // 行高より、12行で表示
            DataInGridView_C.Height = i * (DATA_GRID_LINES + 1);
            DataInGridView_C.AllowUserToAddRows = false; // 新規行を表示しない
            DataInGridView_C.AllowUserToResizeColumns = false;  // 列幅の変更を不可
            DataInGridView_C.AllowUserToResizeRows = false;     // 行高さの変更を不可
            DataInGridView_C.MultiSelect = true;            //一括選択を可
            foreach (DataGridViewColumn c in DataInGridView_C.Columns)
            {
                c.SortMode = DataGridViewColumnSortMode.NotSortable; //並び替え不可
            }
            // This grid is not read-only as a whole: only column 4 can be edited, and those edits
            // reach DataInGridView_C_CellEndEdit.
            DataInGridView_C.Columns[0].ReadOnly = true;  // イメージ
            DataInGridView_C.Columns[1].ReadOnly = true;  // 名称
            DataInGridView_C.Columns[2].ReadOnly = true;  // グループ
            DataInGridView_C.Columns[3].ReadOnly = true;  // アドレス
            DataInGridView_C.Columns[4].ReadOnly = false;  // 値   クリック可能にする
            DataInGridView_C.Columns[5].ReadOnly = true;  // 単位
            DataInGridView_C.Columns[6].ReadOnly = true;  // マーク
            DataInGridView_C.AlternatingRowsDefaultCellStyle.BackColor = Color.LemonChiffon;    // 縞々
            DataInGridView_C.CurrentCell = null;           // カレントセルの選択を行わない
            //  グリッドの初期高さ控え
            iBitOutGridHgt_C = BitOutGridView_C.Height;
            iBitInGridHgt_C = BitInGridView_C.Height;
            iDataOutGridHgt_C = DataOutGridView_C.Height;
            iDataInGridHgt_C = DataInGridView_C.Height;
        }
        //==============================================================
        //          最前面解除タイマ
        //  【機能】     一定時間後に最前面表示を解除する
        //==============================================================
        public void TopMostClearTimerOn()
        {
            // Starts a one-shot timer; after its 1000 ms interval the tick turns it off and clears
            // TopMost, so the form only briefly stays in front of other windows.
            TopMostClearTimer.Enabled = true;
        }
        private void TopMostClearTimer_Tick(object sender, EventArgs e)
        {
            TopMostClearTimer.Enabled = false;
            TopMost = false;
        }
        //==============================================================
        //          集中操作画面の初期化
        //  【機能】    集中操作ダイヤログにて起動された時のみ呼ばれる
        //==============================================================
        public void CcFormScrInit()
        {
            // Prepares the form for a new session: it clears selections, records the baseline
            // client height, schedules header painting and relayout, and copies the shared point
            // lists into the working lists. It must run before CcGridDataDsp, which resolves what
            // these lists hold. bEdit is reset so an untouched session writes nothing on close.
            BitOutGridView_C.CurrentCell = null;
            BitInGridView_C.CurrentCell = null;
            DataOutGridView_C.CurrentCell = null;
            DataInGridView_C.CurrentCell = null;
            iStandClientHgtC = ClientSize.Height;
            SelectInfoClear();       //カーソル初期化
            ColorBarTimerC.Enabled = true;
            //  集中制御出力ビットデータを転送
            Array.Copy(CDataBase.CtcBitOutDev, CcBitOutDev, CDataBase.iOutQty);
            Array.Copy(CDataBase.CtcBitInDev, CcBitInDev, CDataBase.iInQty);
            Array.Copy(CDataBase.CtcAngOutDev, CcAngOutDev, CDataBase.iOutAnQty);
            Array.Copy(CDataBase.CtcAngInDev, CcAngInDev, CDataBase.iInAnQty);
            bEdit = false;
            // The button label names the mode the next click switches to; this assumes the grids
            // are in address mode.
            AdrChgButton.Text = "ＴＡＧ";
        }
        //==============================================================
        //          集中制御モニタビットデータ表示
        //  【機能】   選択されたデータに従ってビット表示する
        //==============================================================
        public void CcGridDataDsp()
        {
            //  ビット表示バッファ
            CcBitOutDspBuff = new DIGTAL_DSPBUF[CDataBase.iOutQty];
            // Full rebuild in four stages for every grid: new zeroed buffers, definition lookup
            // from the working lists, current-state read, and grid row rebuild. The order matters:
            // the state reads use the kind, number and bit filled in by the lookup, and the row
            // builders show the states just read. Because the buffers are new, marks and pending
            // operator edits are dropped.
            CcBitInDspBuff = new DIGTAL_DSPBUF[CDataBase.iInQty];
            CcAnalogOutDspBuff = new ANALOG_DSPBUF[CDataBase.iOutAnQty];
            CcAnalogInDspBuff = new ANALOG_DSPBUF[CDataBase.iInAnQty];

            //  モニタ表示データバッファクリア
            Array.Clear(CcBitOutDspBuff, 0, CDataBase.iOutQty);
            Array.Clear(CcBitInDspBuff, 0, CDataBase.iInQty);
            Array.Clear(CcAnalogOutDspBuff, 0, CDataBase.iOutAnQty);
            Array.Clear(CcAnalogInDspBuff, 0, CDataBase.iInAnQty);
            CcDspBuffItmSet_BitOut();  //      表示バッファにアイテムを転送する
            CcDspBuffItmSet_BitIn();  //      表示バッファにアイテムを転送する
            CcDspBuffItmSet_AngOut();  //      表示バッファにアイテムを転送する
            CcDspBuffItmSet_AngIn();  //      表示バッファにアイテムを転送する
            CcBitOutCndReNew();    //  バッファの模擬データを表示する
            CcBitInCndReNew();    //  バッファの模擬データを表示する
            CcAngOutCndReNew();    //  バッファの模擬データを表示する
            CcAngInCndReNew();    //  バッファの模擬データを表示する
            CcBitOutGridView(); //  グリッドに表示　＊ＦｏｒｍのGrid
            CcBitInGridView(); //  グリッドに表示　＊ＦｏｒｍのGrid
            CcAngOutGridView(); //  グリッドに表示　＊ＦｏｒｍのGrid
            CcAngInGridView(); //  グリッドに表示　＊ＦｏｒｍのGrid
            BitOutGridView_C.CurrentCell = null;
            BitInGridView_C.CurrentCell = null;
            DataOutGridView_C.CurrentCell = null;
            DataInGridView_C.CurrentCell = null;
        }

        //==============================================================
        //          タイトル表示
        //  【機能】  タイトルバー、各欄のラベルに対し、色塗を行う
        //==============================================================
        private void KindColorPaint_C()
        {
            // Draws the title bar and the four header strips with CreateGraphics, so the drawing
            // is not kept by the controls and is redone from the timers after each Paint or
            // resize. If the title area has zero width or height (for example while minimized), it
            // returns before drawing any strip. For the lower strips the picture depends on the
            // drag flags: a gradient with label when idle, solid orange while dragging, and
            // nothing while only hovering, so the hover fill stays.
            Color col = SystemColors.Control;
           //  タイトルバー
            TitlePictureBox_C.Width = ClientSize.Width;
             Graphics TitleGraf = TitlePictureBox_C.CreateGraphics();
             if ((TitleGraf.VisibleClipBounds.Size.Width == 0) || (TitleGraf.VisibleClipBounds.Size.Height == 0))
                 return;
             LinearGradientBrush titleBrush = new LinearGradientBrush(
                TitleGraf.VisibleClipBounds, Color.White, Color.White, LinearGradientMode.Horizontal);
            //  色を指定
            ColorBlend titleBlend = new ColorBlend();
            titleBlend.Positions = new float[] { 0.0F, 0.5F, 1.0F };
            titleBlend.Colors = new Color[] {SystemColors.ControlDarkDark , col,
                                              SystemColors.ControlDarkDark  };
            titleBrush.InterpolationColors = titleBlend;
            TitleGraf.FillRectangle(titleBrush, TitleGraf.VisibleClipBounds);
            // The label is placed just left of centre: with the title at 1018 pixels wide, 1018 /
            // 2 - 42 = 467.
            int iLabelX = TitlePictureBox_C.Width / 2 - 42;        // アイテムの位置は少し左寄り
            Font titleFont = new Font("MS UI Gothic", 14, FontStyle.Bold);
            TitleGraf.DrawString("操作・監視", titleFont, Brushes.Gray, (float)iLabelX, (float)8);
             //  メモリレリーズ
            titleBrush.Dispose();
            TitleGraf.Dispose();
            titleFont.Dispose();
     //        ビット出力ラベル
            TitleGraf = BitOutPictureBox_C.CreateGraphics();
            titleBrush = new LinearGradientBrush(TitleGraf.VisibleClipBounds, SystemColors.Control,
                                                SystemColors.ControlDark, LinearGradientMode.Vertical);
            titleBrush.GammaCorrection = true;
            TitleGraf.FillRectangle(titleBrush, TitleGraf.VisibleClipBounds);
            Font rBitOutFont = new Font("MS UI Gothic", 9, FontStyle.Regular);
            TitleGraf.DrawString("PLCの接点出力(模擬の入力)", rBitOutFont, Brushes.Black, (float)170, (float)4);
            titleBrush.Dispose();
            TitleGraf.Dispose();
            //       ビット入力ラベル
            TitleGraf = BitInPictureBox_C.CreateGraphics();
            titleBrush = new LinearGradientBrush(TitleGraf.VisibleClipBounds, SystemColors.Control,
                                                SystemColors.ControlDark, LinearGradientMode.Vertical);
            titleBrush.GammaCorrection = true;
            TitleGraf.FillRectangle(titleBrush, TitleGraf.VisibleClipBounds);
            Font BitInFont = new Font("MS UI Gothic", 9, FontStyle.Regular);
            TitleGraf.DrawString("PLCの接点入力(模擬の出力)", BitInFont, Brushes.Black, (float)170, (float)4);
            titleBrush.Dispose();
            TitleGraf.Dispose();
            //   アナログ出力ラベル
            if ((!bDataOutPicIn_C) && (!bDataOutSelect_C))
            {
                TitleGraf = DataOutPictureBox_C.CreateGraphics();
                titleBrush = new LinearGradientBrush(TitleGraf.VisibleClipBounds,SystemColors.Control,
                                                    SystemColors.ControlDark, LinearGradientMode.Vertical);
                titleBrush.GammaCorrection = true;
                TitleGraf.FillRectangle(titleBrush, TitleGraf.VisibleClipBounds);
                Font rTrqLblFont = new Font("MS UI Gothic", 9, FontStyle.Regular);
                TitleGraf.DrawString("PLCの数値出力(模擬の入力)", rTrqLblFont, Brushes.Black, (float)170, (float)4);
                //  メモリレリーズ
                titleBrush.Dispose();
                TitleGraf.Dispose();
                rTrqLblFont.Dispose();
            }
            else if (bDataOutSelect_C)
            {
                TitleGraf = DataOutPictureBox_C.CreateGraphics();
                SolidBrush sbrush = new SolidBrush(Color.Orange);
                TitleGraf.FillRectangle(sbrush, TitleGraf.VisibleClipBounds);
                sbrush.Dispose();
                TitleGraf.Dispose();
            }
            // In the idle case this branch returns after drawing; with hover but no drag neither
            // branch draws, leaving the PeachPuff fill from MouseEnter.
            if ((!bDataIn_PicIn_C) && (!bDataIn_Select_C)) 
            {
                TitleGraf = DataInPictureBox_C.CreateGraphics();
                titleBrush = new LinearGradientBrush(TitleGraf.VisibleClipBounds, SystemColors.Control,
                                                    SystemColors.ControlDark, LinearGradientMode.Vertical);
                titleBrush.GammaCorrection = true;
                TitleGraf.FillRectangle(titleBrush, TitleGraf.VisibleClipBounds);
                Font rTrqLbl2Font = new Font("MS UI Gothic", 9, FontStyle.Regular);
                TitleGraf.DrawString("PLCの数値入力(模擬の出力)", rTrqLbl2Font, Brushes.Black, (float)170, (float)4);
                //  メモリレリーズ
                titleBrush.Dispose();
                TitleGraf.Dispose();
                rTrqLbl2Font.Dispose();
                return;
            }
            else
            {
                if (bDataIn_Select_C )
                {
                    TitleGraf = DataInPictureBox_C.CreateGraphics();
                    SolidBrush sbrush = new SolidBrush(Color.Orange);
                    TitleGraf.FillRectangle(sbrush, TitleGraf.VisibleClipBounds);
                    sbrush.Dispose();
                    TitleGraf.Dispose();
                }
            }
        }

        /// <summary>
        /// One-shot 10 ms tick that repaints headers and reapplies the layout. It is turned on by
        /// resize, title paint and CcFormScrInit; since the tick turns it off, a burst of such
        /// events within the interval produces a single repaint.
        /// </summary>
        private void ColorBarTimerC_Tick(object sender, EventArgs e)
        {
            ColorBarTimerC.Enabled = false;
            KindColorPaint_C();
            Cc_ControlCenter();     //  ウィンド変更の指示
        }

        /// <summary>
        /// Deferred header repaint without relayout; painting 10 ms after a strip's Paint event
        /// keeps the control's own painting from covering the CreateGraphics drawing.
        /// </summary>
        private void PaintDelayTimerC_Tick(object sender, EventArgs e)
        {
            PaintDelayTimerC.Enabled = false;
            KindColorPaint_C();
        }


        //==============================================================
        //          画面サイズ変更時のコントロールの配置
        //  【機能】   画面サイズ変更時のコントロールの配置を決める
        //==============================================================
        private void Cc_ControlCenter()
        {
            // Gives extra window height to the lower grids. iY is how far the client height
            // exceeds the baseline: at a baseline of 615 and a current height of 715, iY is 100
            // and each lower grid becomes its saved height plus 100. At or below the baseline iY
            // is 0, so the grids keep their saved heights and the form's scrolling is left to the
            // grids.
            int iX, iY;
            iX = iY = 0;
            if (ClientSize.Height > iStandClientHgtC)
            {
                iY = ClientSize.Height - iStandClientHgtC;
            }
            else
            {
                iY = 0; // 最小状態ならスクロールバーも表示しない
            }
            //  各コントロールの初期位置設定
            CtrlInitPos_C(iX, iY);
            //  グリッドの高さ変更（リサイズ対応）
            DataOutGridView_C.Height = iDataOutGridHgt_C + iY;
            DataInGridView_C.Height = iDataInGridHgt_C + iY;
        }

        /// <summary>
        /// Schedules a repaint on every size change. Minimizing while the main-minimized flag is
        /// clear marks this form as minimized on its own so SizeTimer_Tick leaves it alone. Any
        /// non-minimized state clears both flags, including the shared CComFunc.bMainMini.
        /// </summary>
        private void CtrlCentForm_SizeChanged(object sender, EventArgs e)
        {
            ColorBarTimerC.Enabled = true;
            if (WindowState == FormWindowState.Minimized)
            {
                if (!CComFunc.bMainMini) bSizeAlone = true;
                return;
            }
            CComFunc.bMainMini = false;
            bSizeAlone = false;
        }

        /// <summary>
        /// Drawing directly inside Paint would be covered by the control's own painting, so the
        /// title is redrawn from the timer shortly afterwards; KindColorPaint_C draws with
        /// CreateGraphics, which raises no Paint event, so this does not loop.
        /// </summary>
        private void TitlePictureBox_C_Paint(object sender, PaintEventArgs e)
        {
            ColorBarTimerC.Enabled = true;
        }

        /// <summary>
        /// The end of a drag resize relayouts and repaints once more through the same timer.
        /// </summary>
        private void CtrlCentForm_ResizeEnd(object sender, EventArgs e)
        {
            ColorBarTimerC.Enabled = true;
        }

        /// <summary>
        /// Each header strip's Paint only restarts the shared 10 ms repaint timer, so several
        /// strips painting together lead to one KindColorPaint_C call.
        /// </summary>
        private void BitOutPictureBox_C_Paint(object sender, PaintEventArgs e)
        {
            PaintDelayTimerC.Enabled = true;
        }

        private void BitInPictureBox_C_Paint(object sender, PaintEventArgs e)
        {
            PaintDelayTimerC.Enabled = true;
        }

        private void DataOutPictureBox_C_Paint(object sender, PaintEventArgs e)
        {
            PaintDelayTimerC.Enabled = true;
        }

        private void DataInPictureBox_C_Paint(object sender, PaintEventArgs e)
        {
            PaintDelayTimerC.Enabled = true;
        }

        //==============================================================
        //          ピクチャボックスのマウスイベント
        //  【機能】   マウスの移動進入/退避、クリックを認識する
        //==============================================================
        private void DataOutPictureBox_C_MouseEnter(object sender, EventArgs e)
        {
            // Marks the numeric-output strip as hovered and fills it PeachPuff as a sign it can be
            // dragged; KindColorPaint_C skips this strip while the flag is set.
            bDataOutPicIn_C = true;
            Graphics wGraf = DataOutPictureBox_C.CreateGraphics();
            SolidBrush rBrush = new SolidBrush(Color.PeachPuff);
            wGraf.FillRectangle(rBrush, wGraf.VisibleClipBounds);
            rBrush.Dispose();
            wGraf.Dispose();
        }

        private void DataOutPictureBox_C_MouseLeave(object sender, EventArgs e)
        {
            // Leaving the strip clears hover and schedules a repaint that restores the gradient
            // unless a drag is still active, in which case the strip stays orange.
            bDataOutPicIn_C = false;
            PaintDelayTimerC.Enabled = true;      //  繰り返し防止
        }

        private void DataOutPictureBox_C_MouseDown(object sender, MouseEventArgs e)
        {
            // A drag starts only with the left button and only while hovering; the screen Y
            // recorded here is where the first tick's movement is measured from.
            if (e.Button != MouseButtons.Left) return;
            if (bDataOutPicIn_C)
            {
                // TrnTimerC has no interval set in the designer, so it ticks at the Windows Forms
                // default of 100 ms while the button is held.
                TrnTimerC.Enabled = true;        //  ドラッグ移動スタート
                iMouse_Y = Cursor.Position.Y;
                bDataOutSelect_C = true;
            }
        }

        private void DataOutPictureBox_C_MouseUp(object sender, MouseEventArgs e)
        {
            // Releasing any button stops the drag, whatever button started it.
            TrnTimerC.Enabled = false;        //  ドラッグ移動ストップ
            bDataOutSelect_C = false;
        }

        private void DataOutPictureBox_C_Click(object sender, EventArgs e)
        {
        }

        //==============================================================
        //          移動ボタン
        //  【機能】    移動ボタンを押した時の挙動
        //==============================================================
        private void DownButton_C_MouseDown(object sender, MouseEventArgs e)
        {

        }

        private void DownButton_C_MouseUp(object sender, MouseEventArgs e)
        {

        }

        /// <summary>
        /// Moves the output splitter down by iMovePitch: the strip and the data grid's top move
        /// down, the bit grid grows and the data grid shrinks by the same amount. The move is
        /// refused unless the data grid stays taller than 20 pixels; from 252 with a pitch of 10,
        /// the data grid becomes 242, the bit grid 262 and the strip top 346.
        /// </summary>
        private void DataOutBarDown_C(int iMovePitch)
        {
            int iTop = DataOutPictureBox_C.Top;
            //  移動前後のグリッドの高さが20以上なら移動
            if (DataOutGridView_C.Height - iMovePitch > 20)
            {
                DataOutPictureBox_C.Top = iTop + iMovePitch;
                BitOutGridView_C.Height = BitOutGridView_C.Height + iMovePitch;
                DataOutGridView_C.Height = DataOutGridView_C.Height - iMovePitch;
                DataOutGridView_C.Top = DataOutGridView_C.Top + iMovePitch;
                iDataOutPic_YC = DataOutPictureBox_C.Top;
                iDataOutGrd_YC = DataOutGridView_C.Top;
                // The saved height leaves out the current window growth so Cc_ControlCenter can
                // add it back: with client 715, baseline 615 and a grid of 342, 242 is stored.
                iDataOutGridHgt_C = DataOutGridView_C.Height - (ClientSize.Height - iStandClientHgtC);
                iBitOutGridHgt_C = BitOutGridView_C.Height;
            }

        }

        /// <summary>
        /// Input-side twin of DataOutBarDown_C, trading height between the bit-input and
        /// numeric-input grids with the same 20-pixel limit.
        /// </summary>
        private void DataIn_BarDown_C(int iMovePitch)
        {
            int iTop = DataInPictureBox_C.Top;
            //  移動前後のグリッドの高さが20以上なら移動
            if (DataInGridView_C.Height - iMovePitch > 20)
            {
                DataInPictureBox_C.Top = iTop + iMovePitch;
                BitInGridView_C.Height = BitInGridView_C.Height + iMovePitch;
                DataInGridView_C.Height = DataInGridView_C.Height - iMovePitch;
                DataInGridView_C.Top = DataInGridView_C.Top + iMovePitch;
                iDataInPic_YC = DataInPictureBox_C.Top;
                iDataInGrd_YC = DataInGridView_C.Top;
                iDataInGridHgt_C = DataInGridView_C.Height - (ClientSize.Height - iStandClientHgtC);
                iBitInGridHgt_C = BitInGridView_C.Height;
            }

        }

        private void TrnTimerC_Tick(object sender, EventArgs e)
        {
            // Moves whichever splitter is being dragged by the cursor's movement since the last
            // tick: from a previous Y of 500 to 512 it calls the down move with 12. iMouse_Y is
            // updated even when a move is refused at the 20-pixel limit, so that movement is
            // dropped rather than saved up.
            int iPos_Y = Cursor.Position.Y;
            if (iPos_Y < iMouse_Y && bDataOutSelect_C)
            {
                DataOutBar_Up_C(iMouse_Y - iPos_Y);
            }
            else if (iPos_Y > iMouse_Y && bDataOutSelect_C)
            {
                DataOutBarDown_C(iPos_Y - iMouse_Y);
            }
            if (iPos_Y < iMouse_Y && bDataIn_Select_C)
            {
                DataIn_Bar_Up_C(iMouse_Y - iPos_Y);
            }
            else if (iPos_Y > iMouse_Y && bDataIn_Select_C)
            {
                DataIn_BarDown_C(iPos_Y - iMouse_Y);
            }

            iMouse_Y = iPos_Y;
        }

        private void UpButton_C_MouseDown(object sender, MouseEventArgs e)
        {

        }

        private void UpButton_C_MouseUp(object sender, MouseEventArgs e)
        {

        }
        //==============================================================
        //          データ欄の境界移動
        //  【機能】        境界を上に移動
        //==============================================================
        private void DataOutBar_Up_C(int iMovPitch)
        {
            // Moves the output splitter up: the bit grid shrinks and the data grid grows and rises
            // by the same pitch. This time the limit is on the bit grid, which must stay taller
            // than 20 pixels.
            int iTop = DataOutPictureBox_C.Top;
            //  移動前後のグリッドの高さが20以上なら移動
            if (BitOutGridView_C.Height - iMovPitch > 20)
            {
                DataOutPictureBox_C.Top = iTop - iMovPitch;
                BitOutGridView_C.Height -= iMovPitch;
                DataOutGridView_C.Height += iMovPitch;
                DataOutGridView_C.Top -= iMovPitch;
                iDataOutPic_YC = DataOutPictureBox_C.Top;
                iDataOutGrd_YC = DataOutGridView_C.Top;
                iDataOutGridHgt_C = DataOutGridView_C.Height - (ClientSize.Height - iStandClientHgtC);
                iBitOutGridHgt_C = BitOutGridView_C.Height;
            }

        }

        /// <summary>
        /// Input-side twin of DataOutBar_Up_C with the same limit on the bit-input grid.
        /// </summary>
        private void DataIn_Bar_Up_C(int iMovPitch)
        {
            int iTop = DataInPictureBox_C.Top;
            //  移動前後のグリッドの高さが20以上なら移動
            if (BitInGridView_C.Height - iMovPitch > 20)
            {
                DataInPictureBox_C.Top = iTop - iMovPitch;
                BitInGridView_C.Height -= iMovPitch;
                DataInGridView_C.Height += iMovPitch;
                DataInGridView_C.Top -= iMovPitch;
                iDataInPic_YC = DataInPictureBox_C.Top;
                iDataInGrd_YC = DataInGridView_C.Top;
                iDataInGridHgt_C = DataInGridView_C.Height - (ClientSize.Height - iStandClientHgtC);
                iBitInGridHgt_C = BitInGridView_C.Height;
 
            }

        }

        private void DataInPictureBox_C_MouseEnter(object sender, EventArgs e)
        {
            // Numeric-input strip hover, same as the output side: the flag blocks KindColorPaint_C
            // from overwriting the PeachPuff fill.
            bDataIn_PicIn_C = true;
            Graphics wGraf = DataInPictureBox_C.CreateGraphics();
            SolidBrush rBrush = new SolidBrush(Color.PeachPuff);
            wGraf.FillRectangle(rBrush, wGraf.VisibleClipBounds);
            rBrush.Dispose();
            wGraf.Dispose();
        }

        private void DataInPictureBox_C_MouseLeave(object sender, EventArgs e)
        {
            // Clears hover and schedules the gradient repaint for the input strip.
            bDataIn_PicIn_C = false;
            PaintDelayTimerC.Enabled = true;      //  繰り返し防止
        }

        private void DataInPictureBox_C_MouseDown(object sender, MouseEventArgs e)
        {
            // Starts the input-side drag; iMouse_Y is shared with the output side, which works
            // because only one strip can hold the mouse button at a time.
            if (e.Button != MouseButtons.Left) return;
            if (bDataIn_PicIn_C)
            {
                TrnTimerC.Enabled = true;        //  ドラッグ移動スタート
                iMouse_Y = Cursor.Position.Y;
                bDataIn_Select_C = true;
            }
        }

        private void DataInPictureBox_C_MouseUp(object sender, MouseEventArgs e)
        {
            // Ends the input-side drag on any button release.
            TrnTimerC.Enabled = false;        //  ドラッグ移動ストップ
            bDataIn_Select_C = false;
        }

        private void DataInPictureBox_C_Click(object sender, EventArgs e)
        {
            
        }

        ///////////////////////////////////////
        ///モニタグリッド
        ////////////////////////////////////////
        private void BitOutGridView_C_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            
            // Clearing the other grids' current cells keeps only one grid showing a selection. A
            // click in the mark column (5) of a data row, with any button, toggles the mark and
            // restores the stripe colour on unmark (even rows White, odd LemonChiffon, as set by
            // the alternating row style). Any other non-right click records this grid's selection;
            // a header click has row -1, which counts as no selection.
            BitInGridView_C.CurrentCell = null;
            DataOutGridView_C.CurrentCell = null;
            DataInGridView_C.CurrentCell = null;

            // RowIndex >= 0 keeps a header click from indexing the buffer with -1.
            if (e.ColumnIndex == 5 && e.RowIndex >= 0)
            {
                if (!CcBitOutDspBuff[e.RowIndex].bMark)
                {
                    CcBitOutDspBuff[e.RowIndex].bMark = true;
                    BitOutGridView_C[5, e.RowIndex].Style.BackColor = Color.PowderBlue;
                }
                else
                {
                    CcBitOutDspBuff[e.RowIndex].bMark = false;
                    if ((e.RowIndex % 2) == 0)
                        BitOutGridView_C[5, e.RowIndex].Style.BackColor = Color.White;
                    else
                        BitOutGridView_C[5, e.RowIndex].Style.BackColor = Color.LemonChiffon;
                }
                BitOutGridView_C.CurrentCell = null;      // カレントセル消失
                SelectInfoClear();       //カーソル初期化
                return;
            }

            // Right clicks keep the previous selection so that the palette opened by the
            // MouseClick handler inserts above the row already chosen.
            if (e.Button != MouseButtons.Right)
            {
                SelectInfoClear();       //カーソル初期化
                iSelCellBitOut_Col = e.ColumnIndex;
                iSelCellBitOut_Row = e.RowIndex;
                return;
            }
        }

        /// <summary>
        /// Same handling as the bit-output grid: column 5 toggles the mark, other left or middle
        /// clicks record the bit-input selection. Double clicks in the state column also reach
        /// DataGridView's double-click handler, which toggles the pending state.
        /// </summary>
        private void BitInGridView_C_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
           
            BitOutGridView_C.CurrentCell = null;
            DataOutGridView_C.CurrentCell = null;
            DataInGridView_C.CurrentCell = null;
            if (e.ColumnIndex == 5 && e.RowIndex >= 0)
            {
                if (!CcBitInDspBuff[e.RowIndex].bMark)
                {
                    CcBitInDspBuff[e.RowIndex].bMark = true;
                    BitInGridView_C[5, e.RowIndex].Style.BackColor = Color.PowderBlue;
                }
                else
                {
                    CcBitInDspBuff[e.RowIndex].bMark = false;
                    if ((e.RowIndex % 2) == 0)
                        BitInGridView_C[5, e.RowIndex].Style.BackColor = Color.White;
                    else
                        BitInGridView_C[5, e.RowIndex].Style.BackColor = Color.LemonChiffon;
                }
                BitInGridView_C.CurrentCell = null;      // カレントセル消失
                SelectInfoClear();       //カーソル初期化
                return;
            }

            if (e.Button != MouseButtons.Right)
            {
                SelectInfoClear();       //カーソル初期化
                iSelCellBitIn_Col = e.ColumnIndex;
                iSelCellBitIn_Row = e.RowIndex;
                return;
            }
        }

        /// <summary>
        /// Numeric grids keep the mark in column 6 because column 5 holds the unit; otherwise the
        /// handling matches the bit grids.
        /// </summary>
        private void DataOutGridView_C_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            BitOutGridView_C.CurrentCell = null;
            BitInGridView_C.CurrentCell = null;
            DataInGridView_C.CurrentCell = null;
            if (e.ColumnIndex == 6 && e.RowIndex >= 0)
            {
                if (!CcAnalogOutDspBuff[e.RowIndex].bMark)
                {
                    CcAnalogOutDspBuff[e.RowIndex].bMark = true;
                    DataOutGridView_C[6, e.RowIndex].Style.BackColor = Color.PowderBlue;
                }
                else
                {
                    CcAnalogOutDspBuff[e.RowIndex].bMark = false;
                    if ((e.RowIndex % 2) == 0)
                        DataOutGridView_C[6, e.RowIndex].Style.BackColor = Color.White;
                    else
                        DataOutGridView_C[6, e.RowIndex].Style.BackColor = Color.LemonChiffon;
                }
                DataOutGridView_C.CurrentCell = null;      // カレントセル消失
                SelectInfoClear();       //カーソル初期化
                return;
            }

            if (e.Button != MouseButtons.Right)
            {
                SelectInfoClear();       //カーソル初期化
                iSelCellAngOut_Col = e.ColumnIndex;
                iSelCellAngOut_Row = e.RowIndex;
            }
            return;
        }

        /// <summary>
        /// Numeric-input version; a click that begins editing the value column is also recorded
        /// here as the selection, although CellEndEdit clears it again.
        /// </summary>
        private void DataInGridView_C_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            BitOutGridView_C.CurrentCell = null;
            BitInGridView_C.CurrentCell = null;
            DataOutGridView_C.CurrentCell = null;
            if (e.ColumnIndex == 6 && e.RowIndex >= 0)
            {
                if (!CcAnalogInDspBuff[e.RowIndex].bMark)
                {
                    CcAnalogInDspBuff[e.RowIndex].bMark = true;
                    DataInGridView_C[6, e.RowIndex].Style.BackColor = Color.PowderBlue;
                }
                else
                {
                    CcAnalogInDspBuff[e.RowIndex].bMark = false;
                    if ((e.RowIndex % 2) == 0)
                        DataInGridView_C[6, e.RowIndex].Style.BackColor = Color.White;
                    else
                        DataInGridView_C[6, e.RowIndex].Style.BackColor = Color.LemonChiffon;
                }
                DataInGridView_C.CurrentCell = null;      // カレントセル消失
                SelectInfoClear();       //カーソル初期化
                return;
            }

            if (e.Button != MouseButtons.Right)
            {
                SelectInfoClear();       //カーソル初期化
                iSelCellAngIn_Col = e.ColumnIndex;
                iSelCellAngIn_Row = e.RowIndex;
                return;
            }
        }
        //==============================================================
        //      表示設定用ビットデータをセット
        //  【機能】ディジタルビットデータからアイテムを表示バッファにセットする
        //==============================================================
        public void CcDspBuffItmSet_BitOut()
        {
            // Resolves each configured bit output to its definition. The definition row is sDevKnd
            // - 1 and the column is the index found by GetBitOutDevPos; found entries copy the
            // name, tag, group, image and type fields. A missing definition yields a placeholder
            // with kind 1 and the name "消滅", so the row still shows and the list end marker
            // (sDevKnd <= 0) is not hit early; fields not written keep their previous contents.
            // Marks, pending flags and states are never written here, so they stay tied to the
            // buffer index.
            int i;
            for (i = 0; i < CDataBase.iOutQty; i++)
            {
                // The first empty working entry ends the pass, so entries after a gap would never
                // be displayed; the add and delete routines keep the list packed to prevent gaps.
                if (CcBitOutDev[i].sDevKnd <= 0)       // 項目の入ってない先に行ったら終わる
                    break;
                int iPos;
                short sKind = CcBitOutDev[i].sDevKnd;
                iPos = GetBitOutDevPos(sKind, CcBitOutDev[i].iDevNmb, CcBitOutDev[i].iDevBit);
                if (iPos >= 0)
                {
                    CcBitOutDspBuff[i].sDevKnd = CDataBase.DgtOut_Def[sKind - 1, iPos].sDevKnd;
                    CcBitOutDspBuff[i].strDgDevNmb = CDataBase.DgtOut_Def[sKind - 1, iPos].strDgDevNmb;
                    CcBitOutDspBuff[i].strDigitalName = CDataBase.DgtOut_Def[sKind - 1, iPos].strDigitalName;
                    CcBitOutDspBuff[i].strDgTagName = CDataBase.DgtOut_Def[sKind - 1, iPos].strDgTagName;
                    CcBitOutDspBuff[i].sGrpNmb = CDataBase.DgtOut_Def[sKind - 1, iPos].sGrpNmb;
                    CcBitOutDspBuff[i].iImgNmb = CDataBase.DgtOut_Def[sKind - 1, iPos].iImgNmb;
                    CcBitOutDspBuff[i].sDigitalType = CDataBase.DgtOut_Def[sKind - 1, iPos].sDigitalType;
                    CcBitOutDspBuff[i].sActType = CDataBase.DgtOut_Def[sKind - 1, iPos].sActType;
                    CcBitOutDspBuff[i].sCuplNmb = CDataBase.DgtOut_Def[sKind - 1, iPos].sCuplNmb;
                    CcBitOutDspBuff[i].iDevNmb = CDataBase.DgtOut_Def[sKind - 1, iPos].iDevNmb;
                    CcBitOutDspBuff[i].iDevBit = CDataBase.DgtOut_Def[sKind - 1, iPos].iDevBit;
                }
                else
                {
                    CcBitOutDspBuff[i].sDevKnd = 1; //コア
                    CcBitOutDspBuff[i].strDgDevNmb = "";
                    CcBitOutDspBuff[i].strDigitalName = "消滅";
                }
            }
        }
        /// <summary>
        /// Resolves bit inputs the same way, except kind 8, which is read from InnerDev_Def row 0
        /// indexed directly by the device number, with fixed image 113 and zero group, type, action
        /// and link values.
        /// </summary>
        public void CcDspBuffItmSet_BitIn()
        {
            int i;
            for (i = 0; i < CDataBase.iInQty; i++)
            {
                if (CcBitInDev[i].sDevKnd <= 0)       // 項目の入ってない先に行ったら終わる
                    break;
                int iPos;
                short sKind = CcBitInDev[i].sDevKnd;
                // Kind 8 never goes through GetBitInDevPos, so no DgtIn_Def row is needed for it.
                if (sKind != 8)        // 内部デバイス以外
                {
                    iPos = GetBitInDevPos(sKind, CcBitInDev[i].iDevNmb, CcBitInDev[i].iDevBit);
                    if (iPos >= 0)
                    {
                        CcBitInDspBuff[i].sDevKnd = CDataBase.DgtIn_Def[sKind - 1, iPos].sDevKnd;
                        CcBitInDspBuff[i].strDgDevNmb = CDataBase.DgtIn_Def[sKind - 1, iPos].strDgDevNmb;
                        CcBitInDspBuff[i].strDigitalName = CDataBase.DgtIn_Def[sKind - 1, iPos].strDigitalName;
                        CcBitInDspBuff[i].strDgTagName = CDataBase.DgtIn_Def[sKind - 1, iPos].strDgTagName;
                        CcBitInDspBuff[i].sGrpNmb = CDataBase.DgtIn_Def[sKind - 1, iPos].sGrpNmb;
                        CcBitInDspBuff[i].iImgNmb = CDataBase.DgtIn_Def[sKind - 1, iPos].iImgNmb;
                        CcBitInDspBuff[i].sDigitalType = CDataBase.DgtIn_Def[sKind - 1, iPos].sDigitalType;
                        CcBitInDspBuff[i].sActType = CDataBase.DgtIn_Def[sKind - 1, iPos].sActType;
                        CcBitInDspBuff[i].sCuplNmb = CDataBase.DgtIn_Def[sKind - 1, iPos].sCuplNmb;
                        CcBitInDspBuff[i].iDevNmb = CDataBase.DgtIn_Def[sKind - 1, iPos].iDevNmb;
                        CcBitInDspBuff[i].iDevBit = CDataBase.DgtIn_Def[sKind - 1, iPos].iDevBit;
                    }
                    else
                    {
                        CcBitInDspBuff[i].sDevKnd = 1; //コア
                        CcBitInDspBuff[i].strDgDevNmb = "";
                        CcBitInDspBuff[i].strDigitalName = "消滅";
                    }
                }
                else
                {
                    CcBitInDspBuff[i].sDevKnd = CcBitInDev[i].sDevKnd;
                    CcBitInDspBuff[i].strDgDevNmb = CDataBase.InnerDev_Def[0, CcBitInDev[i].iDevNmb].strInnDevNmb;
                    CcBitInDspBuff[i].strDigitalName = CDataBase.InnerDev_Def[0, CcBitInDev[i].iDevNmb].strInnDevName;
                    CcBitInDspBuff[i].strDgTagName = "";
                    CcBitInDspBuff[i].sGrpNmb = 0;
                    CcBitInDspBuff[i].iImgNmb = 113;
                    CcBitInDspBuff[i].sDigitalType = 0;
                    CcBitInDspBuff[i].sActType = 0;
                    CcBitInDspBuff[i].sCuplNmb = 0;
                    CcBitInDspBuff[i].iDevNmb = CDataBase.InnerDev_Def[0, CcBitInDev[i].iDevNmb].iDevNmb;
                    CcBitInDspBuff[i].iDevBit = 0;
                }
            }
        }
        //==============================================================
        //      表示設定用アナログデータをセット
        //  【機能】アナログデータからアイテムを表示バッファにセットする
        //==============================================================
        public void CcDspBuffItmSet_AngOut()
        {
            // Resolves numeric outputs from AngOut_Def, copying display fields, unit, decimal
            // places and the dConstA and dConstB constants that CcAngOutCndReNew later passes to
            // the scaling routine.
            int i;
            for (i = 0; i < CDataBase.iOutAnQty; i++)
            {
                if (CcAngOutDev[i].sDevKnd <= 0)       // 項目の入ってない先に行ったら終わる
                    break;
                int iPos;
                short sKind = CcAngOutDev[i].sDevKnd;
                iPos = GetAngOutDevPos(sKind, CcAngOutDev[i].iDevNmb, CcAngOutDev[i].iDevBit);
                if (iPos >= 0)
                {
                    CcAnalogOutDspBuff[i].sDevKnd = CDataBase.AngOut_Def[sKind - 1, iPos].sDevKnd;
                    CcAnalogOutDspBuff[i].strAngDevNmb = CDataBase.AngOut_Def[sKind - 1, iPos].strAngDevNmb;
                    CcAnalogOutDspBuff[i].strAnalogName = CDataBase.AngOut_Def[sKind - 1, iPos].strAnalogName;
                    CcAnalogOutDspBuff[i].strAngTagName = CDataBase.AngOut_Def[sKind - 1, iPos].strAngTagName;
                    CcAnalogOutDspBuff[i].sGrpNmb = CDataBase.AngOut_Def[sKind - 1, iPos].sGrpNmb;
                    CcAnalogOutDspBuff[i].iImgNmb = CDataBase.AngOut_Def[sKind - 1, iPos].iImgNmb;
                    CcAnalogOutDspBuff[i].sAnalogType = CDataBase.AngOut_Def[sKind - 1, iPos].sAnalogType;
                    CcAnalogOutDspBuff[i].sDp = CDataBase.AngOut_Def[sKind - 1, iPos].sDp;
                    CcAnalogOutDspBuff[i].strUnit = CDataBase.AngOut_Def[sKind - 1, iPos].strUnit;
                    CcAnalogOutDspBuff[i].sAnalogType = CDataBase.AngOut_Def[sKind - 1, iPos].sAnalogType;
                    CcAnalogOutDspBuff[i].iScaleX1 = CDataBase.AngOut_Def[sKind - 1, iPos].iScaleX1;
                    CcAnalogOutDspBuff[i].iScaleY1 = CDataBase.AngOut_Def[sKind - 1, iPos].iScaleY1;
                    CcAnalogOutDspBuff[i].iScaleX2 = CDataBase.AngOut_Def[sKind - 1, iPos].iScaleX2;
                    CcAnalogOutDspBuff[i].iScaleY2 = CDataBase.AngOut_Def[sKind - 1, iPos].iScaleY2;
                    CcAnalogOutDspBuff[i].iDevNmb = CDataBase.AngOut_Def[sKind - 1, iPos].iDevNmb;
                    CcAnalogOutDspBuff[i].dConstA = CDataBase.AngOut_Def[sKind - 1, iPos].dConstA;
                    CcAnalogOutDspBuff[i].dConstB = CDataBase.AngOut_Def[sKind - 1, iPos].dConstB;
                }
                else
                {
                    CcAnalogOutDspBuff[i].sDevKnd = 1; //コア
                    CcAnalogOutDspBuff[i].strAngDevNmb = "";
                    CcAnalogOutDspBuff[i].strAnalogName = "消滅";
                }
            }
        }
        /// <summary>
        /// Resolves numeric inputs; kind 9 is read from InnerDev_Def row 1 by device number, taking
        /// its decimal places and unit from there and fixed values for the rest: image 116, type 4,
        /// scale points (0,0) and (1,1), dConstA 1 and dConstB 0.
        /// </summary>
        public void CcDspBuffItmSet_AngIn()
        {
            int i;
            for (i = 0; i < CDataBase.iInAnQty; i++)
            {
                if (CcAngInDev[i].sDevKnd <= 0)       // 項目の入ってない先に行ったら終わる
                    break;
                int iPos;
                short sKind = CcAngInDev[i].sDevKnd;
                if (sKind != 9)        // 内部デバイス以外
                {
                    iPos = GetAngInDevPos(sKind, CcAngInDev[i].iDevNmb, CcAngInDev[i].iDevBit);
                    if (iPos >= 0)
                    {
                        CcAnalogInDspBuff[i].sDevKnd = CDataBase.AngIn_Def[sKind - 1, iPos].sDevKnd;
                        CcAnalogInDspBuff[i].strAngDevNmb = CDataBase.AngIn_Def[sKind - 1, iPos].strAngDevNmb;
                        CcAnalogInDspBuff[i].strAnalogName = CDataBase.AngIn_Def[sKind - 1, iPos].strAnalogName;
                        CcAnalogInDspBuff[i].strAngTagName = CDataBase.AngIn_Def[sKind - 1, iPos].strAngTagName;
                        CcAnalogInDspBuff[i].sGrpNmb = CDataBase.AngIn_Def[sKind - 1, iPos].sGrpNmb;
                        CcAnalogInDspBuff[i].iImgNmb = CDataBase.AngIn_Def[sKind - 1, iPos].iImgNmb;
                        CcAnalogInDspBuff[i].sAnalogType = CDataBase.AngIn_Def[sKind - 1, iPos].sAnalogType;
                        CcAnalogInDspBuff[i].sDp = CDataBase.AngIn_Def[sKind - 1, iPos].sDp;
                        CcAnalogInDspBuff[i].strUnit = CDataBase.AngIn_Def[sKind - 1, iPos].strUnit;
                        CcAnalogInDspBuff[i].iScaleX1 = CDataBase.AngIn_Def[sKind - 1, iPos].iScaleX1;
                        CcAnalogInDspBuff[i].iScaleY1 = CDataBase.AngIn_Def[sKind - 1, iPos].iScaleY1;
                        CcAnalogInDspBuff[i].iScaleX2 = CDataBase.AngIn_Def[sKind - 1, iPos].iScaleX2;
                        CcAnalogInDspBuff[i].iScaleY2 = CDataBase.AngIn_Def[sKind - 1, iPos].iScaleY2;
                        CcAnalogInDspBuff[i].iDevNmb = CDataBase.AngIn_Def[sKind - 1, iPos].iDevNmb;
                        CcAnalogInDspBuff[i].dConstA = CDataBase.AngIn_Def[sKind - 1, iPos].dConstA;
                        CcAnalogInDspBuff[i].dConstB = CDataBase.AngIn_Def[sKind - 1, iPos].dConstB;
                    }
                    else
                    {
                        CcAnalogInDspBuff[i].sDevKnd = 1; //コア
                        CcAnalogInDspBuff[i].strAngDevNmb = "";
                        CcAnalogInDspBuff[i].strAnalogName = "消滅";
                    }
                }
                else
                {
                    CcAnalogInDspBuff[i].sDevKnd = CcAngInDev[i].sDevKnd;
                    CcAnalogInDspBuff[i].strAngDevNmb = CDataBase.InnerDev_Def[1, CcAngInDev[i].iDevNmb].strInnDevNmb;
                    CcAnalogInDspBuff[i].strAnalogName = CDataBase.InnerDev_Def[1, CcAngInDev[i].iDevNmb].strInnDevName;
                    CcAnalogInDspBuff[i].strAngTagName = "";
                    CcAnalogInDspBuff[i].sGrpNmb = 0;
                    CcAnalogInDspBuff[i].iImgNmb = 116;
                    CcAnalogInDspBuff[i].sAnalogType = 4;
                    CcAnalogInDspBuff[i].sDp = CDataBase.InnerDev_Def[1, CcAngInDev[i].iDevNmb].sDp;
                    CcAnalogInDspBuff[i].strUnit = CDataBase.InnerDev_Def[1, CcAngInDev[i].iDevNmb].strUnit;
                    CcAnalogInDspBuff[i].iScaleX1 = 0;
                    CcAnalogInDspBuff[i].iScaleY1 = 0;
                    CcAnalogInDspBuff[i].iScaleX2 = 1;
                    CcAnalogInDspBuff[i].iScaleY2 = 1;
                    CcAnalogInDspBuff[i].iDevNmb = CcAngInDev[i].iDevNmb;
                    CcAnalogInDspBuff[i].dConstA = 1;
                    CcAnalogInDspBuff[i].dConstB = 0;
                }
            }
        }
        //==============================================================
        //      ビット出力データテーブル上の位置を求める
        //  【機能】
        //==============================================================
        private int GetBitOutDevPos(short sDevKnd, int iDevNmb, int iDevBit)
        {
            // Linear search of definition row sDevKnd - 1 for the first entry matching kind,
            // number and bit, returning its column or -1. The search stops early at the first
            // entry with sDevKnd <= 0, so definitions after an empty entry are never found.
            // sDevKnd must be at least 1 because it is used as row index minus one.
            int i;
            i = 0;
            while (i < CDataBase.iDgtOutDefMax)
            {
                if (CDataBase.DgtOut_Def[sDevKnd - 1, i].sDevKnd <= 0) //領域アクセスガードのため
                    break;
                if (CDataBase.DgtOut_Def[sDevKnd - 1, i].sDevKnd == sDevKnd && CDataBase.DgtOut_Def[sDevKnd - 1, i].iDevNmb == iDevNmb &&
                                                        CDataBase.DgtOut_Def[sDevKnd - 1, i].iDevBit == iDevBit)
                {
                    return (i);
                }
                i++;
            }
            return (-1);
        }
        /// <summary>
        /// Bit-input lookup; same search rule over DgtIn_Def with iDgtInDefMax as the bound.
        /// </summary>
        private int GetBitInDevPos(short sDevKnd, int iDevNmb, int iDevBit)
        {
            int i;
            i = 0;
            while (i < CDataBase.iDgtInDefMax)
            {
                if (CDataBase.DgtIn_Def[sDevKnd - 1, i].sDevKnd <= 0) //領域アクセスガードのため
                    break;
                if (CDataBase.DgtIn_Def[sDevKnd - 1, i].sDevKnd == sDevKnd && CDataBase.DgtIn_Def[sDevKnd - 1, i].iDevNmb == iDevNmb &&
                                                       CDataBase.DgtIn_Def[sDevKnd - 1, i].iDevBit == iDevBit)
                {
                    return (i);
                }
                i++;
            }
            return (-1);
        }
        //==============================================================
        //      アナログ出力データテーブル上の位置を求める
        //  【機能】
        //==============================================================
        private int GetAngOutDevPos(short sDevKnd, int iDevNmb, int iDevBit)
        {
            // Numeric-output lookup over AngOut_Def. The bit argument is compared as well, so a
            // numeric definition is found only when its stored bit matches the configured one.
            int i;
            i = 0;
            while (i < CDataBase.iAngOutDefMax)
            {
                if (CDataBase.AngOut_Def[sDevKnd - 1, i].sDevKnd <= 0) //領域アクセスガードのため
                    break;
                if (CDataBase.AngOut_Def[sDevKnd - 1, i].sDevKnd == sDevKnd && CDataBase.AngOut_Def[sDevKnd - 1, i].iDevNmb == iDevNmb &&
                                                        CDataBase.AngOut_Def[sDevKnd - 1, i].iDevBit == iDevBit)
                {
                    return (i);
                }
                i++;
            }
            return (-1);
        }
        /// <summary>
        /// Numeric-input lookup over AngIn_Def with the same early stop and -1 on no match.
        /// </summary>
        private int GetAngInDevPos(short sDevKnd, int iDevNmb, int iDevBit)
        {
            int i;
            i = 0;
            while (i < CDataBase.iAngInDefMax)
            {
                if (CDataBase.AngIn_Def[sDevKnd - 1, i].sDevKnd <= 0) //領域アクセスガードのため
                    break;
                if (CDataBase.AngIn_Def[sDevKnd - 1, i].sDevKnd == sDevKnd && CDataBase.AngIn_Def[sDevKnd - 1, i].iDevNmb == iDevNmb &&
                                                       CDataBase.AngIn_Def[sDevKnd - 1, i].iDevBit == iDevBit)
                {
                    return (i);
                }
                i++;
            }
            return (-1);
        }
        //==============================================================
        //      アイテムの設定
        //  【機能】  候補一覧で選ばれたアイテムを登録する
        //==============================================================
        public bool IoItmSet(int iScreenNmb, short sDevKnd, int iDevNmb, int iDevBit)
        {
            // Dispatches a chosen palette item by screen number: 1 bit output, 0 bit input, 3
            // numeric output, and any other value numeric input. These match the numbers the
            // MouseClick handlers pass to PaletteDspInit (2 is used for numeric input). bEdit is
            // set even when the item is rejected; false is returned only for a duplicate.
            bool bRet = true;
            if (iScreenNmb == 1)
            {
                bRet = IoItmSet_BitOut(sDevKnd, iDevNmb, iDevBit);
            }
            else if (iScreenNmb == 0)
            {
                bRet = IoItmSet_BitIn(sDevKnd, iDevNmb, iDevBit);
            }
            else if (iScreenNmb == 3)
            {
                bRet = IoItmSet_DataOut(sDevKnd, iDevNmb, iDevBit);
            }
            else
            {
                bRet = IoItmSet_DataIn(sDevKnd, iDevNmb, iDevBit);
            }
            bEdit = true;
            return bRet;
        }
        /// <summary>
        /// Adds a bit-output item. A matching kind, number and bit already in the list cancels with
        /// false. With no selected row the item goes into the first empty slot; with a selection it
        /// is inserted above the selected row. Afterwards the list is resolved, read and redrawn,
        /// and with an insert the new item's row is selected.
        /// </summary>
        private bool IoItmSet_BitOut(short sDevKnd, int iDevNmb, int iDevBit)
        {
            int i, j;
            bool bRet = true;
            //  すでに同一アイイテムが設定されて場合はキャンセル
            i = 0;
            while (i < CDataBase.iOutQty)
            {
                if (CcBitOutDev[i].sDevKnd <= 0)
                    break;
                if (CcBitOutDev[i].sDevKnd == sDevKnd && CcBitOutDev[i].iDevNmb == iDevNmb && CcBitOutDev[i].iDevBit == iDevBit)
                {
                    return (false);     // 同一アイイテムが設定済みならキャンセル
                }
                i++;
            }
            // Insert trace: with A, B, C at 0 to 2 and row 1 selected, the shift loop starts at
            // the first empty slot 3, copying C to 3 and then B to 2, and the new item is written
            // at 1, giving A, new, B, C.
            if (iSelCellBitOut_Row < 0)
            {
                i = 0;
                //  項目の入ってない先頭位置を探す
                while (i < CDataBase.iOutQty)
                {
                    if (CcBitOutDev[i].sDevKnd <= 0)
                        break;
                    i++;
                }
                //  項目登録
                CcBitOutDev[i].sDevKnd = sDevKnd;
                CcBitOutDev[i].iDevNmb = iDevNmb;
                CcBitOutDev[i].iDevBit = iDevBit;
            }
            //  挿入の場合
            else
            {
                //  挿入ポイント探し
                i = 0;
                while (i < CDataBase.iOutQty)
                {
                    if (CcBitOutDev[i].sDevKnd <= 0)
                        break;
                    i++;
                }
                //  挿入ポイントへ移動
                for (j = i; j > iSelCellBitOut_Row; j--)
                {
                    CcBitOutDev[j] = CcBitOutDev[j - 1];
                }
                //  項目登録
                CcBitOutDev[iSelCellBitOut_Row].sDevKnd = sDevKnd;
                CcBitOutDev[iSelCellBitOut_Row].iDevNmb = iDevNmb;
                CcBitOutDev[iSelCellBitOut_Row].iDevBit = iDevBit;
            }
            //  状態リフレッシュ
            CcDspBuffItmSet_BitOut();
            CcBitOutCndReNew();
            CcBitOutGridView();
            if (iSelCellBitOut_Row < 0)
            {
                BitOutGridView_C.CurrentCell = null;
            }
            else
            {
                // The selected row index is kept, so it now points at the new item and the next
                // add from the palette inserts above it.
                BitOutGridView_C[0, iSelCellBitOut_Row].Selected = true;
            }
            return (bRet);
        }
        /// <summary>
        /// Bit-input version of IoItmSet_BitOut: same duplicate check, append-or-insert rule and
        /// refresh of only this grid.
        /// </summary>
        private bool IoItmSet_BitIn(short sDevKnd, int iDevNmb, int iDevBit)
        {
            int i, j;
            bool bRet = true;
            //  すでに同一アイイテムが設定されて場合はキャンセル
            i = 0;
            while (i < CDataBase.iInQty)
            {
                if (CcBitInDev[i].sDevKnd <= 0)
                    break;
                if (CcBitInDev[i].sDevKnd == sDevKnd && CcBitInDev[i].iDevNmb == iDevNmb && CcBitInDev[i].iDevBit == iDevBit)
                {
                    return (false);     // 同一アイイテムが設定済みならキャンセル
                }
                i++;
            }
            if (iSelCellBitIn_Row < 0)
            {
                i = 0;
                //  項目の入ってない先頭位置を探す
                while (i < CDataBase.iInQty)
                {
                    if (CcBitInDev[i].sDevKnd <= 0)
                        break;
                    i++;
                }
                //  項目登録
                CcBitInDev[i].sDevKnd = sDevKnd;
                CcBitInDev[i].iDevNmb = iDevNmb;
                CcBitInDev[i].iDevBit = iDevBit;
            }
            //  挿入の場合
            else
            {
                //  挿入ポイント探し
                i = 0;
                while (i < CDataBase.iInQty)
                {
                    if (CcBitInDev[i].sDevKnd <= 0)
                        break;
                    i++;
                }
                //  挿入ポイントへ移動
                for (j = i; j > iSelCellBitIn_Row; j--)
                {
                    CcBitInDev[j] = CcBitInDev[j - 1];
                }
                //  項目登録
                CcBitInDev[iSelCellBitIn_Row].sDevKnd = sDevKnd;
                CcBitInDev[iSelCellBitIn_Row].iDevNmb = iDevNmb;
                CcBitInDev[iSelCellBitIn_Row].iDevBit = iDevBit;
            }
            //  状態リフレッシュ
            CcDspBuffItmSet_BitIn();
            CcBitInCndReNew();
            CcBitInGridView();
            if (iSelCellBitIn_Row < 0)
            {
                BitInGridView_C.CurrentCell = null;
            }
            else
            {
                BitInGridView_C[0, iSelCellBitIn_Row].Selected = true;
            }
            return (bRet);
        }
        /// <summary>
        /// Numeric-output version; duplicates are again judged on kind, number and bit.
        /// </summary>
        private bool IoItmSet_DataOut(short sDevKnd, int iDevNmb, int iDevBit)
        {
            int i, j;
            bool bRet = true;
            //  すでに同一アイイテムが設定されて場合はキャンセル
            i = 0;
            while (i < CDataBase.iOutAnQty)
            {
                if (CcAngOutDev[i].sDevKnd <= 0)
                    break;
                if (CcAngOutDev[i].sDevKnd == sDevKnd && CcAngOutDev[i].iDevNmb == iDevNmb && CcAngOutDev[i].iDevBit == iDevBit)
                {
                    return (false);     // 同一アイイテムが設定済みならキャンセル
                }
                i++;
            }
            if (iSelCellAngOut_Row < 0)
            {
                i = 0;
                //  項目の入ってない先頭位置を探す
                while (i < CDataBase.iOutAnQty)
                {
                    if (CcAngOutDev[i].sDevKnd <= 0)
                        break;
                    i++;
                }
                //  項目登録
                CcAngOutDev[i].sDevKnd = sDevKnd;
                CcAngOutDev[i].iDevNmb = iDevNmb;
                CcAngOutDev[i].iDevBit = iDevBit;
            }
            //  挿入の場合
            else
            {
                //  挿入ポイント探し
                i = 0;
                while (i < CDataBase.iOutAnQty)
                {
                    if (CcAngOutDev[i].sDevKnd <= 0)
                        break;
                    i++;
                }
                //  挿入ポイントへ移動
                for (j = i; j > iSelCellAngOut_Row; j--)
                {
                    CcAngOutDev[j] = CcAngOutDev[j - 1];
                }
                //  項目登録
                CcAngOutDev[iSelCellAngOut_Row].sDevKnd = sDevKnd;
                CcAngOutDev[iSelCellAngOut_Row].iDevNmb = iDevNmb;
                CcAngOutDev[iSelCellAngOut_Row].iDevBit = iDevBit;
            }
            //  状態リフレッシュ
            CcDspBuffItmSet_AngOut();
            CcAngOutCndReNew();
            CcAngOutGridView();
            if (iSelCellAngOut_Row < 0)
            {
                DataOutGridView_C.CurrentCell = null;
            }
            else
            {
                DataOutGridView_C[0, iSelCellAngOut_Row].Selected = true;
            }
            return (bRet);
        }
        /// <summary>
        /// Numeric-input version; the refresh goes through CcDspBuffItmSet_AngIn, so kind 9 items
        /// resolve from the inner-device table.
        /// </summary>
        private bool IoItmSet_DataIn(short sDevKnd, int iDevNmb, int iDevBit)
        {
            int i, j;
            bool bRet = true;
            //  すでに同一アイイテムが設定されて場合はキャンセル
            i = 0;
            while (i < CDataBase.iInAnQty)
            {
                if (CcAngInDev[i].sDevKnd <= 0)
                    break;
                if (CcAngInDev[i].sDevKnd == sDevKnd && CcAngInDev[i].iDevNmb == iDevNmb && CcAngInDev[i].iDevBit == iDevBit)
                {
                    return (false);     // 同一アイイテムが設定済みならキャンセル
                }
                i++;
            }
            if (iSelCellAngIn_Row < 0)
            {
                i = 0;
                //  項目の入ってない先頭位置を探す
                while (i < CDataBase.iInAnQty)
                {
                    if (CcAngInDev[i].sDevKnd <= 0)
                        break;
                    i++;
                }
                //  項目登録
                CcAngInDev[i].sDevKnd = sDevKnd;
                CcAngInDev[i].iDevNmb = iDevNmb;
                CcAngInDev[i].iDevBit = iDevBit;
            }
            //  挿入の場合
            else
            {
                //  挿入ポイント探し
                i = 0;
                while (i < CDataBase.iInAnQty)
                {
                    if (CcAngInDev[i].sDevKnd <= 0)
                        break;
                    i++;
                }
                //  挿入ポイントへ移動
                for (j = i; j > iSelCellAngIn_Row; j--)
                {
                    CcAngInDev[j] = CcAngInDev[j - 1];
                }
                //  項目登録
                CcAngInDev[iSelCellAngIn_Row].sDevKnd = sDevKnd;
                CcAngInDev[iSelCellAngIn_Row].iDevNmb = iDevNmb;
                CcAngInDev[iSelCellAngIn_Row].iDevBit = iDevBit;
            }
            //  状態リフレッシュ
            CcDspBuffItmSet_AngIn();
            CcAngInCndReNew();
            CcAngInGridView();
            if (iSelCellAngIn_Row < 0)
            {
                DataInGridView_C.CurrentCell = null;
            }
            else
            {
                DataInGridView_C[0, iSelCellAngIn_Row].Selected = true;
            }
            return (bRet);
        }
        //==============================================================
        //      ビットモニタ表示更新
        //  【機能】表示リストにビットデータを入力する
        //==============================================================
        private void CcBitOutCndReNew()
        {
            // Reads each bit output's state from the PLC image into blOnOff: a status of exactly 1
            // is ON and any other value OFF. The method's return value is not checked here, unlike
            // in CcChgBitCondeReNew.
            int i;
            for (i = 0; i < CDataBase.iOutQty; i++)
            {
                if (CcBitOutDspBuff[i].sDevKnd <= 0)       // 項目の入ってない先に行ったら終わる
                    break;
                int iSts;
                PlcImgCc.GetDevCnd(CcBitOutDspBuff[i].sDevKnd, CcBitOutDspBuff[i].iDevNmb, CcBitOutDspBuff[i].iDevBit, out iSts);
                if (iSts == 1)
                {
                    CcBitOutDspBuff[i].blOnOff = true;
                }
                else
                {
                    CcBitOutDspBuff[i].blOnOff = false;
                }
            }
        }
        /// <summary>
        /// Same state read for bit inputs, including inner-device entries, which are passed to
        /// GetDevCnd with their own kind.
        /// </summary>
        private void CcBitInCndReNew()
        {
            int i;
            for (i = 0; i < CDataBase.iInQty; i++)
            {
                if (CcBitInDspBuff[i].sDevKnd <= 0)       // 項目の入ってない先に行ったら終わる
                    break;
                int iSts;
                PlcImgCc.GetDevCnd(CcBitInDspBuff[i].sDevKnd, CcBitInDspBuff[i].iDevNmb, CcBitInDspBuff[i].iDevBit, out iSts);
                if (iSts == 1)
                {
                    CcBitInDspBuff[i].blOnOff = true;
                }
                else
                {
                    CcBitInDspBuff[i].blOnOff = false;
                }
            }
        }
        /// <summary>
        /// Fills iAnalogVal for numeric outputs. For kinds other than 9 the raw PLC value is read,
        /// converted from BCD first when sAnalogType is 5, and scaled forward with the entry's
        /// dConstA and dConstB. Kind 9 takes the raw value from row 1 of the simulator's internal
        /// memory, unscaled.
        /// </summary>
        private void CcAngOutCndReNew()
        {
            int i;
            for (i = 0; i < CDataBase.iOutAnQty; i++)
            {
                if (CcAnalogOutDspBuff[i].sDevKnd <= 0)       // 項目の入ってない先に行ったら終わる
                    break;
                if (CcAnalogOutDspBuff[i].sDevKnd != 9)
                {
                    int iSts;
                    PlcImgCc.GetAnalog(CcAnalogOutDspBuff[i].sDevKnd, CcAnalogOutDspBuff[i].iDevNmb, out iSts);
                    //  BCD-BINの変換が必要
                    if (CcAnalogOutDspBuff[i].sAnalogType == 5)
                    {
                        iSts = ComCent.BcdToBin(iSts);
                    }
                    CcAnalogOutDspBuff[i].iAnalogVal = (int)ComCent.ScalingWithSight(iSts, CcAnalogOutDspBuff[i].dConstA,
                                                                                        CcAnalogOutDspBuff[i].dConstB);
                }
                else
                {
                    CcAnalogOutDspBuff[i].iAnalogVal =   AutoSimCc.usInMemorySim[1, CcAnalogOutDspBuff[i].iDevNmb]  ;
                }
            }
        }
        /// <summary>
        /// Same as the output side but with RevScalingWithSight; SetButton_Click applies
        /// ScalingWithSight to an edited value before writing, so what is shown and what is written
        /// go through opposite conversions.
        /// </summary>
        private void CcAngInCndReNew()
        {
            int i;
            for (i = 0; i < CDataBase.iInAnQty; i++)
            {
                if (CcAnalogInDspBuff[i].sDevKnd <= 0)       // 項目の入ってない先に行ったら終わる
                    break;
                if (CcAnalogInDspBuff[i].sDevKnd != 9)
                {
                    int iSts;
                    PlcImgCc.GetAnalog(CcAnalogInDspBuff[i].sDevKnd, CcAnalogInDspBuff[i].iDevNmb, out iSts);
                    //  BCD-BINの変換が必要
                    if (CcAnalogInDspBuff[i].sAnalogType == 5)
                    {
                        iSts = ComCent.BcdToBin(iSts);
                    }
                    CcAnalogInDspBuff[i].iAnalogVal = (int)ComCent.RevScalingWithSight(iSts, CcAnalogInDspBuff[i].dConstA,
                                                                                        CcAnalogInDspBuff[i].dConstB);
                }
                else
                {
                    CcAnalogInDspBuff[i].iAnalogVal =   AutoSimCc.usInMemorySim[1, CcAnalogInDspBuff[i].iDevNmb]  ;
                }

            }
        }
        /// <summary>
        /// Rebuilds the bit-output rows from the buffer, so row i is buffer entry i. Rows.Clear
        /// drops all cell styles, so every colour is reapplied: mark cell PowderBlue or the stripe
        /// colour, and for the state, Pink on the state and image cells when ON, or Lime on the
        /// state cell with the image cell striped when OFF. The group name comes from
        /// strPlantGrpName[sGrpNmb - 1] only when sGrpNmb &gt; 0.
        /// </summary>
        private void CcBitOutGridView()
        {
            int i;
            string str;
            BitOutGridView_C.Rows.Clear();
            for (i = 0; i < CDataBase.iOutQty; i++)
            {
                if (CcBitOutDspBuff[i].sDevKnd <= 0)       // 項目の入ってない先に行ったら終わる
                    break;
                if (CcBitOutDspBuff[i].blOnOff == true) str = "ON";
                else str = "OFF";
                string strGrp;
                if (CcBitOutDspBuff[i].sGrpNmb > 0) strGrp = CDataBase.strPlantGrpName[CcBitOutDspBuff[i].sGrpNmb - 1];
                else strGrp = "";
                if (!bTagDsp)
                {
                    // The row array has five values, so the mark column starts empty; the
                    // placeholder icon in column 0 is replaced just below by the entry's image
                    // from ActImageList.
                    BitOutGridView_C.Rows.Add(
                    new object[] { SystemIcons.Application,
                                    CcBitOutDspBuff[i].strDigitalName,
                                    strGrp,
                                    CcBitOutDspBuff[i].strDgDevNmb, str});
                }
                else
                {
                    BitOutGridView_C.Rows.Add(
                    new object[] { SystemIcons.Application,
                                    CcBitOutDspBuff[i].strDigitalName,
                                    strGrp,
                                    CcBitOutDspBuff[i].strDgTagName, str});
                }
                BitOutGridView_C[0, i].Value = CDataBase.ActImageList[CcBitOutDspBuff[i].iImgNmb];
                if (CcBitOutDspBuff[i].bMark)
                    BitOutGridView_C[5, i].Style.BackColor = Color.PowderBlue;
                else if ((i % 2) == 0)
                    BitOutGridView_C[5, i].Style.BackColor = Color.White;
                else
                    BitOutGridView_C[5, i].Style.BackColor = Color.LemonChiffon;
                if (CcBitOutDspBuff[i].blOnOff)
                {
                    BitOutGridView_C[4, i].Style.BackColor = Color.Pink;
                    BitOutGridView_C[0, i].Style.BackColor = Color.Pink;
                }
                else
                {
                    BitOutGridView_C[4, i].Style.BackColor = Color.Lime;
                    if ((i % 2) == 0)
                        BitOutGridView_C[0, i].Style.BackColor = Color.White;
                    else
                        BitOutGridView_C[0, i].Style.BackColor = Color.LemonChiffon;
                }
            }
        }
        /// <summary>
        /// Bit-input rebuild, identical in layout; red text for pending operator changes is not set
        /// here, so a rebuild shows pending rows in normal text while bScrOpe stays set.
        /// </summary>
        private void CcBitInGridView()
        {
            int i;
            string str;
            BitInGridView_C.Rows.Clear();
            for (i = 0; i < CDataBase.iInQty; i++)
            {
                if (CcBitInDspBuff[i].sDevKnd <= 0)       // 項目の入ってない先に行ったら終わる
                    break;
                if (CcBitInDspBuff[i].blOnOff == true) str = "ON";
                else str = "OFF";
                string strGrp;
                if (CcBitInDspBuff[i].sGrpNmb > 0) strGrp = CDataBase.strPlantGrpName[CcBitInDspBuff[i].sGrpNmb - 1];
                else strGrp = "";
                if (!bTagDsp)
                {
                    BitInGridView_C.Rows.Add(
                    new object[] { SystemIcons.Application,
                                    CcBitInDspBuff[i].strDigitalName,
                                    strGrp,
                                    CcBitInDspBuff[i].strDgDevNmb, str  });
                }
                else
                {
                    BitInGridView_C.Rows.Add(
                    new object[] { SystemIcons.Application,
                                    CcBitInDspBuff[i].strDigitalName,
                                    strGrp,
                                    CcBitInDspBuff[i].strDgTagName, str });
                }
                BitInGridView_C[0, i].Value = CDataBase.ActImageList[CcBitInDspBuff[i].iImgNmb];
                if (CcBitInDspBuff[i].bMark )
                    BitInGridView_C[5, i].Style.BackColor = Color.PowderBlue;
                else if ((i % 2) == 0)
                    BitInGridView_C[5, i].Style.BackColor = Color.White;
                else
                    BitInGridView_C[5, i].Style.BackColor = Color.LemonChiffon;
                if (CcBitInDspBuff[i].blOnOff)
                {
                    BitInGridView_C[4, i].Style.BackColor = Color.Pink;
                    BitInGridView_C[0, i].Style.BackColor = Color.Pink;
                }
                else
                {
                    BitInGridView_C[4, i].Style.BackColor = Color.Lime;
                    if ((i % 2) == 0)
                        BitInGridView_C[0, i].Style.BackColor = Color.White;
                    else
                        BitInGridView_C[0, i].Style.BackColor = Color.LemonChiffon;
                }
            }
        }
        /// <summary>
        /// Numeric-output rebuild; the value text comes from NmberFormatNoSp_Byp with the entry's
        /// decimal places, the unit fills column 5 and the mark colour goes to column 6. No ON or
        /// OFF colouring applies to numeric rows.
        /// </summary>
        private void CcAngOutGridView()
        {
            int i;
            string str;
            DataOutGridView_C.Rows.Clear();
            for (i = 0; i < CDataBase.iOutAnQty; i++)
            {
                if (CcAnalogOutDspBuff[i].sDevKnd <= 0)       // 項目の入ってない先に行ったら終わる
                    break;
                ComCent.NmberFormatNoSp_Byp(out str, CcAnalogOutDspBuff[i].iAnalogVal, CcAnalogOutDspBuff[i].sDp);
                string strGrp;
                if (CcAnalogOutDspBuff[i].sGrpNmb > 0) strGrp = CDataBase.strPlantGrpName[CcAnalogOutDspBuff[i].sGrpNmb - 1];
                else strGrp = "";
                if (!bTagDsp)
                {
                    DataOutGridView_C.Rows.Add(
                    new object[] { SystemIcons.Application,
                                    CcAnalogOutDspBuff[i].strAnalogName,
                                    strGrp,
                                    CcAnalogOutDspBuff[i].strAngDevNmb, str, CcAnalogOutDspBuff[i].strUnit });
                }
                else
                {
                    DataOutGridView_C.Rows.Add(
                    new object[] { SystemIcons.Application,
                                    CcAnalogOutDspBuff[i].strAnalogName,
                                    strGrp,
                                    CcAnalogOutDspBuff[i].strAngTagName, str, CcAnalogOutDspBuff[i].strUnit });
                }
                DataOutGridView_C[0, i].Value = CDataBase.ActImageList[CcAnalogOutDspBuff[i].iImgNmb];
                if (CcAnalogOutDspBuff[i].bMark)
                    DataOutGridView_C[6, i].Style.BackColor = Color.PowderBlue;
                else if ((i % 2) == 0)
                    DataOutGridView_C[6, i].Style.BackColor = Color.White;
                else
                    DataOutGridView_C[6, i].Style.BackColor = Color.LemonChiffon;
            }
        }
        /// <summary>
        /// Numeric-input rebuild, with the same columns as the output grid; column 4 stays editable
        /// because the read-only setting is per column and survives Rows.Clear.
        /// </summary>
        private void CcAngInGridView()
        {
            int i;
            string str;
            DataInGridView_C.Rows.Clear();
            for (i = 0; i < CDataBase.iInAnQty; i++)
            {
                if (CcAnalogInDspBuff[i].sDevKnd <= 0)       // 項目の入ってない先に行ったら終わる
                    break;
                ComCent.NmberFormatNoSp_Byp(out str, CcAnalogInDspBuff[i].iAnalogVal, CcAnalogInDspBuff[i].sDp);
                string strGrp;
                if (CcAnalogInDspBuff[i].sGrpNmb > 0) strGrp = CDataBase.strPlantGrpName[CcAnalogInDspBuff[i].sGrpNmb - 1];
                else strGrp = "";
                if (!bTagDsp)
                {
                    DataInGridView_C.Rows.Add(
                    new object[] { SystemIcons.Application,
                                    CcAnalogInDspBuff[i].strAnalogName,
                                    strGrp,
                                    CcAnalogInDspBuff[i].strAngDevNmb, str, CcAnalogInDspBuff[i].strUnit });
                }
                else
                {
                    DataInGridView_C.Rows.Add(
                    new object[] { SystemIcons.Application,
                                    CcAnalogInDspBuff[i].strAnalogName,
                                    strGrp,
                                    CcAnalogInDspBuff[i].strAngTagName, str, CcAnalogInDspBuff[i].strUnit });
                }
                DataInGridView_C[0, i].Value = CDataBase.ActImageList[CcAnalogInDspBuff[i].iImgNmb];
                if (CcAnalogInDspBuff[i].bMark)
                    DataInGridView_C[6, i].Style.BackColor = Color.PowderBlue;
                else if ((i % 2) == 0)
                    DataInGridView_C[6, i].Style.BackColor = Color.White;
                else
                    DataInGridView_C[6, i].Style.BackColor = Color.LemonChiffon;
            }
        }

        /// <summary>
        /// Only when something was edited are the working lists copied back to the shared CDataBase
        /// arrays and written to the definition file. Pending operator edits not yet sent with
        /// SetButton are dropped. MainCent is notified on every close, and SizeTimer is stopped so
        /// it cannot change the closing form's window state.
        /// </summary>
        private void CtrlCentForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (bEdit)
            {
                Array.Copy(CcBitOutDev, CDataBase.CtcBitOutDev, CDataBase.iOutQty);
                Array.Copy(CcBitInDev, CDataBase.CtcBitInDev, CDataBase.iInQty);
                Array.Copy(CcAngOutDev, CDataBase.CtcAngOutDev, CDataBase.iOutAnQty);
                Array.Copy(CcAngInDev, CDataBase.CtcAngInDev, CDataBase.iInAnQty);
                CcDefFileWrite();
            }
            MainCent.CcFormCloseProc();     //  終了処理
            SizeTimer.Enabled = false;
        }

        //==============================================================
        //      定義ファイルのライト
        //  【機能】 
        //==============================================================
        private void CcDefFileWrite()
        {
            // Writes all four lists as text: a marker line "&1" to "&4" per list, then one
            // "kind,number,bit" line for each entry up to the first empty one. A bit-output list
            // holding only kind 2, number 100, bit 3 starts "&1\n2,100,3\n&2\n". The file in the
            // project directory is overwritten (append false) using Shift_JIS.
            int i;
            string Buff = "&1" + "\n";
            i = 0;
            while (i < CDataBase.iOutQty)
            {
                if (CcBitOutDev[i].sDevKnd <= 0)
                    break;
                Buff = Buff + CcBitOutDev[i].sDevKnd.ToString() + "," + CcBitOutDev[i].iDevNmb.ToString() + "," +
                         CcBitOutDev[i].iDevBit.ToString() + "\n";
                i++;
            }
            Buff += "&2" + "\n";
            i = 0;
            while (i < CDataBase.iInQty)
            {
                if (CcBitInDev[i].sDevKnd <= 0)
                    break;
                Buff = Buff + CcBitInDev[i].sDevKnd.ToString() + "," + CcBitInDev[i].iDevNmb.ToString() + "," +
                        CcBitInDev[i].iDevBit.ToString() + "\n";
                i++;
            }
            Buff += "&3" + "\n";
            i = 0;
            while (i < CDataBase.iOutAnQty)
            {
                if (CcAngOutDev[i].sDevKnd <= 0)
                    break;
                Buff = Buff + CcAngOutDev[i].sDevKnd.ToString() + "," + CcAngOutDev[i].iDevNmb.ToString() + "," +
                        CcAngOutDev[i].iDevBit.ToString() + "\n";
                i++;
            }
            Buff += "&4" + "\n";
            i = 0;
            while (i < CDataBase.iInAnQty)
            {
                if (CcAngInDev[i].sDevKnd <= 0)
                    break;
                Buff = Buff + CcAngInDev[i].sDevKnd.ToString() + "," + CcAngInDev[i].iDevNmb.ToString() + "," +
                        CcAngInDev[i].iDevBit.ToString() + "\n";
                i++;
            }
            StreamWriter stream = new StreamWriter(ComCent.strProjDirCom + "\\" + ComCent.strCcDefFile, false, Encoding.GetEncoding("shift_jis"));
            stream.Write(Buff);
            stream.Close();
        }

        //==============================================================
        //          模擬入出力モニタ表示制御
        //  【機能】ビット、アナログのモニタ表示を制御する
        //==============================================================
        public void CcDspValReNew()
        {
            // Updates status and value cells in place without rebuilding rows, so marks, selection
            // and pending red text stay as they are. It needs CcGridDataDsp to have run first,
            // since it indexes grid rows by buffer index.
            CcChgBitCondeReNew();
            CcChgAnalogCondeReNew();
        }
        //==============================================================
        //           出力状態の変化に対しバッファを更新する
        //  【機能】
        //==============================================================
        private void CcChgBitCondeReNew()
        {
            // For each bit entry not pending an operator change, rereads its state and updates the
            // buffer, text and colours. Pending rows are skipped so a toggled input is not
            // overwritten before it is sent, and when GetDevCnd returns false the last shown state
            // is kept.
            int i = 0;
            int iSts;
            while (i < CDataBase.iOutQty)
            {
                if (CcBitOutDspBuff[i].sDevKnd <= 0)       // 項目の入ってない先に行ったら終わる
                    break;
                if (!CcBitOutDspBuff[i].bScrOpe)
                {
                    if (PlcImgCc.GetDevCnd(CcBitOutDspBuff[i].sDevKnd, CcBitOutDspBuff[i].iDevNmb, CcBitOutDspBuff[i].iDevBit, out iSts))
                    {
                        if (iSts == 1)
                        {
                            CcBitOutDspBuff[i].blOnOff = true;
                            BitOutGridView_C[4, i].Value = "ON";
                            BitOutGridView_C[4, i].Style.BackColor = Color.Pink;
                            BitOutGridView_C[0, i].Style.BackColor = Color.Pink;
                        }
                        else
                        {
                            CcBitOutDspBuff[i].blOnOff = false;
                            BitOutGridView_C[4, i].Value = "OFF";
                            BitOutGridView_C[4, i].Style.BackColor = Color.Lime;
                            if ((i % 2) == 0)
                                BitOutGridView_C[0, i].Style.BackColor = Color.White;
                            else
                                BitOutGridView_C[0, i].Style.BackColor = Color.LemonChiffon;
                        }
                    }
                }
                i++;
            }
            i = 0;
            while (i < CDataBase.iInQty)
            {
                if (CcBitInDspBuff[i].sDevKnd <= 0)       // 項目の入ってない先に行ったら終わる
                    break;
                if (!CcBitInDspBuff[i].bScrOpe)
                {
                    if (PlcImgCc.GetDevCnd(CcBitInDspBuff[i].sDevKnd, CcBitInDspBuff[i].iDevNmb, CcBitInDspBuff[i].iDevBit, out iSts))
                    {
                        if (iSts == 1)
                        {
                            CcBitInDspBuff[i].blOnOff = true;
                            BitInGridView_C[4, i].Value = "ON";
                            BitInGridView_C[4, i].Style.BackColor = Color.Pink;
                            BitInGridView_C[0, i].Style.BackColor = Color.Pink;
                        }
                        else
                        {
                            CcBitInDspBuff[i].blOnOff = false;
                            BitInGridView_C[4, i].Value = "OFF";
                            BitInGridView_C[4, i].Style.BackColor = Color.Lime;
                            if ((i % 2) == 0)
                                BitInGridView_C[0, i].Style.BackColor = Color.White;
                            else
                                BitInGridView_C[0, i].Style.BackColor = Color.LemonChiffon;
                        }
                    }
                }
                i++;
            }
        }
        /// <summary>
        /// Numeric refresh with the same pending-row skip. Kinds other than 9 are updated only when
        /// GetAnalog succeeds, using BCD conversion for type 5 and forward scaling for outputs or
        /// reverse scaling for inputs; kind 9 is always reread from the simulator's internal
        /// memory. Only the value cell changes.
        /// </summary>
        private void CcChgAnalogCondeReNew()
        {
            int i = 0;
            int iSts,n;
            string strBuf;
            while (i < CDataBase.iOutAnQty)
            {
                if (CcAnalogOutDspBuff[i].sDevKnd <= 0)       // 項目の入ってない先に行ったら終わる
                    break;
                if (!CcAnalogOutDspBuff[i].bScrOpe)
                {
                    if (CcAnalogOutDspBuff[i].sDevKnd != 9)
                    {
                        if (PlcImgCc.GetAnalog(CcAnalogOutDspBuff[i].sDevKnd, CcAnalogOutDspBuff[i].iDevNmb, out iSts))
                        {
                            //  BCD-BINの変換が必要
                            if (CcAnalogOutDspBuff[i].sAnalogType == 5)
                            {
                                iSts = ComCent.BcdToBin(iSts);
                            }
                            CcAnalogOutDspBuff[i].iAnalogVal = (int)ComCent.ScalingWithSight(iSts, CcAnalogOutDspBuff[i].dConstA,
                                                                                                CcAnalogOutDspBuff[i].dConstB);
                            ComCent.NmberFormatNoSp_Byp(out strBuf, CcAnalogOutDspBuff[i].iAnalogVal,
                                                                             CcAnalogOutDspBuff[i].sDp);
                            DataOutGridView_C[4, i].Value = strBuf;

                        }
                    }
                    else
                    {
                        CcAnalogOutDspBuff[i].iAnalogVal   =     AutoSimCc.usInMemorySim[1, CcAnalogOutDspBuff[i].iDevNmb]  ;
                        ComCent.NmberFormatNoSp_Byp(out strBuf, CcAnalogOutDspBuff[i].iAnalogVal,
                                                                             CcAnalogOutDspBuff[i].sDp);
                        DataOutGridView_C[4, i].Value = strBuf;
                    }
                }
                i++;
            }
            i = 0;
            while (i < CDataBase.iInAnQty)
            {
                if (CcAnalogInDspBuff[i].sDevKnd <= 0)       // 項目の入ってない先に行ったら終わる
                    break;
                if (!CcAnalogInDspBuff[i].bScrOpe)
                {
                    if (CcAnalogInDspBuff[i].sDevKnd != 9)
                    {
                        if (PlcImgCc.GetAnalog(CcAnalogInDspBuff[i].sDevKnd, CcAnalogInDspBuff[i].iDevNmb, out n))
                        {
                            //  BCD-BINの変換が必要
                            if (CcAnalogInDspBuff[i].sAnalogType == 5)
                            {
                                n = ComCent.BcdToBin(n);
                            }
                            CcAnalogInDspBuff[i].iAnalogVal = (int)ComCent.RevScalingWithSight(n, CcAnalogInDspBuff[i].dConstA,
                                                                                                CcAnalogInDspBuff[i].dConstB);
                            ComCent.NmberFormatNoSp_Byp(out strBuf, CcAnalogInDspBuff[i].iAnalogVal,
                                                                             CcAnalogInDspBuff[i].sDp);
                            DataInGridView_C[4, i].Value = strBuf;
                        }
                    }
                    else
                    {
                        CcAnalogInDspBuff[i].iAnalogVal =    AutoSimCc.usInMemorySim[1, CcAnalogInDspBuff[i].iDevNmb]  ;
                        ComCent.NmberFormatNoSp_Byp(out strBuf, CcAnalogInDspBuff[i].iAnalogVal,
                                                                             CcAnalogInDspBuff[i].sDp);
                        DataInGridView_C[4, i].Value = strBuf;
                    }
                }
                i++;
            }
        }

        /// <summary>
        /// A double click on a bit input's state cell toggles the buffered ON/OFF only and marks
        /// the row pending with red text; nothing reaches the simulator until SetButton_Click.
        /// Double-clicking again toggles back but the row stays pending.
        /// </summary>
        private void BitInGridView_C_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex != 4 || e.RowIndex < 0)
                return;
            string strBuf;
            int i = e.RowIndex;
            if (CcBitInDspBuff[i].blOnOff)
            {
                CcBitInDspBuff[i].blOnOff = false;
                strBuf = "OFF";
            }
            else
            {
                CcBitInDspBuff[i].blOnOff = true;
                strBuf = "ON";
            }
            CcBitInDspBuff[i].bScrOpe = true;
            BitInGridView_C[4, i].Value = strBuf;
            BitInGridView_C[4, i].Style.ForeColor = Color.Red ;
            BitInGridView_C.CurrentCell = null;    // カレントセルの選択を行わない
            SelectInfoClear();       //カーソル初期化
        }

        //  カレントセルの変更に対し、編集値を反映させる
        private void DataInGridView_C_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // After editing a numeric input's value cell, the row is marked pending and shown red
            // before the null check, so an empty edit still leaves it pending with the previous
            // iAnalogVal.
            string strBuf;
            int i;
            if (e.ColumnIndex != 4) 
                return;
            i = e.RowIndex;
            CcAnalogInDspBuff[i].bScrOpe = true;
            DataInGridView_C[4, i].Style.ForeColor = Color.Red;        //赤色表示
            if (DataInGridView_C[4, i].Value == null)   //小数点を付けてエンターキーを打っている
                return;
            strBuf = DataInGridView_C[4, i].Value.ToString();
            if (strBuf == null) 
                return;
            int iVal;
            // DelDpFormat turns the typed text into an integer using the entry's decimal places,
            // the same setting the grid builders format with.
            ComCent.DelDpFormat(out iVal, strBuf, CcAnalogInDspBuff[i].sDp);
            CcAnalogInDspBuff[i].iAnalogVal = iVal;
            SelectInfoClear();
        }

        /// <summary>
        /// Sends every pending operator change to the simulator, then clears the pending flags and
        /// restores normal colours. For bit inputs, digital type 1 with action type 0 is flagged
        /// for a delayed OFF, and type 2 switched ON goes to SelectSwitchProc. For numeric inputs
        /// the shown value is converted with ScalingWithSight using constants from
        /// GetDevInfoFormDevNmb, not the buffer's own, and written with DataDevOPeSet.
        /// </summary>
        private void SetButton_Click(object sender, EventArgs e)
        {
            int i;
            bool bMomExe = false;
            //  ビット入力
            i = 0;
            while (i < CDataBase.iInQty)
            {
                if (CcBitInDspBuff[i].sDevKnd <= 0)       // 項目の入ってない先に行ったら終わる
                    break;
                if (CcBitInDspBuff[i].bScrOpe)
                {
                    AutoSimCc.BitDevOPeSet(CcBitInDspBuff[i].sDevKnd, CcBitInDspBuff[i].iDevNmb, CcBitInDspBuff[i].iDevBit, CcBitInDspBuff[i].blOnOff);
                    BitInGridView_C[4, i].Style.ForeColor = Color.Black;
                    CcBitInDspBuff[i].bScrOpe = false;
	                if (CcBitInDspBuff[i].blOnOff)
	                {
	                    BitInGridView_C[4, i].Style.BackColor = Color.Pink;
	                    BitInGridView_C[0, i].Style.BackColor = Color.Pink;
	                }
	                else
	                {
	                    BitInGridView_C[4, i].Style.BackColor = Color.Lime;
	                    if ((i % 2) == 0)
	                        BitInGridView_C[0, i].Style.BackColor = Color.White;
	                    else
	                        BitInGridView_C[0, i].Style.BackColor = Color.LemonChiffon;
	                }
                    //  急押しスイッチ
                    if (CcBitInDspBuff[i].sDigitalType == 1)
                    {
                        // The delayed-OFF flag is set whether the operator switched this input ON
                        // or OFF.
                        if (CcBitInDspBuff[i].sActType == 0)  // 手動動作
                        {
                            CcBitInDspBuff[i].bMoment = true;
                            bMomExe = true;
                        }
                    }
                    //  フリップスイッチ
                    else if (CcBitInDspBuff[i].sDigitalType == 2)
                    {
                        if (CcBitInDspBuff[i].blOnOff)      //ONを押した場合
                        {
                            // The buffer element is passed by ref so SelectSwitchProc can set
                            // bMoment directly in the array entry.
                            SelectSwitchProc(ref CcBitInDspBuff[i]);
                        }
                    }
                }
                i++;
            }
            // The OFF delay is the communication interval in seconds times 1000, but at least 2000
            // ms: an interval of 1 gives 1000, raised to 2000, while 5 gives 5000. Turning the
            // timer off before on restarts the countdown from zero.
            if (bMomExe)
            {
                MomentTimer.Enabled = false;
                MomentTimer.Interval = ComCent.sComiInterval * 1000;        //通信インターバルでオフに
                if (MomentTimer.Interval < 2000) MomentTimer.Interval = 2000;
                MomentTimer.Enabled = true;
            }

            //  アナログ入力
            i = 0;
            while (i < CDataBase.iInAnQty)
            {
                if (CcAnalogInDspBuff[i].sDevKnd <= 0)       // 項目の入ってない先に行ったら終わる
                    break;
                if (CcAnalogInDspBuff[i].bScrOpe)
                {
                    // GetDevInfoFormDevNmb supplies the item's numeric info; only AnWd's constants
                    // are used here, and the other outputs are discarded.
                    DIGITAL_ITM DgWd;
                    ANALOG_ITM AnWd;
                    char cWd1;
                    ComCent.GetDevInfoFormDevNmb(out DgWd, out AnWd, out cWd1, CcAnalogInDspBuff[i].sDevKnd, CcAnalogInDspBuff[i].iDevNmb, 99);
                    int iValProc = (int)ComCent.ScalingWithSight(CcAnalogInDspBuff[i].iAnalogVal, AnWd.dConstA, AnWd.dConstB);
                    AutoSimCc.DataDevOPeSet(CcAnalogInDspBuff[i].sDevKnd, CcAnalogInDspBuff[i].iDevNmb, iValProc);
                    DataInGridView_C[4, i].Style.ForeColor = Color.Black;
                    CcAnalogInDspBuff[i].bScrOpe = false;
                }
                i++;
            }
        }

        private void MomentTimer_Tick(object sender, EventArgs e)
        {
            // One-shot: sends OFF for every bit input flagged for delayed release and clears the
            // flag. The buffer's blOnOff is not changed, so the grid keeps showing ON until the
            // next CcDspValReNew reads the real state.
            MomentTimer.Enabled = false;

            //  押すと一定時間にOFF
            //  ビット入力
            for (int i = 0; i < CDataBase.iInQty; i++)
            {
                if (CcBitInDspBuff[i].sDevKnd <= 0)       // 項目の入ってない先に行ったら終わる
                {
                    break;
                }
                if (CcBitInDspBuff[i].bMoment)
                {
                    AutoSimCc.BitDevOPeSet(CcBitInDspBuff[i].sDevKnd, CcBitInDspBuff[i].iDevNmb, CcBitInDspBuff[i].iDevBit, false);
                    CcBitInDspBuff[i].bMoment =  false ;
                }
            }
        }

        /// <summary>
        /// Action type 3 with a nonzero link number switches OFF every other bit-input definition
        /// of the same kind whose action type is 3 and whose link number matches; the one just
        /// switched ON is skipped by comparing kind, number and bit. Link number 0 does nothing.
        /// Action type 4 arms the delayed-OFF timer with the same interval rule as SetButton_Click.
        /// Other grid rows are not redrawn here; their new states show on the next refresh.
        /// </summary>
        private void SelectSwitchProc(ref DIGTAL_DSPBUF SelSwBuff)
        {
            //  配列スイッチ処理
            //  相互にOFFにする　
            if (SelSwBuff.sActType == 3)
            {
                if (SelSwBuff.sCuplNmb != 0)        // 連動群番号が指定されている
                {
                    int i;
                    short sDevKnd = SelSwBuff.sDevKnd;
                    int iDevNmb = SelSwBuff.iDevNmb;
                    int iDevBit = SelSwBuff.iDevBit;
                    // Only definitions in the row for this kind are scanned, up to iDgtInDevQty
                    // for that kind, so linked switches of other kinds are not affected.
                    for (i = 0; i < CDataBase.iDgtInDevQty[sDevKnd-1] ; i++)
                    {
                        if (CDataBase.DgtIn_Def[sDevKnd-1, i].sActType == 3 &&
                            CDataBase.DgtIn_Def[sDevKnd - 1, i].sCuplNmb == SelSwBuff.sCuplNmb)
                        {
                            if (CDataBase.DgtIn_Def[sDevKnd - 1, i].sDevKnd != sDevKnd ||
                                CDataBase.DgtIn_Def[sDevKnd - 1, i].iDevNmb != iDevNmb ||
                                CDataBase.DgtIn_Def[sDevKnd - 1, i].iDevBit != iDevBit)
                            {
                                AutoSimCc.BitDevOPeSet(CDataBase.DgtIn_Def[sDevKnd - 1, i].sDevKnd, CDataBase.DgtIn_Def[sDevKnd - 1, i].iDevNmb,
                                    CDataBase.DgtIn_Def[sDevKnd - 1, i].iDevBit, false);
                            }
                        }
                    }
                    return;
                }
            }
            //  押すと一定時間にOFF
            else if (SelSwBuff.sActType == 4)
            {
                SelSwBuff.bMoment = true;
                MomentTimer.Enabled = false;
                MomentTimer.Interval = ComCent.sComiInterval * 1000;        //通信インターバルでオフに
                if (MomentTimer.Interval < 2000) MomentTimer.Interval = 2000;
                MomentTimer.Enabled = true;
            }

        }

        //==============================================================
        //      アイテム上げボタン
        //  【機能】  アイテム上げしした時の挙動
        //==============================================================
        private void UpButton_C_Click(object sender, EventArgs e)
        {
            // Moves the selected item up one row in the first grid, in bit-output, bit-input,
            // numeric-output, numeric-input order, whose selected row is above 0. A selection at
            // row 0 moves nothing but still sets bEdit. The error shows only when no grid has a
            // selection at all.
            if (iSelCellBitIn_Row < 0 && iSelCellBitOut_Row < 0 && iSelCellAngIn_Row < 0 && iSelCellAngOut_Row < 0)
            {
                MessageBox.Show("入れ替える項目を選択してください。 " , "エラー" , MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (iSelCellBitOut_Row > 0)
            {
                ItmUpBitOut();
            }
            else if (iSelCellBitIn_Row > 0)
            {
                ItmUpBitIn();
            }
            else if (iSelCellAngOut_Row > 0)
            {
                ItmUpDataOut();
            }
            else if (iSelCellAngIn_Row > 0)
            {
                ItmUpDataIn();
            }
            bEdit = true;
        }

        //==============================================================
        //      アイテム下げボタン
        //  【機能】  アイテム下げボタンを押した時の挙動
        //==============================================================
        private void DownButton_C_Click(object sender, EventArgs e)
        {
            // Down is tried for any selected row from 0 upward, since row 0 can move down; the
            // last-item check is left to the ItmDwn methods.
            if (iSelCellBitIn_Row < 0 && iSelCellBitOut_Row < 0 && iSelCellAngIn_Row < 0 && iSelCellAngOut_Row < 0)
            {
                MessageBox.Show("入れ替える項目を選択してください。 ", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (iSelCellBitOut_Row >= 0)
            {
                ItmDwnBitOut();
            }
            else if (iSelCellBitIn_Row >= 0)
            {
                ItmDwnBitIn();
            }
            else if (iSelCellAngOut_Row >= 0)
            {
                ItmDwnDataOut();
            }
            else if (iSelCellAngIn_Row >= 0)
            {
                ItmDwnDataIn();
            }
            bEdit = true;
        }
        //==============================================================
        //      選択アイテムを上げる
        //  【機能】1行上に押し上げる
        //==============================================================
        private void ItmUpBitOut()
        {
            // Swaps the selected item with the one above in both the display buffer and the
            // working list, so the two arrays stay aligned at every index. The selected row then
            // follows the item, and the grid is rebuilt from the buffer without reading states
            // again. Row 3 selected swaps entries 2 and 3 and leaves row 2 current.
            if (iSelCellBitOut_Row <= 0)
                return;
            DIGTAL_DSPBUF WkItm = CcBitOutDspBuff[iSelCellBitOut_Row - 1];
            CcBitOutDspBuff[iSelCellBitOut_Row - 1] = CcBitOutDspBuff[iSelCellBitOut_Row];
            CcBitOutDspBuff[iSelCellBitOut_Row] = WkItm;
            CC_IODEF WkPos = CcBitOutDev[iSelCellBitOut_Row - 1];
            CcBitOutDev[iSelCellBitOut_Row - 1] = CcBitOutDev[iSelCellBitOut_Row];
            CcBitOutDev[iSelCellBitOut_Row] = WkPos;
            iSelCellBitOut_Row--;
            CcBitOutGridView();
            BitOutGridView_C.CurrentCell = BitOutGridView_C[iSelCellBitOut_Col, iSelCellBitOut_Row];
        }
        /// <summary>
        /// Bit-input move up; pending flags and marks move with the buffer entry because the whole
        /// entry is swapped.
        /// </summary>
        private void ItmUpBitIn()
        {
            if (iSelCellBitIn_Row <= 0)
                return;
            DIGTAL_DSPBUF WkItm = CcBitInDspBuff[iSelCellBitIn_Row - 1];
            CcBitInDspBuff[iSelCellBitIn_Row - 1] = CcBitInDspBuff[iSelCellBitIn_Row];
            CcBitInDspBuff[iSelCellBitIn_Row] = WkItm;
            CC_IODEF WkPos = CcBitInDev[iSelCellBitIn_Row - 1];
            CcBitInDev[iSelCellBitIn_Row - 1] = CcBitInDev[iSelCellBitIn_Row];
            CcBitInDev[iSelCellBitIn_Row] = WkPos;
            iSelCellBitIn_Row--;
            CcBitInGridView();
            BitInGridView_C.CurrentCell = BitInGridView_C[iSelCellBitIn_Col, iSelCellBitIn_Row];
        }
        /// <summary>
        /// Numeric-output move up with the same paired swap.
        /// </summary>
        private void ItmUpDataOut()
        {
            if (iSelCellAngOut_Row <= 0)
                return;
            ANALOG_DSPBUF WkItm = CcAnalogOutDspBuff[iSelCellAngOut_Row - 1];
            CcAnalogOutDspBuff[iSelCellAngOut_Row - 1] = CcAnalogOutDspBuff[iSelCellAngOut_Row];
            CcAnalogOutDspBuff[iSelCellAngOut_Row] = WkItm;
            CC_IODEF WkPos = CcAngOutDev[iSelCellAngOut_Row - 1];
            CcAngOutDev[iSelCellAngOut_Row - 1] = CcAngOutDev[iSelCellAngOut_Row];
            CcAngOutDev[iSelCellAngOut_Row] = WkPos;
            iSelCellAngOut_Row--;
            CcAngOutGridView();
            DataOutGridView_C.CurrentCell = DataOutGridView_C[iSelCellAngOut_Col, iSelCellAngOut_Row];
        }
        /// <summary>
        /// Numeric-input move up; the current cell is reset to the same column in the new row.
        /// </summary>
        private void ItmUpDataIn()
        {
            if (iSelCellAngIn_Row <= 0)
                return;
            ANALOG_DSPBUF WkItm = CcAnalogInDspBuff[iSelCellAngIn_Row - 1];
            CcAnalogInDspBuff[iSelCellAngIn_Row - 1] = CcAnalogInDspBuff[iSelCellAngIn_Row];
            CcAnalogInDspBuff[iSelCellAngIn_Row] = WkItm;
            CC_IODEF WkPos = CcAngInDev[iSelCellAngIn_Row - 1];
            CcAngInDev[iSelCellAngIn_Row - 1] = CcAngInDev[iSelCellAngIn_Row];
            CcAngInDev[iSelCellAngIn_Row] = WkPos;
            iSelCellAngIn_Row--;
            CcAngInGridView();
            DataInGridView_C.CurrentCell = DataInGridView_C[iSelCellAngIn_Col, iSelCellAngIn_Row];
        }
        //==============================================================
        //      選択アイテムを下げる
        //  【機能】1行下に押し下げる
        //==============================================================
        private void ItmDwnBitOut()
        {
            // Moves the selected item down one row. The move is refused when the next buffer entry
            // is empty (sDevKnd 0), which is how the last item stays in place.
            if (iSelCellBitOut_Row >= CDataBase.iOutQty)
                return;
            if (CcBitOutDspBuff[iSelCellBitOut_Row + 1].sDevKnd == 0)
                return;
            DIGTAL_DSPBUF WkItm = CcBitOutDspBuff[iSelCellBitOut_Row + 1];
            CcBitOutDspBuff[iSelCellBitOut_Row + 1] = CcBitOutDspBuff[iSelCellBitOut_Row];
            CcBitOutDspBuff[iSelCellBitOut_Row] = WkItm;
            CC_IODEF WkPos = CcBitOutDev[iSelCellBitOut_Row + 1];
            CcBitOutDev[iSelCellBitOut_Row + 1] = CcBitOutDev[iSelCellBitOut_Row];
            CcBitOutDev[iSelCellBitOut_Row] = WkPos;
            iSelCellBitOut_Row++;
            CcBitOutGridView();
            BitOutGridView_C.CurrentCell = BitOutGridView_C[iSelCellBitOut_Col, iSelCellBitOut_Row];
        }
        /// <summary>
        /// Bit-input move down with the same empty-next-entry stop.
        /// </summary>
        private void ItmDwnBitIn()
        {
            if (iSelCellBitIn_Row >= CDataBase.iInQty)
                return;
            if (CcBitInDspBuff[iSelCellBitIn_Row + 1].sDevKnd == 0)
                return;
            DIGTAL_DSPBUF WkItm = CcBitInDspBuff[iSelCellBitIn_Row + 1];
            CcBitInDspBuff[iSelCellBitIn_Row + 1] = CcBitInDspBuff[iSelCellBitIn_Row];
            CcBitInDspBuff[iSelCellBitIn_Row] = WkItm;
            CC_IODEF WkPos = CcBitInDev[iSelCellBitIn_Row + 1];
            CcBitInDev[iSelCellBitIn_Row + 1] = CcBitInDev[iSelCellBitIn_Row];
            CcBitInDev[iSelCellBitIn_Row] = WkPos;
            iSelCellBitIn_Row++;
            CcBitInGridView();
            BitInGridView_C.CurrentCell = BitInGridView_C[iSelCellBitIn_Col, iSelCellBitIn_Row];
        }
        /// <summary>
        /// Numeric-output move down.
        /// </summary>
        private void ItmDwnDataOut()
        {
            if (iSelCellAngOut_Row >= CDataBase.iOutAnQty)
                return;
            if (CcAnalogOutDspBuff[iSelCellAngOut_Row + 1].sDevKnd == 0)
                return;
            ANALOG_DSPBUF WkItm = CcAnalogOutDspBuff[iSelCellAngOut_Row + 1];
            CcAnalogOutDspBuff[iSelCellAngOut_Row + 1] = CcAnalogOutDspBuff[iSelCellAngOut_Row];
            CcAnalogOutDspBuff[iSelCellAngOut_Row] = WkItm;
            CC_IODEF WkPos = CcAngOutDev[iSelCellAngOut_Row + 1];
            CcAngOutDev[iSelCellAngOut_Row + 1] = CcAngOutDev[iSelCellAngOut_Row];
            CcAngOutDev[iSelCellAngOut_Row] = WkPos;
            iSelCellAngOut_Row++;
            CcAngOutGridView();
            DataOutGridView_C.CurrentCell = DataOutGridView_C[iSelCellAngOut_Col, iSelCellAngOut_Row];
        }
        /// <summary>
        /// Numeric-input move down.
        /// </summary>
        private void ItmDwnDataIn()
        {
            if (iSelCellAngIn_Row >= CDataBase.iInAnQty)
                return;
            if (CcAnalogInDspBuff[iSelCellAngIn_Row + 1].sDevKnd == 0)
                return;
            ANALOG_DSPBUF WkItm = CcAnalogInDspBuff[iSelCellAngIn_Row + 1];
            CcAnalogInDspBuff[iSelCellAngIn_Row + 1] = CcAnalogInDspBuff[iSelCellAngIn_Row];
            CcAnalogInDspBuff[iSelCellAngIn_Row] = WkItm;
            CC_IODEF WkPos = CcAngInDev[iSelCellAngIn_Row + 1];
            CcAngInDev[iSelCellAngIn_Row + 1] = CcAngInDev[iSelCellAngIn_Row];
            CcAngInDev[iSelCellAngIn_Row] = WkPos;
            iSelCellAngIn_Row++;
            CcAngInGridView();
            DataInGridView_C.CurrentCell = DataInGridView_C[iSelCellAngIn_Col, iSelCellAngIn_Row];
        }
        //==============================================================
        //      AutoSim稼働表示
        //  【機能】
        //==============================================================
        public void CcAutoSimDsplay(bool bOnOff)
        {
            // Loads the running or stopped indicator image from the Pic folder under strCurDirCom,
            // replacing backslashes with the platform separator; the panel turns orange while the
            // simulator runs. Image.FromFile reads the file on each call, so it must exist at that
            // path.
            string strFileName;

            if (bOnOff)
            {
                strFileName = ComCent.strCurDirCom + "\\" + "Pic" + "\\" + "AutoSim.gif";
                RunPanel.BackColor = Color.Orange;
                RunPictureBox.Image = Image.FromFile(strFileName.Replace('\\', System.IO.Path.DirectorySeparatorChar));
            }
            else
            {
                strFileName = ComCent.strCurDirCom+ "\\" + "Pic" + "\\" + "AutoSim_Stp.gif";
                RunPanel.BackColor = SystemColors.Control;
                RunPictureBox.Image = Image.FromFile(strFileName.Replace('\\', System.IO.Path.DirectorySeparatorChar));
            }
        }
       //==============================================================
        //      表示アドレスをＴＡＧ名に切り替え
        //  【機能】
        //==============================================================
        private void AdrChgButton_Click(object sender, EventArgs e)
        {
            // Switches column 3 between addresses and tag names in all four grids at once and
            // rebuilds every grid from the current buffers without reading states again. The
            // button label names the mode the next click switches to. Current cells are cleared,
            // but the recorded selection indices are left as they are.
            if (!bTagDsp)
            {
                bTagDsp = true;
                AdrChgButton.Text = "アドレス";
                BitOutGridView_C.Columns[3].HeaderText = "TAG";
                BitInGridView_C.Columns[3].HeaderText = "TAG";
                DataOutGridView_C.Columns[3].HeaderText = "TAG";
                DataInGridView_C.Columns[3].HeaderText = "TAG";
            }
            else
            {
                bTagDsp = false;
                AdrChgButton.Text = "ＴＡＧ";
                BitOutGridView_C.Columns[3].HeaderText = "アドレス";
                BitInGridView_C.Columns[3].HeaderText = "アドレス";
                DataOutGridView_C.Columns[3].HeaderText = "アドレス";
                DataInGridView_C.Columns[3].HeaderText = "アドレス";
            }
            CcBitOutGridView();
            CcBitInGridView();
            CcAngOutGridView();
            CcAngInGridView();
            BitOutGridView_C.CurrentCell = null;
            BitInGridView_C.CurrentCell = null;
            DataOutGridView_C.CurrentCell = null;
            DataInGridView_C.CurrentCell = null;
        }

        /// <summary>
        /// After confirmation, deletes from the first grid with a selection, in the same order as
        /// the move buttons. All selected rows are reset to -1 afterwards so a later add appends
        /// instead of inserting at a removed position.
        /// </summary>
        private void DeleteButton_Click(object sender, EventArgs e)
        {
            if (iSelCellBitIn_Row < 0 && iSelCellBitOut_Row < 0 && iSelCellAngIn_Row < 0 && iSelCellAngOut_Row < 0)
            {
                MessageBox.Show("削除する項目を選択してください。 ", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (MessageBox.Show("削除します。よろしいですか？ ", "確認", MessageBoxButtons.YesNo, MessageBoxIcon.Question ) == DialogResult.No)
                return;
            if (iSelCellBitOut_Row >= 0)
            {
                ItmDelBitOut();
            }
            else if (iSelCellBitIn_Row >= 0)
            {
                ItmDelBitIn();
            }
            else if (iSelCellAngOut_Row >= 0)
            {
                ItmDelDataOut();
            }
            else if (iSelCellAngIn_Row >= 0)
            {
                ItmDelDataIn();
            }
            bEdit = true;
            iSelCellBitOut_Row = iSelCellBitIn_Row = iSelCellAngOut_Row = iSelCellAngIn_Row = -1;
        }
        /// <summary>
        /// Deletes every row that has a selected cell, not only the recorded one, by marking both
        /// arrays with kind 99 at that index. The remaining entries are then copied in order to
        /// temporary arrays, the originals cleared and the survivors copied back from index 0, so
        /// the list stays packed. With A, B, C, D and B and C selected, the result is A, D.
        /// </summary>
        private void ItmDelBitOut()
        {
            if (iSelCellBitOut_Row < 0)
                return;
            int i;
            DIGTAL_DSPBUF[] WkItm = new DIGTAL_DSPBUF[CDataBase.iOutQty];
            CC_IODEF[] WkPos = new CC_IODEF[CDataBase.iOutQty];
            Array.Clear(WkItm, 0, CDataBase.iOutQty);
            Array.Clear(WkPos, 0, CDataBase.iOutQty);
            foreach (DataGridViewCell cell in BitOutGridView_C.SelectedCells)
            {
                i = cell.RowIndex;
                CcBitOutDspBuff[i].sDevKnd = 99;
                CcBitOutDev[i].sDevKnd = 99;
            }
            int j,k;
            j = k = 0;
            //  詰める
            while (j < CDataBase.iOutQty)
            {
                // Compaction stops at the first entry of kind 0, which is the list end.
                if (CcBitOutDspBuff[j].sDevKnd == 0)
                    break;
                if (CcBitOutDspBuff[j].sDevKnd != 99)
                {
                    WkItm[k] = CcBitOutDspBuff[j];
                    WkPos[k] = CcBitOutDev[j];
                    k++;
                }
                j++;
            }
            //  リセット
            Array.Clear(CcBitOutDspBuff, 0, CDataBase.iOutQty);
            Array.Clear(CcBitOutDev, 0, CDataBase.iOutQty);
            //  セット
            j = 0;
            while (j < CDataBase.iOutQty)
            {
                if (WkItm[j].sDevKnd == 0)
                    break;
                CcBitOutDspBuff[j] = WkItm[j];
                CcBitOutDev[j] = WkPos[j];
                j++;
            }
            //  状態リフレッシュ
            CcBitOutGridView();
            BitOutGridView_C.CurrentCell = null;
        }
        /// <summary>
        /// Bit-input delete, with the same 99 marking and compaction of both arrays.
        /// </summary>
        private void ItmDelBitIn()
        {
            if (iSelCellBitIn_Row < 0)
                return;
            int i;
            DIGTAL_DSPBUF[] WkItm = new DIGTAL_DSPBUF[CDataBase.iInQty];
            CC_IODEF[] WkPos = new CC_IODEF[CDataBase.iInQty];
            Array.Clear(WkItm, 0, CDataBase.iInQty);
            Array.Clear(WkPos, 0, CDataBase.iInQty);
            foreach (DataGridViewCell cell in BitInGridView_C.SelectedCells)
            {
                i = cell.RowIndex;
                CcBitInDspBuff[i].sDevKnd = 99;
                CcBitInDev[i].sDevKnd = 99;
            }
            int j, k;
            j = k = 0;
            //  詰める
            while (j < CDataBase.iInQty)
            {
                if (CcBitInDspBuff[j].sDevKnd == 0)
                    break;
                if (CcBitInDspBuff[j].sDevKnd != 99)
                {
                    WkItm[k] = CcBitInDspBuff[j];
                    WkPos[k] = CcBitInDev[j];
                    k++;
                }
                j++;
            }
            //  リセット
            Array.Clear(CcBitInDspBuff, 0, CDataBase.iInQty);
            Array.Clear(CcBitInDev, 0, CDataBase.iInQty);
            //  セット
            j = 0;
            while (j < CDataBase.iInQty)
            {
                if (WkItm[j].sDevKnd == 0)
                    break;
                CcBitInDspBuff[j] = WkItm[j];
                CcBitInDev[j] = WkPos[j];
                j++;
            }
            //  状態リフレッシュ
            CcBitInGridView();
            BitInGridView_C.CurrentCell = null;
        }
        /// <summary>
        /// Numeric-output delete using the data-output grid's selected cells.
        /// </summary>
        private void ItmDelDataOut()
        {
            if (iSelCellAngOut_Row < 0)
                return;
            int i;
            ANALOG_DSPBUF[] WkItm = new ANALOG_DSPBUF[CDataBase.iOutAnQty];
            CC_IODEF[] WkPos = new CC_IODEF[CDataBase.iOutAnQty];
            Array.Clear(WkItm, 0, CDataBase.iOutAnQty);
            Array.Clear(WkPos, 0, CDataBase.iOutAnQty);
            foreach (DataGridViewCell cell in DataOutGridView_C.SelectedCells)
            {
                i = cell.RowIndex;
                CcAnalogOutDspBuff[i].sDevKnd = 99;
                CcAngOutDev[i].sDevKnd = 99;
            }
            int j, k;
            j = k = 0;
            //  詰める
            while (j < CDataBase.iOutAnQty)
            {
                if (CcAnalogOutDspBuff[j].sDevKnd == 0)
                    break;
                if (CcAnalogOutDspBuff[j].sDevKnd != 99)
                {
                    WkItm[k] = CcAnalogOutDspBuff[j];
                    WkPos[k] = CcAngOutDev[j];
                    k++;
                }
                j++;
            }
            //  リセット
            Array.Clear(CcAnalogOutDspBuff, 0, CDataBase.iOutAnQty);
            Array.Clear(CcAngOutDev, 0, CDataBase.iOutAnQty);
            //  セット
            j = 0;
            while (j < CDataBase.iOutAnQty)
            {
                if (WkItm[j].sDevKnd == 0)
                    break;
                CcAnalogOutDspBuff[j] = WkItm[j];
                CcAngOutDev[j] = WkPos[j];
                j++;
            }
            //  状態リフレッシュ
            CcAngOutGridView();
            DataOutGridView_C.CurrentCell = null;
        }
        /// <summary>
        /// Numeric-input delete; pending edits on removed rows are dropped with them.
        /// </summary>
        private void ItmDelDataIn()
        {
            if (iSelCellAngIn_Row < 0)
                return;
            int i;
            ANALOG_DSPBUF[] WkItm = new ANALOG_DSPBUF[CDataBase.iInAnQty];
            CC_IODEF[] WkPos = new CC_IODEF[CDataBase.iInAnQty];
            Array.Clear(WkItm, 0, CDataBase.iInAnQty);
            Array.Clear(WkPos, 0, CDataBase.iInAnQty);
            foreach (DataGridViewCell cell in DataInGridView_C.SelectedCells)
            {
                i = cell.RowIndex;
                CcAnalogInDspBuff[i].sDevKnd = 99;
                CcAngInDev[i].sDevKnd = 99;
            }
            int j, k;
            j = k = 0;
            //  詰める
            while (j < CDataBase.iInAnQty)
            {
                if (CcAnalogInDspBuff[j].sDevKnd == 0)
                    break;
                if (CcAnalogInDspBuff[j].sDevKnd != 99)
                {
                    WkItm[k] = CcAnalogInDspBuff[j];
                    WkPos[k] = CcAngInDev[j];
                    k++;
                }
                j++;
            }
            //  リセット
            Array.Clear(CcAnalogInDspBuff, 0, CDataBase.iInAnQty);
            Array.Clear(CcAngInDev, 0, CDataBase.iInAnQty);
            //  セット
            j = 0;
            while (j < CDataBase.iInAnQty)
            {
                if (WkItm[j].sDevKnd == 0)
                    break;
                CcAnalogInDspBuff[j] = WkItm[j];
                CcAngInDev[j] = WkPos[j];
                j++;
            }
            //  状態リフレッシュ
            CcAngInGridView();
            DataInGridView_C.CurrentCell = null;
        }

        private void CtrlCentForm_Shown(object sender, EventArgs e)
        {
            // From the first showing on, SizeTimer checks every 500 ms whether the main form is
            // minimized.
            SizeTimer.Enabled = true;
        }

        private void SizeTimer_Tick(object sender, EventArgs e)
        {
            // Makes this form follow the main form's minimized state through the shared
            // CComFunc.bMainMini flag, minimizing or restoring it as needed. When the user
            // minimized this form alone, bSizeAlone stops the restore; SizeChanged clears that
            // flag once the form is shown normally again.
            if (bSizeAlone) return;
            if (CComFunc.bMainMini)
            {
                if (WindowState != FormWindowState.Minimized)
                    WindowState = FormWindowState.Minimized;
            }
            else
            {
                if (WindowState == FormWindowState.Minimized)
                    WindowState = FormWindowState.Normal;
            }
        }

        private void CtrlCentForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Closing waits half a second on the UI thread before returning.
            System.Threading.Thread.Sleep(500);
        }

        private void BitOutGridView_C_MouseClick(object sender, MouseEventArgs e)
        {
            //  候補アイテム表示
            //  左クリックは上の記述で処理されている
            if (e.Button == MouseButtons.Right)
            {
                // A right click anywhere on the grid opens a new palette for screen 1, the number
                // IoItmSet routes to the bit-output list. The item chosen there is appended, or
                // inserted above the selected row if one was recorded before the right click.
                // bEdit is set even if nothing is chosen.
                CtrlPalett = new CtrlCentPaletteForm(ComCent, this, null, null, null, null, null, null);
                CtrlPalett.Show();
                CtrlPalett.PaletteDspInit(1, 'N');    //チェック用
                iPatettScr = 1;
                bEdit = true;
            }
        }

        private void BitInGridView_C_MouseClick(object sender, MouseEventArgs e)
        {
            //  候補アイテム表示
            //  左クリックは上の記述で処理されている
            if (e.Button == MouseButtons.Right)
            {
                // Bit-input palette, screen 0, opened with mode 'D'.
                CtrlPalett = new CtrlCentPaletteForm(ComCent, this, null, null, null, null, null, null);
                CtrlPalett.Show();
                CtrlPalett.PaletteDspInit(0, 'D');    //設定用
                iPatettScr = 0;
                bEdit = true;
            }
        }

        private void DataOutGridView_C_MouseClick(object sender, MouseEventArgs e)
        {
            //  候補アイテム表示
            //  左クリックは上の記述で処理されている
            if (e.Button == MouseButtons.Right)
            {
                // Numeric-output palette, screen 3, matching the IoItmSet branch for numeric
                // outputs.
                CtrlPalett = new CtrlCentPaletteForm(ComCent, this, null, null, null, null, null, null);
                CtrlPalett.Show();
                CtrlPalett.PaletteDspInit(3, 'N');    //チェック用
                iPatettScr = 3;
                bEdit = true;
            }
        }

        private void DataInGridView_C_MouseClick(object sender, MouseEventArgs e)
        {
            //  候補アイテム表示
            //  左クリックは上の記述で処理されている
            if (e.Button == MouseButtons.Right)
            {
                // Numeric-input palette, screen 2, which IoItmSet handles in its final else
                // branch.
                CtrlPalett = new CtrlCentPaletteForm(ComCent, this, null, null, null, null, null, null);
                CtrlPalett.Show();
                CtrlPalett.PaletteDspInit(2, 'D');    //設定用
                iPatettScr = 2;
                bEdit = true;
            }
        }
    }
}
