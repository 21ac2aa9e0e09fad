/*
 * Shows one plant's bit and numeric I/O in four grids, lets the operator stage changes to the
 * inputs and then write them out, and keeps the window's layout and minimized state in step with
 * the main form. PlantGridDataDsp copies this plant's rows from the shared CDataBase tables into
 * four display buffers, reads their current values through PlcImgPlt (or AutoSimPlt's in-memory
 * table for device kind 9) and builds the grids; DspValReNew later refreshes those values in
 * place. Double-clicking a bit-input state or editing a numeric-input value only marks the buffer
 * entry as pending (bScrOpe, red text); SetButton_Click writes every pending entry through
 * AutoSimPlt and schedules momentary resets with PtMomentTimer. Title-band and bar drawing are
 * deferred through short one-shot timers, and two draggable bars move height between the upper bit
 * grids and the lower numeric grids.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace PltSim
{
    public partial class PlantForm : Form
    {
        // 定数
        private const int BIT_GRID_LINES = 11;              // Grid行数
        private const int DATA_GRID_LINES = 11;             // Grid行数
        //変数
        private MainForm MainPlt;                           // メインのクラス
        /// <summary>
        /// Supplies BCD conversion, the two scaling calls, number formatting and parsing, the
        /// per-plant title colors, the base directory for the run-state images and the momentary
        /// interval used in this form.
        /// </summary>
        private CComFunc ComPlt = null;                     // 共通処理のクラス
        /// <summary>
        /// Read side for every displayed value: GetDevCnd for bits and GetAnalog for words; both
        /// return a bool that the refresh methods use to skip a row when the read fails.
        /// </summary>
        private CPlcImg PlcImgPlt = null;                   // ＰＬＣイメージ管理のクラス
        /// <summary>
        /// Write side for operator changes (BitDevOPeSet, DataDevOPeSet) and the source of values
        /// for device kind 9, read from row 1 of usInMemorySim; bAutoSimExe also picks the run
        /// indicator image when the form is shown.
        /// </summary>
        private CAutoSim AutoSimPlt = null;                 // オートシミュのクラス

        /// <summary>
        /// One-based; every lookup into the plant-indexed CDataBase tables uses iPlantNmb - 1, and
        /// KindColorPaint has a title color only for plants 1 to 8.
        /// </summary>
        private int iPlantNmb;                              // プラント番号　1～
        /// <summary>
        /// Stays 0 until PlantScrInit captures it; PlantControlCenter and the bar-drag methods
        /// measure how much taller the window has become against this value.
        /// </summary>
        private int iStandClientHgt;                        // 標準のクライアントの高さ
        /// <summary>
        /// The hover flag and the select flag together pick what KindColorPaint draws on the bar:
        /// the captioned gradient only when both are false, solid orange while dragging, and
        /// nothing new while merely hovered, so the PeachPuff fill from MouseEnter stays visible.
        /// </summary>
        private bool bDataOutPicIn;                         // ＢＯＸに入った
        private bool bDataOutSelect;                        // ドラッグ可能
        private bool bDataIn_PicIn;                         // ＢＯＸに入った
        private bool bDataIn_Select;                        // ドラッグ可能
        /// <summary>
        /// Set to the designed height by GridInit and updated after every bar drag; the grid's live
        /// height is what the drag methods actually change.
        /// </summary>
        private int iBitOutGridHgt;                         // ビット出力のＧｒｉｄの高さ
        private int iBitInGridHgt;                          // ビット入力のＧｒｉｄの高さ
        /// <summary>
        /// Stored without the extra client height the window currently has, so PlantControlCenter
        /// can add the current offset back and the split chosen by dragging survives a resize.
        /// </summary>
        private int iDataOutGridHgt;                        // 数値出力のＧｒｉｄの高さ
        private int iDataInGridHgt;                         // 数値入力のＧｒｉｄの高さ
        /// <summary>
        /// Start at the designer's positions (307 for the bars, 325 for the grids); bar drags
        /// rewrite them and CtrlInitPos reapplies them whenever the layout is recomputed.
        /// </summary>
        private int iDataOutPic_Y;                          // 数値出力Ｂｏｘのトップ
        private int iDataInPic_Y;                           // 数値入力Ｂｏｘのトップ
        private int iDataOutGrd_Y;                          // 数値出力Ｇｒｉｄのトップ
        private int iDataInGrd_Y;                           // 数値入力Ｇｒｉｄのトップ
        /// <summary>
        /// Each buffer is allocated to the CDataBase count and filled from index 0; every loop in
        /// this form stops at the first entry whose sDevKnd is 0 or less, and grid row i always
        /// shows buffer entry i, which the click, double-click, edit and write handlers rely on.
        /// </summary>
        private DIGTAL_DSPBUF[] BitOutDspBuff;              // 表示のビット出力のバッファ
        private DIGTAL_DSPBUF[] BitInDspBuff;               // 表示のビット入力のバッファ
        private ANALOG_DSPBUF[] AnalogOutDspBuff;           // 表示のアナログ出力のバッファ
        private ANALOG_DSPBUF[] AnalogInDspBuff;            // 表示のアナログ入力のバッファ

        /// <summary>
        /// Screen Y from Cursor.Position rather than a control-relative Y, so the measured movement
        /// stays correct even though the bar being dragged moves under the cursor.
        /// </summary>
        private int iMouse_Y;                               // マウス位置
        /// <summary>
        /// Chooses what column 2 of all four grids shows: the device address text when false, the
        /// tag name when true.
        /// </summary>
        private bool bTagDsp;                               // タグ表示
        /// <summary>
        /// Re-entry guard for DataInGridView_CellEndEdit; it is true only while that handler is
        /// processing an edit.
        /// </summary>
        private bool bDataEdit;                             // エディット方法

        /// <summary>
        /// True when this form was minimized by itself while the main form was not; SizeTimer_Tick
        /// then stops copying the main form's minimized state onto this form.
        /// </summary>
        private bool bSizeAlone;


        #region 初期設定
        /*=============================================================================================*/
        /* 生成時に実施                                                                                */
        /*=============================================================================================*/
        public PlantForm(int iNmb, MainForm mainform, CComFunc comfunc, CPlcImg plcimg, CAutoSim autosim)
        {
            MainPlt = mainform;
            ComPlt = comfunc;
            PlcImgPlt = plcimg;
            AutoSimPlt = autosim;

            // Creates all controls; nothing before this line may touch a control, and the field
            // setup and AdrChgButton.Text below depend on the controls existing.
            InitializeComponent();

            iPlantNmb = iNmb;
            bDataOutPicIn = false;
            bDataOutSelect = false;
            bDataIn_PicIn = false;
            bDataIn_Select = false;

            // These tops match the designer locations, so the first CtrlInitPos call from Load
            // leaves the layout where the designer put it.
            iDataOutPic_Y = 307;
            iDataInPic_Y = 307;
            iDataOutGrd_Y = 325;
            iDataInGrd_Y = 325;
            bTagDsp = false;

            bDataEdit = false;

            bSizeAlone = false;

            // Replaces the designer's text; since bTagDsp starts false the button always names the
            // mode a click will switch to.
            AdrChgButton.Text = "ＴＡＧ";
        }

        /*=============================================================================================*/
        /* 立ち上げ時に実施                                                                            */
        /*=============================================================================================*/
        private void PlantForm_Load(object sender, EventArgs e)
        {
            // コントロールの位置設定
            CtrlInitPos(0, 0);
            // Ｇｒｉｄ初期設定
            GridInit();
        }

        /*=============================================================================================*/
        /* コントロールの位置設定                                                                      */
        /*=============================================================================================*/
        private void CtrlInitPos(int iOffsetX, int iOffsetY)
        {
            // ビット出力のＧｒｉｄ
            BitOutGridView.Top = 55;
            // Only Left takes the horizontal offset, and every caller in this form passes 0 for
            // it; the vertical offset is not applied here, since PlantControlCenter puts it into
            // the numeric grids' heights instead.
            BitOutGridView.Left = 6 + iOffsetX;
            // ビット入力のＧｒｉｄ
            BitInGridView.Top = 55;
            BitInGridView.Left = 510 + iOffsetX;
            // 数値出力のＧｒｉｄ
            DataOutGridView.Top = iDataOutGrd_Y;
            DataOutGridView.Left = 6 + iOffsetX;
            // 数値入力の
            DataInGridView.Top = iDataInGrd_Y;
            DataInGridView.Left = 510 + iOffsetX;
            //スライドバー
            BitOutPictureBox.Top = 37;
            BitInPictureBox.Top = 37;
            DataOutPictureBox.Top = iDataOutPic_Y;
            DataInPictureBox.Top = iDataInPic_Y;
            // タイトル
            int iPos = (ClientSize.Width - PlantNameLabel.Width) / 2;
            iPos = (iPos * iPos) / 412;
            if (iPos < 80)
            {
                iPos = 80;
            }
            PlantNameLabel.Left = iPos;
        }

        /*=============================================================================================*/
        /* Ｇｒｉｄ初期設定                                                                            */
        /*=============================================================================================*/
        private void GridInit()
        {
            // The grids are built in address mode, matching the initial bTagDsp and button text.
            bTagDsp = false;

            // Column order is fixed by these Add calls and is used by index elsewhere: 0 icon, 1
            // name, 2 address or tag, 3 ON/OFF state, 4 mark.
            System.Windows.Forms.DataGridViewImageColumn iconColumn = new DataGridViewImageColumn();
            iconColumn.HeaderText = "記号";
            // The cells hold Image objects taken from CDataBase.ActImageList rather than Icon
            // objects, and Zoom scales each one into the 50-pixel column.
            iconColumn.ValuesAreIcons = false;
            iconColumn.ImageLayout = DataGridViewImageCellLayout.Zoom;
            iconColumn.Description = "記号";
            //
            System.Windows.Forms.DataGridViewTextBoxColumn nameColumn = new DataGridViewTextBoxColumn();
            nameColumn.HeaderText = "名称";
            //
            System.Windows.Forms.DataGridViewTextBoxColumn adrColumn = new DataGridViewTextBoxColumn();
            adrColumn.HeaderText = "アドレス";
            //
            System.Windows.Forms.DataGridViewTextBoxColumn stateColumn = new DataGridViewTextBoxColumn();
            stateColumn.HeaderText = "状態";
            //
            System.Windows.Forms.DataGridViewTextBoxColumn markColumn = new DataGridViewTextBoxColumn();
            markColumn.HeaderText = "マーク";

            //---------------------------------------------------------------
            // 列数指定
            BitOutGridView.Columns.Add(iconColumn);
            BitOutGridView.Columns.Add(nameColumn);
            BitOutGridView.Columns.Add(adrColumn);
            BitOutGridView.Columns.Add(stateColumn);
            BitOutGridView.Columns.Add(markColumn);

            // 左の１行見出しを消す
            BitOutGridView.RowHeadersVisible = false;
            // 列の幅
            BitOutGridView.Columns[0].Width = 50;
            // The five widths add up to 50+263+70+50+50 = 483 pixels inside a grid 503 pixels
            // wide.
            BitOutGridView.Columns[1].Width = 263;
            BitOutGridView.Columns[2].Width = 70;
            BitOutGridView.Columns[3].Width = 50;
            BitOutGridView.Columns[4].Width = 50;
            BitOutGridView.Width = 503;
            // With the designer's row height of 21 this gives 21*12 = 252 pixels, the same as the
            // designer size.
            int iHeight = BitOutGridView.RowTemplate.Height;
            BitOutGridView.Height = (iHeight * 12);

            // 列の変更を禁止
            BitOutGridView.AllowUserToAddRows = false;
            // 幅の変更を禁止
            BitOutGridView.AllowUserToResizeColumns = false;
            // 高さの長さの変更を禁止
            BitOutGridView.AllowUserToResizeRows = false;
            // 複数行選択を禁止
            BitOutGridView.MultiSelect = false;
            // ソート禁止
            foreach (DataGridViewColumn col in BitOutGridView.Columns)
            {
                // Sorting is disabled because every handler maps grid row i straight to buffer
                // entry i, which a re-sorted grid would break.
                col.SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            // 編集不可にする
            BitOutGridView.ReadOnly = true;
            // 交互の色
            BitOutGridView.AlternatingRowsDefaultCellStyle.BackColor = System.Drawing.Color.LemonChiffon;
            // 行の選択を解除する
            BitOutGridView.CurrentCell = null;

            //---------------------------------------------------------------
            //
            System.Windows.Forms.DataGridViewImageColumn iconColBitIn = new DataGridViewImageColumn();
            iconColBitIn.HeaderText = "記号";
            iconColBitIn.ValuesAreIcons = false;
            iconColBitIn.ImageLayout = DataGridViewImageCellLayout.Zoom;
            iconColBitIn.Description = "記号";
            //
            System.Windows.Forms.DataGridViewTextBoxColumn nameColBitIn = new DataGridViewTextBoxColumn();
            nameColBitIn.HeaderText = "名称";
            //
            System.Windows.Forms.DataGridViewTextBoxColumn adrColBitIn = new DataGridViewTextBoxColumn();
            adrColBitIn.HeaderText = "アドレス";
            //
            System.Windows.Forms.DataGridViewTextBoxColumn stateColBitIn = new DataGridViewTextBoxColumn();
            stateColBitIn.HeaderText = "状態";
            //
            System.Windows.Forms.DataGridViewTextBoxColumn markColBitIn = new DataGridViewTextBoxColumn();
            markColBitIn.HeaderText = "マーク";

            //---------------------------------------------------------------
            // 列数指定
            BitInGridView.Columns.Add(iconColBitIn);
            BitInGridView.Columns.Add(nameColBitIn);
            BitInGridView.Columns.Add(adrColBitIn);
            BitInGridView.Columns.Add(stateColBitIn);
            BitInGridView.Columns.Add(markColBitIn);

            // 左の１行見出しを消す
            BitInGridView.RowHeadersVisible = false;
            // 列の幅
            BitInGridView.Columns[0].Width = 50;
            BitInGridView.Columns[1].Width = 263;
            BitInGridView.Columns[2].Width = 70;
            BitInGridView.Columns[3].Width = 50;
            BitInGridView.Columns[4].Width = 50;
            BitInGridView.Width = 503;
            iHeight = BitInGridView.RowTemplate.Height;
            BitInGridView.Height = (iHeight * 12);

            // 列の変更を禁止
            BitInGridView.AllowUserToAddRows = false;
            // 幅の変更を禁止
            BitInGridView.AllowUserToResizeColumns = false;
            // 高さの長さの変更を禁止
            BitInGridView.AllowUserToResizeRows = false;
            // 複数行選択を禁止
            BitInGridView.MultiSelect = false;
            // ソート禁止
            foreach (DataGridViewColumn col in BitInGridView.Columns)
            {
                col.SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            // 編集不可にする
            BitInGridView.ReadOnly = true;
            // 交互の色
            BitInGridView.AlternatingRowsDefaultCellStyle.BackColor = System.Drawing.Color.LemonChiffon;
            // 行の選択を解除する
            BitInGridView.CurrentCell = null;

            //---------------------------------------------------------------
            //
            System.Windows.Forms.DataGridViewImageColumn iconColDataOut = new DataGridViewImageColumn();
            // The numeric grids use six columns: 0 icon, 1 name, 2 address or tag, 3 value, 4
            // unit, 5 mark; the name column is 50 pixels narrower than in the bit grids so the
            // total stays 483.
            iconColDataOut.HeaderText = "記号";
            iconColDataOut.ValuesAreIcons = false;
            iconColDataOut.ImageLayout = DataGridViewImageCellLayout.Zoom;
            iconColDataOut.Description = "記号";
            //
            System.Windows.Forms.DataGridViewTextBoxColumn nameColDataOut = new DataGridViewTextBoxColumn();
            nameColDataOut.HeaderText = "名称";
            //
            System.Windows.Forms.DataGridViewTextBoxColumn adrColDataOut = new DataGridViewTextBoxColumn();
            adrColDataOut.HeaderText = "アドレス";
            //
            System.Windows.Forms.DataGridViewTextBoxColumn numberColDataOut = new DataGridViewTextBoxColumn();
            numberColDataOut.HeaderText = "値";
            //
            System.Windows.Forms.DataGridViewTextBoxColumn unitColDataOut = new DataGridViewTextBoxColumn();
            unitColDataOut.HeaderText = "単位";
            //
            System.Windows.Forms.DataGridViewTextBoxColumn markColDataOut = new DataGridViewTextBoxColumn();
            markColDataOut.HeaderText = "マーク";

            //---------------------------------------------------------------
            // 列数指定
            DataOutGridView.Columns.Add(iconColDataOut);
            DataOutGridView.Columns.Add(nameColDataOut);
            DataOutGridView.Columns.Add(adrColDataOut);
            DataOutGridView.Columns.Add(numberColDataOut);
            DataOutGridView.Columns.Add(unitColDataOut);
            DataOutGridView.Columns.Add(markColDataOut);

            // 左の１行見出しを消す
            DataOutGridView.RowHeadersVisible = false;
            // 列の幅
            DataOutGridView.Columns[0].Width = 50;
            DataOutGridView.Columns[1].Width = 213;
            DataOutGridView.Columns[2].Width = 70;
            DataOutGridView.Columns[3].Width = 50;
            DataOutGridView.Columns[4].Width = 50;
            DataOutGridView.Columns[5].Width = 50;
            DataOutGridView.Width = 503;
            // Both numeric grids take their row height from the bit-output grid's template; all
            // four templates are 21 in the designer, so each grid is again 252 pixels.
            iHeight = BitOutGridView.RowTemplate.Height;
            DataOutGridView.Height = (iHeight * 12);

            // 列の変更を禁止
            DataOutGridView.AllowUserToAddRows = false;
            // 幅の変更を禁止
            DataOutGridView.AllowUserToResizeColumns = false;
            // 高さの長さの変更を禁止
            DataOutGridView.AllowUserToResizeRows = false;
            // 複数行選択を禁止
            DataOutGridView.MultiSelect = false;
            // ソート禁止
            foreach (DataGridViewColumn col in DataOutGridView.Columns)
            {
                col.SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            // 編集不可にする
            DataOutGridView.ReadOnly = true;
            // 交互の色
            DataOutGridView.AlternatingRowsDefaultCellStyle.BackColor = System.Drawing.Color.LemonChiffon;
            // 行の選択を解除する
            DataOutGridView.CurrentCell = null;

            //---------------------------------------------------------------
            //
            System.Windows.Forms.DataGridViewImageColumn iconColDataIn = new DataGridViewImageColumn();
            iconColDataIn.HeaderText = "記号";
            iconColDataIn.ValuesAreIcons = false;
            iconColDataIn.ImageLayout = DataGridViewImageCellLayout.Zoom;
            iconColDataIn.Description = "記号";
            //
            System.Windows.Forms.DataGridViewTextBoxColumn nameColDataIn = new DataGridViewTextBoxColumn();
            nameColDataIn.HeaderText = "名称";
            //
            System.Windows.Forms.DataGridViewTextBoxColumn adrColDataIn = new DataGridViewTextBoxColumn();
            adrColDataIn.HeaderText = "アドレス";
            //
            System.Windows.Forms.DataGridViewTextBoxColumn numberColDataIn = new DataGridViewTextBoxColumn();
            numberColDataIn.HeaderText = "値";
            //
            System.Windows.Forms.DataGridViewTextBoxColumn unitColDataIn = new DataGridViewTextBoxColumn();
            unitColDataIn.HeaderText = "単位";
            //
            System.Windows.Forms.DataGridViewTextBoxColumn markColDataIn = new DataGridViewTextBoxColumn();
            markColDataIn.HeaderText = "マーク";

            //---------------------------------------------------------------
            // 列数指定
            DataInGridView.Columns.Add(iconColDataIn);
            DataInGridView.Columns.Add(nameColDataIn);
            DataInGridView.Columns.Add(adrColDataIn);
            DataInGridView.Columns.Add(numberColDataIn);
            DataInGridView.Columns.Add(unitColDataIn);
            DataInGridView.Columns.Add(markColDataIn);

            // 左の１行見出しを消す
            DataInGridView.RowHeadersVisible = false;
            // 列の幅
            DataInGridView.Columns[0].Width = 50;
            DataInGridView.Columns[1].Width = 213;
            DataInGridView.Columns[2].Width = 70;
            DataInGridView.Columns[3].Width = 50;
            DataInGridView.Columns[4].Width = 50;
            DataInGridView.Columns[5].Width = 50;
            DataInGridView.Width = 503;
            iHeight = BitOutGridView.RowTemplate.Height;
            DataInGridView.Height = (iHeight * 12);

            // 列の変更を禁止
            DataInGridView.AllowUserToAddRows = false;
            // 幅の変更を禁止
            DataInGridView.AllowUserToResizeColumns = false;
            // 高さの長さの変更を禁止
            DataInGridView.AllowUserToResizeRows = false;
            // 複数行選択を禁止
            DataInGridView.MultiSelect = false;
            // ソート禁止
            foreach (DataGridViewColumn col in DataInGridView.Columns)
            {
                col.SortMode = DataGridViewColumnSortMode.NotSortable;
            }

            // 編集可能・不可にさせる
            DataInGridView.Columns[0].ReadOnly = true;
            DataInGridView.Columns[1].ReadOnly = true;
            DataInGridView.Columns[2].ReadOnly = true;
            DataInGridView.Columns[3].ReadOnly = false;
            DataInGridView.Columns[4].ReadOnly = true;
            DataInGridView.Columns[5].ReadOnly = true;

            // 交互の色
            DataInGridView.AlternatingRowsDefaultCellStyle.BackColor = System.Drawing.Color.LemonChiffon;
            // 行の選択を解除する
            DataInGridView.CurrentCell = null;

            // 標準の高さ
            iBitOutGridHgt = BitOutGridView.Height;
            iBitInGridHgt = BitInGridView.Height;
            iDataOutGridHgt = DataOutGridView.Height;
            iDataInGridHgt = DataInGridView.Height;
        }


        #endregion 初期設定

        #region 編集データ表示

        /***********************************************************/
        /* プラント表示の各種初期化                                */
        /***********************************************************/
        public void PlantScrInit()
        {
            /////// 標準のクライアントの高さ
            iStandClientHgt = ClientSize.Height;
            ColorBarTimer.Enabled = true;

        }

        /*============================================================================================*/
        /* 各グリッド view                                                                             */
        /*============================================================================================*/
        public void PlantGridDataDsp()
        {
            // Reallocating replaces the previous buffers, so any pending operator change is
            // dropped. The order matters: entries are copied first, then device values are read
            // into them, then the grids are rebuilt from the buffers.
            BitOutDspBuff = new DIGTAL_DSPBUF[CDataBase.iOutQty];       // 表示のビット出力のバッファ
            BitInDspBuff = new DIGTAL_DSPBUF[CDataBase.iInQty];         // 表示のビット入力のバッファ
            AnalogOutDspBuff = new ANALOG_DSPBUF[CDataBase.iOutAnQty];  // 表示のアナログ出力のバッファ
            AnalogInDspBuff = new ANALOG_DSPBUF[CDataBase.iInAnQty];    // 表示のアナログ入力のバッファ
            // クリアしておく
            Array.Clear(BitOutDspBuff, 0, CDataBase.iOutQty);
            Array.Clear(BitInDspBuff, 0, CDataBase.iInQty);
            Array.Clear(AnalogOutDspBuff, 0, CDataBase.iOutAnQty);
            Array.Clear(AnalogInDspBuff, 0, CDataBase.iInAnQty);

            //
            DspBuffItmSet();
            //
            BitCondeReNew();
            //
            AnalogCondeReNew();

            //
            BitDataGridSet();
            //
            AnalogDataGridSet();

            // 行の選択を解除する
            BitOutGridView.CurrentCell = null;
            // Rows.Add can leave a current cell; clearing it keeps all four grids unselected after
            // a rebuild.
            BitInGridView.CurrentCell = null;
            DataOutGridView.CurrentCell = null;
            DataInGridView.CurrentCell = null;
        }

        /// <summary>
        /// Lets a caller have TopMost switched off one second after this call; TopMostClearTimer
        /// has a 1000 ms interval.
        /// </summary>
        public void TopMostClearTimerOn()
        {
            TopMostClearTimer.Enabled = true;
        }

        private void TopMostClearTimer_Tick(object sender, EventArgs e)
        {
            // Disabling first makes the timer one-shot, so TopMost is cleared once per
            // TopMostClearTimerOn call.
            TopMostClearTimer.Enabled = false;
            TopMost = false;
        }


        // 表示バッファの設定
        public void DspBuffItmSet()
        {
            // Copies this plant's configured items from the CDataBase group tables into the
            // display buffers; each of the four tables is read at row iPlantNmb - 1.
            int i;


            // ビット出力のためのアイテムのバッファー取得
            for (i = 0; i < CDataBase.iOutQty; i++)
            {
                // An image number of 0 ends the list; items after the first such entry are never
                // copied even if later entries are filled, and their buffer entries stay zeroed.
                if (CDataBase.DgtOut_Grp[iPlantNmb - 1, i].iImgNmb == 0)
                {
                    break;
                }
                BitOutDspBuff[i].sDevKnd = CDataBase.DgtOut_Grp[iPlantNmb - 1, i].sDevKnd;
                BitOutDspBuff[i].strDgDevNmb = CDataBase.DgtOut_Grp[iPlantNmb - 1, i].strDgDevNmb;
                BitOutDspBuff[i].strDigitalName = CDataBase.DgtOut_Grp[iPlantNmb - 1, i].strDigitalName;
                BitOutDspBuff[i].strDgTagName = CDataBase.DgtOut_Grp[iPlantNmb - 1, i].strDgTagName;
                BitOutDspBuff[i].sGrpNmb = CDataBase.DgtOut_Grp[iPlantNmb - 1, i].sGrpNmb;
                BitOutDspBuff[i].iImgNmb = CDataBase.DgtOut_Grp[iPlantNmb - 1, i].iImgNmb;
                BitOutDspBuff[i].sDigitalType = CDataBase.DgtOut_Grp[iPlantNmb - 1, i].sDigitalType;
                BitOutDspBuff[i].sActType = CDataBase.DgtOut_Grp[iPlantNmb - 1, i].sActType;
                BitOutDspBuff[i].sCuplNmb = CDataBase.DgtOut_Grp[iPlantNmb - 1, i].sCuplNmb;
                // Device kind, number and bit together address the contact that GetDevCnd reads
                // and BitDevOPeSet writes.
                BitOutDspBuff[i].iDevNmb = CDataBase.DgtOut_Grp[iPlantNmb - 1, i].iDevNmb;
                BitOutDspBuff[i].iDevBit = CDataBase.DgtOut_Grp[iPlantNmb - 1, i].iDevBit;
            }

            // ビット入力のためのアイテムのバッファー取得
            for (i = 0; i < CDataBase.iInQty; i++)
            {
                if (CDataBase.DgtIn_Grp[iPlantNmb - 1, i].iImgNmb == 0)
                {
                    break;
                }
                BitInDspBuff[i].sDevKnd = CDataBase.DgtIn_Grp[iPlantNmb - 1, i].sDevKnd;
                BitInDspBuff[i].strDgDevNmb = CDataBase.DgtIn_Grp[iPlantNmb - 1, i].strDgDevNmb;
                BitInDspBuff[i].strDigitalName = CDataBase.DgtIn_Grp[iPlantNmb - 1, i].strDigitalName;
                BitInDspBuff[i].strDgTagName = CDataBase.DgtIn_Grp[iPlantNmb - 1, i].strDgTagName;
                BitInDspBuff[i].sGrpNmb = CDataBase.DgtIn_Grp[iPlantNmb - 1, i].sGrpNmb;
                BitInDspBuff[i].iImgNmb = CDataBase.DgtIn_Grp[iPlantNmb - 1, i].iImgNmb;
                BitInDspBuff[i].sDigitalType = CDataBase.DgtIn_Grp[iPlantNmb - 1, i].sDigitalType;
                BitInDspBuff[i].sActType = CDataBase.DgtIn_Grp[iPlantNmb - 1, i].sActType;
                BitInDspBuff[i].sCuplNmb = CDataBase.DgtIn_Grp[iPlantNmb - 1, i].sCuplNmb;
                BitInDspBuff[i].iDevNmb = CDataBase.DgtIn_Grp[iPlantNmb - 1, i].iDevNmb;
                BitInDspBuff[i].iDevBit = CDataBase.DgtIn_Grp[iPlantNmb - 1, i].iDevBit;
            }

            // アナログ出力バッファー取得
            for (i = 0; i < CDataBase.iOutAnQty; i++)
            {
                if (CDataBase.AngOut_Grp[iPlantNmb - 1, i].iImgNmb == 0)
                {
                    break;
                }
                AnalogOutDspBuff[i].sDevKnd = CDataBase.AngOut_Grp[iPlantNmb - 1, i].sDevKnd;
                AnalogOutDspBuff[i].strAngDevNmb = CDataBase.AngOut_Grp[iPlantNmb - 1, i].strAngDevNmb;
                AnalogOutDspBuff[i].strAnalogName = CDataBase.AngOut_Grp[iPlantNmb - 1, i].strAnalogName;
                AnalogOutDspBuff[i].strAngTagName = CDataBase.AngOut_Grp[iPlantNmb - 1, i].strAngTagName;
                AnalogOutDspBuff[i].sGrpNmb = CDataBase.AngOut_Grp[iPlantNmb - 1, i].sGrpNmb;
                AnalogOutDspBuff[i].iImgNmb = CDataBase.AngOut_Grp[iPlantNmb - 1, i].iImgNmb;
                AnalogOutDspBuff[i].sAnalogType = CDataBase.AngOut_Grp[iPlantNmb - 1, i].sAnalogType;
                AnalogOutDspBuff[i].sDp = CDataBase.AngOut_Grp[iPlantNmb - 1, i].sDp;
                AnalogOutDspBuff[i].strUnit = CDataBase.AngOut_Grp[iPlantNmb - 1, i].strUnit;
                AnalogOutDspBuff[i].sAnalogType = CDataBase.AngOut_Grp[iPlantNmb - 1, i].sAnalogType;
                AnalogOutDspBuff[i].iScaleX1 = CDataBase.AngOut_Grp[iPlantNmb - 1, i].iScaleX1;
                AnalogOutDspBuff[i].iScaleY1 = CDataBase.AngOut_Grp[iPlantNmb - 1, i].iScaleY1;
                AnalogOutDspBuff[i].iScaleX2 = CDataBase.AngOut_Grp[iPlantNmb - 1, i].iScaleX2;
                AnalogOutDspBuff[i].iScaleY2 = CDataBase.AngOut_Grp[iPlantNmb - 1, i].iScaleY2;
                AnalogOutDspBuff[i].iDevNmb = CDataBase.AngOut_Grp[iPlantNmb - 1, i].iDevNmb;
                // These two constants are what AnalogCondeReNew and ChgAnalogCondeReNew pass to
                // the scaling calls when turning a raw word into the displayed value.
                AnalogOutDspBuff[i].dConstA = CDataBase.AngOut_Grp[iPlantNmb - 1, i].dConstA;
                AnalogOutDspBuff[i].dConstB = CDataBase.AngOut_Grp[iPlantNmb - 1, i].dConstB;
            }

            // アナログ入力バッファー取得
            for (i = 0; i < CDataBase.iInAnQty; i++)
            {
                if (CDataBase.AngIn_Grp[iPlantNmb - 1, i].iImgNmb == 0)
                {
                    break;
                }
                AnalogInDspBuff[i].sDevKnd = CDataBase.AngIn_Grp[iPlantNmb - 1, i].sDevKnd;
                AnalogInDspBuff[i].strAngDevNmb = CDataBase.AngIn_Grp[iPlantNmb - 1, i].strAngDevNmb;
                AnalogInDspBuff[i].strAnalogName = CDataBase.AngIn_Grp[iPlantNmb - 1, i].strAnalogName;
                AnalogInDspBuff[i].strAngTagName = CDataBase.AngIn_Grp[iPlantNmb - 1, i].strAngTagName;
                AnalogInDspBuff[i].sGrpNmb = CDataBase.AngIn_Grp[iPlantNmb - 1, i].sGrpNmb;
                AnalogInDspBuff[i].iImgNmb = CDataBase.AngIn_Grp[iPlantNmb - 1, i].iImgNmb;
                AnalogInDspBuff[i].sAnalogType = CDataBase.AngIn_Grp[iPlantNmb - 1, i].sAnalogType;
                AnalogInDspBuff[i].sDp = CDataBase.AngIn_Grp[iPlantNmb - 1, i].sDp;
                AnalogInDspBuff[i].strUnit = CDataBase.AngIn_Grp[iPlantNmb - 1, i].strUnit;
                AnalogInDspBuff[i].sAnalogType = CDataBase.AngIn_Grp[iPlantNmb - 1, i].sAnalogType;
                AnalogInDspBuff[i].iScaleX1 = CDataBase.AngIn_Grp[iPlantNmb - 1, i].iScaleX1;
                AnalogInDspBuff[i].iScaleY1 = CDataBase.AngIn_Grp[iPlantNmb - 1, i].iScaleY1;
                AnalogInDspBuff[i].iScaleX2 = CDataBase.AngIn_Grp[iPlantNmb - 1, i].iScaleX2;
                AnalogInDspBuff[i].iScaleY2 = CDataBase.AngIn_Grp[iPlantNmb - 1, i].iScaleY2;
                AnalogInDspBuff[i].iDevNmb = CDataBase.AngIn_Grp[iPlantNmb - 1, i].iDevNmb;
                AnalogInDspBuff[i].dConstA = CDataBase.AngIn_Grp[iPlantNmb - 1, i].dConstA;
                AnalogInDspBuff[i].dConstB = CDataBase.AngIn_Grp[iPlantNmb - 1, i].dConstB;
                // Input values start at 0 until AnalogCondeReNew reads the device.
                AnalogInDspBuff[i].iAnalogVal = 0;
            }
        }

        // ビットの値更新
        private void BitCondeReNew()
        {
            // First-time read after the buffers are filled; unlike ChgBitCondeReNew it ignores
            // GetDevCnd's return value and sets every entry from whatever iCd comes back.
            int i;
            int iCd;

            // ビットの値
            for (i = 0; i < CDataBase.iOutQty; i++)
            {
                // Stops at the zeroed tail left by DspBuffItmSet.
                if (BitOutDspBuff[i].sDevKnd <= 0)
                {
                    break;
                }
                PlcImgPlt.GetDevCnd(BitOutDspBuff[i].sDevKnd, BitOutDspBuff[i].iDevNmb, BitOutDspBuff[i].iDevBit, out iCd);
                // Only a state of exactly 1 counts as ON; every other value is shown as OFF.
                if (iCd == 1)
                {
                    BitOutDspBuff[i].blOnOff = true;
                }
                else
                {
                    BitOutDspBuff[i].blOnOff = false;
                }
            }

            for (i = 0; i < CDataBase.iInQty; i++)
            {
                if (BitInDspBuff[i].sDevKnd <= 0)
                {
                    break;
                }
                PlcImgPlt.GetDevCnd(BitInDspBuff[i].sDevKnd, BitInDspBuff[i].iDevNmb, BitInDspBuff[i].iDevBit, out iCd);
                if (iCd == 1)
                {
                    BitInDspBuff[i].blOnOff = true;
                }
                else
                {
                    BitInDspBuff[i].blOnOff = false;
                }
            }
        }

        // アナログの値更新
        private void AnalogCondeReNew()
        {
            // First-time read of the word values into iAnalogVal; like BitCondeReNew it ignores
            // the read's return value.
            int i;

            // アナログ出力
            for (i = 0; i < CDataBase.iOutAnQty; i++)
            {
                if (AnalogOutDspBuff[i].sDevKnd <= 0)
                {
                    break;
                }
                // Device kind 9 is not read from the PLC image; it comes from AutoSimPlt's
                // in-memory table further down.
                if (AnalogOutDspBuff[i].sDevKnd != 9)
                {
                    int iWord;
                    PlcImgPlt.GetAnalog(AnalogOutDspBuff[i].sDevKnd, AnalogOutDspBuff[i].iDevNmb, out iWord);
                    // バイナリ変換
                    if (AnalogOutDspBuff[i].sAnalogType == 5)
                    {
                        iWord = ComPlt.BcdToBin(iWord);
                    }
                    // 両端２点指定関気によるデータ
                    AnalogOutDspBuff[i].iAnalogVal = (int)ComPlt.ScalingWithSight(iWord, AnalogOutDspBuff[i].dConstA, AnalogOutDspBuff[i].dConstB);
                }
                else
                {
                    // ＰＣ内メモリーの場合
                    AnalogOutDspBuff[i].iAnalogVal = AutoSimPlt.usInMemorySim[1, AnalogOutDspBuff[i].iDevNmb];
                }
            }

            // アナログ入力
            for (i = 0; i < CDataBase.iInAnQty; i++)
            {
                if (AnalogInDspBuff[i].sDevKnd <= 0)
                {
                    break;
                }
                if (AnalogInDspBuff[i].sDevKnd != 9)
                {
                    int iWord;
                    PlcImgPlt.GetAnalog(AnalogInDspBuff[i].sDevKnd, AnalogInDspBuff[i].iDevNmb, out iWord);
                    // バイナリ変換
                    if (AnalogInDspBuff[i].sAnalogType == 5)
                    {
                        iWord = ComPlt.BcdToBin(iWord);
                    }
                    // 両端２点指定関気によるデータ
                    AnalogInDspBuff[i].iAnalogVal = (int)ComPlt.RevScalingWithSight(iWord, AnalogInDspBuff[i].dConstA, AnalogInDspBuff[i].dConstB);
                }
                else
                {
                    // ＰＣ内メモリーの場合
                    AnalogInDspBuff[i].iAnalogVal = AutoSimPlt.usInMemorySim[1, AnalogInDspBuff[i].iDevNmb];
                }
            }
        }



        /// <summary>
        /// Clears and rebuilds both bit grids from the buffers, so row i always matches buffer
        /// entry i; because the rows are recreated, mark highlights and red pending text are lost,
        /// although a pending toggle keeps its value since blOnOff is read from the buffer.
        /// </summary>
        public void BitDataGridSet()
        {
            // Gridの数値の初期化
            BitOutGridView.Rows.Clear();
            int i;
            string strChr;     // ON/OFF文字
            for (i = 0; i < CDataBase.iOutQty; i++)
            {
                if (BitOutDspBuff[i].sDevKnd <= 0)
                {
                    break;
                }
                if (BitOutDspBuff[i].blOnOff)
                {
                    strChr = "ON";
                }
                else
                {
                    strChr = "OFF";
                }
                if (!bTagDsp)
                {
                    // Only four values are given, so the mark column starts empty; the application
                    // icon is a placeholder that the next statement replaces.
                    BitOutGridView.Rows.Add(SystemIcons.Application, BitOutDspBuff[i].strDigitalName, BitOutDspBuff[i].strDgDevNmb, strChr);
                }
                else
                {
                    BitOutGridView.Rows.Add(SystemIcons.Application, BitOutDspBuff[i].strDigitalName, BitOutDspBuff[i].strDgTagName, strChr);
                }
                // The row's image is picked from the shared image list by the entry's image
                // number.
                BitOutGridView[0, i].Value = CDataBase.ActImageList[BitOutDspBuff[i].iImgNmb];
                // Ｏｆｆの時はＯｎ表示でＬｉｍｅ色
                if (strChr == "ON")
                {
                    // ON paints both the state cell and the icon cell pink.
                    BitOutGridView[3, i].Style.BackColor = System.Drawing.Color.Pink;
                    BitOutGridView[0, i].Style.BackColor = System.Drawing.Color.Pink;
                }
                else
                {
                    // OFF paints the state cell lime and puts the icon cell back to its row
                    // stripe, e.g. row 3 (odd) becomes LemonChiffon.
                    BitOutGridView[3, i].Style.BackColor = System.Drawing.Color.Lime;
                    if ((i % 2) == 0)
                    {
                        BitOutGridView[0, i].Style.BackColor = System.Drawing.Color.White;
                    }
                    else
                    {
                        BitOutGridView[0, i].Style.BackColor = System.Drawing.Color.LemonChiffon;
                    }
                }
            }
            // Gridの数値の初期化
            BitInGridView.Rows.Clear();
            for (i = 0; i < CDataBase.iInQty; i++)
            {
                if (BitInDspBuff[i].sDevKnd <= 0)
                {
                    break;
                }
                if (BitInDspBuff[i].blOnOff)
                {
                    strChr = "ON";
                }
                else
                {
                    strChr = "OFF";
                }
                if (!bTagDsp)
                {
                    BitInGridView.Rows.Add(SystemIcons.Application, BitInDspBuff[i].strDigitalName, BitInDspBuff[i].strDgDevNmb, strChr);
                }
                else
                {
                    BitInGridView.Rows.Add(SystemIcons.Application, BitInDspBuff[i].strDigitalName, BitInDspBuff[i].strDgTagName, strChr);
                }
                BitInGridView[0, i].Value = CDataBase.ActImageList[BitInDspBuff[i].iImgNmb];
                // Ｏｆｆの時はＯｎ表示でＬｉｍｅ色
                if (strChr == "ON")
                {
                    BitInGridView[3, i].Style.BackColor = System.Drawing.Color.Pink;
                    BitInGridView[0, i].Style.BackColor = System.Drawing.Color.Pink;
                }
                else
                {
                    BitInGridView[3, i].Style.BackColor = System.Drawing.Color.Lime;
                    if ((i % 2) == 0)
                    {
                        BitInGridView[0, i].Style.BackColor = System.Drawing.Color.White;
                    }
                    else
                    {
                        BitInGridView[0, i].Style.BackColor = System.Drawing.Color.LemonChiffon;
                    }
                }
            }
        }

        /// <summary>
        /// Clears and rebuilds both numeric grids from the buffers, with the same row-to-entry
        /// mapping and the same loss of highlights and red text as BitDataGridSet.
        /// </summary>
        public void AnalogDataGridSet()
        {
            // Gridの数値の初期化
            DataOutGridView.Rows.Clear();
            int i;
            string strChr;     // 数値文字
            for (i = 0; i < CDataBase.iOutAnQty; i++)
            {
                if (AnalogOutDspBuff[i].sDevKnd <= 0)
                {
                    break;
                }
                // Formats the integer value using the entry's sDp setting; the result goes into
                // the value column, with the unit string in column 4.
                ComPlt.NmberFormatNoSp(out strChr, AnalogOutDspBuff[i].iAnalogVal, AnalogOutDspBuff[i].sDp);
                if (!bTagDsp)
                {
                    DataOutGridView.Rows.Add(SystemIcons.Application, AnalogOutDspBuff[i].strAnalogName, AnalogOutDspBuff[i].strAngDevNmb, strChr, AnalogOutDspBuff[i].strUnit);
                }
                else
                {
                    DataOutGridView.Rows.Add(SystemIcons.Application, AnalogOutDspBuff[i].strAnalogName, AnalogOutDspBuff[i].strAngTagName, strChr, AnalogOutDspBuff[i].strUnit);
                }
                DataOutGridView[0, i].Value = CDataBase.ActImageList[AnalogOutDspBuff[i].iImgNmb];
            }

            // Gridの数値の初期化
            DataInGridView.Rows.Clear();
            for (i = 0; i < CDataBase.iInAnQty; i++)
            {
                if (AnalogInDspBuff[i].sDevKnd <= 0)
                {
                    break;
                }
                ComPlt.NmberFormatNoSp(out strChr, AnalogInDspBuff[i].iAnalogVal, AnalogInDspBuff[i].sDp);
                if (!bTagDsp)
                {
                    DataInGridView.Rows.Add(SystemIcons.Application, AnalogInDspBuff[i].strAnalogName, AnalogInDspBuff[i].strAngDevNmb, strChr, AnalogInDspBuff[i].strUnit);
                }
                else
                {
                    DataInGridView.Rows.Add(SystemIcons.Application, AnalogInDspBuff[i].strAnalogName, AnalogInDspBuff[i].strAngTagName, strChr, AnalogInDspBuff[i].strUnit);
                }
                DataInGridView[0, i].Value = CDataBase.ActImageList[AnalogInDspBuff[i].iImgNmb];
            }
        }

        #endregion 編集データ表示

        #region タイトル
        /// <summary>
        /// Draws the title band, the four bar captions and the plant name. All drawing goes through
        /// CreateGraphics rather than a Paint event's Graphics, so it runs from the one-shot timers
        /// after the controls have painted themselves, and it has to be redone whenever they
        /// repaint.
        /// </summary>
        private void KindColorPaint()
        {
            // 現在のプラントのタイトルの色をセット
            Color cl;
            string strRGB;
            // Plants 1 to 8 take their colour string from ComPlt; any other number falls back to
            // the fixed default string.
            switch (iPlantNmb)
            {
                case 1:
                    strRGB = ComPlt.strPlant1Color;
                    break;
                case 2:
                    strRGB = ComPlt.strPlant2Color;
                    break;
                case 3:
                    strRGB = ComPlt.strPlant3Color;
                    break;
                case 4:
                    strRGB = ComPlt.strPlant4Color;
                    break;
                case 5:
                    strRGB = ComPlt.strPlant5Color;
                    break;
                case 6:
                    strRGB = ComPlt.strPlant6Color;
                    break;
                case 7:
                    strRGB = ComPlt.strPlant7Color;
                    break;
                case 8:
                    strRGB = ComPlt.strPlant8Color;
                    break;
                default:
                    strRGB = "0xffffff";
                    break;
            }
            // Parses the colour string with ColorTranslator.FromHtml.
            cl = ColorTranslator.FromHtml(strRGB);
            //
            TitlePictureBox.Width = ClientSize.Width;
            //
            Graphics gra = TitlePictureBox.CreateGraphics();
            // A LinearGradientBrush cannot be built on an empty rectangle, so drawing stops when
            // the title box has no visible area; the bars, the label and the caption are then not
            // updated in this call.
            if ((gra.VisibleClipBounds.Size.Width == 0) || (gra.VisibleClipBounds.Size.Height == 0))
            {
                return;
            }

            // The start and end colours given here are replaced by the blend below.
            LinearGradientBrush lgbr = new LinearGradientBrush(
                    gra.VisibleClipBounds,
                    Color.White, Color.White, LinearGradientMode.Horizontal);

            // Three stops give a band that is dark at both edges and the plant colour in the
            // middle: 0.0 dark, 0.5 plant colour, 1.0 dark.
            ColorBlend cblend = new ColorBlend();
            cblend.Positions = new float[] { 0.0f, 0.5f, 1.0f };
            cblend.Colors = new Color[] { SystemColors.ControlDarkDark, cl, SystemColors.ControlDarkDark };
            lgbr.InterpolationColors = cblend;
            //
            gra.FillRectangle(lgbr, gra.VisibleClipBounds);
            lgbr.Dispose();
            gra.Dispose();
            //
            gra = BitOutPictureBox.CreateGraphics();
            // The two upper bars always get a vertical Control-to-ControlDark gradient with a
            // caption drawn at x 170, y 4.
            lgbr = new LinearGradientBrush(gra.VisibleClipBounds, SystemColors.Control, SystemColors.ControlDark, LinearGradientMode.Vertical);
            lgbr.GammaCorrection = true;
            gra.FillRectangle(lgbr, gra.VisibleClipBounds);
            System.Drawing.Font fron = new System.Drawing.Font("MS UI Gothic", 9, System.Drawing.FontStyle.Regular);
            gra.DrawString("PLCの接点出力(模擬の入力)", fron, System.Drawing.Brushes.Black, 170, 4);
            lgbr.Dispose();
            gra.Dispose();
            //
            gra = BitInPictureBox.CreateGraphics();
            lgbr = new LinearGradientBrush(gra.VisibleClipBounds, SystemColors.Control, SystemColors.ControlDark, LinearGradientMode.Vertical);
            lgbr.GammaCorrection = true;
            gra.FillRectangle(lgbr, gra.VisibleClipBounds);
            System.Drawing.Font fron2 = new System.Drawing.Font("MS UI Gothic", 9, System.Drawing.FontStyle.Regular);
            gra.DrawString("PLCの接点入力(模擬の出力)", fron2, System.Drawing.Brushes.Black, 170, 4);
            lgbr.Dispose();
            gra.Dispose();
            // 詳細細分割バー
            if ((bDataOutPicIn == false) && (bDataOutSelect == false))
            {
                // Neither hovered nor dragging: draw the normal captioned gradient on the
                // numeric-output bar.
                gra = DataOutPictureBox.CreateGraphics();
                lgbr = new LinearGradientBrush(gra.VisibleClipBounds, SystemColors.Control, SystemColors.ControlDark, LinearGradientMode.Vertical);
                lgbr.GammaCorrection = true;
                gra.FillRectangle(lgbr, gra.VisibleClipBounds);
                System.Drawing.Font fron3 = new System.Drawing.Font("MS UI Gothic", 9, System.Drawing.FontStyle.Regular);
                gra.DrawString("PLCの数値出力(模擬の入力)", fron3, System.Drawing.Brushes.Black, 170, 4);
                lgbr.Dispose();
                gra.Dispose();
                fron3.Dispose();
            }
            else if (bDataOutSelect == true)
            {
                // While dragging, the bar is solid orange with no caption; a hovered bar that is
                // not being dragged matches neither branch and keeps its PeachPuff fill.
                gra = DataOutPictureBox.CreateGraphics();
                SolidBrush brush = new SolidBrush(System.Drawing.Color.Orange);
                gra.FillRectangle(brush, gra.VisibleClipBounds);
                brush.Dispose();
                gra.Dispose();
            }
            // 詳細細分割バー
            if ((bDataIn_PicIn == false) && (bDataIn_Select == false))
            {
                // Same three-state drawing for the numeric-input bar, driven by bDataIn_PicIn and
                // bDataIn_Select.
                gra = DataInPictureBox.CreateGraphics();
                lgbr = new LinearGradientBrush(gra.VisibleClipBounds, SystemColors.Control, SystemColors.ControlDark, LinearGradientMode.Vertical);
                lgbr.GammaCorrection = true;
                gra.FillRectangle(lgbr, gra.VisibleClipBounds);
                System.Drawing.Font fron4 = new System.Drawing.Font("MS UI Gothic", 9, System.Drawing.FontStyle.Regular);
                gra.DrawString("PLCの数値入力(模擬の出力)", fron4, System.Drawing.Brushes.Black, 170, 4);
                lgbr.Dispose();
                gra.Dispose();
                fron4.Dispose();
            }
            else if (bDataIn_Select == true)
            {
                gra = DataInPictureBox.CreateGraphics();
                SolidBrush brush = new SolidBrush(System.Drawing.Color.Orange);
                gra.FillRectangle(brush, gra.VisibleClipBounds);
                brush.Dispose();
                gra.Dispose();
            }
            // The label and the window caption both show the plant's group name from the table row
            // iPlantNmb - 1.
            PlantNameLabel.Text = CDataBase.strPlantGrpName[iPlantNmb - 1];
            Text = CDataBase.strPlantGrpName[iPlantNmb - 1];
        }

        #endregion タイトル

        #region コントロール



        /*=========================================================================================*/
        /* 表示された時                                                                            */
        /*=========================================================================================*/
        private void PlantForm_Shown(object sender, EventArgs e)
        {
            // Shows whether automatic simulation is running as soon as the window appears, then
            // starts the 500 ms minimize-follow check.
            PltAutoSimDsplay(AutoSimPlt.bAutoSimExe);
            SizeTimer.Enabled = true;
        }

        /*=========================================================================================*/
        /* タイトルバーの帯を書く最初の遅延                                                        */
        /*=========================================================================================*/
        private void ColorBarTimer_Tick(object sender, EventArgs e)
        {
            // ずっと回さないために停止
            ColorBarTimer.Enabled = false;
            // タイトル
            KindColorPaint();

            // コントロールのところへ
            PlantControlCenter();
        }

        /*=========================================================================================*/
        /* ペイト時のディレイ                                                                      */
        /*=========================================================================================*/
        private void PaintDlayTimer_Tick(object sender, System.EventArgs e)
        {
            // One-shot: redraws the title and bars once without recomputing the layout, which only
            // ColorBarTimer_Tick does.
            PaintDlayTimer.Enabled = false;
            // タイトル
            KindColorPaint();
        }



        /*=========================================================================================*/
        /* フォームのサイズが変わった時                                                            */
        /*=========================================================================================*/
        private void PlantControlCenter()
        {
            // Recomputes the layout for the current client height: positions go back to the stored
            // tops, and all extra height over iStandClientHgt goes to the two numeric grids.
            int iOffsetX, iOffsetY;
            iOffsetX = iOffsetY = 0;
            //
            if (ClientSize.Height > iStandClientHgt)
            {
                // Example: with a standard height of 585 and a current height of 685 the offset is
                // 100, so each numeric grid becomes its stored height plus 100; a window shorter
                // than the standard gives 0, so the grids then keep their stored heights.
                iOffsetY = ClientSize.Height - iStandClientHgt;
            }
            else
            {
                iOffsetY = 0;
            }
            //
            CtrlInitPos(iOffsetX, iOffsetY);
            // The stored heights exclude the offset, so adding it here gives the same result
            // however many times the layout is recomputed.
            DataOutGridView.Height = iDataOutGridHgt + iOffsetY;
            DataInGridView.Height = iDataInGridHgt + iOffsetY;

        }

        /*=========================================================================================*/
        /* フォームのサイズが変わった時                                                            */
        /*=========================================================================================*/
        private void PlantForm_SizeChanged(object sender, System.EventArgs e)
        {
            // Every size change, including minimizing, schedules a title redraw and layout pass
            // through the 10 ms one-shot ColorBarTimer.
            ColorBarTimer.Enabled = true;

            // メインフォームの移動（最小化→スケール変更）
            if (this.WindowState != FormWindowState.Minimized)
            {
                // Not minimized: the shared static flag bMainMini is cleared and this form goes
                // back to following the main form.
                CComFunc.bMainMini = false;
                bSizeAlone = false;
                return;
            }
            // Minimized while the main form's flag is false means this form was minimized by
            // itself; SizeTimer_Tick then leaves it alone.
            if (CComFunc.bMainMini == false)
            {
                bSizeAlone = true;
            }
        }

        private void TitlePictureBox_Paint(object sender, PaintEventArgs e)
        {
            // The title box's own paint would cover the band, so each paint schedules it to be
            // drawn again through ColorBarTimer.
            ColorBarTimer.Enabled = true;
        }

        private void PlantForm_ResizeEnd(object sender, EventArgs e)
        {
            // Runs the layout again once the user has finished a resize drag.
            ColorBarTimer.Enabled = true;
        }

        private void TitlePictureBox_Resize(object sender, EventArgs e)
        {
        }

        private void PlantForm_Resize(object sender, EventArgs e)
        {

        }




        /*=========================================================================================*/
        /* イメージの設定                                                                          */
        /*=========================================================================================*/
        private void BitOutPictureBox_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            // Each bar repaint schedules a redraw of all bars through PaintDlayTimer; repaints
            // that come close together start the same one-shot timer and lead to one redraw.
            PaintDlayTimer.Enabled = true;
        }

        private void BitInPictureBox_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            PaintDlayTimer.Enabled = true;
        }

        private void DataOutPictureBox_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            PaintDlayTimer.Enabled = true;
        }

        private void DataInPictureBox_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            PaintDlayTimer.Enabled = true;
        }

        private void DataOutPictureBox_MouseEnter(object sender, EventArgs e)
        {
            // Marks the bar as hovered and fills it with PeachPuff straight away; KindColorPaint
            // leaves this fill in place while the hover flag is set.
            bDataOutPicIn = true;
            Graphics gra = DataOutPictureBox.CreateGraphics();
            System.Drawing.SolidBrush gc = new System.Drawing.SolidBrush(Color.PeachPuff);
            gra.FillRectangle(gc, gra.VisibleClipBounds);
            gc.Dispose();
            gra.Dispose();
        }

        private void DataOutPictureBox_MouseLeave(object sender, EventArgs e)
        {
            // Clearing the flag lets the next delayed redraw put the normal captioned gradient
            // back.
            bDataOutPicIn = false;
            PaintDlayTimer.Enabled = true;
        }

        private void DataOutPictureBox_MouseDown(object sender, MouseEventArgs e)
        {
            // 左クリック以外では反応させない
            if (e.Button != MouseButtons.Left)
            {
                // Only the left button starts a drag.
                return;
            }
            // The drag starts only while the pointer is over the bar: TrnTimer begins polling and
            // the cursor's screen Y becomes the reference point.
            if (bDataOutPicIn == true)
            {
                TrnTimer.Enabled = true;
                iMouse_Y = System.Windows.Forms.Cursor.Position.Y;
                bDataOutSelect = true;
            }
        }

        private void DataOutPictureBox_MouseUp(object sender, MouseEventArgs e)
        {
            // Any button release ends the drag; TrnTimer is shared with the other bar, so this
            // also stops polling for it.
            TrnTimer.Enabled = false;
            bDataOutSelect = false;
        }

        private void DataOutPictureBox_Click(object sender, EventArgs e)
        {

        }

        private void DownButton_MouseDown(object sender, MouseEventArgs e)
        {

        }

        private void DownButton_MouseUp(object sender, MouseEventArgs e)
        {

        }

        private void DataOutBarDown(int iMovePitch)
        {
            // Moves the numeric-output bar down by iMovePitch pixels: the bit-output grid grows,
            // the numeric-output grid shrinks by the same amount and its top moves down, so the
            // pair keeps its combined height.
            int iMigration = DataOutPictureBox.Top;
            // The move is refused unless the lower grid would stay taller than 20 pixels; e.g. a
            // 30-pixel grid accepts a 9-pixel move but not a 10-pixel one.
            if ((DataOutGridView.Height - iMovePitch) > 20)
            {
                DataOutPictureBox.Top = iMigration + iMovePitch;
                BitOutGridView.Height += iMovePitch;
                DataOutGridView.Height -= iMovePitch;
                DataOutGridView.Top += iMovePitch;
                iDataOutPic_Y = DataOutPictureBox.Top;
                iDataOutGrd_Y = DataOutGridView.Top;
                // Removes the current extra client height before storing; e.g. grid height 352
                // with the window 100 pixels over standard stores 252, which PlantControlCenter
                // turns back into 352.
                iDataOutGridHgt = DataOutGridView.Height - (ClientSize.Height - iStandClientHgt);
                iBitOutGridHgt = BitOutGridView.Height;
            }
        }

        private void DataIn_BarDown(int iMovePitch)
        {
            // Same move for the right-hand pair: numeric-input bar, bit-input grid and
            // numeric-input grid.
            int iMigration = DataInPictureBox.Top;
            if ((DataInGridView.Height - iMovePitch) > 20)
            {
                DataInPictureBox.Top = iMigration + iMovePitch;
                BitInGridView.Height += iMovePitch;
                DataInGridView.Height -= iMovePitch;
                DataInGridView.Top += iMovePitch;
                iDataInPic_Y = DataInPictureBox.Top;
                iDataInGrd_Y = DataInGridView.Top;
                iDataInGridHgt = DataInGridView.Height - (ClientSize.Height - iStandClientHgt);
                iBitInGridHgt = BitInGridView.Height;
            }
        }

        private void TrnTimer_Tick(object sender, EventArgs e)
        {
            // Polled while a bar is held (TrnTimer keeps its default 100 ms interval): compares
            // the cursor's screen Y with the last sample and moves each selected bar by the
            // difference, upward or downward.
            int iPresentY = System.Windows.Forms.Cursor.Position.Y;        // マウスの今の位置
            if (iPresentY < iMouse_Y)
            {
                if (bDataOutSelect == true)
                {
                    DataOutBar_Up(iMouse_Y - iPresentY);
                }
                if (bDataIn_Select == true)
                {
                    DataIn_Bar_Up(iMouse_Y - iPresentY);
                }
            }
            else if (iPresentY > iMouse_Y)
            {
                if (bDataOutSelect == true)
                {
                    DataOutBarDown(iPresentY - iMouse_Y);
                }
                if (bDataIn_Select == true)
                {
                    DataIn_BarDown(iPresentY - iMouse_Y);
                }
            }
            // The reference is updated even when the move was refused, so a refused step is
            // dropped rather than added to the next one.
            iMouse_Y = iPresentY;
        }

        private void UpButton_MouseDown(object sender, MouseEventArgs e)
        {

        }

        private void UpButton_MouseUp(object sender, MouseEventArgs e)
        {

        }

        private void DataOutBar_Up(int iMovePitch)
        {
            int iMigration = DataOutPictureBox.Top;
            // Moving up is refused unless the upper bit grid would stay taller than 20 pixels; the
            // rest mirrors DataOutBarDown with the signs reversed.
            if ((BitOutGridView.Height - iMovePitch) > 20)
            {
                DataOutPictureBox.Top = iMigration - iMovePitch;
                BitOutGridView.Height -= iMovePitch;
                DataOutGridView.Height += iMovePitch;
                DataOutGridView.Top -= iMovePitch;
                iDataOutPic_Y = DataOutPictureBox.Top;
                iDataOutGrd_Y = DataOutGridView.Top;
                iDataOutGridHgt = DataOutGridView.Height - (ClientSize.Height - iStandClientHgt);
                iBitOutGridHgt = BitOutGridView.Height;
            }
        }

        private void DataIn_Bar_Up(int iMovePitch)
        {
            int iMigration = DataInPictureBox.Top;
            // Upward move for the right-hand pair, with the same 20-pixel floor on the bit-input
            // grid.
            if ((BitInGridView.Height - iMovePitch) > 20)
            {
                DataInPictureBox.Top = iMigration - iMovePitch;
                BitInGridView.Height -= iMovePitch;
                DataInGridView.Height += iMovePitch;
                DataInGridView.Top -= iMovePitch;
                iDataInPic_Y = DataInPictureBox.Top;
                iDataInGrd_Y = DataInGridView.Top;
                iDataInGridHgt = DataInGridView.Height - (ClientSize.Height - iStandClientHgt);
                iBitInGridHgt = BitInGridView.Height;
            }
        }

        private void DataInPictureBox_MouseEnter(object sender, EventArgs e)
        {
            // Hover handling for the numeric-input bar, mirroring DataOutPictureBox_MouseEnter.
            bDataIn_PicIn = true;
            Graphics gra = DataInPictureBox.CreateGraphics();
            System.Drawing.SolidBrush gc = new System.Drawing.SolidBrush(Color.PeachPuff);
            gra.FillRectangle(gc, gra.VisibleClipBounds);
            gc.Dispose();
            gra.Dispose();
        }

        private void DataInPictureBox_MouseLeave(object sender, EventArgs e)
        {
            bDataIn_PicIn = false;
            PaintDlayTimer.Enabled = true;
        }

        private void DataInPictureBox_MouseDown(object sender, MouseEventArgs e)
        {
            // 左クリック以外では反応させない
            if (e.Button != MouseButtons.Left)
            {
                return;
            }
            if (bDataIn_PicIn == true)
            {
                // Starts the same shared TrnTimer; TrnTimer_Tick moves whichever bars have their
                // select flag set.
                TrnTimer.Enabled = true;
                iMouse_Y = System.Windows.Forms.Cursor.Position.Y;
                bDataIn_Select = true;
            }
        }

        private void DataInPictureBox_MouseUp(object sender, MouseEventArgs e)
        {
            // Ends the numeric-input drag and stops the shared polling timer.
            TrnTimer.Enabled = false;
            bDataIn_Select = false;
        }

        private void DataInPictureBox_Click(object sender, EventArgs e)
        {

        }

        /*=========================================================================================*/
        /* 各グリッド                                                                              */
        /*=========================================================================================*/
        // ビット出力グリッドのクリック
        private void BitOutGridView_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Clicking one grid clears the selection in the other three so only one grid shows a
            // current cell.
            BitInGridView.CurrentCell = null;
            DataOutGridView.CurrentCell = null;
            DataInGridView.CurrentCell = null;
            // Only the mark column (4 in the bit grids) reacts, and the header row (RowIndex -1)
            // is excluded.
            if ((e.ColumnIndex == 4) && (e.RowIndex >= 0))
            {
                if (BitOutGridView[4, e.RowIndex].Style.BackColor != System.Drawing.Color.PowderBlue)
                {
                    BitOutGridView[4, e.RowIndex].Style.BackColor = System.Drawing.Color.PowderBlue;
                }
                else
                {
                    // A second click removes the PowderBlue mark and restores the row stripe:
                    // White for even rows, LemonChiffon for odd ones.
                    if ((e.RowIndex % 2) == 0)
                    {
                        BitOutGridView[4, e.RowIndex].Style.BackColor = System.Drawing.Color.White;
                    }
                    else
                    {
                        BitOutGridView[4, e.RowIndex].Style.BackColor = System.Drawing.Color.LemonChiffon;
                    }
                }
                // Clears the current cell so the selection highlight does not hide the mark
                // colour.
                BitOutGridView.CurrentCell = null;
            }
        }

        // ビット入力グリッドのクリック
        private void BitInGridView_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            BitOutGridView.CurrentCell = null;
            DataOutGridView.CurrentCell = null;
            DataInGridView.CurrentCell = null;
            // Same mark toggle for the bit-input grid.
            if ((e.ColumnIndex == 4) && (e.RowIndex >= 0))
            {
                if (BitInGridView[4, e.RowIndex].Style.BackColor != System.Drawing.Color.PowderBlue)
                {
                    BitInGridView[4, e.RowIndex].Style.BackColor = System.Drawing.Color.PowderBlue;
                }
                else
                {
                    if ((e.RowIndex % 2) == 0)
                    {
                        BitInGridView[4, e.RowIndex].Style.BackColor = System.Drawing.Color.White;
                    }
                    else
                    {
                        BitInGridView[4, e.RowIndex].Style.BackColor = System.Drawing.Color.LemonChiffon;
                    }
                }
                BitInGridView.CurrentCell = null;
            }
        }

        // アナログ出力グリッドのクリック
        private void DataOutGridView_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            BitOutGridView.CurrentCell = null;
            BitInGridView.CurrentCell = null;
            DataInGridView.CurrentCell = null;
            // In the numeric grids the mark column is 5, since column 4 holds the unit.
            if ((e.ColumnIndex == 5) && (e.RowIndex >= 0))
            {
                if (DataOutGridView[5, e.RowIndex].Style.BackColor != System.Drawing.Color.PowderBlue)
                {
                    DataOutGridView[5, e.RowIndex].Style.BackColor = System.Drawing.Color.PowderBlue;
                }
                else
                {
                    if ((e.RowIndex % 2) == 0)
                    {
                        DataOutGridView[5, e.RowIndex].Style.BackColor = System.Drawing.Color.White;
                    }
                    else
                    {
                        DataOutGridView[5, e.RowIndex].Style.BackColor = System.Drawing.Color.LemonChiffon;
                    }
                }
                DataOutGridView.CurrentCell = null;
            }
        }

        // アナログ入力グリッドのクリック
        private void DataInGridView_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            BitOutGridView.CurrentCell = null;
            BitInGridView.CurrentCell = null;
            DataOutGridView.CurrentCell = null;
            // Same mark toggle for the numeric-input grid's column 5.
            if ((e.ColumnIndex == 5) && (e.RowIndex >= 0))
            {
                if (DataInGridView[5, e.RowIndex].Style.BackColor != System.Drawing.Color.PowderBlue)
                {
                    DataInGridView[5, e.RowIndex].Style.BackColor = System.Drawing.Color.PowderBlue;
                }
                else
                {
                    if ((e.RowIndex % 2) == 0)
                    {
                        DataInGridView[5, e.RowIndex].Style.BackColor = System.Drawing.Color.White;
                    }
                    else
                    {
                        DataInGridView[5, e.RowIndex].Style.BackColor = System.Drawing.Color.LemonChiffon;
                    }
                }
                DataInGridView.CurrentCell = null;

            }
        }

        // ビットＩｎのダブルクリック
        private void BitInGridView_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Ｏｎ／Ｏｆｆの操作欄のみ
            if ((e.ColumnIndex != 3) || (e.RowIndex < 0))
            {
                // Only the state column (3) of a data row can be toggled.
                return;
            }
            // The grid row is used directly as the buffer index, relying on row i showing entry i.
            int i = e.RowIndex;
            string strTitle;
            // 値を反転、操作フラッグを立てる
            if (!BitInDspBuff[i].blOnOff)
            {
                BitInDspBuff[i].blOnOff = true;
                strTitle = "ON";
            }
            else
            {
                BitInDspBuff[i].blOnOff = false;
                strTitle = "OFF";
            }
            // The change is only staged: the device is not written until SetButton_Click, red text
            // marks the row as pending, and ChgBitCondeReNew skips pending rows so a refresh does
            // not overwrite the toggled value.
            BitInDspBuff[i].bScrOpe = true;
            BitInGridView[3, i].Value = strTitle;
            BitInGridView[3, i].Style.ForeColor = System.Drawing.Color.Red;
            BitInGridView.CurrentCell = null;
        }


        // アナログＩｎのエンドエディット
        private void DataInGridView_CellEndEdit(Object sender, DataGridViewCellEventArgs e)
        {
            // タップ入力終りの場合
            if (bDataEdit)
            {
                // Returns if an edit is already being handled.
                return;
            }
            // エンド・エディットの行列指摘
            if (e.ColumnIndex != 3)
            {
                // Only the value column is handled; the other columns are read-only anyway.
                return;
            }
            bDataEdit = true;
            // 入力値更新リクエスト
            int i = e.RowIndex;
            // The row is marked pending before the text is checked, so an empty cell still leaves
            // the row pending with its previous iAnalogVal.
            AnalogInDspBuff[i].bScrOpe = true;
            DataInGridView[3, i].Style.ForeColor = System.Drawing.Color.Red;

            // 入力文字の取得
            object objValue = DataInGridView[3, i].Value;
            // A cell cleared by the user can hold null, which is treated as no input.
            string strWkBff = (objValue == null) ? null : objValue.ToString();
            if (strWkBff == null)
            {
                bDataEdit = false;
                return;
            }

            // 小数を整数に
            int iNumber;
            // Converts the edited text to an integer using the entry's sDp setting; this integer
            // is what SetButton_Click later scales and writes.
            ComPlt.DelDpFormat(out iNumber, strWkBff, AnalogInDspBuff[i].sDp);
            // 値入力
            AnalogInDspBuff[i].iAnalogVal = iNumber;
            // Releases the re-entry guard after the value is stored.
            bDataEdit = false;
        }

        #endregion コントロール

        #region ＯＫボタン

        private void SetButton_Click(object sender, EventArgs e)
        {
            int i;

            // Set when any written bit is a momentary type, so PtMomentTimer is restarted once
            // after the loop rather than once per row.
            bool blMoPe = false;

            for (i = 0; i < CDataBase.iInQty; i++)
            {
                if (BitInDspBuff[i].sDevKnd <= 0)
                {
                    break;
                }
                if (BitInDspBuff[i].bScrOpe)
                {
                    // Writes the staged state to the device, returns the text to black and clears
                    // the pending flag, then recolours the row as BitDataGridSet would.
                    AutoSimPlt.BitDevOPeSet(BitInDspBuff[i].sDevKnd, BitInDspBuff[i].iDevNmb, BitInDspBuff[i].iDevBit, BitInDspBuff[i].blOnOff);
                    BitInGridView[3, i].Style.ForeColor = System.Drawing.Color.Black;
                    BitInDspBuff[i].bScrOpe = false;
                    // Ｏｆｆの時はＯｎ表示でＬｉｍｅ色
                    if (BitInDspBuff[i].blOnOff)
                    {
                        BitInGridView[3, i].Style.BackColor = System.Drawing.Color.Pink;
                        BitInGridView[0, i].Style.BackColor = System.Drawing.Color.Pink;
                    }
                    else
                    {
                        BitInGridView[3, i].Style.BackColor = System.Drawing.Color.Lime;
                        if ((i % 2) == 0)
                        {
                            BitInGridView[0, i].Style.BackColor = System.Drawing.Color.White;
                        }
                        else
                        {
                            BitInGridView[0, i].Style.BackColor = System.Drawing.Color.LemonChiffon;
                        }
                    }
                    // Digital type 1 with action type 0 is reset by PtMomentTimer_Tick, whether it
                    // was just switched on or off.
                    if (BitInDspBuff[i].sDigitalType == 1)
                    {
                        if (BitInDspBuff[i].sActType == 0)
                        {
                            BitInDspBuff[i].bMoment = true;
                            blMoPe = true;
                        }
                    }
                    else if (BitInDspBuff[i].sDigitalType == 2)
                    {
                        // For digital type 2 only switching ON goes through SelectSwitchProc;
                        // switching OFF needs nothing further.
                        if (BitInDspBuff[i].blOnOff)
                        {
                            SelectSwitchProc(ref BitInDspBuff[i]);
                        }
                    }
                }
            }
            // モーメント作動
            if (blMoPe)
            {
                // Disabling then enabling restarts the countdown, so a second write extends the
                // time for every entry already flagged.
                PtMomentTimer.Enabled = false;
                // The interval is sComiInterval seconds with a floor of 2000 ms; e.g. 1 gives
                // 1000, which is raised to 2000, and 5 gives 5000.
                PtMomentTimer.Interval = ComPlt.sComiInterval * 1000;
                if (PtMomentTimer.Interval < 2000)
                {
                    PtMomentTimer.Interval = 2000;
                }
                PtMomentTimer.Enabled = true;
            }

            for (i = 0; i < CDataBase.iInAnQty; i++)
            {
                if (AnalogInDspBuff[i].sDevKnd <= 0)
                {
                    break;
                }
                if (AnalogInDspBuff[i].bScrOpe)
                {
                    // 入力値
                    // 定義値の取得
                    DIGITAL_ITM DgItmBuff;
                    ANALOG_ITM AngItmBuff;
                    char chIO;
                    // Looks up the analog item definition for this device; only AngItmBuff is used
                    // here.
                    ComPlt.GetDevInfoFormDevNmb(out DgItmBuff, out AngItmBuff, out chIO, AnalogInDspBuff[i].sDevKnd, AnalogInDspBuff[i].iDevNmb, 99);
                    // 値の更新
                    int iCvLong = (int)ComPlt.ScalingWithSight(AnalogInDspBuff[i].iAnalogVal, AngItmBuff.dConstA, AngItmBuff.dConstB);
                    AutoSimPlt.DataDevOPeSet(AnalogInDspBuff[i].sDevKnd, AnalogInDspBuff[i].iDevNmb, iCvLong);
                    DataInGridView[3, i].Style.ForeColor = System.Drawing.Color.Black;
                    AnalogInDspBuff[i].bScrOpe = false;
                }
            }
        }

        private void PtMomentTimer_Tick(object sender, EventArgs e)
        {
            // One-shot: the timer is stopped before resetting, so it fires once per restart.
            PtMomentTimer.Enabled = false;

            for (int i = 0; i < CDataBase.iInQty; i++)
            {
                if (BitInDspBuff[i].sDevKnd <= 0)
                {
                    break;
                }
                // Writes OFF to every flagged entry and clears its flag; the grid is not changed
                // here and shows the new state only after ChgBitCondeReNew reads it back.
                if (BitInDspBuff[i].bMoment)
                {
                    AutoSimPlt.BitDevOPeSet(BitInDspBuff[i].sDevKnd, BitInDspBuff[i].iDevNmb, BitInDspBuff[i].iDevBit, false);
                    BitInDspBuff[i].bMoment = false;
                }
            }
        }

        /************************************************************/
        /* 選択スイッチの処理                  */
        /************************************************************/
        private void SelectSwitchProc(ref DIGTAL_DSPBUF SelSwBuff)
        {
            // Action type 3 with a nonzero coupling number acts as an interlock: switching one
            // member on writes OFF to every other type-3 input definition with the same coupling
            // number. Example: with positions A, B and C all coupled as 2, turning B on writes A
            // and C off.
            if (SelSwBuff.sActType == 3)
            {
                if (SelSwBuff.sCuplNmb != 0)
                {
                    short usDev = SelSwBuff.sDevKnd;
                    int uiNmb = SelSwBuff.iDevNmb;
                    int uiBit = SelSwBuff.iDevBit;
                    // The definitions are scanned in the table for the switch's device kind, at
                    // index usDev - 1, up to that kind's configured count.
                    for (int i = 0; i < CDataBase.iDgtInDevQty[usDev - 1]; i++)
                    {
                        if ((CDataBase.DgtIn_Def[usDev - 1, i].sActType == 3) &&
                             (CDataBase.DgtIn_Def[usDev - 1, i].sCuplNmb == SelSwBuff.sCuplNmb))
                        {
                            // Skips the switch itself, identified by matching kind, number and
                            // bit.
                            if ((CDataBase.DgtIn_Def[usDev - 1, i].sDevKnd != usDev) ||
                                 (CDataBase.DgtIn_Def[usDev - 1, i].iDevNmb != uiNmb) ||
                                 (CDataBase.DgtIn_Def[usDev - 1, i].iDevBit != uiBit))
                            {
                                AutoSimPlt.BitDevOPeSet(CDataBase.DgtIn_Def[usDev - 1, i].sDevKnd, CDataBase.DgtIn_Def[usDev - 1, i].iDevNmb, CDataBase.DgtIn_Def[usDev - 1, i].iDevBit, false);
                            }
                        }
                    }
                    // Type 3 with coupling number 0 does nothing.
                    return;
                }
            }
            else if (SelSwBuff.sActType == 4)
            {
                // Action type 4 is momentary: the flag set here through the ref parameter changes
                // the entry in BitInDspBuff itself, and PtMomentTimer_Tick later writes it OFF,
                // with the same 2000 ms floor on the interval.
                SelSwBuff.bMoment = true;
                PtMomentTimer.Enabled = false;
                PtMomentTimer.Interval = ComPlt.sComiInterval * 1000;
                if (PtMomentTimer.Interval < 2000)
                {
                    PtMomentTimer.Interval = 2000;
                }
                PtMomentTimer.Enabled = true;
            }
        }

        private void PlantForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Tells the main form which plant window closed, then stops the minimize-follow timer.
            MainPlt.PlantFormCloseProc(iPlantNmb);
            SizeTimer.Enabled = false;
        }

        #endregion ＯＫボタン

        #region 表示データの更新
        /************************************************************/
        /* 各グリッド表示の値更新                                   */
        /************************************************************/
        public void DspValReNew()
        {
            // ビットの値更新
            ChgBitCondeReNew();
            // アナログの値更新
            ChgAnalogCondeReNew();
        }


        // ビットの値更新
        private void ChgBitCondeReNew()
        {
            // Called through DspValReNew, which needs PlantGridDataDsp to have run so the buffers
            // and grid rows exist. Unlike BitCondeReNew it updates a row only when the entry is
            // not pending and GetDevCnd returns true, so a failed read leaves the previous
            // display.
            int i;
            int iCd;

            // ビットの値
            for (i = 0; i < CDataBase.iOutQty; i++)
            {
                if (BitOutDspBuff[i].sDevKnd <= 0)
                {
                    break;
                }
                // Pending rows keep their staged value; the && short-circuits, so no device read
                // is made for them.
                if ((BitOutDspBuff[i].bScrOpe == false) && (PlcImgPlt.GetDevCnd(BitOutDspBuff[i].sDevKnd, BitOutDspBuff[i].iDevNmb, BitOutDspBuff[i].iDevBit, out iCd)))
                {
                    if (iCd == 1)
                    {
                        BitOutDspBuff[i].blOnOff = true;
                        BitOutGridView[3, i].Value = "ON";
                        // Ｏｆｆの時はＯｎ表示でＬｉｍｅ色
                        BitOutGridView[3, i].Style.BackColor = System.Drawing.Color.Pink;
                        BitOutGridView[0, i].Style.BackColor = System.Drawing.Color.Pink;
                    }
                    else
                    {
                        BitOutDspBuff[i].blOnOff = false;
                        BitOutGridView[3, i].Value = "OFF";
                        BitOutGridView[3, i].Style.BackColor = System.Drawing.Color.Lime;
                        if ((i % 2) == 0)
                        {
                            BitOutGridView[0, i].Style.BackColor = System.Drawing.Color.White;
                        }
                        else
                        {
                            BitOutGridView[0, i].Style.BackColor = System.Drawing.Color.LemonChiffon;
                        }
                    }
                }
            }

            // Same conditional refresh for the bit-input grid; rows toggled by double-click stay
            // red and unchanged until written.
            for (i = 0; i < CDataBase.iInQty; i++)
            {
                if (BitInDspBuff[i].sDevKnd <= 0)
                {
                    break;
                }
                if ((BitInDspBuff[i].bScrOpe == false) && (PlcImgPlt.GetDevCnd(BitInDspBuff[i].sDevKnd, BitInDspBuff[i].iDevNmb, BitInDspBuff[i].iDevBit, out iCd)))
                {
                    if (iCd == 1)
                    {
                        BitInDspBuff[i].blOnOff = true;
                        BitInGridView[3, i].Value = "ON";
                        // Ｏｆｆの時はＯｎ表示でＬｉｍｅ色
                        BitInGridView[3, i].Style.BackColor = System.Drawing.Color.Pink;
                        BitInGridView[0, i].Style.BackColor = System.Drawing.Color.Pink;
                    }
                    else
                    {
                        BitInDspBuff[i].blOnOff = false;
                        BitInGridView[3, i].Value = "OFF";
                        BitInGridView[3, i].Style.BackColor = System.Drawing.Color.Lime;
                        if ((i % 2) == 0)
                        {
                            BitInGridView[0, i].Style.BackColor = System.Drawing.Color.White;
                        }
                        else
                        {
                            BitInGridView[0, i].Style.BackColor = System.Drawing.Color.LemonChiffon;
                        }
                    }
                }
            }
        }

        // アナログの値更新
        private void ChgAnalogCondeReNew()
        {
            // Conditional refresh of the numeric grids: pending rows are skipped, a failed
            // GetAnalog leaves the previous value, and the conversion is the same as in
            // AnalogCondeReNew.
            int i;
            int iWord;
            int iCd;
            string strChr;     // 数値文字

            // アナログ出力
            for (i = 0; i < CDataBase.iOutAnQty; i++)
            {
                if (AnalogOutDspBuff[i].sDevKnd <= 0)
                {
                    break;
                }
                if (AnalogOutDspBuff[i].bScrOpe == false)
                {
                    if (AnalogOutDspBuff[i].sDevKnd != 9)
                    {
                        // Only a successful read updates the buffer and the value cell.
                        if (PlcImgPlt.GetAnalog(AnalogOutDspBuff[i].sDevKnd, AnalogOutDspBuff[i].iDevNmb, out iWord))
                        {
                            // バイナリ変換
                            if (AnalogOutDspBuff[i].sAnalogType == 5)
                            {
                                iWord = ComPlt.BcdToBin(iWord);
                            }
                            // 両端２点指定関気によるデータ
                            AnalogOutDspBuff[i].iAnalogVal = (int)ComPlt.ScalingWithSight(iWord, AnalogOutDspBuff[i].dConstA, AnalogOutDspBuff[i].dConstB);
                            ComPlt.NmberFormatNoSp(out strChr, AnalogOutDspBuff[i].iAnalogVal, AnalogOutDspBuff[i].sDp);
                            DataOutGridView[3, i].Value = strChr;
                        }
                    }
                    else
                    {
                        // Kind 9 is read from the in-memory table on every refresh, with no
                        // failure case.
                        AnalogOutDspBuff[i].iAnalogVal = AutoSimPlt.usInMemorySim[1, AnalogOutDspBuff[i].iDevNmb];
                        ComPlt.NmberFormatNoSp(out strChr, AnalogOutDspBuff[i].iAnalogVal, AnalogOutDspBuff[i].sDp);
                        DataOutGridView[3, i].Value = strChr;
                    }
                }
            }

            // アナログ入力
            for (i = 0; i < CDataBase.iInAnQty; i++)
            {
                if (AnalogInDspBuff[i].sDevKnd <= 0)
                {
                    break;
                }
                if (AnalogInDspBuff[i].bScrOpe == false)
                {
                    if (AnalogInDspBuff[i].sDevKnd != 9)
                    {
                        // Numeric inputs use RevScalingWithSight, as in AnalogCondeReNew; a row
                        // being edited stays pending and is skipped here, so the refresh does not
                        // replace the typed text.
                        if (PlcImgPlt.GetAnalog(AnalogInDspBuff[i].sDevKnd, AnalogInDspBuff[i].iDevNmb, out iCd))
                        {
                            // バイナリ変換
                            if (AnalogInDspBuff[i].sAnalogType == 5)
                            {
                                iCd = ComPlt.BcdToBin(iCd);
                            }
                            // 両端２点指定関気によるデータ
                            AnalogInDspBuff[i].iAnalogVal = (int)ComPlt.RevScalingWithSight(iCd, AnalogInDspBuff[i].dConstA, AnalogInDspBuff[i].dConstB);
                            ComPlt.NmberFormatNoSp(out strChr, AnalogInDspBuff[i].iAnalogVal, AnalogInDspBuff[i].sDp);
                            DataInGridView[3, i].Value = strChr;
                        }
                    }
                    else
                    {
                        AnalogInDspBuff[i].iAnalogVal = AutoSimPlt.usInMemorySim[1, AnalogInDspBuff[i].iDevNmb];
                        ComPlt.NmberFormatNoSp(out strChr, AnalogInDspBuff[i].iAnalogVal, AnalogInDspBuff[i].sDp);
                        DataInGridView[3, i].Value = strChr;
                    }
                }
            }
        }
        #endregion 表示データの更新

        /// <summary>
        /// Orange panel and a running image when bOnOff is true, the control colour and a stopped
        /// image otherwise; both images are loaded from the Pic folder under ComPlt.strCurDirCom.
        /// </summary>
        public void PltAutoSimDsplay(bool bOnOff)
        {
            string strPass;

            if (bOnOff)
            {
                strPass = ComPlt.strCurDirCom + "\\Pic\\AutoSim.gif";
                RunPanel.BackColor = System.Drawing.Color.Orange;
                // Backslashes in the built path are swapped for the platform separator;
                // Image.FromFile throws if the file is absent.
                RunPictureBox.Image = System.Drawing.Image.FromFile(strPass.Replace('\\', System.IO.Path.DirectorySeparatorChar));
            }
            else
            {
                strPass = ComPlt.strCurDirCom + "\\Pic\\AutoSim_Stp.gif";
                RunPanel.BackColor = System.Drawing.SystemColors.Control;
                RunPictureBox.Image = System.Drawing.Image.FromFile(strPass.Replace('\\', System.IO.Path.DirectorySeparatorChar));
            }
        }

        /// <summary>
        /// Toggles column 2 of all four grids between address and tag, renames its header and makes
        /// the button name the other mode.
        /// </summary>
        private void AdrChgButton_Click(object sender, EventArgs e)
        {
            if (!bTagDsp)
            {
                bTagDsp = true;
                AdrChgButton.Text = "アドレス";
                BitOutGridView.Columns[2].HeaderText = "TAG";
                BitInGridView.Columns[2].HeaderText = "TAG";
                DataOutGridView.Columns[2].HeaderText = "TAG";
                DataInGridView.Columns[2].HeaderText = "TAG";
            }
            else
            {
                bTagDsp = false;
                AdrChgButton.Text = "ＴＡＧ";
                BitOutGridView.Columns[2].HeaderText = "アドレス";
                BitInGridView.Columns[2].HeaderText = "アドレス";
                DataOutGridView.Columns[2].HeaderText = "アドレス";
                DataInGridView.Columns[2].HeaderText = "アドレス";
            }
            // Rebuilds the rows from the buffers so column 2 shows the new text; this also drops
            // mark highlights and red pending text, while pending values and flags stay in the
            // buffers.
            BitDataGridSet();
            AnalogDataGridSet();

            // 行の選択を解除する
            BitOutGridView.CurrentCell = null;
            BitInGridView.CurrentCell = null;
            DataOutGridView.CurrentCell = null;
            DataInGridView.CurrentCell = null;
        }

        /// <summary>
        /// Runs every 500 ms once the form is shown and makes this window follow the main form's
        /// minimized state held in the shared bMainMini flag.
        /// </summary>
        private void SizeTimer_Tick(object sender, EventArgs e)
        {
            // A window minimized by itself is left alone until it is restored, which clears
            // bSizeAlone in PlantForm_SizeChanged.
            if (bSizeAlone)
            {
                return;
            }
            // Main form minimized: minimize this one too; setting WindowState raises SizeChanged,
            // which sees bMainMini true and so leaves bSizeAlone false.
            if (CComFunc.bMainMini == true)
            {
                if (WindowState != FormWindowState.Minimized)
                {
                    WindowState = FormWindowState.Minimized;
                }
            }
            else
            {
                // Main form not minimized: restore this window if it is still minimized.
                if (WindowState == FormWindowState.Minimized)
                {
                    WindowState = FormWindowState.Normal;
                }
            }
        }
    }
}
