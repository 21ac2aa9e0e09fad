/*
 * Lets the user pick a plant signal or system function from grouped lists and sends the choice to
 * whichever owner form opened the palette. The constructor stores the owner forms, groups the
 * designer buttons into arrays indexed by screen, group and function codes, and builds both grids.
 * PaletteDspInit must be called first: it sets the position code, screen and group, then copies
 * the selected group from the CDataBase tables into GrpDspBuff and fills the grid from that
 * buffer. Screen and group buttons change iDspScreen or iDspGroup and repeat the same
 * buffer-then-grid refresh. A double-click dispatches the row to the first non-null owner, and a
 * 500 ms timer keeps the palette minimized or restored in step with CComFunc.bMainMini.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace PltSim
{
    public partial class CtrlCentPaletteForm : Form
    {
        /// <summary>
        /// Owner references received by the constructor. The I/O grid double-click checks them in a
        /// fixed order (control centre, actual-signal layout, logging, tank, linear, up/down, shift
        /// register) and hands the row only to the first one that is not null, so callers pass null
        /// for every owner that must not receive it.
        /// </summary>
        CComFunc   ComFuncPat;
        CtrlCentForm   CtrlCenterPat;
        ComActDefineForm ComActDefPat;
        Tank_CtrlForm TankCtrlPat;
        LinearUpDownForm LineUpDownPat;
        UpDownCntSetForm UpDownPat;
        ShiftRegForm SftRegPat;
        LogSetForm LogSetPat;
        /// <summary>
        /// Replaced on every system-grid double-click, so it holds only the most recently opened
        /// memory form.
        /// </summary>
        InnMemoryForm InnMemPat;

        /// <summary>
        /// Both panels are moved to this same point, so they overlap. DevicePanelControl makes one
        /// visible and hides the other.
        /// </summary>
        private const int PANEL_LOCT_X = 0;
        private const int PANEL_LOCT_Y = 27;

        // 2022.04.14 運転モードはデータ設定のみなので最小化許可中だけ表示する表示状態を管理
        public bool bCtrlPalettDsp;

        // 接点Ｉ／Ｏ（入力／出力）デバイス配置ボタン（画面表示制御）
        Button[] ScrnBtnAry;

        // グループボタンアレー
        Button[] GroupBtnAry;

        // システムファンクションタイマー等ボタン配置
        Button[] SysFuncBtnAry;

        // 集中操作制御項目設定                   制御センタ画面設定
        int iDspScreen;   // 現在表示                 対象切替
        /// <summary>
        /// Holds the last I/O screen shown before the system screen. It chooses which system
        /// function row appears and which memory view opens, and it decides which screen code
        /// InnerMemorySet sends to the control centre.
        /// </summary>
        int iDspScreen_Bef;
        int iDspGroup;    // 現在表示グループアドレス  グループ切替

        /// <summary>
        /// Also used as the index into SysFuncBtnAry for the highlighted function button, so its
        /// SET_MENU value must lie in 0..3.
        /// </summary>
        int iFuncGrp;     // システムファンクション表示グループアドレス

        // デジタルＤＳＰ表示情報
        DIGTAL_DSPBUF[] GrpDspBuff;
        /// <summary>
        /// Allocated once with 30 entries. The clear in FuncDspBuffSet and the loop in
        /// FuncDspBufGridSet both rely on that fixed length.
        /// </summary>
        DIGTAL_DSPBUF[] FuncDspBuff;

        // 表示バッファ長
        int iBufLen;

        // デバイスデータグリッド
        int iSelectRow;

        // 集中操作制御項目設定                     制御センタ画面設定
        char cSetPos;    //    区域識別
        char cItmTrg;    // 項目登録元区別'T':ﾀﾝｻｰﾑｧﾄ 'I':入力 'A':Ａ／出力 'B':Ｂ／出力 'C':出力 'D':ﾀﾝｯﾌﾟ'S':Ｓ／出力


        /// <summary>
        /// Builds the five I/O grid columns, makes the grid read-only with full-row, single
        /// selection, and then builds the system grid as well. The constructor calls it once;
        /// calling it again would add a second set of columns.
        /// </summary>
        private void CcInOutListGrid_Init()
        {
            DataGridViewTextBoxColumn DgDevNmb       = new DataGridViewTextBoxColumn();
            DgDevNmb.HeaderText                 = "アドレス";

            DataGridViewTextBoxColumn DigitalName     = new DataGridViewTextBoxColumn();
            DigitalName.HeaderText              = "名称";

            DataGridViewTextBoxColumn DgTagName       = new DataGridViewTextBoxColumn();
            DgTagName.HeaderText                = "TAG";

            DataGridViewTextBoxColumn Property         = new DataGridViewTextBoxColumn();
            Property.HeaderText                  = "属性";

            // The image column shows the action symbol. Rows are added with an application icon as
            // a placeholder, and DspBufGridSet then overwrites that cell with the matching
            // ActImageList entry.
            DataGridViewImageColumn ActLamp                  = new DataGridViewImageColumn();
            ActLamp.HeaderText                    = "記号";
            ActLamp.ValuesAreIcons                = false;
            ActLamp.ImageLayout                   = DataGridViewImageCellLayout.Zoom;
            ActLamp.Description                    = "記号";
            ActLamp.Name                           = "記号";
            ActLamp.DefaultCellStyle.NullValue   = null;




            CcIoListDataGridViewEx.Columns.Add(DgDevNmb);
            CcIoListDataGridViewEx.Columns.Add(DigitalName);
            CcIoListDataGridViewEx.Columns.Add(DgTagName);
            CcIoListDataGridViewEx.Columns.Add(Property);
            CcIoListDataGridViewEx.Columns.Add(ActLamp);


            CcIoListDataGridViewEx.RowHeadersVisible = false;  // ヘッダー表示不要
            // The widths 70+190+70+189+50 add up to 569, which leaves 20 pixels of the 589-pixel
            // grid width, presumably for the vertical scroll bar.
            CcIoListDataGridViewEx.Columns[0].Width = 70;
            CcIoListDataGridViewEx.Columns[1].Width = 190;
            CcIoListDataGridViewEx.Columns[2].Width = 70;
            CcIoListDataGridViewEx.Columns[3].Width = 189;
            CcIoListDataGridViewEx.Columns[4].Width = 50;

            CcIoListDataGridViewEx.Width = 589;
            int H = CcIoListDataGridViewEx.RowTemplate.Height;
            // With the designer's row height of 21, the grid is 21 × 15 = 315 pixels high. The
            // height is derived from the row template so that it follows any change to the row
            // height.
            CcIoListDataGridViewEx.Height = H * 15;



            // 各列を操作できなくする。ユーザーによる行の追加、固定列の幅の調整、並べ替え
            CcIoListDataGridViewEx.AllowUserToAddRows = false;          //行追加不可
            CcIoListDataGridViewEx.AllowUserToResizeColumns = false;    //列サイズ変更不可
            CcIoListDataGridViewEx.AllowUserToResizeRows = false;       //行サイズ変更不可
            CcIoListDataGridViewEx.MultiSelect = false;                 // 複数選択不可

            //選択モードを行全体選択へ
            CcIoListDataGridViewEx.SelectionMode = DataGridViewSelectionMode.FullRowSelect;

            // 各列を操作できなくする。ユーザーによる行の追加、固定列の幅の調整、並べ替え
            foreach (DataGridViewColumn c in CcIoListDataGridViewEx.Columns)
            {
                c.SortMode = DataGridViewColumnSortMode.NotSortable;    //並べ替え不可
            }

            // 全体操作不可に致します（グリッド中からの編集操作を無効に）
            CcIoListDataGridViewEx.ReadOnly = true;

            // 交互行の背景色を設定
            CcIoListDataGridViewEx.AlternatingRowsDefaultCellStyle.BackColor = Color.LemonChiffon;

            // 初始のセルのクリ確認をなくす
            CcIoListDataGridViewEx.CurrentCell = null;

            // システムファンクショングリッド初期セット
            CcSysFncListGrid_Init();

            return;
        }


        /// <summary>
        /// Builds the system function grid with three columns under the same read-only,
        /// single-row-selection rules as the I/O grid. It is called only from CcInOutListGrid_Init.
        /// </summary>
        private void CcSysFncListGrid_Init()
        {
            DataGridViewTextBoxColumn DigitalName       = new DataGridViewTextBoxColumn();
            DigitalName.HeaderText = "名称";

            DataGridViewTextBoxColumn Property      = new DataGridViewTextBoxColumn();
            Property.HeaderText = "説明";

            DataGridViewImageColumn ActLamp                  = new DataGridViewImageColumn();
            ActLamp.HeaderText                    = "記号";
            ActLamp.ValuesAreIcons                = false;
            ActLamp.ImageLayout                   = DataGridViewImageCellLayout.Zoom;
            ActLamp.Description                    = "記号";
            ActLamp.Name                           = "記号";
            ActLamp.DefaultCellStyle.NullValue   = null;



            SystemDataGridViewEx.Columns.Add(DigitalName);
            SystemDataGridViewEx.Columns.Add(Property);
            SystemDataGridViewEx.Columns.Add(ActLamp);


            SystemDataGridViewEx.RowHeadersVisible = false;  // ヘッダー表示不要
            SystemDataGridViewEx.Columns[0].Width = 190;
            SystemDataGridViewEx.Columns[1].Width = 346;
            SystemDataGridViewEx.Columns[2].Width = 50;

            SystemDataGridViewEx.Width = 586;
            int H = SystemDataGridViewEx.RowTemplate.Height;
            // The widths 190+346+50 add up to exactly the 586-pixel width. The designer turns
            // scroll bars off for this grid, so only the 16 rows fitting in 21 × 16 = 336 pixels
            // can ever be seen.
            SystemDataGridViewEx.Height = H * 16;



            // 各列を操作できなくする。ユーザーによる行の追加、固定列の幅の調整、並べ替え
            SystemDataGridViewEx.AllowUserToAddRows = false;          //行追加不可
            SystemDataGridViewEx.AllowUserToResizeColumns = false;    //列サイズ変更不可
            SystemDataGridViewEx.AllowUserToResizeRows = false;       //行サイズ変更不可
            SystemDataGridViewEx.MultiSelect = false;                 // 複数選択不可

            //選択モードを行全体選択へ
            SystemDataGridViewEx.SelectionMode = DataGridViewSelectionMode.FullRowSelect;

            // 各列を操作できなくする。ユーザーによる行の追加、固定列の幅の調整、並べ替え
            foreach (DataGridViewColumn c in SystemDataGridViewEx.Columns)
            {
                c.SortMode = DataGridViewColumnSortMode.NotSortable;    //並べ替え不可
            }

            // 全体操作不可に致します（グリッド中からの編集操作を無効に）
            SystemDataGridViewEx.ReadOnly = true;

            // 交互行の背景色を設定
            SystemDataGridViewEx.AlternatingRowsDefaultCellStyle.BackColor = Color.LemonChiffon;

            // 初始のセルのクリ確認をなくす
            SystemDataGridViewEx.CurrentCell = null;

            return;
        }


        /// <summary>
        /// Any of the owner parameters may be null; only the non-null ones take part in the
        /// double-click dispatch. GrpDspBuff is not filled until PaletteDspInit runs, so that
        /// method must be called before the grid is shown.
        /// </summary>
        public CtrlCentPaletteForm(CComFunc comfunc,
                                   CtrlCentForm ctrlcentform, 
                                   ComActDefineForm comactdef,
                                   Tank_CtrlForm tankctrl,
                                   LinearUpDownForm lineupdown,
                                   UpDownCntSetForm updowncnt,
                                   ShiftRegForm sftreg,
                                   LogSetForm logset)
        {
            CtrlCenterPat = ctrlcentform;
            ComActDefPat  = comactdef;
            TankCtrlPat   = tankctrl;
            LineUpDownPat = lineupdown;
            UpDownPat     = updowncnt;
            SftRegPat     = sftreg;
            LogSetPat = logset;
            ComFuncPat = comfunc;

            // Must run before the arrays below, because they store the control instances that this
            // call creates.
            InitializeComponent();

            // The array positions follow the TYPE_KND screen codes, starting with CT_BTI_IN at 0,
            // because DspKindLmp and DspKindLmpForSystm index this array with iDspScreen.
            ScrnBtnAry = new Button[5];
            ScrnBtnAry[0] = BitInButton;
            ScrnBtnAry[1] = BitOutButton;
            ScrnBtnAry[2] = DataInButton;
            ScrnBtnAry[3] = DataOutButton;
            ScrnBtnAry[4] = SysDevButton;

            // Group n is stored at index n-1, matching the iDspGroup - 1 lookups in GroupLmp and
            // GrpDspBufSet.
            GroupBtnAry = new Button[8];
            GroupBtnAry[0] = GroupButton1;
            GroupBtnAry[1] = GroupButton2;
            GroupBtnAry[2] = GroupButton3;
            GroupBtnAry[3] = GroupButton4;
            GroupBtnAry[4] = GroupButton5;
            GroupBtnAry[5] = GroupButton6;
            GroupBtnAry[6] = GroupButton7;
            GroupBtnAry[7] = GroupButton8;

            // Indexed by iFuncGrp in SysFuncLmp.
            SysFuncBtnAry = new Button[4];
            SysFuncBtnAry[0] = TimerButton;
            SysFuncBtnAry[1] = ArithButton;
            SysFuncBtnAry[2] = LogicButton;
            SysFuncBtnAry[3] = UpDwonButton;



            // 入出力画面
            InOutPanel.Location = new Point(PANEL_LOCT_X, PANEL_LOCT_Y);

            // システム画面
            SysTemPanel.Location = new Point(PANEL_LOCT_X, PANEL_LOCT_Y);

            // デバイスデータグリッド初始セット
            CcInOutListGrid_Init();
            // Sized once here to 30 entries. GrpDspBuff, in contrast, is reallocated on every
            // refresh to the size of the current table.
            FuncDspBuff = new DIGTAL_DSPBUF[30];//システム

            // システム画面　ボタンロック
            SysFuncBtnAry[1].Enabled = false;
            // Only index 0, the timer and internal memory button, stays enabled.
            SysFuncBtnAry[2].Enabled = false;
            SysFuncBtnAry[3].Enabled = false;

            // モードに応じてタイトルを設定する
            if ( CDataBase.iRunModeFlg == 0 )
            {
                // The title is replaced only when the run mode flag is 0. In any other mode the
                // designer's title stays.
                this.Text = "集中操作項目設定";
            }

            // 表示状態を初期化
            bCtrlPalettDsp = false;
        }



        // 集中操作制御項目選択　画面・グループ・名称初期化
        public void PaletteDspInit(int iScrNmb, char cPos)
        {
            // Stored first because DspKindLmp, called below, reads cSetPos to decide which screen
            // buttons are enabled.
            cSetPos = cPos;

            // グループボタン名称
            GroupLampInitSet();

            // The screen and group must be set before DspKindLmp and GroupLmp, because both index
            // their button arrays with them. DevicePanelControl runs after this, so it sees the
            // new screen value.
            iDspScreen     = iScrNmb;
            // The previous screen starts equal to the opening screen. So if the system screen is
            // reached without another screen change, its function list and memory view follow the
            // screen the palette was opened with.
            iDspScreen_Bef = iScrNmb;

            // 集中操作制御項目設定                制御センタ画面設定
            DevicePanelControl();

            // Every initialisation starts on group 1. GroupLmp and GrpDspBufSet subtract 1 from
            // this value to index their arrays.
            iDspGroup      = 1;

            // 集中操作制御項目選択　画面ボタンランプ表示
            DspKindLmp();

            // 集中操作制御項目選択　グループボタンランプ表示
            GroupLmp();

            // 集中操作制御項目バッファに格納
            GrpDspBufSet();

            // 集中操作制御項目グリッド表示
            DspBufGridSet();

        }

         // 集中操作制御項目項目追加登録元番号セット
        public void LoggingSetPage(char cItm)
        {
            // Read only in the logging branch of the I/O grid double-click. 'I' adds the row as a
            // log item, 'T' sets it as the trigger, and any other value does nothing there.
            cItmTrg = cItm;
        }


        // 集中操作制御項目選択　グループボタン文字設定
        private void GroupLampInitSet()
        {
            // Copies the eight plant group names onto the group buttons. A button whose name is
            // null or empty is disabled, so that group cannot be selected.
            for (int i = 0; i < 8; ++i)
            {
                GroupBtnAry[i].Text = CDataBase.strPlantGrpName[i];
                if (CDataBase.strPlantGrpName[i] == "" || CDataBase.strPlantGrpName[i] == null)
                {
                    GroupBtnAry[i].Enabled = false;
                }
                else
                {
                    GroupBtnAry[i].Enabled = true;
                }
            }
        }

        // 集中操作制御項目選択　画面ボタンランプ表示
        private void DspKindLmp()
        {
            // When cSetPos is 'L', all five screen buttons are enabled. Otherwise only the current
            // screen's button is enabled, plus the system button when cSetPos is 'D'. Example:
            // cSetPos 'D' and iDspScreen 2 leave buttons 2 and 4 enabled.
            for (int i = 0; i < 5; ++i)
            {
                ScrnBtnAry[i].BackColor = SystemColors.Control;
                //★2022.04.14
                if (cSetPos != 'L')
                {
                    ScrnBtnAry[i].Enabled = false;
                }
                else
                {
                    ScrnBtnAry[i].Enabled = true;
                }
            }

            // Requires iDspScreen to lie in 0..4. This line runs after the loop, so the current
            // screen's button is always re-enabled even when the loop has just disabled it.
            ScrnBtnAry[iDspScreen].BackColor = Color.Orange;
            ScrnBtnAry[iDspScreen].Enabled = true;//★2022.04.14
            //★2022.08.07　
            if ( cSetPos == 'D' ) ScrnBtnAry[4].Enabled = true;
        }

         // 集中操作制御項目選択　画面ボタンランプ表示 システム用
        private void DspKindLmpForSystm()
        {
            // Moves the orange highlight only and leaves every Enabled state as DspKindLmp last
            // set it.
            for (int i = 0; i < 5; ++i)
            {
                ScrnBtnAry[i].BackColor = SystemColors.Control;
            }

            ScrnBtnAry[iDspScreen].BackColor = Color.Orange;
        }


         // 集中操作制御項目選択　グループボタンランプ表示
        private void GroupLmp()
        {
            // Resets all eight group buttons to the default colour and then highlights the one for
            // iDspGroup, which must lie in 1..8.
            for (int i = 0; i < 8; ++i)
            {
                GroupBtnAry[i].BackColor = SystemColors.Control;
            }

            GroupBtnAry[iDspGroup - 1].BackColor = Color.Orange;
        }

        // 集中操作制御項目選択　集中操作制御項目バッファに格納
        private void GrpDspBufSet()
        {
            // Rebuilds GrpDspBuff from the CDataBase table for the current screen and group, sized
            // to that table's total item count. DspBufGridSet depends on both the buffer and
            // iBufLen set here, so it must run after this method.
            int ii;
            // Group numbers start at 1, while the first dimension of each CDataBase table starts
            // at 0.
            int gIndex = iDspGroup - 1;

            if (iDspScreen == (int )TYPE_KND.CT_BTI_IN  )
            {
                // The buffer length is the configured count for the whole screen type, not the
                // number of filled entries. Unused tail entries are copied along and are skipped
                // later by DspBufGridSet.
                iBufLen = CDataBase.iInQty;
                GrpDspBuff = new DIGTAL_DSPBUF[iBufLen];

                for (ii = 0; ii < iBufLen; ++ii)
                {
                    GrpDspBuff[ii].sDevKnd      = CDataBase.DgtIn_Grp[gIndex, ii].sDevKnd;
                    GrpDspBuff[ii].strDgDevNmb = CDataBase.DgtIn_Grp[gIndex, ii].strDgDevNmb;
                    GrpDspBuff[ii].strDigitalName = CDataBase.DgtIn_Grp[gIndex, ii].strDigitalName;
                    GrpDspBuff[ii].strDgTagName = CDataBase.DgtIn_Grp[gIndex, ii].strDgTagName;
                    GrpDspBuff[ii].sGrpNmb      = CDataBase.DgtIn_Grp[gIndex, ii].sGrpNmb;
                    GrpDspBuff[ii].strProperty = CDataBase.DgtIn_Grp[gIndex, ii].strProperty;
                    GrpDspBuff[ii].iImgNmb      = CDataBase.DgtIn_Grp[gIndex, ii].iImgNmb;
                    GrpDspBuff[ii].iDevNmb      = CDataBase.DgtIn_Grp[gIndex, ii].iDevNmb;
                    GrpDspBuff[ii].iDevBit      = CDataBase.DgtIn_Grp[gIndex, ii].iDevBit;
                }
            }
            else if (iDspScreen == (int)TYPE_KND.CT_BTI_OUT )
            {
                iBufLen = CDataBase.iOutQty;
                GrpDspBuff = new DIGTAL_DSPBUF[iBufLen];

                for (ii = 0; ii < iBufLen; ++ii)
                {
                    GrpDspBuff[ii].sDevKnd      = CDataBase.DgtOut_Grp[gIndex, ii].sDevKnd;
                    GrpDspBuff[ii].strDgDevNmb = CDataBase.DgtOut_Grp[gIndex, ii].strDgDevNmb;
                    GrpDspBuff[ii].strDigitalName = CDataBase.DgtOut_Grp[gIndex, ii].strDigitalName;
                    GrpDspBuff[ii].strDgTagName = CDataBase.DgtOut_Grp[gIndex, ii].strDgTagName;
                    GrpDspBuff[ii].sGrpNmb      = CDataBase.DgtOut_Grp[gIndex, ii].sGrpNmb;
                    GrpDspBuff[ii].strProperty = CDataBase.DgtOut_Grp[gIndex, ii].strProperty;
                    GrpDspBuff[ii].iImgNmb      = CDataBase.DgtOut_Grp[gIndex, ii].iImgNmb;
                    GrpDspBuff[ii].iDevNmb      = CDataBase.DgtOut_Grp[gIndex, ii].iDevNmb;
                    GrpDspBuff[ii].iDevBit      = CDataBase.DgtOut_Grp[gIndex, ii].iDevBit;
                }
            }
            else if (iDspScreen == (int)TYPE_KND.CT_DTI_IN  )
            {
                iBufLen = CDataBase.iInAnQty;
                GrpDspBuff = new DIGTAL_DSPBUF[iBufLen];

                for (ii = 0; ii < iBufLen; ++ii)
                {
                    GrpDspBuff[ii].sDevKnd      = CDataBase.AngIn_Grp[gIndex, ii].sDevKnd;
                    // Analog table fields are copied into the same DIGTAL_DSPBUF fields that
                    // digital rows use, so the grid and the owners read them the same way. Only
                    // the analog branches also copy the unit and sDp.
                    GrpDspBuff[ii].strDgDevNmb = CDataBase.AngIn_Grp[gIndex, ii].strAngDevNmb;
                    GrpDspBuff[ii].strDigitalName = CDataBase.AngIn_Grp[gIndex, ii].strAnalogName;
                    GrpDspBuff[ii].strDgTagName = CDataBase.AngIn_Grp[gIndex, ii].strAngTagName;
                    GrpDspBuff[ii].sGrpNmb      = CDataBase.AngIn_Grp[gIndex, ii].sGrpNmb;
                    GrpDspBuff[ii].strProperty = CDataBase.AngIn_Grp[gIndex, ii].strProperty;
                    GrpDspBuff[ii].iImgNmb      = CDataBase.AngIn_Grp[gIndex, ii].iImgNmb;
                    GrpDspBuff[ii].iDevNmb      = CDataBase.AngIn_Grp[gIndex, ii].iDevNmb;
                    GrpDspBuff[ii].iDevBit      = CDataBase.AngIn_Grp[gIndex, ii].iDevBit;
                    GrpDspBuff[ii].strAnalogUnit = CDataBase.AngIn_Grp[gIndex, ii].strUnit;
                    GrpDspBuff[ii].sDp          = CDataBase.AngIn_Grp[gIndex, ii].sDp;
                }
            }
            else
            {
                // This branch covers CT_DTI_OUT and any other screen value, and it reads the
                // analog output table.
                iBufLen = CDataBase.iOutAnQty;
                GrpDspBuff = new DIGTAL_DSPBUF[iBufLen];

                for (ii = 0; ii < iBufLen; ++ii)
                {
                    GrpDspBuff[ii].sDevKnd      = CDataBase.AngOut_Grp[gIndex, ii].sDevKnd;
                    GrpDspBuff[ii].strDgDevNmb = CDataBase.AngOut_Grp[gIndex, ii].strAngDevNmb;
                    GrpDspBuff[ii].strDigitalName = CDataBase.AngOut_Grp[gIndex, ii].strAnalogName;
                    GrpDspBuff[ii].strDgTagName = CDataBase.AngOut_Grp[gIndex, ii].strAngTagName;
                    GrpDspBuff[ii].sGrpNmb      = CDataBase.AngOut_Grp[gIndex, ii].sGrpNmb;
                    GrpDspBuff[ii].strProperty = CDataBase.AngOut_Grp[gIndex, ii].strProperty;
                    GrpDspBuff[ii].iImgNmb      = CDataBase.AngOut_Grp[gIndex, ii].iImgNmb;
                    GrpDspBuff[ii].iDevNmb      = CDataBase.AngOut_Grp[gIndex, ii].iDevNmb;
                    GrpDspBuff[ii].iDevBit      = CDataBase.AngOut_Grp[gIndex, ii].iDevBit;
                    GrpDspBuff[ii].strAnalogUnit = CDataBase.AngOut_Grp[gIndex, ii].strUnit;
                    GrpDspBuff[ii].sDp          = CDataBase.AngOut_Grp[gIndex, ii].sDp;
                }
            }          
        }




         // 集中操作制御項目選択　集中操作制御項目グリッド表示
        private void DspBufGridSet()
        {
            // Clears and refills the I/O grid from GrpDspBuff.
            CcIoListDataGridViewEx.Rows.Clear();

            for (int ii = 0; ii < iBufLen; ++ii)
            {
                // Stops at the first entry with no address, so any entries after a gap are never
                // shown.
                if(GrpDspBuff[ii].strDgDevNmb == null || GrpDspBuff[ii].strDgDevNmb == "") break;

                CcIoListDataGridViewEx.Rows.Add(GrpDspBuff[ii].strDgDevNmb, GrpDspBuff[ii].strDigitalName, GrpDspBuff[ii].strDgTagName, GrpDspBuff[ii].strProperty,System.Drawing.SystemIcons.Application);
                // The row index ii matches the grid row, because rows are appended in order and
                // the loop stops at the first empty address instead of skipping it.
                CcIoListDataGridViewEx[4, ii].Value = CDataBase.ActImageList[GrpDspBuff[ii].iImgNmb];
            }

            // 初始のセルのクリ確認をなくす
            CcIoListDataGridViewEx.CurrentCell = null;

        }

     

        // 集中操作制御項目選択　集中操作制御項目データセット
        private void GroupDspExe()
        {
            // グループ項目選択
            GrpDspBufSet();

            // 集中操作制御項目グリッド表示
            DspBufGridSet();

        }



        /// <summary>
        /// Each group button sets its own 1-based group number and refreshes the highlight and the
        /// grid. The screen stays the same, so only the group changes.
        /// </summary>
        private void GroupButton1_Click(object sender, EventArgs e)
        {
            // グループボタン
            iDspGroup = 1;

            // 集中操作項目選択　グループボタンランプ表示
            GroupLmp();

            // 集中操作制御項目データセット
            GroupDspExe();

        }

        private void GroupButton2_Click(object sender, EventArgs e)
        {
            // グループボタン
            iDspGroup = 2;

            // 集中操作項目選択　グループボタンランプ表示
            GroupLmp();

            // 集中操作制御項目データセット
            GroupDspExe();
        }

        private void GroupButton3_Click(object sender, EventArgs e)
        {
            // グループボタン
            iDspGroup = 3;

            // 集中操作項目選択　グループボタンランプ表示
            GroupLmp();

            // 集中操作制御項目データセット
            GroupDspExe();

        }

        private void GroupButton4_Click(object sender, EventArgs e)
        {
            // グループボタン
            iDspGroup = 4;

            // 集中操作項目選択　グループボタンランプ表示
            GroupLmp();

            // 集中操作制御項目データセット
            GroupDspExe();

        }

        private void GroupButton5_Click(object sender, EventArgs e)
        {
            // グループボタン
            iDspGroup = 5;

            // 集中操作項目選択　グループボタンランプ表示
            GroupLmp();

            // 集中操作制御項目データセット
            GroupDspExe();

        }

        private void GroupButton6_Click(object sender, EventArgs e)
        {
            // グループボタン
            iDspGroup = 6;

            // 集中操作項目選択　グループボタンランプ表示
            GroupLmp();

            // 集中操作制御項目データセット
            GroupDspExe();

        }

        private void GroupButton7_Click(object sender, EventArgs e)
        {
            // グループボタン
            iDspGroup = 7;

            // 集中操作項目選択　グループボタンランプ表示
            GroupLmp();

            // 集中操作制御項目データセット
            GroupDspExe();


        }

        private void GroupButton8_Click(object sender, EventArgs e)
        {
            // グループボタン
            iDspGroup = 8;

            // 集中操作項目選択　グループボタンランプ表示
            GroupLmp();

            // 集中操作制御項目データセット
            GroupDspExe();

        }


        // 集中操作制御項目選択セル決定
        private void CcIoListDataGridViewEx_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {

            // A double-click on the header row gives -1, which is clamped to 0 so that the first
            // buffer entry is used. The row index maps directly to GrpDspBuff because
            // DspBufGridSet adds rows in buffer order.
            iSelectRow = e.RowIndex;

            // ほんらい行選択ゼットと同じだけど
            if(iSelectRow < 0) iSelectRow = 0;


            // 項目設定：集中操作機能画面制御
            if (CtrlCenterPat != null)
            {
                // When IoItmSet returns false, the item is already registered: an error is shown
                // and the palette stays open. On success the palette also stays open, so several
                // items can be added one after another.
                if(false == CtrlCenterPat.IoItmSet(iDspScreen,
                                                  GrpDspBuff[iSelectRow].sDevKnd,
                                                  GrpDspBuff[iSelectRow].iDevNmb,
                                                  GrpDspBuff[iSelectRow].iDevBit) )
                {
                    //すでに登録されている事
                    MessageBox.Show("すでに登録されています。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            else if (ComActDefPat != null)
            {
                // 実信号物理配置表設定
                ComActDefPat.RealIoSet(GrpDspBuff[iSelectRow].strDgDevNmb, 
                                       GrpDspBuff[iSelectRow].strDigitalName,
                                       GrpDspBuff[iSelectRow].sDevKnd,
                                       GrpDspBuff[iSelectRow].iDevNmb,
                                       GrpDspBuff[iSelectRow].iDevBit);
                // Closes right after handing over the signal, so only one item is chosen per
                // opening.
                this.Close();
                return;
            }
            else if (LogSetPat != null)
            {
                // Log items are added without closing, which allows several items to be chosen.
                // The trigger selection below closes the palette after a single pick.
                if (cItmTrg == 'I')
                {
                    LogSetPat.LogItmSet(GrpDspBuff[iSelectRow]);
                }
                else if (cItmTrg == 'T')
                {
                    LogSetPat.TrgDevSet(GrpDspBuff[iSelectRow], iDspScreen);
                    this.Close();
                }
            }
            else if (TankCtrlPat != null)
            {
                // 入／出力設定ボタン
                if (cSetPos == (char)SET_POS.DOBTAN)
                { 
                    // The unit string goes along, so analog rows carry their unit to the tank
                    // form. Digital rows leave that field as copied from the buffer.
                    TankCtrlPat.InOutPutDevSet(GrpDspBuff[iSelectRow].strDgDevNmb, 
                                               GrpDspBuff[iSelectRow].strDigitalName,
                                               GrpDspBuff[iSelectRow].sDevKnd,
                                               GrpDspBuff[iSelectRow].iDevNmb,
                                               GrpDspBuff[iSelectRow].iDevBit,
                                               GrpDspBuff[iSelectRow].strAnalogUnit);
                }

                // スイッチセンサー機器配置設定ボタン
                else if (cSetPos == (char)SET_POS.SSWTAN)
                {
                    // A false return means the switch or sensor is already placed. The message is
                    // shown, but the palette still closes afterwards.
                    if (false == TankCtrlPat.SwitchSencerSet(GrpDspBuff[iSelectRow].strDgDevNmb, 
                                                             GrpDspBuff[iSelectRow].strDigitalName,
                                                             GrpDspBuff[iSelectRow].sDevKnd,
                                                             GrpDspBuff[iSelectRow].iDevNmb,
                                                             GrpDspBuff[iSelectRow].iDevBit,
                                                             GrpDspBuff[iSelectRow].sGrpNmb,
                                                             GrpDspBuff[iSelectRow].iImgNmb ) )
                    {
                        //すでに登録されている事
                        MessageBox.Show("すでに登録されています。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                // Closes whether or not cSetPos matched either tank position.
                this.Close();
            }
            else if (LineUpDownPat != null)
            {
                // データ出力設定
                LineUpDownPat.DataOutPutDevSet(GrpDspBuff[iSelectRow].strDgDevNmb,
                                               GrpDspBuff[iSelectRow].strDigitalName,
                                               GrpDspBuff[iSelectRow].sDevKnd,
                                               GrpDspBuff[iSelectRow].iDevNmb,
                                               GrpDspBuff[iSelectRow].sDp,
                                               GrpDspBuff[iSelectRow].strAnalogUnit);
                // The linear and up/down owners both receive sDp and the unit instead of a bit
                // number, so they take numeric output rows.
                this.Close();
            }
            else if (UpDownPat != null)
            {
                // 出力設定ボタン
                UpDownPat.DataOutPutDevSet(GrpDspBuff[iSelectRow].strDgDevNmb,
                                               GrpDspBuff[iSelectRow].strDigitalName,
                                               GrpDspBuff[iSelectRow].sDevKnd,
                                               GrpDspBuff[iSelectRow].iDevNmb,
                                               GrpDspBuff[iSelectRow].sDp,
                                               GrpDspBuff[iSelectRow].strAnalogUnit);
                this.Close();
            }
            else if (SftRegPat != null)
            {

                // Ａ／Ｂスイッチ機能
                if (cSetPos == (char)SET_POS.ASW)
                {
                    // cSetPos chooses which shift-register slot gets the row. Each of the four
                    // calls passes the same seven buffer fields.
                    SftRegPat.Ari_SwSet(GrpDspBuff[iSelectRow].strDgDevNmb, 
                                        GrpDspBuff[iSelectRow].strDigitalName,
                                        GrpDspBuff[iSelectRow].sDevKnd,
                                        GrpDspBuff[iSelectRow].iDevNmb,
                                        GrpDspBuff[iSelectRow].iDevBit,
                                        GrpDspBuff[iSelectRow].sGrpNmb,
                                        GrpDspBuff[iSelectRow].iImgNmb);
                }

                else if (cSetPos == (char)SET_POS.BSW)
                {
                    SftRegPat.SideOut_SwSet(GrpDspBuff[iSelectRow].strDgDevNmb, 
                                        GrpDspBuff[iSelectRow].strDigitalName,
                                        GrpDspBuff[iSelectRow].sDevKnd,
                                        GrpDspBuff[iSelectRow].iDevNmb,
                                        GrpDspBuff[iSelectRow].iDevBit,
                                        GrpDspBuff[iSelectRow].sGrpNmb,
                                        GrpDspBuff[iSelectRow].iImgNmb);
                }
                else if (cSetPos == (char)SET_POS.CPUT)
                {
                    SftRegPat.PutData_OutSet(GrpDspBuff[iSelectRow].strDgDevNmb,
                                        GrpDspBuff[iSelectRow].strDigitalName,
                                        GrpDspBuff[iSelectRow].sDevKnd,
                                        GrpDspBuff[iSelectRow].iDevNmb,
                                        GrpDspBuff[iSelectRow].iDevBit,
                                        GrpDspBuff[iSelectRow].sGrpNmb,
                                        GrpDspBuff[iSelectRow].iImgNmb);
                }
                else if (cSetPos == (char)SET_POS.DMEM)
                {
                    SftRegPat.SideOut_MgSet(GrpDspBuff[iSelectRow].strDgDevNmb, 
                                        GrpDspBuff[iSelectRow].strDigitalName,
                                        GrpDspBuff[iSelectRow].sDevKnd,
                                        GrpDspBuff[iSelectRow].iDevNmb,
                                        GrpDspBuff[iSelectRow].iDevBit,
                                        GrpDspBuff[iSelectRow].sGrpNmb,
                                        GrpDspBuff[iSelectRow].iImgNmb);
                }


                // Closes even when cSetPos matches none of the four slots, in which case nothing
                // is set.
                this.Close();

            }





        }

        // 接点入出力２４０点入力
        private void BitInButton_Click(object sender, EventArgs e)
        {

            // The four screen buttons do the same thing: set the screen, reset to group 1, update
            // the button highlights, switch panels, then rebuild the buffer and the grid in that
            // order.
            iDspScreen = (int)TYPE_KND.CT_BTI_IN;  // （0)
            iDspGroup  = 1;

            // 集中操作制御項目選択　画面ボタンランプ表示
            DspKindLmp();

            // 集中操作制御項目選択　入／出力設定ボタン表示
            DevicePanelControl();

            // 集中操作項目選択　グループボタンランプ表示
            GroupLmp();

            // グループ項目選択
            GrpDspBufSet();

            // 集中操作制御項目グリッド表示
            DspBufGridSet();
        }
        // 接点入出力２４０点出力
        private void BitOutButton_Click(object sender, EventArgs e)
        {

            iDspScreen =(int ) TYPE_KND.CT_BTI_OUT;
            iDspGroup  = 1;

            // 集中操作制御項目選択　画面ボタンランプ表示
            DspKindLmp();

            // 集中操作制御項目選択　入／出力設定ボタン表示
            DevicePanelControl();

            // 集中操作項目選択　グループボタンランプ表示
            GroupLmp();

            // グループ項目選択
            GrpDspBufSet();

            // 集中操作制御項目グリッド表示
            DspBufGridSet();
        }
        // 数値入出力２４０点入力
        private void DataInButton_Click(object sender, EventArgs e)
        {

            iDspScreen = (int)TYPE_KND.CT_DTI_IN;
            iDspGroup  = 1;

            // 集中操作制御項目選択　画面ボタンランプ表示
            DspKindLmp();
            
            // 集中操作制御項目選択　入／出力設定ボタン表示
            DevicePanelControl();
           
            // 集中操作項目選択　グループボタンランプ表示
            GroupLmp();

            // グループ項目選択
            GrpDspBufSet();

            // 集中操作制御項目グリッド表示
            DspBufGridSet();
        }
        //数値入出力２４０点出力
        private void DataOutButton_Click(object sender, EventArgs e)
        {
            iDspScreen =(int ) TYPE_KND.CT_DTI_OUT;
            iDspGroup  = 1;

            // 集中操作制御項目選択　画面ボタンランプ表示
            DspKindLmp();

            // 集中操作制御項目選択　入／出力設定ボタン表示
            DevicePanelControl();

            // 集中操作項目選択　グループボタンランプ表示
            GroupLmp();

            // グループ項目選択
            GrpDspBufSet();

            // 集中操作制御項目グリッド表示
            DspBufGridSet();
        }
        // システムファングション
        private void SysDevButton_Click(object sender, EventArgs e)
        {
            // The previous screen is saved only when coming from an I/O screen, so repeated clicks
            // on the system button keep the last real I/O screen in iDspScreen_Bef.
            if (iDspScreen != (int)TYPE_KND.CT_SYSTEM) iDspScreen_Bef = iDspScreen;
            
            // After switching panels, this handler calls TimerButton_Click with null arguments.
            // That handler ignores its arguments and fills the timer and internal memory list.
            iDspScreen = (int )TYPE_KND.CT_SYSTEM;

            // 集中操作制御項目選択　画面ボタンランプ表示
            DspKindLmpForSystm();

            // 集中操作制御項目選択　入／出力設定ボタン表示
            DevicePanelControl();
            
            // タイマー画面を開く
            TimerButton_Click(null, null);
        }


        // 集中操作制御項目選択　入／出力設定ボタン表示
         private void DevicePanelControl()
        {
            // Treats every code from CT_BTI_IN through CT_DTI_OUT as an I/O screen. A code that is
            // neither in that range nor CT_SYSTEM leaves both panels as they were.
            if(iDspScreen >= (int)TYPE_KND.CT_BTI_IN && iDspScreen <= (int)TYPE_KND.CT_DTI_OUT )
            {
                // 入出力画面
                InOutPanel.Visible = true;
                SysTemPanel.Visible = false;
            }
            else if(iDspScreen == (int)TYPE_KND.CT_SYSTEM )
            {
                SysTemPanel.Visible = true;
                InOutPanel.Visible = false;
            }
        }



        private void TimerButton_Click(object sender, EventArgs e)
        {
            // Sets the timer function group, then highlights its button, fills FuncDspBuff and
            // redraws the system grid, in that order.
            iFuncGrp = (int)SET_MENU.STC_TIMER;

            // システムファンクション　ファンクションボタンランプ表示
            SysFuncLmp();

            // システムファンクションバッファセット
            FuncDspBuffSet();

            // システムファンクションの表示
            FuncDspBufGridSet();
        }


        // 集中操作制御項目選択　集中操作制御項目バッファに格納
        private void FuncDspBuffSet()
        {
            // Fills FuncDspBuff with the rows to show for the current function group. Only the
            // timer group writes any entries; for any other group the cleared buffer leaves the
            // grid empty.
            int     ifirst;


            // cleaｒ
            Array.Clear(FuncDspBuff, 0, 30);

            if (iFuncGrp == (int)SET_MENU.STC_TIMER)
            {
                // When the previous screen was numeric input, the linear I/O input function is
                // listed; for any other screen the timer function is listed.
                if (iDspScreen_Bef == (int)TYPE_KND.CT_DTI_IN)
                {
                    ifirst = (int)SET_FUNC.LIN_IO_IN;
                }
                else
                {
                    ifirst = (int)SET_FUNC.TIM_TM;
                }

                // In the up/down-count menu, two rows are listed, the up/down count output and
                // then the linear output, regardless of the previous screen.
                // SystemDataGridViewEx_CellDoubleClick depends on this row order.
                if (CComFunc.iSetMenuScreen == (int)SET_MENU.STC_UPDOWNCOUNT)
                {
                    FuncDspBuff[0].strDigitalName = CDataBase.SysFuncGrp[0, (int)SET_FUNC.UCN_OUT].strName;
                    FuncDspBuff[0].strProperty = CDataBase.SysFuncGrp[0, (int)SET_FUNC.UCN_OUT].strExplanat;
                    FuncDspBuff[0].iImgNmb =     CDataBase.SysFuncGrp[0, (int)SET_FUNC.UCN_OUT].iFuncImge;
                    FuncDspBuff[1].strDigitalName = CDataBase.SysFuncGrp[0, (int)SET_FUNC.LIN_OUT].strName;
                    FuncDspBuff[1].strProperty = CDataBase.SysFuncGrp[0, (int)SET_FUNC.LIN_OUT].strExplanat;
                    FuncDspBuff[1].iImgNmb =     CDataBase.SysFuncGrp[0, (int)SET_FUNC.LIN_OUT].iFuncImge;
                }
                else
                {
                    FuncDspBuff[0].strDigitalName = CDataBase.SysFuncGrp[0, ifirst].strName;
                    FuncDspBuff[0].strProperty = CDataBase.SysFuncGrp[0, ifirst].strExplanat;
                    FuncDspBuff[0].iImgNmb =     CDataBase.SysFuncGrp[0, ifirst].iFuncImge;
                }
            }
        }

        // 集中操作制御項目選択　システムファンクションの表示
        private void FuncDspBufGridSet()
        {
            // Shows FuncDspBuff entries until it reaches the first entry whose image number is 0.
            SystemDataGridViewEx.Rows.Clear();

            for (int ii = 0; ii < 30; ++ii)
            {
                // Array.Clear sets unused entries to an image number of 0, so the loop stops after
                // the filled rows. A function whose own image number is 0 would end the list as
                // well.
                if(FuncDspBuff[ii].iImgNmb == 0) break;

                SystemDataGridViewEx.Rows.Add(FuncDspBuff[ii].strDigitalName, FuncDspBuff[ii].strProperty, System.Drawing.SystemIcons.Application);
                SystemDataGridViewEx[2, ii].Value = CDataBase.ActImageList[FuncDspBuff[ii].iImgNmb];
            }

            // 初始のセルのクリ確認をなくす
            SystemDataGridViewEx.CurrentCell = null;

        }

        // システムファンクション選択セル決定　内部メモリ画面を開く
        private void SystemDataGridViewEx_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A new memory form is created on every double-click. It receives this palette and the
            // up/down and linear owners, together with the previous I/O screen.
            InnMemPat = new InnMemoryForm(null, ComFuncPat, null, this, null, UpDownPat, LineUpDownPat, iDspScreen_Bef);
            InnMemPat.Show();

            if (CComFunc.iSetMenuScreen == (int)SET_MENU.STC_UPDOWNCOUNT)
            {
                // In up/down-count mode, row 0 opens the relay view and row 1 opens the memory
                // view, both with '0'. Any other row index opens the form without calling either
                // view.
                if (e.RowIndex == 0)
                {
                    InnMemPat.InnRelayDsp('0');
                }
                else if (e.RowIndex == 1)
                {
                    InnMemPat.InnMemoryDsp('0');
                }
            }
            else
            {
                // Outside that mode, the row clicked does not matter: a previous numeric-input
                // screen opens the memory view, and any other screen opens the relay view, both
                // with 'I'.
                if (iDspScreen_Bef == (int)TYPE_KND.CT_DTI_IN)
                {
                    InnMemPat.InnMemoryDsp('I');
                }
                else
                {
                    InnMemPat.InnRelayDsp('I');
                }
            }
        }

        // システムファンクションランプ表示
        private void SysFuncLmp()
        {
            // ボタンランプ表示
            for (int ii = 0; ii < 4; ++ii)
            {
                // Resets all four function buttons and then highlights the one at iFuncGrp.
                SysFuncBtnAry[ii].BackColor = SystemColors.ControlLightLight;
            }

            SysFuncBtnAry[iFuncGrp].BackColor = Color.Orange;
        }

        // システムファンクション　メモリリレー情報をパネルに表示
        public void InnerMemorySet(INNER_DEV_ITM InnerDevItm)
        {
            // Starts as true, so the duplicate message can appear only when the control centre
            // rejects the item.
            bool bRtn = true;

            //時限設定
            if (TankCtrlPat != null)
            {
                // 入／出力設定ボタン
                TankCtrlPat.InOutPutDevSet(InnerDevItm.strInnDevNmb,
                                           InnerDevItm.strInnDevName,
                                           InnerDevItm.sDevKnd,
                                           InnerDevItm.iDevNmb,
                                           99,
                                           InnerDevItm.strUnit);
            }
            // The tank owner, when present, was already handed the item above. The control centre,
            // when present, also gets it, and the fixed bit values differ by the previous screen:
            // 99 with the numeric input code, 0 with the bit input code.
            if (CtrlCenterPat != null)
            {
                if(iDspScreen_Bef == (int)TYPE_KND.CT_DTI_IN )
                {
                    bRtn = CtrlCenterPat.IoItmSet( (int)TYPE_KND.CT_DTI_IN ,
                                                  InnerDevItm.sDevKnd,
                                                  InnerDevItm.iDevNmb,
                                                  99);
                }
                else
                {
                    bRtn = CtrlCenterPat.IoItmSet( (int)TYPE_KND.CT_BTI_IN ,
                                                  InnerDevItm.sDevKnd,
                                                  InnerDevItm.iDevNmb,
                                                  0 );
                }
            }

            // Shows the duplicate error, but the palette still closes at the end of this method.
            if (!bRtn)
            {
                //［すでに登録されている］
                MessageBox.Show("すでに登録されています。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            //signal log
            if (LogSetPat != null)
            {
               // The local is not created with new, so C# requires each of its fields to be
               // assigned before it is passed by value. That is why even unused fields are set to
               // zero, false or an empty string.
               DIGTAL_DSPBUF  LogDsp;

                LogDsp.sDevKnd       = InnerDevItm.sDevKnd;
                LogDsp.iDevNmb       = InnerDevItm.iDevNmb;
                LogDsp.iDevBit       = 99;
                LogDsp.strDgDevNmb   = InnerDevItm.strInnDevNmb;
                LogDsp.strDigitalName = InnerDevItm.strInnDevName;
                LogDsp.strAnalogUnit = InnerDevItm.strUnit;
                LogDsp.sDp           = InnerDevItm.sDp;
                // Every internal memory item sent to the log uses this one fixed symbol, whatever
                // the item.
                LogDsp.iImgNmb       = (int)ACT_IMAGE.ARIALAM01;
                LogDsp.strDgTagName = "";
                LogDsp.sGrpNmb       = 0;
                LogDsp.strProperty = "";
                LogDsp.sDigitalType  = 0;
                LogDsp.sActType      = 0;
                LogDsp.sCuplNmb      = 0;
                LogDsp.sOnVal        = 0;
                LogDsp.sOffVal       = 0;
                LogDsp.usOnTime      = 0;
                LogDsp.sActComd      = 0;
                LogDsp.blOnOff       = false;
                LogDsp.blKeep        = false;
                LogDsp.bScrOpe       = false;
                LogDsp.bMark         = false;
                LogDsp.bMoment       = false;
                LogDsp.bIconChg      = false;

                LogSetPat.LogItmSet(LogDsp);
            }

            // Closes in every case, including after a duplicate error and when no owner was set.
            this.Close();
        }

        // ///////////////////////       パネルを閉じる、表示から消える         ///////////////////// 
        // ///////////////////////       パネルを閉じる、表示から消える         ///////////////////// 
        // ///////////////////////       パネルを閉じる、表示から消える         ///////////////////// 

        private void CtrlCentPaletteForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Stops the minimize polling and marks the palette as no longer displayed, so the flag
            // is true only between Shown and closing.
            SizeTimer.Enabled = false;
            bCtrlPalettDsp = false;
        }

        private void CtrlCentPaletteForm_Shown(object sender, EventArgs e)
        {
            // Polling starts only once the form is visible, at the designer's 500 ms interval.
            SizeTimer.Enabled = true;
            bCtrlPalettDsp = true;
        }

        private void SizeTimer_Tick(object sender, EventArgs e)
        {
            // The palette copies the main window's minimized state. It minimizes while
            // CComFunc.bMainMini is true and returns to normal otherwise, checking the current
            // state first so that it never reassigns the same state.
            if (PltSim.CComFunc.bMainMini == true)
            {
                if (WindowState != FormWindowState.Minimized) WindowState = FormWindowState.Minimized;
            }
            else
            {
                if (WindowState == FormWindowState.Minimized) WindowState = FormWindowState.Normal;
            }
        }

        // 強制解除
        private void CtrlCentPaletteForm_SizeChanged(object sender, EventArgs e)
        {
            // A palette restored by the user while the flag is set clears CComFunc.bMainMini, so
            // the next tick leaves the palette open instead of minimizing it again. A resize to
            // minimized leaves the flag unchanged.
            if (WindowState != FormWindowState.Minimized)
            {
                PltSim.CComFunc.bMainMini = false;
            }
        }


    }
}
