/*
 * Runs the simulator's top toolbar window. The constructor builds the shared engine objects
 * (CComFunc, CPlcImg, CComnica, CAutoSim, CMainSeq, CLogging, CSchedulePrc) in dependency order
 * and loads system-wide files, and MainForm_Load then refuses a second instance and starts the
 * main-sequence, simulation and logging timers that drive those objects on the UI thread. Loading
 * a project through ProjReadSet or NewProjRrgs reads its setting files, opens a serial port when
 * the environment asks for one, restores PLC memory from the resume file and unlocks the tool
 * buttons. Up to eight group windows and one central window are opened from buttons and tracked by
 * flag arrays, so refresh and display calls reach only open windows. A BackgroundWorker probes LAN
 * reachability every five seconds and marshals label changes back with Invoke, while registry
 * values and project-info copies decide whether the trial period still allows project work.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Net.Sockets;
using System.Threading;
using Microsoft.Win32;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace PltSim
{
    /// <summary>
    /// メインフォームクラス
    /// </summary>
    public class MainForm : Form
    {
        /// <summary>
        /// Window for group 1. Like PlantForm2 to PlantForm8, it is assigned only in its button
        /// handler, and bPlantDsp[0] tells whether it is currently open, so every method here that
        /// calls into a group window checks that flag first.
        /// </summary>
        private PlantForm       PlantForm1;
        private PlantForm       PlantForm2;
        private PlantForm       PlantForm3;
        private PlantForm       PlantForm4;
        private PlantForm       PlantForm5;
        private PlantForm       PlantForm6;
        private PlantForm       PlantForm7;
        private PlantForm       PlantForm8;
        /// <summary>
        /// Central operation window. CenterButton_Click creates it, and it is used only while
        /// bCtrlCentDsp is true; CcFormCloseProc and MainForm_FormClosing clear that flag.
        /// </summary>
        private CtrlCentForm    CtrCentMain;
        private EnviSetForm     EnviSetMain;
        /// <summary>
        /// The settings, environment and help windows close one another: each of their buttons
        /// closes the other two if their fields have ever been assigned.
        /// </summary>
        private SettingForm     SetMain;
        /// <summary>
        /// Created once in the constructor and shared with CComnica; RunModeLabel_Click shows it
        /// only when iRunMode is nonzero.
        /// </summary>
        private DebugForm       DebugFormMain;
        /// <summary>
        /// Replaced by a new FileMenuForm on each accepted FileButton click; bProjReadTime marks
        /// that one has been opened and the load has not finished.
        /// </summary>
        private FileMenuForm    FileMenuMain;
        private HelpForm        HelpPormMain;
        private FineForm        FineFormMain;
        /// <summary>
        /// Created by SimResetButton_Click and closed by ResetMsgClose, so that method needs a
        /// reset to have happened first.
        /// </summary>
        private ResetMsgForm    ResetMsgFormMain;
        /// <summary>
        /// Holds the PLC memory snapshot that RsumFileWrite serializes; PlcImgSetForWrite gives it
        /// a fresh array on every write.
        /// </summary>
        private CRsumData       RsumDataMain;

        /// <summary>
        /// Engine objects built once in the constructor and kept for the life of the form; the
        /// timer handlers and project loaders call into them.
        /// </summary>
        private CComFunc        ComFunc;
        private CActPaint       ActPaintMain;
        private CDataBase       DataBaseMain;
        private CMoveText       MoveTextMain;
        private CLogging        LoggingMain;
        private CMainSeq        MainSeq;
        private CAutoSim        AutoSim;
        private CComnica        Comnica;
        private CPlcImg         PlcImg;
        /// <summary>
        /// ScheduleActMain runs on every main-sequence tick, and ScheduleData_FileRead reloads the
        /// day's schedule when a project is loaded.
        /// </summary>
        private CSchedulePrc    ScheduleMain;

        // ファイルメニュー内のウインドウ
        private IoDefMenuForm   IoDefMenuMain;
        /// <summary>
        /// Together with IoDefMenuMain, these hold windows from the file menu. They are set only
        /// through SetInstance, SetMogiListInst, SetBlkListInst, SetLogSetInst and
        /// SetGroupNameInst, and while any of them is non-null, SettingButton_Click refuses to open
        /// the settings window.
        /// </summary>
        private Mogi_ListForm   Mogi_ListMain;
        private CtrlBlkListForm CtrlBlkListMain;
        private LogSetForm      LogSetMain;
        private GroupNameForm   GroupNameMain;
        /// <summary>
        /// Receives the deserialized resume data in RsumFileRead before it is handed to
        /// AutoSim.RsumClsPnt; it stays separate from RsumDataMain, which is only written.
        /// </summary>
        private CRsumData       RsumDataTmp;


        private const int       NO_KEY              = 0;
        /// <summary>
        /// Copied into iRunMode by the constructor; a nonzero value shows the debug caption and
        /// lets RunModeLabel_Click open DebugFormMain.
        /// </summary>
        private const int       RUNMODE             = 0;            // 0:通常  1:デバッグ
        /// <summary>
        /// Millisecond intervals given to the WinForms timers in MainForm_Load: 100 runs the main
        /// sequence about ten times a second, 5 drives simulation and communication, and 500 drives
        /// logging.
        /// </summary>
        private const int       MAIN_SEQ_INTV       = 100;           // メインシーケンスタイマインターバル(WCT)
        private const int       AUTO_SIM_INTV       = 5;            // 自動模擬タイマインターバル(WCT)
        private const int       LOGGING_INTV        = 500;          // ロギングタイマインターバル(WCT)
        private const int       COMI_INTV           = 5;            // 通信タイマインターバル(10mS * 2bit)
        /// <summary>
        /// Added to the main form's Location when placing the file menu and settings windows, so
        /// with the form at (0,0) the file menu opens at (60,65) and the settings window at
        /// (509,65), the same x as SettingButton.
        /// </summary>
        private const int       FILE_MENU_OFFSET_X  = 60;           // 「ファイルメニュー」ウインドウ位置
        private const int       FILE_MENU_OFFSET_Y  = 65;
        private const int       SET_MENU_OFFSET_X   = 509;          // 「設定」ウインドウ
        private const int       SET_MENU_OFFSET_Y   = 65;
        /// <summary>
        /// GropuNameDsp puts this in front of each group name so the text starts to the right of
        /// the left-aligned group image, like the spacing in the designer captions.
        /// </summary>
        private const string    strGroupIndent      = "       ";    // 都合で左6文字分を半角空白でインデントする。
        /// <summary>
        /// Captions switched by LoggingButton_Click according to the result of LoggingOnOff;
        /// MainForm_Load starts with the OFF caption.
        /// </summary>
        private const string    strLogging_OnChar   = "      ロギングON";
        private const string    strLoggingOffChar   = "      ロギングOFF";

        // その他
        private System.Threading.Mutex objMutex;
        /// <summary>
        /// The constructor uses it to choose the label text and mirrors it into
        /// CDataBase.iRunModeFlg.
        /// </summary>
        public int              iRunMode;           // 実行モード 0:通常  1:デバッグ
        public string           strCurDir;          // 実行フォルダ
        public string           strProjDir;         // プロジェクトフォルダ
        /// <summary>
        /// Set true at construction and again at the start of closing, before the automatic
        /// simulation is stopped.
        /// </summary>
        public bool             bStopProc;          // 協調停止Flg

        /// <summary>
        /// PlcLabelOff sets it and PlcLabelOn clears it, so it follows the PLC label colour.
        /// </summary>
        public bool             bPlcComiErr;        // PLC通信エラーFlg

        /// <summary>
        /// Five counters in 100 ms units per the label. Index 0 gets 5 after a project load to
        /// force a communication retry, index 2 gets 30 in MainForm_Load, and index 4 gets 10, one
        /// second, before a resume restore.
        /// </summary>
        public int[]            iSoftTimer;         // ソフトタイマ ”１ＵＰ／１００mS”
        /// <summary>
        /// Set true at construction and after every project load to ask for the group names to be
        /// shown again.
        /// </summary>
        public bool             bGroupDspReq;       // Group名nonDsp要求Flg
        /// <summary>
        /// bSocketUse keeps the LAN probes from opening a second TcpClient while one is connecting.
        /// bConnectOk remembers whether the last probe succeeded, so PlcLabelOn is invoked only on
        /// a change from failure to success.
        /// </summary>
        public bool             bSocketUse;         // Socket通信使用中Flg
        public bool             bConnectOk;         // Connect完了Flg
        /// <summary>
        /// MainForm_FormClosing cancels the close unless this is true once the FineForm dialog
        /// returns; a duplicate instance sets it directly.
        /// </summary>
        public bool             bFineFlg;           // 終了確認Flg
        /// <summary>
        /// Toggled by ComiStopButton_Click; while it is true, PlcLabelOff leaves the label and
        /// error flag alone.
        /// </summary>
        public bool             bComiStop;          // 通信停止Flg
        public int              iAutoSimCnt;        // 自動模擬ｶｳﾝﾀ 0～4

        /// <summary>
        /// Number of open group windows. Each group button handler raises it, and
        /// PlantFormCloseProc lowers it without going below zero.
        /// </summary>
        private int             iPlantDspQty;       // プラント表示枚数
        /// <summary>
        /// Indexed by group number minus one; true from the moment a group button opens its window
        /// until PlantFormCloseProc runs for it.
        /// </summary>
        private bool[]          bPlantDsp;          // プラント個別表示Flg
        /// <summary>
        /// Eight cascade slots, each holding the group number shown there, with 0 meaning free.
        /// GetPlantDspPos fills the first free slot and PlantFormCloseProc frees it.
        /// </summary>
        private int[]           iDspPlantNmb;       // 表示位置ごとのプラント番号
        public bool             bCtrlCentDsp;       // 制御センタ操作・監視画面表示Flg
        /// <summary>
        /// Set when the configured port is missing or when opening or writing fails, and cleared by
        /// a successful Open. While it is set, OmronSioSend and OmronSioClose return at once.
        /// </summary>
        private bool            bComPrtErr;         // COMポートエラーFlg
        /// <summary>
        /// Index i holds PlantButton(i+1), matching CDataBase.strPlantGrpName[i] in GropuNameDsp.
        /// </summary>
        private Button[]        GroupButtonAry;     // グループボタン配列
        /// <summary>
        /// Set when a schedule window is opened; ScheduleButton_Click does nothing while it is
        /// true.
        /// </summary>
        public bool             bSchedDsp;          // 本日のスケジュール画面表示中Flg
        /// <summary>
        /// Re-entry guard held around the LoggingOnOff call in LoggingButton_Click.
        /// </summary>
        private bool            bLogOnOffProc;      // ロギングON/OFF処理中Flg
        /// <summary>
        /// Set once a file menu window is shown and cleared at the end of ProjReadSet and
        /// NewProjRrgs; FileButton_Click ignores clicks while it is set.
        /// </summary>
        public bool             bProjReadTime;      // プロジェクト読込み処理中Flg
        /// <summary>
        /// Set when the single-instance mutex is already held, so MainForm_FormClosing closes
        /// without the confirmation dialog.
        /// </summary>
        private bool            b2Start;            // ２重起動Flg

        // コントロール
        private System.ComponentModel.IContainer components;
        private Button                          AutoSimButton;
        private Button                          LoggingButton;
        private Button                          SettingButton;
        private Button                          EnviSetButton;
        private Button                          PlantButton1;
        private Button                          PlantButton2;
        private Button                          PlantButton3;
        private Button                          PlantButton4;
        private Button                          PlantButton5;
        private Button                          MainHelpButton;
        private Label                           PlcLabel;
        private Button                          PlantButton6;
        private Button                          PlantButton7;
        private Button                          PlantButton8;
        private Button                          CenterButton;
        private PictureBox                      SepPictureBox;
        /// <summary>
        /// One-shot 10 ms timer that paints the separator gradient after the picture box's Paint
        /// event.
        /// </summary>
        private System.Windows.Forms.Timer      DspInitTimer;
        /// <summary>
        /// MainSeqTimer and AutoSimTimer get their intervals in MainForm_Load and turn themselves
        /// off while their handler runs.
        /// </summary>
        private System.Windows.Forms.Timer      MainSeqTimer;
        private System.Windows.Forms.Timer      AutoSimTimer;
        private System.Windows.Forms.Timer      ComiTimer;
        /// <summary>
        /// One serial port shared by OmronSioInitOpen and Fx_SioInitOpen; its settings are applied
        /// before each Open.
        /// </summary>
        private System.IO.Ports.SerialPort      SerialPort1;
        private Label                           RunModeLabel;
        /// <summary>
        /// Watchdog armed for 2000 ms by TushinKanshiOn; on expiry it stops itself and calls
        /// Comnica.KanshiTimerUp.
        /// </summary>
        private System.Windows.Forms.Timer      TushinKanshiTimer;
        private System.Windows.Forms.Timer      DebugTimer;
        private Button                          FileButton;
        private Button                          SimResetButton;
        private Button                          ComiStopButton;
        private System.Windows.Forms.Timer      LoggingTimer;
        /// <summary>
        /// Runs BackgroundWorker_DoWork, the endless LAN probe loop, once MainThreadStart starts
        /// it.
        /// </summary>
        private BackgroundWorker                BackgroundWorker;
        private Button                          ScheduleButton;



        /// <summary>
        /// メインフォームクラス・コンストラクタ
        /// </summary>
        public MainForm()
        {
            // Must run first, because the group button array below and every later label and
            // button assignment use the controls it creates.
            InitializeComponent();
            // A manual start position lets Location (0,0) take effect, keeping the toolbar in the
            // top-left corner; group windows cascade from y = 150 below it.
            this.StartPosition = FormStartPosition.Manual;
            this.Location = new Point(0, 0);
            // グループボタン配列
            GroupButtonAry           = new Button[8];
            // The order follows the group numbers so GropuNameDsp can pair button i with group
            // name i.
            GroupButtonAry[0]        = PlantButton1;
            GroupButtonAry[1]        = PlantButton2;
            GroupButtonAry[2]        = PlantButton3;
            GroupButtonAry[3]        = PlantButton4;
            GroupButtonAry[4]        = PlantButton5;
            GroupButtonAry[5]        = PlantButton6;
            GroupButtonAry[6]        = PlantButton7;
            GroupButtonAry[7]        = PlantButton8;
            bPlcComiErr              = false;
            iRunMode                 = RUNMODE;
            bStopProc                = true;
            // Current directory at start-up. The toolbar images under Pic are loaded relative to
            // it, and it is shared with ComFunc below.
            strCurDir                = System.IO.Directory.GetCurrentDirectory();
            iSoftTimer               = new int[5];
            Array.Clear(iSoftTimer, 0, 5);

            // Each engine object receives the ones created before it, so this order must be kept:
            // CMoveText, then CComFunc, then painting and database, then PLC image, communication,
            // simulation, main sequence, logging and schedule.
            MoveTextMain   = new CMoveText(this);
            ComFunc        = new CComFunc(this,MoveTextMain);
            ActPaintMain   = new CActPaint(this, ComFunc);
            DataBaseMain   = new CDataBase(this, ComFunc);
            RsumDataMain   = new CRsumData();
            
            DebugFormMain  = new DebugForm();
            // CPlcImg is created before CAutoSim, which needs it, so CPlcImg gets its reference to
            // AutoSim afterwards through InstanceSet.
            PlcImg         = new CPlcImg(ComFunc);
            Comnica        = new CComnica(this, DebugFormMain, PlcImg, ComFunc);
            AutoSim        = new CAutoSim(this, ComFunc, Comnica, PlcImg, ActPaintMain);
            MainSeq        = new CMainSeq(this, AutoSim, Comnica, PlcImg, ComFunc);
            LoggingMain    = new CLogging(this, PlcImg, AutoSim, ComFunc);
            ScheduleMain   = new CSchedulePrc(this, ComFunc, AutoSim);
            
            // Completes the two-way link between PlcImg and AutoSim before any of the loading
            // calls below run.
            PlcImg.InstanceSet(AutoSim);

            // ファイルメニュー内のウインドウリスト
            IoDefMenuMain    = null;
            Mogi_ListMain    = null;
            CtrlBlkListMain  = null;
            LogSetMain       = null;
            GroupNameMain    = null;

            // Nothing is shown yet: all group flags are false and all cascade slots are free.
            bPlantDsp        = new bool[8];
            Array.Clear(bPlantDsp, 0, 8);
            iDspPlantNmb     = new int[8];
            Array.Clear(iDspPlantNmb, 0, 8);

            // 共有化
            ComFunc.strCurDirCom = this.strCurDir;
            // System start-up loading. Per the labels, PLC memory is allocated after the device
            // ranges are set, and AutoSim.PlcImgMemorySet takes its references to that memory
            // last, so these calls must keep their order.
            DataBaseMain.SetImageList();
            ComFunc.DataFoldMake();
            // プロジェクト管理ファイル読込み
            ComFunc.ProjAdminFileRead();
            // A single space tells MainTitleDsp there is no project yet, which gives the plain
            // title.
            MainTitleDsp(" ");
            ComFunc.SysFuncFileRead();              // ⑨⑩ｼｽﾃﾑ別機能設定一覧
            PlcImg.DevTopEndSet();                  // 外部装置ﾃﾞﾊﾞｲｽ範囲_Top,End設定
            PlcImg.PlcImgMemorySet();               // PLC仮想メモリエリア確保
            Comnica.ComiDefMake();                  // PLC通信デバイスリストの作成
            PlcImg.OneShortDevSet();                // １ｼｮｯﾄﾃﾞｲｽ登録
            AutoSim.PlcImgMemorySet();              // 自動模擬で使用しているＰＬＣ仮想メモリーエリアの参照Clsをセットする。

            bCtrlCentDsp        = false;
            bGroupDspReq        = true;
            iPlantDspQty        = 0;
            bComPrtErr          = false;
            bSocketUse          = false;
            bConnectOk          = false;
            // An empty address and zero port settings make the LAN probes return at once until a
            // project's environment settings are read.
            CComFunc.EnvSet.strIpAdr = "";
            CComFunc.EnvSet.iComPort = 0;
            CComFunc.EnvSet.iBps     = 0;
            // With RUNMODE 0 the label stays empty; any other value shows the debug caption.
            if (iRunMode == 0) {
                RunModeLabel.Text = "";
            }
            else {
                RunModeLabel.Text = "デバッグモード";
            }
            CDataBase.iRunModeFlg = iRunMode;       // 02-02-15
            bFineFlg            = false;
            bComiStop           = false;
            bSchedDsp           = false;
            bLogOnOffProc       = false;
            bProjReadTime       = false;
            strProjDir = "";
            b2Start = false;
            iAutoSimCnt         = 0;

            Clipboard.Clear();      // クリップボードをクリアする。

            // ReadRegistry fills the mode, start, status and finish strings, and ProjInfoRead the
            // project-info values, before TryTypeLock compares them. TryTypeLock parses strStart,
            // so the registry step must come first.
            ReadRegistry();
            ComFunc.ProjInfoRead();
            TryTypeLock();


        }
        /// <summary>
        /// メインフォームクラスロード時ハンドル関数
        /// </summary>
        private void MainForm_Load(object sender, EventArgs e)
        {
            // Named mutex shared by every instance in the session. WaitOne with a zero timeout
            // takes it without waiting and returns false when another instance owns it; that case
            // ends this instance through Close before any timer starts. Keeping the mutex in a
            // field ties its ownership to this form.
            objMutex = new System.Threading.Mutex(false, "PlntSim");
            if (false == objMutex.WaitOne(0, false)) {
                MessageBox.Show("すでに起動しています。");
                b2Start = true;
                this.Close();
                return;
            }


            AutoSimButton.Text = "       停　止";
            // Paints the separator once at start-up. The three periodic timers below are started
            // here, not in the designer.
            DspInitTimer.Enabled = true;
            MainSeqTimer.Interval = MAIN_SEQ_INTV;
            MainSeqTimer.Enabled = true;
            AutoSimTimer.Interval = AUTO_SIM_INTV;
            AutoSimTimer.Enabled = true;
            LoggingTimer.Interval = LOGGING_INTV;
            LoggingTimer.Enabled = true;

            // No windows are open yet, so this only sets the main button to the stopped image and
            // colour.
            AutoSimDsplay(false);
            CDataBase.GroupPart();
            ComFunc.CtlCentFileRead();
            // ロギング
            LoggingButton.BackColor = SystemColors.Control;
            LoggingButton.Text = strLoggingOffChar;
            // Soft timer 2 is loaded with 30, three seconds in its 100 ms units.
            iSoftTimer[2] = 30;

            // Hidden only in mode "71", the value SetNomalMode writes.
            if (CDataBase.strUseMode == "71") {
                ScheduleButton.Visible = false;
            }
            // All tool buttons except help stay disabled until a project load calls
            // ToolButtonUnLock.
            ToolButtonLock();
        }
        /// <summary>
        /// メインフォームクラス終了時ハンドル関数
        /// </summary>
        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The first instance asks for confirmation in the modal FineForm; a duplicate skips
            // the dialog and is marked as confirmed.
            if (b2Start == false) {
                FineFormMain = new FineForm(this);
                FineFormMain.ShowDialog();
            }
            else {
                bFineFlg = true;
            }
            if (!bFineFlg) {
                // Without confirmation the close is cancelled, and nothing is stopped or saved.
                e.Cancel = true;
                return;
            }
            // Shutdown order: stop the simulation, record the finish time in the registry, turn
            // off the timers so no further tick runs simulation or communication, close the serial
            // port, then write the resume file from PLC memory.
            bStopProc = true;
            AutoSim.AutoSimStop();          // 自動模擬を停止する。
            SysFinTimeSave();
            // For Resume
            MainSeqTimer.Enabled = false;
            AutoSimTimer.Enabled = false;
            ComiTimer.Enabled    = false;
            LoggingTimer.Enabled = false;
            ComPortClose();
            RsumFileWrite();
            // 集中操作・監視フォームが起動されていれば閉じる。
            if (bCtrlCentDsp) {
                // The flag is cleared before Close so no later refresh or display call targets the
                // closing window.
                bCtrlCentDsp = false;
                CtrCentMain.Close();
            }
        }

        /// <summary>
        /// ツールボタンロック
        /// </summary>
        private void ToolButtonLock()
        {
            // Help stays usable. FileButton and the group buttons are left to TryTypeLock and
            // GropuNameDsp.
            AutoSimButton.Enabled   = false;
            SimResetButton.Enabled   = false;
            LoggingButton.Enabled   = false;
            SettingButton.Enabled   = false;
            EnviSetButton.Enabled   = false;
            ComiStopButton.Enabled   = false;
            CenterButton.Enabled    = false;
            MainHelpButton.Enabled  = true;
        }
        /// <summary>
        /// ツールボタンアンロック
        /// </summary>
        private void ToolButtonUnLock()
        {
            // Called on every project load path, including a load whose environment file was
            // missing; the help button is not touched.
            AutoSimButton.Enabled   = true;
            SimResetButton.Enabled   = true;
            LoggingButton.Enabled   = true;
            SettingButton.Enabled   = true;
            EnviSetButton.Enabled   = true;
            ComiStopButton.Enabled   = true;
            CenterButton.Enabled    = true;

        }

        /// <summary>
        /// 区切り線の再描画要求
        /// </summary>
        private void SepPictureBox_Paint(object sender, PaintEventArgs e)
        {
            // Toggling Enabled restarts the 10 ms countdown, so a burst of Paint events leads to
            // one gradient draw shortly after the last of them.
            DspInitTimer.Enabled    = false;
            DspInitTimer.Enabled    = true;
        }
        /// <summary>
        /// 区切り線をグラデーションで描画する
        /// </summary>
        private void DspInitTimer_Tick(object sender, EventArgs e)
        {
            // Turning the timer off first makes the draw one-shot. The vertical gradient runs from
            // the control colour to the dark form colour across the visible area, and the brush
            // and Graphics are disposed after use.
            DspInitTimer.Enabled    = false;
            Graphics g              = SepPictureBox.CreateGraphics();
            System.Drawing.Drawing2D.LinearGradientBrush GradBrush
                = new System.Drawing.Drawing2D.LinearGradientBrush(g.VisibleClipBounds, SystemColors.Control, SystemColors.ControlDarkDark,
                                                                   System.Drawing.Drawing2D.LinearGradientMode.Vertical);
            GradBrush.GammaCorrection = true;
            g.FillRectangle(GradBrush, g.VisibleClipBounds);
            GradBrush.Dispose();
            g.Dispose();
        }

        /// <summary>
        /// プラントフォームが閉じられた時の処理
        /// </summary>
        /// <param name="iPltNmb">プラント番号(1～8)</param>
        public void PlantFormCloseProc(int iPltNmb)
        {
            // iPltNmb is 1 to 8, one more than the bPlantDsp index. The window's cascade slot is
            // released so the next window reuses its position: with groups 1, 2 and 3 in slots 0
            // to 2, closing group 2 frees slot 1, and a later group 5 opens at (50, 200).
            bPlantDsp[iPltNmb - 1]  = false;
            if (iPlantDspQty > 0) {
                iPlantDspQty--;
            }
            // Only one slot holds a given group, so the scan stops at the first match; a group
            // without a slot leaves the table unchanged.
            for (int i = 0; i < 8; i++) {
                if (iDspPlantNmb[i] == iPltNmb) {
                    iDspPlantNmb[i] = 0;
                    return;
                }
            }
        }

        /// <summary>
        /// 表示中のプラントフォームのグリッド再表示
        /// </summary>
        public void PlantDspRefresh()
        {
            // Reloads the grid contents of each open group window; closed windows are skipped by
            // their flags.
            if (bPlantDsp[0]) {
                PlantForm1.PlantGridDataDsp();
            }
            if (bPlantDsp[1]) {
                PlantForm2.PlantGridDataDsp();
            }
            if (bPlantDsp[2]) {
                PlantForm3.PlantGridDataDsp();
            }
            if (bPlantDsp[3]) {
                PlantForm4.PlantGridDataDsp();
            }
            if (bPlantDsp[4]) {
                PlantForm5.PlantGridDataDsp();
            }
            if (bPlantDsp[5]) {
                PlantForm6.PlantGridDataDsp();
            }
            if (bPlantDsp[6]) {
                PlantForm7.PlantGridDataDsp();
            }
            if (bPlantDsp[7]) {
                PlantForm8.PlantGridDataDsp();
            }
        }

        /// <summary>
        /// グループ１ボタン
        /// </summary>
        private void PlantButton1_Click(object sender, EventArgs e)
        {
            // 表示中なら最前面にする。
            if (bPlantDsp[0]) {
                // An open window is brought to the front instead of being opened twice;
                // TopMostClearTimerOn is started right after raising it.
                PlantForm1.TopMost      = true;
                PlantForm1.TopMostClearTimerOn();
                return;
            }
            // A new window is created for each opening. It is placed from the first free cascade
            // slot, shown before its screen and grid are set up, and only then counted as open.
            PlantForm1                  = new PlantForm(1, this, ComFunc, PlcImg, AutoSim);
            int iPosX, iPosY;
            GetPlantDspPos(out iPosX, out iPosY, 1);
            PlantForm1.Location         = new Point(iPosX, iPosY);
            PlantForm1.Show();
            PlantForm1.PlantScrInit();
            PlantForm1.PlantGridDataDsp();
            iPlantDspQty++;
            bPlantDsp[0]                = true;
        }

        /// <summary>
        /// プラントフォームの表示位置を求める
        /// </summary>
        /// <param name="iX">表示位置X</param>
        /// <param name="iY">表示位置Y</param>
        /// <param name="iPlantNmb">プラント番号</param>
        private void GetPlantDspPos(out int iX, out int iY, int iPlantNmb)
        {
            // Finds the first free slot and claims it for iPlantNmb. The slot index i sets a
            // 50-pixel cascade: slot 0 gives (0, 150) and slot 3 gives (150, 300).
            int i;
            for (i = 0; i < 8; i++) {
                if (iDspPlantNmb[i] == 0) {
                    iDspPlantNmb[i]     = iPlantNmb;
                    break;
                }
            }
            // If no slot is free, the loop ends with i = 8, which gives (400, 550) and records
            // nothing.
            iX  = 50 * i;
            iY  = 50 * i + 150;
        }

        /// <summary>
        /// グループ２ボタン
        /// </summary>
        private void PlantButton2_Click(object sender, EventArgs e)
        {
            // Same steps as group 1, with flag index 1 and group number 2.
            if (bPlantDsp[1]) {
                PlantForm2.TopMost      = true;
                PlantForm2.TopMostClearTimerOn();
                return;
            }
            PlantForm2                  = new PlantForm(2, this, ComFunc, PlcImg, AutoSim);
            int iPosX, iPosY;
            GetPlantDspPos(out iPosX, out iPosY, 2);
            PlantForm2.Location         = new Point(iPosX, iPosY);
            PlantForm2.Show();
            PlantForm2.PlantScrInit();
            PlantForm2.PlantGridDataDsp();
            iPlantDspQty++;
            bPlantDsp[1]                = true;
        }

        /// <summary>
        /// グループ３ボタン
        /// </summary>
        private void PlantButton3_Click(object sender, EventArgs e)
        {
            // Group 3 takes the same path, with flag index 2 and group number 3 passed to the
            // window and the slot lookup.
            if (bPlantDsp[2]) {
                PlantForm3.TopMost      = true;
                PlantForm3.TopMostClearTimerOn();
                return;
            }
            PlantForm3                  = new PlantForm(3, this, ComFunc, PlcImg, AutoSim);
            int iPosX, iPosY;
            GetPlantDspPos(out iPosX, out iPosY, 3);
            PlantForm3.Location         = new Point(iPosX, iPosY);
            PlantForm3.Show();
            PlantForm3.PlantScrInit();
            PlantForm3.PlantGridDataDsp();
            iPlantDspQty++;
            bPlantDsp[2]                = true;
        }

        /// <summary>
        /// グループ４ボタン
        /// </summary>
        private void PlantButton4_Click(object sender, EventArgs e)
        {
            // Group 4 takes the same path with flag index 3.
            if (bPlantDsp[3]) {
                PlantForm4.TopMost      = true;
                PlantForm4.TopMostClearTimerOn();
                return;
            }
            PlantForm4                  = new PlantForm(4, this, ComFunc, PlcImg, AutoSim);
            int iPosX, iPosY;
            GetPlantDspPos(out iPosX, out iPosY, 4);
            PlantForm4.Location         = new Point(iPosX, iPosY);
            PlantForm4.Show();
            PlantForm4.PlantScrInit();
            PlantForm4.PlantGridDataDsp();
            iPlantDspQty++;
            bPlantDsp[3]                = true;
        }

        /// <summary>
        /// グループ５ボタン
        /// </summary>
        private void PlantButton5_Click(object sender, EventArgs e)
        {
            // Group 5 takes the same path with flag index 4.
            if (bPlantDsp[4]) {
                PlantForm5.TopMost      = true;
                PlantForm5.TopMostClearTimerOn();
                return;
            }
            PlantForm5                  = new PlantForm(5, this, ComFunc, PlcImg, AutoSim);
            int iPosX, iPosY;
            GetPlantDspPos(out iPosX, out iPosY, 5);
            PlantForm5.Location         = new Point(iPosX, iPosY);
            PlantForm5.Show();
            PlantForm5.PlantScrInit();
            PlantForm5.PlantGridDataDsp();
            iPlantDspQty++;
            bPlantDsp[4]                = true;
        }

        /// <summary>
        /// グループ６ボタン
        /// </summary>
        private void PlantButton6_Click(object sender, EventArgs e)
        {
            // Group 6 takes the same path with flag index 5.
            if (bPlantDsp[5]) {
                PlantForm6.TopMost      = true;
                PlantForm6.TopMostClearTimerOn();
                return;
            }
            PlantForm6                  = new PlantForm(6, this, ComFunc, PlcImg, AutoSim);
            int iPosX, iPosY;
            GetPlantDspPos(out iPosX, out iPosY, 6);
            PlantForm6.Location         = new Point(iPosX, iPosY);
            PlantForm6.Show();
            PlantForm6.PlantScrInit();
            PlantForm6.PlantGridDataDsp();
            iPlantDspQty++;
            bPlantDsp[5]                = true;
        }

        /// <summary>
        /// グループ７ボタン
        /// </summary>
        private void PlantButton7_Click(object sender, EventArgs e)
        {
            // Group 7 takes the same path with flag index 6.
            if (bPlantDsp[6]) {
                PlantForm7.TopMost      = true;
                PlantForm7.TopMostClearTimerOn();
                return;
            }
            PlantForm7                  = new PlantForm(7, this, ComFunc, PlcImg, AutoSim);
            int iPosX, iPosY;
            GetPlantDspPos(out iPosX, out iPosY, 7);
            PlantForm7.Location         = new Point(iPosX, iPosY);
            PlantForm7.Show();
            PlantForm7.PlantScrInit();
            PlantForm7.PlantGridDataDsp();
            iPlantDspQty++;
            bPlantDsp[6]                = true;
        }

        /// <summary>
        /// グループ８ボタン
        /// </summary>
        private void PlantButton8_Click(object sender, EventArgs e)
        {
            // Group 8 takes the same path with flag index 7.
            if (bPlantDsp[7]) {
                PlantForm8.TopMost      = true;
                PlantForm8.TopMostClearTimerOn();
                return;
            }
            PlantForm8                  = new PlantForm(8, this, ComFunc, PlcImg, AutoSim);
            int iPosX, iPosY;
            GetPlantDspPos(out iPosX, out iPosY, 8);
            PlantForm8.Location         = new Point(iPosX, iPosY);
            PlantForm8.Show();
            PlantForm8.PlantScrInit();
            PlantForm8.PlantGridDataDsp();
            iPlantDspQty++;
            bPlantDsp[7]                = true;
        }

        /// <summary>
        /// 集中操作・監視ボタン
        /// </summary>
        private void CenterButton_Click(object sender, EventArgs e)
        {
            // An open central window is raised instead of being created again.
            if (bCtrlCentDsp) {
                CtrCentMain.TopMost     = true;
                CtrCentMain.TopMostClearTimerOn();
                return;
            }
            // Shown before its screen and grid are set up, then flagged as open.
            CtrCentMain                 = new CtrlCentForm(this, ComFunc, PlcImg, AutoSim);
            CtrCentMain.Show();
            CtrCentMain.CcFormScrInit();
            CtrCentMain.CcGridDataDsp();
            bCtrlCentDsp                = true;
        }

        /// <summary>
        /// 集中操作・監視画面のグリッド再表示
        /// </summary>
        public void CcDspRefresh()
        {
            // Does nothing while the central window is closed.
            if (bCtrlCentDsp) {
                CtrCentMain.CcGridDataDsp();
            }
        }

        /// <summary>
        /// 集中操作・監視画面が閉じられた時の処理
        /// </summary>
        public void CcFormCloseProc()
        {
            // Stops refresh and display calls from reaching the central window after it closes.
            bCtrlCentDsp = false;
        }

        /// <summary>
        /// 環境設定ボタン
        /// </summary>
        private void EnviSetButton_Click(object sender, EventArgs e)
        {
            // A new environment window is created on each click. The settings and help windows are
            // then closed if they have ever been opened.
            EnviSetMain         = new EnviSetForm(this, ComFunc, MainSeq);
            EnviSetMain.Show();
            EnviSetMain.EnviSetDspInt();
            // 設定フォームが起動されていれば閉じる。
            if (SetMain != null) {
                SetMain.Close();
            }
            // ヘルプが起動されていれば閉じる。
            if (HelpPormMain != null) {
                HelpPormMain.Close();
            }
        }

        /// <summary>
        /// 設定ボタン
        /// </summary>
        private void SettingButton_Click(object sender, EventArgs e)
        {
            // Settings may not open while any file-menu window is registered; each check names the
            // window to close.
            if (IoDefMenuMain != null) {
                MessageBox.Show("「入出力編集」のウインドウを閉じてください。", "確認", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (Mogi_ListMain != null) {
                MessageBox.Show("「動作設定一覧」のウインドウを閉じてください。", "確認", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (CtrlBlkListMain != null) {
                MessageBox.Show("「制御ブロック一覧」のウインドウを閉じてください。", "確認", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (LogSetMain != null) {
                MessageBox.Show("「ロギング設定・読出」のウインドウを閉じてください。", "確認", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (GroupNameMain != null) {
                MessageBox.Show("「グループ名編集」のウインドウを閉じてください。", "確認", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // 設定処理中なら、ここで処理しない。
            if (CComFunc.bDefSetTime) {
                return;
            }

            // Places the settings window at a fixed offset from the toolbar's current position.
            int iPosX       = Location.X + SET_MENU_OFFSET_X;
            int iPosY       = Location.Y + SET_MENU_OFFSET_Y;

            SetMain             = new SettingForm(this, ActPaintMain, ComFunc, MoveTextMain, AutoSim);
            SetMain.Location    = new Point(iPosX, iPosY);
            SetMain.Show();
            // Set after the window is shown. While it stays true, later clicks return at the check
            // above without opening another window.
            CComFunc.bDefSetTime = true;
            // 環境設定が起動されていれば閉じる。
            if (EnviSetMain != null) {
                EnviSetMain.Close();
            }
            // ヘルプが起動されていれば閉じる。
            if (HelpPormMain != null) {
                HelpPormMain.Close();
            }
        }

        /// <summary>
        /// 「入出力編集」ウインドウの登録
        /// </summary>
        public void SetInstance(IoDefMenuForm iodef_menu)
        {
            // Stores the window so SettingButton_Click can block on it; passing null through this
            // or the setters below is the only way in this class to lift that block.
            IoDefMenuMain       = iodef_menu;
        }
        /// <summary>
        /// 「動作設定一覧」ウインドウの登録
        /// </summary>
        public void SetMogiListInst(Mogi_ListForm mogilist)
        {
            Mogi_ListMain       = mogilist;
        }
        /// <summary>
        /// 「制御ブロック一覧」ウインドウの登録
        /// </summary>
        public void SetBlkListInst(CtrlBlkListForm Blklist)
        {
            CtrlBlkListMain     = Blklist;
        }
        /// <summary>
        /// 「ロギング設定・読出」ウインドウの登録
        /// </summary>
        public void SetLogSetInst(LogSetForm logset)
        {
            LogSetMain          = logset;
        }
        /// <summary>
        /// 「グループ名編集」ウインドウの登録
        /// </summary>
        public void SetGroupNameInst(GroupNameForm gropuname)
        {
            GroupNameMain       = gropuname;
        }

        /// <summary>
        /// メインシーケンスタイマ
        /// </summary>
        private void MainSeqTimer_Tick(object sender, EventArgs e)
        {
            // The timer is off while the work runs, so a slow pass cannot queue more ticks, and
            // turning it back on restarts the full 100 ms wait after the pass. The sequence runs
            // before the schedule and the window-size check.
            MainSeqTimer.Enabled    = false;
            MainSeq.MainSeqExe();
            ScheduleMain.ScheduleActMain();
            FormSizeCtrl();
            MainSeqTimer.Enabled    = true;
        }

        /// <summary>
        /// 自動模擬タイマ
        /// </summary>
        private void AutoSimTimer_Tick(object sender, EventArgs e)
        {
            // Same pattern for the 5 ms timer: one simulation step, then one communication step.
            AutoSimTimer.Enabled    = false;
            AutoSim.AutoSimExe();
            Comnica.ComnicaExe();
            AutoSimTimer.Enabled    = true;
        }

        /// <summary>
        /// 模擬実行中表示
        /// </summary>
        /// <param name="bOnOff">true:実行中 false:停止中</param>
        public void SimExeTimeDsp(bool bOnOff)
        {
            // Orange while the simulation runs, and the normal dark label colour otherwise.
            if (bOnOff) {
                RunModeLabel.BackColor  = Color.Orange;
                return;
            }
            RunModeLabel.BackColor      = SystemColors.ControlDark;
        }

        /// <summary>
        /// 最小化要求がないのに最小化されていれば元に戻す。
        /// </summary>
        private void FormSizeCtrl()
        {
            // MainForm_SizeChanged sets CComFunc.bMainMini when the form is minimized, so this
            // restores the form only when it is minimized while that flag is false.
            if (WindowState == FormWindowState.Minimized && !CComFunc.bMainMini) {
                WindowState = FormWindowState.Normal;
            }
        }

        /// <summary>
        /// 通信タイマ
        /// </summary>
        private void ComiTimer_Tick(object sender, EventArgs e)
        {
            ComiTimer.Enabled   = false;
            ComiTimer.Enabled   = true;
        }

        /// <summary>
        /// 実行モードラベル（デバッグモード時はデバッグ画面を表示）
        /// </summary>
        private void RunModeLabel_Click(object sender, EventArgs e)
        {
            // Normal mode ignores the click; debug mode shows the shared debug window.
            if (iRunMode == 0) {
                return;
            }
            DebugFormMain.Show();
        }

        /// <summary>
        /// ＰＬＣラベル　通信正常表示
        /// </summary>
        public void PlcLabelOn()
        {
            // Aquamarine marks communication as healthy; the LAN probes call this through Invoke
            // from the worker thread.
            PlcLabel.BackColor  = Color.Aquamarine;
            bPlcComiErr         = false;
        }
        /// <summary>
        /// ＰＬＣラベル　通信異常表示
        /// </summary>
        public void PlcLabelOff()
        {
            // While communication is stopped from the button, failures are not shown. Otherwise
            // the label turns red, the error flag is set and ComFunc.sComiInterval becomes 2000.
            if (bComiStop) {
                return;
            }
            PlcLabel.BackColor      = Color.Red;
            bPlcComiErr             = true;
            ComFunc.sComiInterval   = 2000;
        }

        /// <summary>
        /// 表示中の画面の表示値を更新する
        /// </summary>
        public void PlantDspValReNew()
        {
            // Change flags are copied before the windows redraw, and display change flags are
            // cleared afterwards, so every open group window and the central window see the same
            // set of changes in one pass.
            PlcImg.Henka_FlagCopy();
            if (bPlantDsp[0]) {
                PlantForm1.DspValReNew();
            }
            if (bPlantDsp[1]) {
                PlantForm2.DspValReNew();
            }
            if (bPlantDsp[2]) {
                PlantForm3.DspValReNew();
            }
            if (bPlantDsp[3]) {
                PlantForm4.DspValReNew();
            }
            if (bPlantDsp[4]) {
                PlantForm5.DspValReNew();
            }
            if (bPlantDsp[5]) {
                PlantForm6.DspValReNew();
            }
            if (bPlantDsp[6]) {
                PlantForm7.DspValReNew();
            }
            if (bPlantDsp[7]) {
                PlantForm8.DspValReNew();
            }
            if (bCtrlCentDsp) {
                CtrCentMain.CcDspValReNew();
            }
            PlcImg.HyoujiHenka_FlagClear();
        }

        /// <summary>
        /// メインタイトル表示
        /// </summary>
        /// <param name="strProjName">プロジェクト名</param>
        private void MainTitleDsp(string strProjName)
        {
            // A single space means no project and gives the plain title. With a project, any mode
            // other than "71" adds the trial mark to the caption.
            if (strProjName == " ") {
                this.Text = "予模擬　[" + strProjName + "]";
                return;
            }
            if (CDataBase.strUseMode != "71") {
                this.Text = "予模擬（試用版）　[" + strProjName + "]";;
            }
            else {
                this.Text = "予模擬　[" + strProjName + "]";;
            }
        }

        /// <summary>
        /// ｸﾞﾙｰﾌﾟ名表示
        /// </summary>
        public void GropuNameDsp()
        {
            // Each button shows its indented name; a null or empty name disables that group's
            // button.
            for (int i = 0; i < 8; i++) {
                GroupButtonAry[i].Text = strGroupIndent + CDataBase.strPlantGrpName[i];
                if (CDataBase.strPlantGrpName[i] == "" || CDataBase.strPlantGrpName[i] == null) {
                    GroupButtonAry[i].Enabled = false;
                }
                else {
                    GroupButtonAry[i].Enabled = true;
                }
            }

        }
        /// <summary>
        /// プロジェクト読込み設定
        /// </summary>
        /// <param name="iRec">読込みプロジェクトフォルダパス配列のインデックス</param>
        public void ProjReadSet(int iRec)
        {
            // Reloading the current folder only warns, and a missing folder is an error. Both
            // cases clear bProjReadTime so the file menu can open again.
            if (CDataBase.ProjInfo[iRec].strProjFoldPath == strProjDir) { //　既に読込まれているか？
                MessageBox.Show("すでに読み込まれています。","警告",MessageBoxButtons.OK,MessageBoxIcon.Warning);
                bProjReadTime               = false;
                return;
            }
            if (System.IO.Directory.Exists(CDataBase.ProjInfo[iRec].strProjFoldPath) == false) { // フォルダが存在しているか。
                MessageBox.Show("フォルダが存在しません。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                bProjReadTime               = false;
                return;
            }

            // プロジェクトフォルダパスを最上位にする。
            PROJ_INFO TmpProjInfo       = CDataBase.ProjInfo[iRec];
            // Moves the chosen entry to the top and shifts the entries above it down by one. With
            // iRec = 3, entries 0 to 2 move to 1 to 3 and the old entry 3 becomes entry 0; the
            // reordered list is saved below.
            for (int i = iRec; i > 0; i--) {
                CDataBase.ProjInfo[i]   = CDataBase.ProjInfo[i - 1];
            }
            CDataBase.ProjInfo[0]       = TmpProjInfo;
            strProjDir                  = CDataBase.ProjInfo[0].strProjFoldPath;
            ComFunc.strProjDirCom       = strProjDir;

            MainTitleDsp(CDataBase.ProjInfo[0].strProjName);

            ComFunc.ProjAdminFaileSave();
            // Load order: setting files, serial port, forced communication retry, restart request,
            // resume data, button unlock, schedule, then in-memory simulation reset. The port is
            // opened and the buttons unlocked even when the environment file was missing; only the
            // success message depends on it.
            bool    bOkFlg      = ProjBuildFileRead();        // 環境設定、入出力定義一覧、動作設定一覧、グループ名等
            ComPortInitOpen();
            iSoftTimer[0]               = 5;                // 通信リトライ強制スタート
            bGroupDspReq                = true;             // Group名Dsp要求Flg
            CComFunc.bReStartReq        = true;
            RsumFileRead();
            ToolButtonUnLock();
            ScheduleMain.ScheduleData_FileRead();           // 当日のスケジュール
            InMemoryClearPg();
            if (bOkFlg) {
                MessageBox.Show("プロジェクト読み込みました。", "確認", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            bProjReadTime = false;
        }


        /// <summary>
        /// プロジェクト読込み
        /// </summary>
        /// <param name="ProjInfoData">プロジェクト管理ファイル情報項目</param>
        /// <param name="cMode">'F':ファイルメニューからの読込み 'C':ファイルメニューからのキャンセル</param>
        public void NewProjRrgs(PROJ_INFO ProjInfoData,char cMode)
        {
            // Both modes register the project and set the title. 'F' loads all of its files as
            // ProjReadSet does; any other character clears loaded data, reads only the internal
            // relay definitions and clears the environment buffer.
            strProjDir              = ProjInfoData.strProjFoldPath;
            ComFunc.strProjDirCom   = ProjInfoData.strProjFoldPath;
            ComFunc.ProjRegs(ProjInfoData);

            MainTitleDsp(ProjInfoData.strProjName);

            if (cMode == 'F') {
                bool bOkFlg             = ProjBuildFileRead();        // 環境設定、入出力定義一覧、動作設定一覧、グループ名等
                ComPortInitOpen();
                iSoftTimer[0]           = 5;                // 通信リトライ強制スタート
                CComFunc.bReStartReq    = true;
                RsumFileRead();
                ToolButtonUnLock();
                ScheduleMain.ScheduleData_FileRead();
                if (bOkFlg) {
                    MessageBox.Show("プロジェクト読み込みました。", "確認", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            else {
                DataBaseMain.FileReadAreaAllClear();
                ComFunc.InnerDefFileRead();         // 内部リレー・メモリのアドレス(IR00～、IM00～)
                ComFunc.ClearEnvBuff();
                iSoftTimer[0]           = 5;                // 通信リトライ強制スタート
            }
            // Shared tail of both modes: request the group names, unlock the buttons, reset the
            // in-memory simulation and let the file menu open again.
            bGroupDspReq        = true;         // Group名Dsp要求Flg
            ToolButtonUnLock();
            InMemoryClearPg();
            bProjReadTime       = false;
        }

        /// <summary>
        /// インメモリシミュレーション初期化
        /// </summary>
        public void InMemoryClearPg()
        {
            // Clears the first 1000 values of the simulation array and of its saved copy; both
            // arrays must hold at least 1000 elements, or Array.Clear throws.
            Array.Clear(AutoSim.usInMemorySim,    0, 1000);
            Array.Clear(AutoSim.usInMemorySim_Sv, 0, 1000);
        }

        /// <summary>
        /// プロジェクト読込み
        /// </summary>
        /// <returns>true:環境設定ファイルあり</returns>
        private bool ProjBuildFileRead()
        {
            // 環境設定
            bool bOkFlg         = ComFunc.EnvSetFileRead();
            // The other setting files are read only when the environment file was found, in the
            // order of the labels below; otherwise only the warning is shown and false is
            // returned.
            if (bOkFlg) {
                // グループ名
                ComFunc.GrpNameFileRead();
                // 入出力定義一覧
                ComFunc.DgtlInFileRead();
                ComFunc.DgtlOutFileRead();
                ComFunc.AngInFileRead();
                ComFunc.AngOutFileRead();
                // 動作設定一覧
                ComFunc.InnerDefFileRead();
                ComFunc.ActDefFileRead();
                ComFunc.MacroDefFileRead();
                ComFunc.MacroRealFileRead();
                // 制御ブロック一覧
                ComFunc.CtrlBlckFileReadMain();
                // ロギング設定　①②
                ComFunc.LoggingSetFileRead();
            }

            if (bOkFlg == false) {
                MessageBox.Show("環境設定ファイルがありませんので、環境設定から行ってください。", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning); 
            }
            return bOkFlg;
        }

        /// <summary>
        /// 自動模擬ボタン条件付色指定
        /// </summary>
        /// <param name="bOnOff">true:自動模擬動作中 false:停止中</param>
        public void AutoSimDsplay(bool bOnOff)
        {
            // Image files are looked up under Pic in the start-up folder, with backslashes turned
            // into the platform separator; Image.FromFile throws if a file is missing.
            string strImgFname;

            if ( true == bOnOff) {
                strImgFname                 = strCurDir + @"\Pic\AutoSim.gif";
                AutoSimButton.BackColor     = Color.Orange;
                AutoSimButton.Text          = "       模擬自動";
                AutoSimButton.Image         = Image.FromFile(strImgFname.Replace('\\', System.IO.Path.DirectorySeparatorChar));
            }
            else {
                strImgFname                 = strCurDir + @"\Pic\AutoSim_Stp.gif";
                AutoSimButton.BackColor     = SystemColors.Control;
                AutoSimButton.Text          = "       停　止";
                AutoSimButton.Image         = Image.FromFile(strImgFname.Replace('\\', System.IO.Path.DirectorySeparatorChar));
            }
            // 集中制御画面の自動模擬ボタン条件付色指定
            if (bCtrlCentDsp) {
                CtrCentMain.CcAutoSimDsplay(bOnOff);
            }
            // The new state is also passed to the central window and to every open group window so
            // their buttons match this one.
            if (bPlantDsp[0]) {
                PlantForm1.PltAutoSimDsplay(bOnOff);
            }
            if (bPlantDsp[1]) {
                PlantForm2.PltAutoSimDsplay(bOnOff);
            }
            if (bPlantDsp[2]) {
                PlantForm3.PltAutoSimDsplay(bOnOff);
            }
            if (bPlantDsp[3]) {
                PlantForm4.PltAutoSimDsplay(bOnOff);
            }
            if (bPlantDsp[4]) {
                PlantForm5.PltAutoSimDsplay(bOnOff);
            }
            if (bPlantDsp[5]) {
                PlantForm6.PltAutoSimDsplay(bOnOff);
            }
            if (bPlantDsp[6]) {
                PlantForm7.PltAutoSimDsplay(bOnOff);
            }
            if (bPlantDsp[7]) {
                PlantForm8.PltAutoSimDsplay(bOnOff);
            }
        }

        /// <summary>
        /// 自動模擬ボタン（運転／停止切替要求）
        /// </summary>
        private void AutoSimButton_Click(object sender, EventArgs e)
        {
            // Only raises a request flag; AutoSim carries out the run/stop switch during its own
            // processing.
            AutoSim.bRunStopReq = true;
        }

        /// <summary>
        /// ロギングON表示
        /// </summary>
        public void LogginOn_Dsp()
        {
            // Swaps only the image; LoggingButton_Click sets the caption and colour.
            string strImgFname          = strCurDir + @"\Pic\LogExe.gif";
            LoggingButton.Image         = Image.FromFile(strImgFname.Replace('\\', System.IO.Path.DirectorySeparatorChar));
        }
        /// <summary>
        /// ロギングOFF表示
        /// </summary>
        public void LoggingOffDsp()
        {
            string strImgFname          = strCurDir + @"\Pic\LogStop.gif";
            LoggingButton.Image         = Image.FromFile(strImgFname.Replace('\\', System.IO.Path.DirectorySeparatorChar));
        }

        /// <summary>
        /// ファイルボタン
        /// </summary>
        private void FileButton_Click(object sender, EventArgs e)
        {
            // Application.OpenForms includes this form, so a count of two or more means some other
            // window is open; the click then only beeps.
            if (Application.OpenForms.Count >= 2)
            {
                System.Media.SystemSounds.Beep.Play();
                return;
            }
            // Also ignored while a file menu is open or a project load has not finished.
            if (bProjReadTime) {
                return;
            }

            int iPosX     = Location.X + FILE_MENU_OFFSET_X;
            int iPosY     = Location.Y + FILE_MENU_OFFSET_Y;

            FileMenuMain        = new FileMenuForm(this, ComFunc);
            FileMenuMain.Location = new Point(iPosX, iPosY);
            FileMenuMain.Show();
            // Cleared again by ProjReadSet or NewProjRrgs at the end of a load.
            bProjReadTime       = true;
        }

        /// <summary>
        /// ロギングボタン
        /// </summary>
        private void LoggingButton_Click(object sender, EventArgs e)
        {
            // ロギング処理中は、ここで処理しない。
            if (LoggingMain.bLogProc) {
                return;
            }
            // ロギング設定一覧で設定がなければ動作しない。
            if (CDataBase.LoggingDef.iLogPitch == 0) {
                MessageBox.Show("ロギングの設定がありません。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // ロギングON/OFF処理中なら、ここで処理しない。
            if (true == bLogOnOffProc) {
                return;
            }
            // The guard is set before LoggingOnOff and cleared after it. A true result means
            // logging has just started.
            bLogOnOffProc           = true;
            // ロギングボタン条件付色指定
            if (LoggingMain.LoggingOnOff()) {
                // ロギング・スタート
                LoggingButton.BackColor = Color.Orange;
                LoggingButton.Text      = strLogging_OnChar;
            }
            else {
                LoggingButton.BackColor = SystemColors.Control;
                LoggingButton.Text      = strLoggingOffChar;
            }
            bLogOnOffProc           = false;
        }
        /// <summary>
        /// ロギングタイマ（500mS＊２）
        /// </summary>
        private void LoggingTimer_Tick(object sender, EventArgs e)
        {
            // ロギングメイン処理
            LoggingMain.LoggingMain();
        }

        /// <summary>
        /// 通信停止ボタン
        /// </summary>
        private void ComiStopButton_Click(object sender, EventArgs e)
        {
            string    strImgFname;
            // 通信停止
            if (false == bComiStop) {
                // Stopping writes the current PLC memory to the resume file at once.
                bComiStop          = true;
                ComiStopButton.BackColor    = Color.Orange;
                ComiStopButton.Text         = "  通信停止";
                strImgFname                 = strCurDir + @"\Pic\Comin_STP.gif";
                ComiStopButton.Image        = Image.FromFile(strImgFname.Replace('\\', System.IO.Path.DirectorySeparatorChar));
                RsumFileWrite();
            }
            // 通信＜解除＞
            else {
                // Resuming reads that file back, which raises the first-stage restore request;
                // when it is raised, soft timer 4 is loaded so the restore starts a second later.
                RsumFileRead();
                if (PlcImg.bPlcImg_FukkiReq1) {       // PLC仮想ﾒﾓﾘｴﾘｱ保存復帰(１回目)要求ｱﾘ？
                    iSoftTimer[4]           = 10;    // 1秒後にSTART
                }
                bComiStop          = false;
                ComiStopButton.BackColor    = SystemColors.Control;
                ComiStopButton.Text         = "  通信";
                strImgFname                 = strCurDir + @"\Pic\Comin.gif";
                ComiStopButton.Image        = Image.FromFile(strImgFname.Replace('\\', System.IO.Path.DirectorySeparatorChar));
            }
        }
        /// <summary>
        /// ＲＳＭファイル解除
        /// </summary>
        public void Send_Resume()
        {
            // Moves the restore request from its first stage to its second; nothing happens when
            // no first-stage request is pending.
            if (PlcImg.bPlcImg_FukkiReq1) {       // PLC仮想ﾒﾓﾘｴﾘｱ保存復帰(１回目)要求ｱﾘ？
                PlcImg.bPlcImg_FukkiReq1    = false;
                PlcImg.bPlcImg_FukkiReq2    = true;
            }
        }

        /// <summary>
        /// リセットボタン
        /// </summary>
        private void SimResetButton_Click(object sender, EventArgs e)
        {
            // Clears the in-memory simulation and raises AutoSim's reset and re-read requests for
            // AutoSim to act on. The message window stays open until ResetMsgClose.
            InMemoryClearPg();                      // インメモリシミュレーション初期化
            AutoSim.bActResetExe                = true; // アクションリセット処理要求Flg 
            AutoSim.bAutoSimDataRead            = true; // 自動模擬動作設定読込みFlg
            AutoSim.bMacroDataRead              = true; // マクロコマンド設定読込みFlg
            AutoSim.bTankDataRead               = true; // タンク設定一覧読込みFlg
            AutoSim.bSftRegRead                 = true; // シフトレジスタ情報読込みFlg
            ResetMsgFormMain                    = new ResetMsgForm();
            ResetMsgFormMain.Show();                    // リセット・タンク情報の初期化中…  表示
            if (bCtrlCentDsp) {
                CtrCentMain.CcGridDataDsp();
            }
        }
        /// <summary>
        /// リセットメッセージ ウインドウを閉じる。
        /// </summary>
        public void ResetMsgClose()
        {
            // Needs SimResetButton_Click to have run first, since only that method assigns
            // ResetMsgFormMain.
            ResetMsgFormMain.Close();
        }

        /// <summary>
        /// ＰＬＣ通信用スレッド起動
        /// </summary>
        public void MainThreadStart()
        {
            // RunWorkerAsync throws InvalidOperationException while the worker is busy, and DoWork
            // never returns, so this may be called only once.
            BackgroundWorker.RunWorkerAsync();
        }

        /// <summary>
        /// メインフォーム・スレッド処理
        /// </summary>
        private void BackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on the worker thread for the life of the process. Every five seconds it probes
            // the PLC over LAN for maker code 1 or 2 when the communication type is 0; other
            // makers and serial types only sleep.
            while (true) {
                switch (CComFunc.EnvSet.iPlcMaker) {
                    case 1:                                     // OMRON
                        if (CComFunc.EnvSet.iComiType == 0) {   // 0:LAN
                            JudOmronLan();                      // OMRON LAN疎通確認
                        }
                        break;
                    case 2:                                     // 三菱
                        if (CComFunc.EnvSet.iComiType == 0) {   // 0:LAN
                            JudMitsuLan();                      // 三菱 疎通確認
                        }
                        break;
                    default:
                        break;
                }
                System.Threading.Thread.Sleep(5000);
            }
        }
        /// <summary>
        /// 三菱 ＬＡＮ疎通確認
        /// </summary>
        private void JudMitsuLan()
        {
            // No probe runs without a configured address or when the address is only three dots;
            // bSocketUse also skips a probe while another is still running.
            if (CComFunc.EnvSet.strIpAdr == "") {
                return;
            }
            if (CComFunc.EnvSet.strIpAdr == "...") {
                return;
            }
            if (bSocketUse) {
                return;
            }
            bSocketUse          = true;
            TcpClient TcpClient = new TcpClient();
            try {
                // Reachability is a TCP connect to the configured address on the first port value
                // in iMitsuLanPalam; the client is closed right after.
                TcpClient.Connect(CComFunc.EnvSet.strIpAdr, CComFunc.EnvSet.iMitsuLanPalam[0]);
                // On success the label is turned on through Invoke only when the previous probe
                // had failed. bConnectOk starts false, so the first success also turns it on.
                if (false == bConnectOk) {    // false:未ConnectOk true:ConnectOk
                    this.Invoke(new MethodInvoker(PlcLabelOn));
                }
                TcpClient.Close();
                bSocketUse      = false;
                bConnectOk      = true;
            }
            catch {
                // Every failed connect invokes PlcLabelOff and clears bConnectOk, so the next
                // success turns the label back on.
                bSocketUse      = false;
                this.Invoke(new MethodInvoker(PlcLabelOff));
                bConnectOk      = false;
                TcpClient.Close();
            }
        }
        /// <summary>
        /// OMRON ＬＡＮ疎通確認
        /// </summary>
        private void JudOmronLan()
        {
            // Same probe as JudMitsuLan, using the first port value in iOmronLanPalam.
            if (CComFunc.EnvSet.strIpAdr == "") {
                return;
            }
            if (CComFunc.EnvSet.strIpAdr == "...") {
                return;
            }
            if (bSocketUse) {
                return;
            }
            bSocketUse      = true;
            TcpClient TcpClient = new TcpClient();
            try {
                TcpClient.Connect(CComFunc.EnvSet.strIpAdr, CComFunc.EnvSet.iOmronLanPalam[0]);
                if (false == bConnectOk) {    // false:未ConnectOk true:ConnectOk
                    this.Invoke(new MethodInvoker(PlcLabelOn));
                }
                TcpClient.Close();
                bSocketUse      = false;
                bConnectOk      = true;
            }
            catch {
                bSocketUse      = false;
                this.Invoke(new MethodInvoker(PlcLabelOff));
                bConnectOk      = false;
                TcpClient.Close();
            }
        }
        /// <summary>
        /// COM ポートの初期化&オープン
        /// </summary>
        public void ComPortInitOpen()
        {
            // LAN types open nothing here. Only serial type 1 opens SerialPort1, and for maker
            // code 2 only when the type number is 2.
            switch (CComFunc.EnvSet.iPlcMaker) {
                case 1:                                             // OMRON
                    if (CComFunc.EnvSet.iComiType == 0) {           // LAN
                        //; なにもしない
                    }
                    else if (CComFunc.EnvSet.iComiType == 1) {      // SIO
                        OmronSioInitOpen();
                    }
                    break;
                case 2:                                             // 三菱
                    if (CComFunc.EnvSet.iComiType == 0) {           // LAN
                        //; なにもしない
                    }
                    else if (CComFunc.EnvSet.iComiType == 1) {      // SIO
                        if (CComFunc.EnvSet.iTypeNmb == 2) {        // FX
                            Fx_SioInitOpen();
                        }
                    }
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// COMポートのクローズ
        /// </summary>
        public void ComPortClose()
        {
            // For either maker code, a serial type closes the port through OmronSioClose.
            switch (CComFunc.EnvSet.iPlcMaker) {
                case 1:                                             // OMRON
                    if (CComFunc.EnvSet.iComiType == 0) {           // LAN
                        //; なにもしない
                    }
                    else if (CComFunc.EnvSet.iComiType == 1) {      // SIO
                        OmronSioClose();
                    }
                    break;
                case 2:                                             // 三菱
                    if (CComFunc.EnvSet.iComiType == 0) {           // LAN
                        //; なにもしない
                    }
                    else if (CComFunc.EnvSet.iComiType == 1) {      // SIO
                        OmronSioClose();
                    }
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// ＯＭＲＯＮのＳＩＯポート初期化＆オープン
        /// </summary>
        private void OmronSioInitOpen()
        {
            // An open port is left as it is. The configured index picks the name from
            // CComFunc.strPoartName, and that name must be one of the ports the system reports; if
            // not, the error flag is set and the port stays closed.
            if (SerialPort1.IsOpen) {       // すでにポートがオープンされていれば戻る。
                return;
            }

            string strPortName      = CComFunc.strPoartName[CComFunc.EnvSet.iComPort];
            string[] portnames      = System.IO.Ports.SerialPort.GetPortNames();
            // 該当のCOMポートがあるか
            int    i;
            bool bPortFlg           = false;
            for(i = 0;i < portnames.Length;i++) {
                if (strPortName == portnames[i]) {
                    bPortFlg        = true;
                    break;
                }
            }
            if (bPortFlg == false) {
                MessageBox.Show("該当のCOMポートがありません。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                bComPrtErr = true;
                return;
            }

            // Line settings are 7 data bits, even parity and one stop bit, with buffers sized from
            // Comnica and a 10 ms read timeout.
            SerialPort1.PortName            = CComFunc.strPoartName[CComFunc.EnvSet.iComPort];
            SerialPort1.BaudRate            = CComFunc.iBpsVal[CComFunc.EnvSet.iBps];
            SerialPort1.DataBits            = 7;
            SerialPort1.Parity              = System.IO.Ports.Parity.Even;
            SerialPort1.StopBits            = System.IO.Ports.StopBits.One;
            SerialPort1.ReadBufferSize      = Comnica.iRecvBuffLen;
            SerialPort1.WriteBufferSize     = Comnica.iSendBuffLen;
            SerialPort1.ReadTimeout         = 10;
            // A failed Open sets the error flag and shows the exception text; success clears the
            // flag.
            try {
                SerialPort1.Open();
                bComPrtErr = false;
            }
            catch(Exception ex) {
                bComPrtErr = true;
                MessageBox.Show(ex.Message,"エラー",MessageBoxButtons.OK,MessageBoxIcon.Error);
            }

        }

        /// <summary>
        /// ＦＸの初期化＆オープン
        /// </summary>
        private void Fx_SioInitOpen()
        {
            // Same settings as OmronSioInitOpen, but without checking the name against the system
            // port list, so a missing port shows up as an exception from Open.
            if (SerialPort1.IsOpen) {       // すでにポートがオープンされていれば戻る。
                return;
            }

            SerialPort1.PortName            = CComFunc.strPoartName[CComFunc.EnvSet.iComPort];
            SerialPort1.BaudRate            = CComFunc.iBpsVal[CComFunc.EnvSet.iBps];
            SerialPort1.DataBits            = 7;
            SerialPort1.Parity              = System.IO.Ports.Parity.Even;
            SerialPort1.StopBits            = System.IO.Ports.StopBits.One;
            SerialPort1.ReadBufferSize      = Comnica.iRecvBuffLen;
            SerialPort1.WriteBufferSize     = Comnica.iSendBuffLen;
            SerialPort1.ReadTimeout         = 10;
            try {
                SerialPort1.Open();
                bComPrtErr = false;
            }
            catch(Exception ex) {
                bComPrtErr = true;
                MessageBox.Show(ex.Message,"エラー",MessageBoxButtons.OK,MessageBoxIcon.Error);
            }

        }

        /// <summary>
        /// ＯＭＲＯＮのＳＩＯポートクローズ
        /// </summary>
        private void OmronSioClose()
        {
            // Skipped while the error flag is set.
            if (bComPrtErr) {
                return;
            }
            SerialPort1.Close();
        }

        /// <summary>
        /// ポートエラー情報発生時
        /// </summary>
        private void SerialPort1_ErrorReceived(object sender, System.IO.Ports.SerialErrorReceivedEventArgs e)
        {
        }

        /// <summary>
        /// データ送信ＯＭＲＯＮ用
        /// </summary>
        public void OmronSioSend(char[] cSendData, int iSendLen)
        {
            // Nothing is sent while the error flag is set or the port is closed. A failed write
            // sets the flag, so later sends are dropped until an Open succeeds.
            if (bComPrtErr) {
                return;
            }
            if (!SerialPort1.IsOpen) {
                return;
            }
            try {
                SerialPort1.Write(cSendData, 0, iSendLen);
            }
            catch (Exception ex) {
                bComPrtErr = true;
                MessageBox.Show(ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        /// <summary>
        /// ＯＭＲＯＮＳＩＯ受信データ読込処理
        /// </summary>
        public int OmronSioRead(ref char[] cRecvData)
        {
            // Returns the number of characters stored at the start of cRecvData, which must hold
            // Comnica.iRecvBuffLen characters; it returns 0 when the port is closed or nothing is
            // waiting.
            int     iReadVal;
            int     iReadCnt        = 0;
            iReadVal                = 0;
            if (!SerialPort1.IsOpen) {
                return iReadCnt;
            }
            // Each pass reads what is waiting, up to the space left. A frame ending in '*'
            // followed by a carriage return stops the loop; otherwise the loop waits 20 ms and
            // tries again, and a pass that finds nothing waiting ends it.
            do {
                if (SerialPort1.BytesToRead == 0) {
                    iReadVal            = 0;
                }
                else {
                    iReadVal            = SerialPort1.Read(cRecvData, iReadCnt, Math.Min(SerialPort1.BytesToRead, Comnica.iRecvBuffLen - iReadCnt));
                    iReadCnt            = iReadCnt + iReadVal;
                    // For example, a first pass that gets 10 characters not ending in "*\r" sleeps
                    // 20 ms and repeats; if the next pass finds nothing waiting, 10 is returned.
                    if (iReadCnt < 2) {
                        System.Threading.Thread.Sleep(20);
                        continue;
                    }
                    if (cRecvData[iReadCnt - 2] == '*' && cRecvData[iReadCnt - 1] == '\r') {
                        break;
                    }
                    else {
                        System.Threading.Thread.Sleep(20);
                        continue;
                    }
                }
            } while (iReadVal != 0);

            return iReadCnt;
        }
        /// <summary>
        /// 疎通監視タイマ　ＯＮ
        /// </summary>
        public void TushinKanshiOn()
        {
            // Turning the timer off first restarts the full 2000 ms countdown on every call, so
            // the watchdog fires only when calls stop for two seconds.
            TushinKanshiTimer.Enabled   = false;
            TushinKanshiTimer.Interval  = 2000;
            TushinKanshiTimer.Enabled   = true;
        }
        /// <summary>
        /// 疎通監視タイマ　ＯＦＦ
        /// </summary>
        public void TushinKanshiOff()
        {
            TushinKanshiTimer.Enabled   = false;
        }
        /// <summary>
        /// 通信監視タイマＵＰ処理
        /// </summary>
        private void TushinKanshiTimer_Tick(object sender, EventArgs e)
        {
            // One-shot: the timer stops itself before reporting, so TushinKanshiOn must arm it
            // again.
            TushinKanshiTimer.Enabled = false;
            Comnica.KanshiTimerUp();
        }
        /// <summary>
        /// デバッグ用タイマＵＰ処理
        /// </summary>
        private void DebugTimer_Tick(object sender, EventArgs e)
        {
            DebugTimer.Enabled = false;
        }

        /// <summary>
        /// ヘルプボタン
        /// </summary>
        private void MainHelpButton_Click(object sender, EventArgs e)
        {
            // Help opens modally. After it closes, the settings and environment windows are closed
            // if they were ever opened.
            HelpPormMain        = new HelpForm(this);
            HelpPormMain.ShowDialog();
            // 設定フォームが起動されていれば閉じる。
            if (SetMain != null) {
                SetMain.Close();
            }
            // 環境設定が起動されていれば閉じる。
            if (EnviSetMain != null) {
                EnviSetMain.Close();
            }
        }

        /// <summary>
        /// ＰＣのレジストリの読み込み
        /// </summary>
        private void ReadRegistry()
        {
            // Reads four string values from the application's key under
            // HKEY_CURRENT_USER\Software; a missing value comes back as null through the cast.
            RegistryKey fsckey  = Registry.CurrentUser;
            fsckey              = fsckey.OpenSubKey(@"Software\Mirinia");
            if (fsckey != null) {
                CDataBase.strUseMode    = (string)fsckey.GetValue("Mode");
                CDataBase.strStart      = (string)fsckey.GetValue("Start");
                CDataBase.strStatus     = (string)fsckey.GetValue("Status");
                CDataBase.strFinTime    = (string)fsckey.GetValue("Time");
                fsckey.Close();
            }
            else {
                // First run without the key: the start date comes from the project info file when
                // ProjInfoRead succeeds, and from now otherwise. The key is created with mode "1"
                // and status "71", and the same values, their byte forms and the ...Bin copies are
                // set in CDataBase and saved.
                DateTime dtim           = DateTime.Now;
                
                if (ComFunc.ProjInfoRead()) {
                    dtim = DateTime.Parse(CDataBase.strStartBin);
                }
                fsckey                  = Registry.CurrentUser;
                fsckey                  = fsckey.CreateSubKey(@"Software\Mirinia");
                fsckey.SetValue("Mode"  ,"1"    .ToString());
                fsckey.SetValue("Start" ,dtim.ToString("yyyy/MM/dd"));
                fsckey.SetValue("Status","71"   .ToString());
                fsckey.SetValue("Time"  ,dtim.ToString("yyyy/MM/dd HH:mm"));
                fsckey.Close();

                CDataBase.strUseMode    = "1";
                CDataBase.strStart      = dtim.ToString("yyyy/MM/dd");
                CDataBase.strStatus     = "71";
                CDataBase.strFinTime    = dtim.ToString("yyyy/MM/dd HH:mm");
                CDataBase.byUseMode     = 1;
                CDataBase.byStatus      = 71;
                CDataBase.strStartBin   = CDataBase.strStart;
                CDataBase.strFinTimeBin = CDataBase.strFinTime;

                ComFunc.ProjInfoFileSave();
            }
        }

        /// <summary>
        /// プロジェクトファイル作成ボタンロック
        /// </summary>
        private void TryTypeLock()
        {
            // Mode "71" in both the string and byte copies skips the check.
            if (CDataBase.strUseMode == "71" && CDataBase.byUseMode == 71) {
                return;
            }
            DateTime dtimNow            = DateTime.Now;             // 現在時刻取得
            DateTime dtimStart          = DateTime.Parse(CDataBase.strStart);        // 起動日時取得
            TimeSpan tmspx              = dtimNow - dtimStart;
            // More than 60 whole days since the start date, or any failed test in JudTrialFile,
            // disables FileButton. For example, 61 days passes the limit, while 60 days and 23
            // hours still counts as 60.
            if (tmspx.Days > 60 || JudTrialFile()) {        // 60日以上過ぎている？
                FileButton.Enabled      = false;
                MessageBox.Show("６０日以上経過していますので、使用することが出来ません。　製品版のご購入をよろしくお願い致します。"
                                , "確認", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // Only the day limit writes status "1" to the registry and project info; a failed
                // JudTrialFile test locks only this run.
                if (tmspx.Days > 60) {
                    CDataBase.strStatus         = "1";
                    CDataBase.byStatus          = 1;
                    RegistryKey fsckey          = Registry.CurrentUser.CreateSubKey(@"Software\Mirinia");
                    fsckey.SetValue("Status"    ,CDataBase.strStatus.ToString());
                    ComFunc.ProjInfoFileSave();
                }
            }
        }

        /// <summary>
        /// 使用期間判断
        /// </summary>
        /// <returns>true:使用不可</returns>
        private bool JudTrialFile()
        {
            // Returns true, meaning not usable, at the first failed test. The string and byte
            // forms of mode and status must agree, the start and finish strings must match their
            // ...Bin copies, status must be "71" or "0", and the recorded finish time must not be
            // later than now; the result is false only when all tests pass.
            bool bOk        = true;
            // For example, mode "1" with byte 1 passes, "71" with byte 1 fails, and "1" with byte
            // 71 fails.
            if (CDataBase.strUseMode == "1") {
                if (CDataBase.byUseMode != 1) {
                    return bOk;
                }
            }
            else {
                if (CDataBase.byUseMode == 1) {
                    return bOk;
                }
            }
            if (CDataBase.strStatus == "1") {
                if (CDataBase.byStatus != 1) {
                    return bOk;
                }
            }
            else {
                if (CDataBase.byStatus == 1) {
                    return bOk;
                }
            }
            if (CDataBase.strStart != CDataBase.strStartBin) {
                return bOk;
            }
            if (CDataBase.strFinTime != CDataBase.strFinTimeBin) {
                return bOk;
            }
            if (CDataBase.strStatus != "71" && CDataBase.strStatus != "0") {
                return bOk;
            }
            DateTime dtimEnd            = DateTime.Parse(CDataBase.strFinTime);
            DateTime dtimNow            = DateTime.Now;     // 現在時刻取得
            int iJyouken                = dtimEnd.CompareTo(dtimNow);
            // A recorded finish time later than the current clock also counts as not usable.
            if (iJyouken == 1) {             // 起動日時＞現在時刻？
                return bOk;
            }

            bOk                         = false;
            return bOk;
        }

        /// <summary>
        /// 製品版で使用する
        /// </summary>
        public void SetNomalMode()
        {
            // Writes "71" to both mode and status in the registry, but sets only the mode string
            // and byte in CDataBase before saving project info.
            RegistryKey fsckey          = Registry.CurrentUser.CreateSubKey(@"Software\Mirinia");
            fsckey.SetValue("Mode"      ,"71");
            fsckey.SetValue("Status"    ,"71");
            fsckey.Close();

            CDataBase.strUseMode        = "71";
            CDataBase.byUseMode         = 71;

            ComFunc.ProjInfoFileSave();
        }

        /// <summary>
        /// レジストリに終了時刻を保存する
        /// </summary>
        public void SysFinTimeSave()
        {
            // The recorded finish time never moves backwards: if the stored time is later than
            // now, the stored time plus one day is written instead.
            DateTime dtimNow            = DateTime.Now;     // 現在時刻取得
            DateTime dtimEnd            = DateTime.Parse(CDataBase.strFinTime);
            int iJyouken                = dtimEnd.CompareTo(dtimNow);
            if (iJyouken == 1) {             // 起動日時＞現在時刻？
                dtimNow                 = dtimEnd.AddDays(1);
            }

            CDataBase.strFinTime        = dtimNow.ToString("yyyy/MM/dd HH:mm");
            CDataBase.strFinTimeBin     = CDataBase.strFinTime;
            RegistryKey fsckey          = Registry.CurrentUser.CreateSubKey(@"Software\Mirinia");
            fsckey.SetValue("Time"      ,CDataBase.strFinTime);
            string strStatus            = CDataBase.strStatus;
            // Status "0" is written to the registry as "71"; CDataBase.strStatus itself is not
            // changed.
            if (strStatus == "0") {
                strStatus               = "71";
            }
            fsckey.SetValue("Status"    ,strStatus);

            ComFunc.ProjInfoFileSave();
        }
        
        /// <summary>
        /// 再学習データ(RSM)を書き込みする
        /// </summary>
        private void RsumFileWrite()
        {

            // Nothing is written before a project is loaded. Otherwise PLC memory is copied into
            // RsumDataMain and the file in the project folder is replaced.
            if (ComFunc.strProjDirCom == null || ComFunc.strProjDirCom == "") {
                return;
            }
            PlcImgSetForWrite();
            string strFPath = ComFunc.strProjDirCom + @"\" + CComFunc.strRsumSetFile;
            SaveToBinFile(RsumDataMain, strFPath);

        }
        /// <summary>
        /// データを指定してColsを　Binaryファイルに保存する
        /// </summary>
        private void SaveToBinFile(object obj, string strPath)
        {
            // FileMode.Create replaces an existing file, and BinaryFormatter writes the whole
            // object graph.
            FileStream fs = new FileStream(strPath, FileMode.Create, FileAccess.Write);
            System.Runtime.Serialization.Formatters.Binary.BinaryFormatter bf
                = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
            //バイナリ形式でファイルにオブジェクトを保存する
            bf.Serialize(fs, obj);
            fs.Close();
        }
        /// <summary>
        /// PlcImg.usPlcMemory[6,iDevMemLen]を保存するためにセットする
        /// </summary>
        private void PlcImgSetForWrite()
        {
            // A fresh 6 by iDevMemLen array receives the memory. Array.Copy walks multidimensional
            // arrays in row-major order, so 6 * iDevMemLen elements copy the whole image, e.g. 600
            // when iDevMemLen is 100.
            RsumDataMain.usPlcMemoryRs = new UInt16[6, PlcImg.iDevMemLen];
            Array.Copy(PlcImg.usPlcMemory, RsumDataMain.usPlcMemoryRs, 6 * PlcImg.iDevMemLen);
        }
        /// <summary>
        /// 再学習データ(RSM)を読み込む
        /// </summary>
        private void RsumFileRead()
        {
            // Returns quietly with no project or no resume file. Otherwise the data goes to
            // AutoSim and the first-stage restore request is raised.
            if (ComFunc.strProjDirCom == null || ComFunc.strProjDirCom == "") {
                return;
            }
            string strFPath = ComFunc.strProjDirCom + @"\" + CComFunc.strRsumSetFile;
            if (!File.Exists(strFPath)) {
                return;
            }
            //Colsを読み込んで逆シリアル化する
            RsumDataTmp = (CRsumData)LoadBinFile(strFPath);
            AutoSim.RsumClsPnt(RsumDataTmp);
            PlcImg.bPlcImg_FukkiReq1      = true;       // PLC仮想ﾒﾓﾘｴﾘｱ保存復帰(１回目)要求Flg
        }

        /// <summary>
        /// 指定したBinaryファイルを読み込んで逆シリアル化する
        /// </summary>
        private object LoadBinFile(string strPath)
        {
            // The binder is set before Deserialize so type resolution goes through CRsumBinder;
            // RsumFileRead casts the result to CRsumData.
            FileStream fs = new FileStream(strPath, FileMode.Open, FileAccess.Read);
            System.Runtime.Serialization.Formatters.Binary.BinaryFormatter bf
                = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
            bf.Binder = new CRsumBinder();      // 再学習データの型だけを復元する
            //バイナリファイルから読み込んで逆シリアル化し、オブジェクトを復元する
            object obj = bf.Deserialize(fs);
            fs.Close();
            return obj;
        }

        /// <summary>
        /// Opens one schedule window at a time; bSchedDsp is set after the window's DispInit.
        /// </summary>
        private void ScheduleButton_Click(object sender, EventArgs e)
        {
            if (bSchedDsp) {
                return;
            }
            ScheduleForm SchedForm      = new ScheduleForm(this, ComFunc, ScheduleMain);
            SchedForm.Show();
            SchedForm.DispInit();
            bSchedDsp                   = true;
        }

        /// <summary>
        /// ウィンドウおよびアイコンのサイズを変更する時に呼び出される。
        /// </summary>
        private void MainForm_SizeChanged(object sender, EventArgs e)
        {
            // Records whether the form is minimized for FormSizeCtrl, which restores a minimized
            // form only while this flag is false.
            if (WindowState == FormWindowState.Minimized) {
                CComFunc.bMainMini = true;
                return;
            }
            CComFunc.bMainMini = false;
        }

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer components container, which owns the timers and the serial
            // port; the base class releases the rest.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// Designer layout. The timers are created off, MainForm_Load turns on the periodic ones,
        /// and the worker starts only through MainThreadStart.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.PlcLabel = new System.Windows.Forms.Label();
            this.DspInitTimer = new System.Windows.Forms.Timer(this.components);
            this.MainSeqTimer = new System.Windows.Forms.Timer(this.components);
            this.AutoSimTimer = new System.Windows.Forms.Timer(this.components);
            this.ComiTimer = new System.Windows.Forms.Timer(this.components);
            this.SerialPort1 = new System.IO.Ports.SerialPort(this.components);
            this.RunModeLabel = new System.Windows.Forms.Label();
            this.TushinKanshiTimer = new System.Windows.Forms.Timer(this.components);
            this.DebugTimer = new System.Windows.Forms.Timer(this.components);
            this.LoggingTimer = new System.Windows.Forms.Timer(this.components);
            this.BackgroundWorker = new System.ComponentModel.BackgroundWorker();
            this.ComiStopButton = new System.Windows.Forms.Button();
            this.SimResetButton = new System.Windows.Forms.Button();
            this.FileButton = new System.Windows.Forms.Button();
            this.SepPictureBox = new System.Windows.Forms.PictureBox();
            this.CenterButton = new System.Windows.Forms.Button();
            this.PlantButton8 = new System.Windows.Forms.Button();
            this.PlantButton7 = new System.Windows.Forms.Button();
            this.PlantButton6 = new System.Windows.Forms.Button();
            this.MainHelpButton = new System.Windows.Forms.Button();
            this.PlantButton5 = new System.Windows.Forms.Button();
            this.PlantButton4 = new System.Windows.Forms.Button();
            this.PlantButton3 = new System.Windows.Forms.Button();
            this.PlantButton2 = new System.Windows.Forms.Button();
            this.PlantButton1 = new System.Windows.Forms.Button();
            this.EnviSetButton = new System.Windows.Forms.Button();
            this.SettingButton = new System.Windows.Forms.Button();
            this.LoggingButton = new System.Windows.Forms.Button();
            this.AutoSimButton = new System.Windows.Forms.Button();
            this.ScheduleButton = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.SepPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // PlcLabel
            // 
            this.PlcLabel.BackColor = System.Drawing.Color.Aquamarine;
            this.PlcLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PlcLabel.Location = new System.Drawing.Point(913, 2);
            this.PlcLabel.Name = "PlcLabel";
            this.PlcLabel.Size = new System.Drawing.Size(100, 30);
            this.PlcLabel.TabIndex = 17;
            this.PlcLabel.Text = "ＰＬＣ";
            this.PlcLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // DspInitTimer
            // 
            this.DspInitTimer.Interval = 10;
            this.DspInitTimer.Tick += new System.EventHandler(this.DspInitTimer_Tick);
            // 
            // MainSeqTimer
            // 
            this.MainSeqTimer.Tick += new System.EventHandler(this.MainSeqTimer_Tick);
            // 
            // AutoSimTimer
            // 
            this.AutoSimTimer.Tick += new System.EventHandler(this.AutoSimTimer_Tick);
            // 
            // ComiTimer
            // 
            this.ComiTimer.Tick += new System.EventHandler(this.ComiTimer_Tick);
            // 
            // SerialPort1
            // 
            this.SerialPort1.ErrorReceived += new System.IO.Ports.SerialErrorReceivedEventHandler(this.SerialPort1_ErrorReceived);
            // 
            // RunModeLabel
            // 
            this.RunModeLabel.BackColor = System.Drawing.SystemColors.ControlDark;
            this.RunModeLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.RunModeLabel.Location = new System.Drawing.Point(408, 2);
            this.RunModeLabel.Name = "RunModeLabel";
            this.RunModeLabel.Size = new System.Drawing.Size(100, 30);
            this.RunModeLabel.TabIndex = 25;
            this.RunModeLabel.Text = "RunModeLabel";
            this.RunModeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.RunModeLabel.Click += new System.EventHandler(this.RunModeLabel_Click);
            // 
            // TushinKanshiTimer
            // 
            this.TushinKanshiTimer.Interval = 2000;
            this.TushinKanshiTimer.Tick += new System.EventHandler(this.TushinKanshiTimer_Tick);
            // 
            // DebugTimer
            // 
            this.DebugTimer.Interval = 5000;
            this.DebugTimer.Tick += new System.EventHandler(this.DebugTimer_Tick);
            // 
            // LoggingTimer
            // 
            this.LoggingTimer.Interval = 500;
            this.LoggingTimer.Tick += new System.EventHandler(this.LoggingTimer_Tick);
            // 
            // BackgroundWorker
            // 
            this.BackgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.BackgroundWorker_DoWork);
            // 
            // ComiStopButton
            // 
            this.ComiStopButton.BackColor = System.Drawing.SystemColors.Control;
            this.ComiStopButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.PeachPuff;
            this.ComiStopButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ComiStopButton.Image = global::PltSim.Properties.Resources.Comin;
            this.ComiStopButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ComiStopButton.Location = new System.Drawing.Point(812, 2);
            this.ComiStopButton.Name = "ComiStopButton";
            this.ComiStopButton.Size = new System.Drawing.Size(100, 30);
            this.ComiStopButton.TabIndex = 28;
            this.ComiStopButton.Text = "  通信";
            this.ComiStopButton.UseVisualStyleBackColor = false;
            this.ComiStopButton.Click += new System.EventHandler(this.ComiStopButton_Click);
            // 
            // SimResetButton
            // 
            this.SimResetButton.BackColor = System.Drawing.SystemColors.Control;
            this.SimResetButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.PeachPuff;
            this.SimResetButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.SimResetButton.Image = global::PltSim.Properties.Resources.ResetPb;
            this.SimResetButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.SimResetButton.Location = new System.Drawing.Point(206, 2);
            this.SimResetButton.Name = "SimResetButton";
            this.SimResetButton.Size = new System.Drawing.Size(100, 30);
            this.SimResetButton.TabIndex = 27;
            this.SimResetButton.Text = "  リセット";
            this.SimResetButton.UseVisualStyleBackColor = false;
            this.SimResetButton.Click += new System.EventHandler(this.SimResetButton_Click);
            // 
            // FileButton
            // 
            this.FileButton.BackColor = System.Drawing.SystemColors.Control;
            this.FileButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.PeachPuff;
            this.FileButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.FileButton.Image = global::PltSim.Properties.Resources.ProjImg;
            this.FileButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.FileButton.Location = new System.Drawing.Point(4, 2);
            this.FileButton.Name = "FileButton";
            this.FileButton.Size = new System.Drawing.Size(100, 30);
            this.FileButton.TabIndex = 26;
            this.FileButton.Text = "      プロジェクト";
            this.FileButton.UseVisualStyleBackColor = false;
            this.FileButton.Click += new System.EventHandler(this.FileButton_Click);
            // 
            // SepPictureBox
            // 
            this.SepPictureBox.Location = new System.Drawing.Point(3, 37);
            this.SepPictureBox.Name = "SepPictureBox";
            this.SepPictureBox.Size = new System.Drawing.Size(1010, 10);
            this.SepPictureBox.TabIndex = 23;
            this.SepPictureBox.TabStop = false;
            this.SepPictureBox.Paint += new System.Windows.Forms.PaintEventHandler(this.SepPictureBox_Paint);
            // 
            // CenterButton
            // 
            this.CenterButton.BackColor = System.Drawing.SystemColors.Control;
            this.CenterButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.PeachPuff;
            this.CenterButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CenterButton.Image = global::PltSim.Properties.Resources.CtrlCent;
            this.CenterButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.CenterButton.Location = new System.Drawing.Point(812, 84);
            this.CenterButton.Name = "CenterButton";
            this.CenterButton.Size = new System.Drawing.Size(200, 30);
            this.CenterButton.TabIndex = 22;
            this.CenterButton.Text = "　　　 集中 操作・監視";
            this.CenterButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.CenterButton.UseVisualStyleBackColor = false;
            this.CenterButton.Click += new System.EventHandler(this.CenterButton_Click);
            // 
            // PlantButton8
            // 
            this.PlantButton8.BackColor = System.Drawing.SystemColors.Control;
            this.PlantButton8.FlatAppearance.MouseOverBackColor = System.Drawing.Color.PeachPuff;
            this.PlantButton8.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.PlantButton8.Image = global::PltSim.Properties.Resources.Grp8;
            this.PlantButton8.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.PlantButton8.Location = new System.Drawing.Point(408, 84);
            this.PlantButton8.Name = "PlantButton8";
            this.PlantButton8.Size = new System.Drawing.Size(200, 30);
            this.PlantButton8.TabIndex = 20;
            this.PlantButton8.Text = "　　　グループ８";
            this.PlantButton8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.PlantButton8.UseVisualStyleBackColor = false;
            this.PlantButton8.Click += new System.EventHandler(this.PlantButton8_Click);
            // 
            // PlantButton7
            // 
            this.PlantButton7.BackColor = System.Drawing.SystemColors.Control;
            this.PlantButton7.FlatAppearance.MouseOverBackColor = System.Drawing.Color.PeachPuff;
            this.PlantButton7.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.PlantButton7.Image = global::PltSim.Properties.Resources.Grp7;
            this.PlantButton7.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.PlantButton7.Location = new System.Drawing.Point(206, 84);
            this.PlantButton7.Name = "PlantButton7";
            this.PlantButton7.Size = new System.Drawing.Size(200, 30);
            this.PlantButton7.TabIndex = 19;
            this.PlantButton7.Text = "　　　グループ７";
            this.PlantButton7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.PlantButton7.UseVisualStyleBackColor = false;
            this.PlantButton7.Click += new System.EventHandler(this.PlantButton7_Click);
            // 
            // PlantButton6
            // 
            this.PlantButton6.BackColor = System.Drawing.SystemColors.Control;
            this.PlantButton6.FlatAppearance.MouseOverBackColor = System.Drawing.Color.PeachPuff;
            this.PlantButton6.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.PlantButton6.Image = global::PltSim.Properties.Resources.Grp6;
            this.PlantButton6.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.PlantButton6.Location = new System.Drawing.Point(4, 84);
            this.PlantButton6.Name = "PlantButton6";
            this.PlantButton6.Size = new System.Drawing.Size(200, 30);
            this.PlantButton6.TabIndex = 18;
            this.PlantButton6.Text = "　　　グループ６";
            this.PlantButton6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.PlantButton6.UseVisualStyleBackColor = false;
            this.PlantButton6.Click += new System.EventHandler(this.PlantButton6_Click);
            // 
            // MainHelpButton
            // 
            this.MainHelpButton.BackColor = System.Drawing.SystemColors.Control;
            this.MainHelpButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.PeachPuff;
            this.MainHelpButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.MainHelpButton.Image = global::PltSim.Properties.Resources.HelpPB2;
            this.MainHelpButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.MainHelpButton.Location = new System.Drawing.Point(711, 2);
            this.MainHelpButton.Name = "MainHelpButton";
            this.MainHelpButton.Size = new System.Drawing.Size(100, 30);
            this.MainHelpButton.TabIndex = 15;
            this.MainHelpButton.Text = "  ヘルプ";
            this.MainHelpButton.UseVisualStyleBackColor = false;
            this.MainHelpButton.Click += new System.EventHandler(this.MainHelpButton_Click);
            // 
            // PlantButton5
            // 
            this.PlantButton5.BackColor = System.Drawing.SystemColors.Control;
            this.PlantButton5.FlatAppearance.MouseOverBackColor = System.Drawing.Color.PeachPuff;
            this.PlantButton5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.PlantButton5.Image = global::PltSim.Properties.Resources.Grp5;
            this.PlantButton5.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.PlantButton5.Location = new System.Drawing.Point(812, 52);
            this.PlantButton5.Name = "PlantButton5";
            this.PlantButton5.Size = new System.Drawing.Size(200, 30);
            this.PlantButton5.TabIndex = 13;
            this.PlantButton5.Text = "　　　グループ５";
            this.PlantButton5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.PlantButton5.UseVisualStyleBackColor = false;
            this.PlantButton5.Click += new System.EventHandler(this.PlantButton5_Click);
            // 
            // PlantButton4
            // 
            this.PlantButton4.BackColor = System.Drawing.SystemColors.Control;
            this.PlantButton4.FlatAppearance.MouseOverBackColor = System.Drawing.Color.PeachPuff;
            this.PlantButton4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.PlantButton4.Image = global::PltSim.Properties.Resources.Grp4;
            this.PlantButton4.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.PlantButton4.Location = new System.Drawing.Point(610, 52);
            this.PlantButton4.Name = "PlantButton4";
            this.PlantButton4.Size = new System.Drawing.Size(200, 30);
            this.PlantButton4.TabIndex = 12;
            this.PlantButton4.Text = "　　　グループ４";
            this.PlantButton4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.PlantButton4.UseVisualStyleBackColor = false;
            this.PlantButton4.Click += new System.EventHandler(this.PlantButton4_Click);
            // 
            // PlantButton3
            // 
            this.PlantButton3.BackColor = System.Drawing.SystemColors.Control;
            this.PlantButton3.FlatAppearance.MouseOverBackColor = System.Drawing.Color.PeachPuff;
            this.PlantButton3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.PlantButton3.Image = global::PltSim.Properties.Resources.Grp3;
            this.PlantButton3.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.PlantButton3.Location = new System.Drawing.Point(408, 52);
            this.PlantButton3.Name = "PlantButton3";
            this.PlantButton3.Size = new System.Drawing.Size(200, 30);
            this.PlantButton3.TabIndex = 11;
            this.PlantButton3.Text = "　　　グループ３";
            this.PlantButton3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.PlantButton3.UseVisualStyleBackColor = false;
            this.PlantButton3.Click += new System.EventHandler(this.PlantButton3_Click);
            // 
            // PlantButton2
            // 
            this.PlantButton2.BackColor = System.Drawing.SystemColors.Control;
            this.PlantButton2.FlatAppearance.MouseOverBackColor = System.Drawing.Color.PeachPuff;
            this.PlantButton2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.PlantButton2.Image = global::PltSim.Properties.Resources.Grp2;
            this.PlantButton2.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.PlantButton2.Location = new System.Drawing.Point(206, 52);
            this.PlantButton2.Name = "PlantButton2";
            this.PlantButton2.Size = new System.Drawing.Size(200, 30);
            this.PlantButton2.TabIndex = 10;
            this.PlantButton2.Text = "　　　グループ２";
            this.PlantButton2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.PlantButton2.UseVisualStyleBackColor = false;
            this.PlantButton2.Click += new System.EventHandler(this.PlantButton2_Click);
            // 
            // PlantButton1
            // 
            this.PlantButton1.BackColor = System.Drawing.SystemColors.Control;
            this.PlantButton1.FlatAppearance.MouseOverBackColor = System.Drawing.Color.PeachPuff;
            this.PlantButton1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.PlantButton1.Image = global::PltSim.Properties.Resources.Grp1;
            this.PlantButton1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.PlantButton1.Location = new System.Drawing.Point(4, 52);
            this.PlantButton1.Name = "PlantButton1";
            this.PlantButton1.Size = new System.Drawing.Size(200, 30);
            this.PlantButton1.TabIndex = 9;
            this.PlantButton1.Text = "　　　グループ１";
            this.PlantButton1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.PlantButton1.UseVisualStyleBackColor = false;
            this.PlantButton1.Click += new System.EventHandler(this.PlantButton1_Click);
            // 
            // EnviSetButton
            // 
            this.EnviSetButton.BackColor = System.Drawing.SystemColors.Control;
            this.EnviSetButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.PeachPuff;
            this.EnviSetButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.EnviSetButton.Image = global::PltSim.Properties.Resources.EnvSet;
            this.EnviSetButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.EnviSetButton.Location = new System.Drawing.Point(610, 2);
            this.EnviSetButton.Name = "EnviSetButton";
            this.EnviSetButton.Size = new System.Drawing.Size(100, 30);
            this.EnviSetButton.TabIndex = 7;
            this.EnviSetButton.Text = "    環境設定";
            this.EnviSetButton.UseVisualStyleBackColor = false;
            this.EnviSetButton.Click += new System.EventHandler(this.EnviSetButton_Click);
            // 
            // SettingButton
            // 
            this.SettingButton.BackColor = System.Drawing.SystemColors.Control;
            this.SettingButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.PeachPuff;
            this.SettingButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.SettingButton.Image = global::PltSim.Properties.Resources.SetIcon;
            this.SettingButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.SettingButton.Location = new System.Drawing.Point(509, 2);
            this.SettingButton.Name = "SettingButton";
            this.SettingButton.Size = new System.Drawing.Size(100, 30);
            this.SettingButton.TabIndex = 6;
            this.SettingButton.Text = "  設定";
            this.SettingButton.UseVisualStyleBackColor = false;
            this.SettingButton.Click += new System.EventHandler(this.SettingButton_Click);
            // 
            // LoggingButton
            // 
            this.LoggingButton.BackColor = System.Drawing.SystemColors.Control;
            this.LoggingButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.PeachPuff;
            this.LoggingButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.LoggingButton.Image = global::PltSim.Properties.Resources.LogStop;
            this.LoggingButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.LoggingButton.Location = new System.Drawing.Point(307, 2);
            this.LoggingButton.Name = "LoggingButton";
            this.LoggingButton.Size = new System.Drawing.Size(100, 30);
            this.LoggingButton.TabIndex = 1;
            this.LoggingButton.Text = "  ロギング";
            this.LoggingButton.UseVisualStyleBackColor = false;
            this.LoggingButton.Click += new System.EventHandler(this.LoggingButton_Click);
            // 
            // AutoSimButton
            // 
            this.AutoSimButton.BackColor = System.Drawing.SystemColors.Control;
            this.AutoSimButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.PeachPuff;
            this.AutoSimButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.AutoSimButton.Image = global::PltSim.Properties.Resources.AutoSim_Stp1;
            this.AutoSimButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.AutoSimButton.Location = new System.Drawing.Point(105, 2);
            this.AutoSimButton.Name = "AutoSimButton";
            this.AutoSimButton.Size = new System.Drawing.Size(100, 30);
            this.AutoSimButton.TabIndex = 0;
            this.AutoSimButton.Text = "       模擬自動";
            this.AutoSimButton.UseVisualStyleBackColor = false;
            this.AutoSimButton.Click += new System.EventHandler(this.AutoSimButton_Click);
            // 
            // ScheduleButton
            // 
            this.ScheduleButton.BackColor = System.Drawing.Color.White;
            this.ScheduleButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.PeachPuff;
            this.ScheduleButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ScheduleButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ScheduleButton.Location = new System.Drawing.Point(610, 84);
            this.ScheduleButton.Name = "ScheduleButton";
            this.ScheduleButton.Size = new System.Drawing.Size(200, 30);
            this.ScheduleButton.TabIndex = 29;
            this.ScheduleButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ScheduleButton.UseVisualStyleBackColor = false;
            this.ScheduleButton.Click += new System.EventHandler(this.ScheduleButton_Click);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.ClientSize = new System.Drawing.Size(1018, 117);
            this.Controls.Add(this.ScheduleButton);
            this.Controls.Add(this.ComiStopButton);
            this.Controls.Add(this.SimResetButton);
            this.Controls.Add(this.FileButton);
            this.Controls.Add(this.RunModeLabel);
            this.Controls.Add(this.SepPictureBox);
            this.Controls.Add(this.CenterButton);
            this.Controls.Add(this.PlantButton8);
            this.Controls.Add(this.PlantButton7);
            this.Controls.Add(this.PlantButton6);
            this.Controls.Add(this.PlcLabel);
            this.Controls.Add(this.MainHelpButton);
            this.Controls.Add(this.PlantButton5);
            this.Controls.Add(this.PlantButton4);
            this.Controls.Add(this.PlantButton3);
            this.Controls.Add(this.PlantButton2);
            this.Controls.Add(this.PlantButton1);
            this.Controls.Add(this.EnviSetButton);
            this.Controls.Add(this.SettingButton);
            this.Controls.Add(this.LoggingButton);
            this.Controls.Add(this.AutoSimButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "MainForm";
            this.Text = "MainForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.SizeChanged += new System.EventHandler(this.MainForm_SizeChanged);
            ((System.ComponentModel.ISupportInitialize)(this.SepPictureBox)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
