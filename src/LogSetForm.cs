/*
 * Edits the logging setup: up to 200 devices to record, the save pitch, optional start and stop
 * trigger conditions, and the folder and file name for saving. The form works on LogSetEdit, a
 * copy of CDataBase.LoggingDef with its own device array. Nothing is written until LogSetSave
 * checks the inputs, passes the buffer to CComFunc.LoggingSetFileSave, and then calls
 * LoggingSetFileRead. Devices are picked in a CtrlCentPaletteForm opened by LogPaletteOpen.
 * LogItmSet adds a picked logging item, and TrgDevSet stores a trigger device on the side that
 * cTrgSel names. The form also opens saved log files in LogDspForm and follows the main window's
 * minimized state through a 500 ms timer.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PltSim
{
    // ロギング設定・読出画面
    public class LogSetForm : Form
    {
        // フォームクラスのインスタンス
        private CComFunc ComFuncLog = null;                 // 共通関数
        private MainForm MainFormLog = null;                // メインフォーム
        /// <summary>
        /// Holds at most one palette: each LogPaletteOpen call closes the previous one and makes a
        /// new one.
        /// </summary>
        private CtrlCentPaletteForm CcPaletLog = null;      // 項目選択パレット

        // ロギング設定編集バッファ（保存するまでCDataBase.LoggingDefへは反映しない）
        private LOGGING_DEF LogSetEdit;
        // トリガーデバイスの設定先 'S':開始 'E':停止
        private char cTrgSel;

        // コントロール
        private System.ComponentModel.IContainer components = null;
        private Button ItmAddButton;
        private Button ItmDelButton;
        private Button LogReadButton;
        private Button SaveButton;
        private DataGridViewEx LogItmGridViewEx;
        private Label PitchLabel;
        private TextBox PitchTextBox;
        private CheckBox TrgCtrlCheckBox;
        private GroupBox StartGroupBox;
        private CheckBox StUseCheckBox;
        private TextBox StDevTextBox;
        private Button StDevButton;
        private ComboBox StOnOffComboBox;
        private TextBox StValTextBox;
        private ComboBox StUppComboBox;
        private GroupBox StopGroupBox;
        private CheckBox StpUseCheckBox;
        private TextBox StpDevTextBox;
        private Button StpDevButton;
        private ComboBox StpOnOffComboBox;
        private TextBox StpValTextBox;
        private ComboBox StpUppComboBox;
        private Label FolderLabel;
        private TextBox FolderTextBox;
        private Button FolderButton;
        private Label FileNameLabel;
        private TextBox FileNameTextBox;
        private FolderBrowserDialog LogFolderBrowserDialog;
        private OpenFileDialog LogOpenFileDialog;
        private Timer SizeTimer;

        // コンストラクタ
        public LogSetForm(SettingForm settingform, CComFunc comfunc, MainForm mainform)
        {
            ComFuncLog = comfunc;
            MainFormLog = mainform;
            InitializeComponent();

            // 現在の設定を編集バッファへ（項目配列は複製する）
            LogSetEdit = CDataBase.LoggingDef;
            // LogItmSet and ItmDelButton_Click write into this cloned array; the array that
            // CDataBase.LoggingDef.LogDev held before this line is left as it was. The code
            // indexes entries up to 199, so the array must hold at least 200 entries.
            LogSetEdit.LogDev = (CTRLBLK_INOUT_DEV[])CDataBase.LoggingDef.LogDev.Clone();
            // 'S' is the default, so a trigger set before either reference button is pressed goes
            // to the start condition.
            cTrgSel = 'S';

            // Undone with SetLogSetInst(null) in FormClosing.
            MainFormLog.SetLogSetInst(this);                // メインフォームにインスタンス通知
            if (CDataBase.iRunModeFlg == 0)
            {
                this.Text = "ロギング設定・読出";
            }
        }

        // フォームロード処理時初期化
        private void LogSetForm_Load(object sender, EventArgs e)
        {
            DataGridViewTextBoxColumn NoColumn = new DataGridViewTextBoxColumn();
            NoColumn.HeaderText = "No";
            DataGridViewTextBoxColumn DevColumn = new DataGridViewTextBoxColumn();
            DevColumn.HeaderText = "アドレス";
            DataGridViewTextBoxColumn NameColumn = new DataGridViewTextBoxColumn();
            NameColumn.HeaderText = "名称";
            DataGridViewTextBoxColumn UnitColumn = new DataGridViewTextBoxColumn();
            UnitColumn.HeaderText = "単位";
            LogItmGridViewEx.Columns.Add(NoColumn);
            LogItmGridViewEx.Columns.Add(DevColumn);
            LogItmGridViewEx.Columns.Add(NameColumn);
            LogItmGridViewEx.Columns.Add(UnitColumn);
            // 40 + 90 + 300 + 80 = 510 px, which leaves 40 px of the 550 px grid for the border
            // and the vertical scroll bar.
            LogItmGridViewEx.Columns[0].Width = 40;
            LogItmGridViewEx.Columns[1].Width = 90;
            LogItmGridViewEx.Columns[2].Width = 300;
            LogItmGridViewEx.Columns[3].Width = 80;
            LogItmGridViewEx.RowHeadersVisible = false;
            // Users cannot add rows, so the only rows are those LogItmGridSet adds, one per LogDev
            // entry in order. ItmDelButton_Click relies on a row's index being its array index.
            LogItmGridViewEx.AllowUserToAddRows = false;
            LogItmGridViewEx.AllowUserToResizeRows = false;
            LogItmGridViewEx.MultiSelect = false;
            LogItmGridViewEx.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            LogItmGridViewEx.ReadOnly = true;
            foreach (DataGridViewColumn c in LogItmGridViewEx.Columns)
            {
                // Sorting is turned off so that the row order keeps matching the LogDev order.
                c.SortMode = DataGridViewColumnSortMode.NotSortable;
            }

            // 設定値表示
            LogItmGridSet();
            PitchTextBox.Text = LogSetEdit.iLogPitch.ToString();
            TrgCtrlCheckBox.Checked = LogSetEdit.bLoggingCtrl;
            StUseCheckBox.Checked = LogSetEdit.bStartUse;
            // Index 0 means true (ON, or 以上) and index 1 means false, in each of the combo boxes
            // below. LogSetSave maps them back with SelectedIndex == 0.
            StOnOffComboBox.SelectedIndex = LogSetEdit.bOnStart ? 0 : 1;
            StValTextBox.Text = LogSetEdit.dStartVal.ToString();
            StUppComboBox.SelectedIndex = LogSetEdit.bStartUpp ? 0 : 1;
            StpUseCheckBox.Checked = LogSetEdit.bStopUse;
            StpOnOffComboBox.SelectedIndex = LogSetEdit.bOnStop ? 0 : 1;
            StpValTextBox.Text = LogSetEdit.dStopVal.ToString();
            StpUppComboBox.SelectedIndex = LogSetEdit.bStopUpp ? 0 : 1;
            FolderTextBox.Text = LogSetEdit.strSaveFolder;
            FileNameTextBox.Text = LogSetEdit.strLogFileName;
            // Setting Checked above calls TrgDevDsp only if the value changed, so this call also
            // covers a checkbox that stays unchecked.
            TrgDevDsp();
        }

        // ロギング項目グリッド表示（種類0の項目で終わり）
        private void LogItmGridSet()
        {
            DIGITAL_ITM DgItem;
            ANALOG_ITM AngItem;
            char cInOut;

            LogItmGridViewEx.Rows.Clear();
            // Items are packed from index 0, and the first entry with sDevKind 0 ends the list.
            // For example, if entries 0 to 2 are filled and entry 3 is 0, the grid shows rows "1"
            // to "3". A full array stops at 200.
            for (int i = 0; i < 200 && LogSetEdit.LogDev[i].sDevKind != 0; i++)
            {
                // The name comes from the digital item when DgItem.sDevKnd is not 0 and from the
                // analog item otherwise. The unit always comes from AngItem.
                ComFuncLog.GetDevInfoFormDevNmb(out DgItem, out AngItem, out cInOut, LogSetEdit.LogDev[i].sDevKind,
                                                LogSetEdit.LogDev[i].iDevNmb, LogSetEdit.LogDev[i].iDevBit);
                LogItmGridViewEx.Rows.Add((i + 1).ToString(), LogSetEdit.LogDev[i].strDevNmb,
                                          (DgItem.sDevKnd != 0) ? DgItem.strDigitalName : AngItem.strAnalogName,
                                          AngItem.strUnit);
            }
            LogItmGridViewEx.CurrentCell = null;
        }

        // トリガーデバイス表示と入力可否
        private void TrgDevDsp()
        {
            StDevTextBox.Text = LogSetEdit.strStDevNmb;
            StpDevTextBox.Text = LogSetEdit.strStpDevNmb;
            // The two groups open only with trigger control on. Inside each group, a contact
            // trigger uses only the ON/OFF combo box, and an analog trigger uses only the value
            // box and the 以上/以下 combo box.
            StartGroupBox.Enabled = TrgCtrlCheckBox.Checked;
            StopGroupBox.Enabled = TrgCtrlCheckBox.Checked;
            // 接点はON/OFF、アナログは値と以上/以下で判定する
            StOnOffComboBox.Enabled = !LogSetEdit.bStAnalog;
            StValTextBox.Enabled = LogSetEdit.bStAnalog;
            StUppComboBox.Enabled = LogSetEdit.bStAnalog;
            StpOnOffComboBox.Enabled = !LogSetEdit.bStpAnalog;
            StpValTextBox.Enabled = LogSetEdit.bStpAnalog;
            StpUppComboBox.Enabled = LogSetEdit.bStpAnalog;
        }

        // 項目選択パレット表示 cItm 'I':ロギング項目 'T':トリガーデバイス
        private void LogPaletteOpen(char cItm)
        {
            // Any palette still shown is closed first, so only one palette answers this form.
            if ((CcPaletLog != null) && (CcPaletLog.bCtrlPalettDsp == true))
            {
                CcPaletLog.Close();
            }
            CcPaletLog = new CtrlCentPaletteForm(ComFuncLog, null, null, null, null, null, null, this);
            CcPaletLog.Show();
            CcPaletLog.PaletteDspInit(0, 'L');
            CcPaletLog.LoggingSetPage(cItm);
        }

        // パレットからロギング項目を追加
        public void LogItmSet(DIGTAL_DSPBUF LogDsp)
        {
            int i = 0;

            // Because items are packed, the first empty slot is the one just after the last item.
            // For example, three items give i = 3 and a new grid row "4".
            while (i < 200 && LogSetEdit.LogDev[i].sDevKind != 0)
            {
                i++;
            }
            // With all 200 slots used, the pick is refused and the buffer is left unchanged.
            if (i >= 200)
            {
                MessageBox.Show("ロギング項目は200点までです。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            LogSetEdit.LogDev[i].sDevKind = LogDsp.sDevKnd;
            LogSetEdit.LogDev[i].strDevNmb = LogDsp.strDgDevNmb;
            LogSetEdit.LogDev[i].iDevNmb = LogDsp.iDevNmb;
            LogSetEdit.LogDev[i].iDevBit = LogDsp.iDevBit;
            LogItmGridSet();
        }

        // パレットから開始／停止トリガーデバイスを設定
        public void TrgDevSet(DIGTAL_DSPBUF TrgDsp, int iDspScreen)
        {
            // Only a pick from the data input or data output screens (CT_DTI_IN, CT_DTI_OUT)
            // counts as analog; a pick from any other screen becomes a contact trigger judged ON
            // or OFF.
            bool bAnalog = (iDspScreen == (int)TYPE_KND.CT_DTI_IN) || (iDspScreen == (int)TYPE_KND.CT_DTI_OUT);

            // 'S' sets the start condition; any other value sets the stop condition.
            if (cTrgSel == 'S')
            {
                LogSetEdit.strStDevNmb = TrgDsp.strDgDevNmb;
                LogSetEdit.bStAnalog = bAnalog;
            }
            else
            {
                LogSetEdit.strStpDevNmb = TrgDsp.strDgDevNmb;
                LogSetEdit.bStpAnalog = bAnalog;
            }
            TrgDevDsp();
        }

        private void ItmAddButton_Click(object sender, EventArgs e)
        {
            LogPaletteOpen('I');
        }

        // 選択項目を削除して後ろを詰める
        private void ItmDelButton_Click(object sender, EventArgs e)
        {
            if (LogItmGridViewEx.SelectedRows.Count == 0)
            {
                MessageBox.Show("削除する項目を選択してください。", "注意", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            int iRow = LogItmGridViewEx.SelectedRows[0].Index;
            // Shifts the 199 - iRow entries after the deleted one down by one; Array.Copy copies
            // overlapping ranges correctly. For example, iRow 2 moves entries 3 to 199 into 2 to
            // 198. Slot 199 is then reset to a default entry, whose sDevKind is 0, so the list
            // still ends at a zero kind.
            Array.Copy(LogSetEdit.LogDev, iRow + 1, LogSetEdit.LogDev, iRow, 199 - iRow);
            LogSetEdit.LogDev[199] = new CTRLBLK_INOUT_DEV();
            LogItmGridSet();
        }

        private void StDevButton_Click(object sender, EventArgs e)
        {
            // cTrgSel is set before the palette opens so that TrgDevSet later writes the start
            // side; StpDevButton_Click below sets 'E' for the stop side.
            cTrgSel = 'S';
            LogPaletteOpen('T');
        }

        private void StpDevButton_Click(object sender, EventArgs e)
        {
            cTrgSel = 'E';
            LogPaletteOpen('T');
        }

        private void TrgCtrlCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Re-runs the enable rules so the groups follow the checkbox at once.
            TrgDevDsp();
        }

        private void FolderButton_Click(object sender, EventArgs e)
        {
            LogFolderBrowserDialog.Description = "ロギング結果を保存するフォルダを選択してください。";
            LogFolderBrowserDialog.SelectedPath = FolderTextBox.Text;
            if (LogFolderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                FolderTextBox.Text = LogFolderBrowserDialog.SelectedPath;
            }
        }

        private void SaveButton_Click(object sender, EventArgs e)
        {
            // The confirmation appears only on success, because LogSetSave shows its own error for
            // each refusal.
            if (LogSetSave())
            {
                MessageBox.Show("ロギング設定を保存しました。", "確認", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        // 入力内容を検査して保存し、保存した設定を読み直してロギングに使わせる
        private bool LogSetSave()
        {
            int iPitch;
            double dStVal, dStpVal;

            // Both trigger values must parse even when trigger control is off, because all three
            // are stored in the buffer regardless.
            if (!int.TryParse(PitchTextBox.Text, out iPitch) || !double.TryParse(StValTextBox.Text, out dStVal)
                                                             || !double.TryParse(StpValTextBox.Text, out dStpVal))
            {
                MessageBox.Show("保存ピッチ・開始値・停止値には数値を入力してください。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            if ((FolderTextBox.Text == "") || (FileNameTextBox.Text == ""))
            {
                MessageBox.Show("保存フォルダとファイル名を設定してください。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            // フォルダ名とファイル名はカンマ区切りの１行で保存される
            if (!ComFuncLog.JudStringChar_1(FolderTextBox.Text) || !ComFuncLog.JudStringChar_1(FileNameTextBox.Text))
            {
                MessageBox.Show("使用できない文字カンマ( , )が含まれています。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            // A device is required only for a condition that is in use while trigger control is
            // on. For example, with the start used and the stop unused, an empty stop device still
            // passes.
            if (TrgCtrlCheckBox.Checked && ((StUseCheckBox.Checked && String.IsNullOrEmpty(LogSetEdit.strStDevNmb))
                                         || (StpUseCheckBox.Checked && String.IsNullOrEmpty(LogSetEdit.strStpDevNmb))))
            {
                MessageBox.Show("開始・停止条件のデバイスを設定してください。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            // These fields change only after every check has passed. Items and trigger devices are
            // already in the buffer, since the palette callbacks put them there.
            LogSetEdit.iLogPitch = iPitch;
            LogSetEdit.bLoggingCtrl = TrgCtrlCheckBox.Checked;
            LogSetEdit.bStartUse = StUseCheckBox.Checked;
            LogSetEdit.bOnStart = (StOnOffComboBox.SelectedIndex == 0);
            LogSetEdit.dStartVal = dStVal;
            LogSetEdit.bStartUpp = (StUppComboBox.SelectedIndex == 0);
            LogSetEdit.bStopUse = StpUseCheckBox.Checked;
            LogSetEdit.bOnStop = (StpOnOffComboBox.SelectedIndex == 0);
            LogSetEdit.dStopVal = dStpVal;
            LogSetEdit.bStopUpp = (StpUppComboBox.SelectedIndex == 0);
            LogSetEdit.strSaveFolder = FolderTextBox.Text;
            LogSetEdit.strLogFileName = FileNameTextBox.Text;

            // The read runs after the save, so it picks up what was just written.
            ComFuncLog.LoggingSetFileSave(LogSetEdit);
            ComFuncLog.LoggingSetFileRead();
            return true;
        }

        // 保存済みロギングファイルを選択してロギング表示画面で開く
        private void LogReadButton_Click(object sender, EventArgs e)
        {
            LogOpenFileDialog.Title = "ロギングファイルの選択";
            LogOpenFileDialog.Filter = "すべてのファイル(*.*)|*.*";
            // The dialog starts from the folder and file name as typed, even if they have not been
            // saved yet.
            LogOpenFileDialog.InitialDirectory = FolderTextBox.Text;
            LogOpenFileDialog.FileName = FileNameTextBox.Text;
            if (LogOpenFileDialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            // 表示グリッドはロード時に作られるので、表示してから読み込む
            LogDspForm LogDsp = new LogDspForm(ComFuncLog);
            LogDsp.Show();
            // When the file cannot be read, the empty display window is closed again before the
            // error appears.
            if (LogDsp.LoggingDspInit(LogOpenFileDialog.FileName) == false)
            {
                LogDsp.Close();
                MessageBox.Show("ロギングファイルを読み込めません。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        //-------------------------------------------------------------------
        //   フォームが閉じられる時の処理
        //-------------------------------------------------------------------
        private void LogSetForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The palette is closed with this form because it was given this form to report back
            // to.
            if ((CcPaletLog != null) && (CcPaletLog.bCtrlPalettDsp == true))
            {
                CcPaletLog.Close();
            }
            CComFunc.bDefSetTime = false;
            MainFormLog.SetLogSetInst(null);            // メインフォームにインスタンス通知
            SizeTimer.Enabled = false;                  // タイマー停止
        }

        private void LogSetForm_Shown(object sender, EventArgs e)
        {
            SizeTimer.Enabled = true;                   // サイズ監視スタート
        }

        // メインフォームの最小化に合わせる
        private void SizeTimer_Tick(object sender, EventArgs e)
        {
            // Runs every 500 ms with the same rule as the other windows: minimize while
            // CComFunc.bMainMini is true and restore once it is false.
            if (CComFunc.bMainMini == true)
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

        private void LogSetForm_SizeChanged(object sender, EventArgs e)
        {
            // Restoring this window clears the flag, so the next tick does not minimize it again.
            if (WindowState != FormWindowState.Minimized)
            {
                CComFunc.bMainMini = false;             // MainForm最小化指令判定
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the fixed controls; the grid's columns are added later in LogSetForm_Load. The
        /// order of the combo box items sets the meaning of each index: 0 is ON or 以上, and 1 is OFF
        /// or 以下.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ItmAddButton = new System.Windows.Forms.Button();
            this.ItmDelButton = new System.Windows.Forms.Button();
            this.LogReadButton = new System.Windows.Forms.Button();
            this.SaveButton = new System.Windows.Forms.Button();
            this.LogItmGridViewEx = new DataGridViewEx();
            this.PitchLabel = new System.Windows.Forms.Label();
            this.PitchTextBox = new System.Windows.Forms.TextBox();
            this.TrgCtrlCheckBox = new System.Windows.Forms.CheckBox();
            this.StartGroupBox = new System.Windows.Forms.GroupBox();
            this.StUseCheckBox = new System.Windows.Forms.CheckBox();
            this.StDevTextBox = new System.Windows.Forms.TextBox();
            this.StDevButton = new System.Windows.Forms.Button();
            this.StOnOffComboBox = new System.Windows.Forms.ComboBox();
            this.StValTextBox = new System.Windows.Forms.TextBox();
            this.StUppComboBox = new System.Windows.Forms.ComboBox();
            this.StopGroupBox = new System.Windows.Forms.GroupBox();
            this.StpUseCheckBox = new System.Windows.Forms.CheckBox();
            this.StpDevTextBox = new System.Windows.Forms.TextBox();
            this.StpDevButton = new System.Windows.Forms.Button();
            this.StpOnOffComboBox = new System.Windows.Forms.ComboBox();
            this.StpValTextBox = new System.Windows.Forms.TextBox();
            this.StpUppComboBox = new System.Windows.Forms.ComboBox();
            this.FolderLabel = new System.Windows.Forms.Label();
            this.FolderTextBox = new System.Windows.Forms.TextBox();
            this.FolderButton = new System.Windows.Forms.Button();
            this.FileNameLabel = new System.Windows.Forms.Label();
            this.FileNameTextBox = new System.Windows.Forms.TextBox();
            this.LogFolderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.LogOpenFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.SizeTimer = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.LogItmGridViewEx)).BeginInit();
            this.StartGroupBox.SuspendLayout();
            this.StopGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // ItmAddButton
            // 
            this.ItmAddButton.Location = new System.Drawing.Point(5, 5);
            this.ItmAddButton.Name = "ItmAddButton";
            this.ItmAddButton.Size = new System.Drawing.Size(75, 30);
            this.ItmAddButton.TabIndex = 0;
            this.ItmAddButton.Text = "項目追加";
            this.ItmAddButton.UseVisualStyleBackColor = true;
            this.ItmAddButton.Click += new System.EventHandler(this.ItmAddButton_Click);
            // 
            // ItmDelButton
            // 
            this.ItmDelButton.Location = new System.Drawing.Point(85, 5);
            this.ItmDelButton.Name = "ItmDelButton";
            this.ItmDelButton.Size = new System.Drawing.Size(75, 30);
            this.ItmDelButton.TabIndex = 1;
            this.ItmDelButton.Text = "項目削除";
            this.ItmDelButton.UseVisualStyleBackColor = true;
            this.ItmDelButton.Click += new System.EventHandler(this.ItmDelButton_Click);
            // 
            // LogReadButton
            // 
            this.LogReadButton.Image = global::PltSim.Properties.Resources.LogExe;
            this.LogReadButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.LogReadButton.Location = new System.Drawing.Point(370, 5);
            this.LogReadButton.Name = "LogReadButton";
            this.LogReadButton.Size = new System.Drawing.Size(110, 30);
            this.LogReadButton.TabIndex = 2;
            this.LogReadButton.Text = "      ロギング読出";
            this.LogReadButton.UseVisualStyleBackColor = true;
            this.LogReadButton.Click += new System.EventHandler(this.LogReadButton_Click);
            // 
            // SaveButton
            // 
            this.SaveButton.Location = new System.Drawing.Point(485, 5);
            this.SaveButton.Name = "SaveButton";
            this.SaveButton.Size = new System.Drawing.Size(70, 30);
            this.SaveButton.TabIndex = 3;
            this.SaveButton.Text = "保存";
            this.SaveButton.UseVisualStyleBackColor = true;
            this.SaveButton.Click += new System.EventHandler(this.SaveButton_Click);
            // 
            // LogItmGridViewEx
            // 
            this.LogItmGridViewEx.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.LogItmGridViewEx.Location = new System.Drawing.Point(5, 40);
            this.LogItmGridViewEx.Name = "LogItmGridViewEx";
            this.LogItmGridViewEx.RowTemplate.Height = 21;
            this.LogItmGridViewEx.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.LogItmGridViewEx.Size = new System.Drawing.Size(550, 250);
            this.LogItmGridViewEx.TabIndex = 4;
            // 
            // PitchLabel
            // 
            this.PitchLabel.AutoSize = true;
            this.PitchLabel.Location = new System.Drawing.Point(5, 303);
            this.PitchLabel.Name = "PitchLabel";
            this.PitchLabel.Text = "保存ピッチ(秒)";
            // 
            // PitchTextBox
            // 
            this.PitchTextBox.Location = new System.Drawing.Point(100, 300);
            this.PitchTextBox.Name = "PitchTextBox";
            this.PitchTextBox.Size = new System.Drawing.Size(60, 19);
            this.PitchTextBox.TabIndex = 5;
            // 
            // TrgCtrlCheckBox
            // 
            this.TrgCtrlCheckBox.AutoSize = true;
            this.TrgCtrlCheckBox.Location = new System.Drawing.Point(200, 301);
            this.TrgCtrlCheckBox.Name = "TrgCtrlCheckBox";
            this.TrgCtrlCheckBox.TabIndex = 6;
            this.TrgCtrlCheckBox.Text = "トリガー制御";
            this.TrgCtrlCheckBox.UseVisualStyleBackColor = true;
            this.TrgCtrlCheckBox.CheckedChanged += new System.EventHandler(this.TrgCtrlCheckBox_CheckedChanged);
            // 
            // StartGroupBox
            // 
            this.StartGroupBox.Controls.Add(this.StUseCheckBox);
            this.StartGroupBox.Controls.Add(this.StDevTextBox);
            this.StartGroupBox.Controls.Add(this.StDevButton);
            this.StartGroupBox.Controls.Add(this.StOnOffComboBox);
            this.StartGroupBox.Controls.Add(this.StValTextBox);
            this.StartGroupBox.Controls.Add(this.StUppComboBox);
            this.StartGroupBox.Location = new System.Drawing.Point(5, 330);
            this.StartGroupBox.Name = "StartGroupBox";
            this.StartGroupBox.Size = new System.Drawing.Size(272, 110);
            this.StartGroupBox.TabIndex = 7;
            this.StartGroupBox.TabStop = false;
            this.StartGroupBox.Text = "開始条件";
            // 
            // StUseCheckBox
            // 
            this.StUseCheckBox.AutoSize = true;
            this.StUseCheckBox.Location = new System.Drawing.Point(10, 18);
            this.StUseCheckBox.Name = "StUseCheckBox";
            this.StUseCheckBox.TabIndex = 0;
            this.StUseCheckBox.Text = "開始条件を使う";
            this.StUseCheckBox.UseVisualStyleBackColor = true;
            // 
            // StDevTextBox
            // 
            this.StDevTextBox.Location = new System.Drawing.Point(10, 45);
            this.StDevTextBox.Name = "StDevTextBox";
            this.StDevTextBox.ReadOnly = true;
            this.StDevTextBox.Size = new System.Drawing.Size(170, 19);
            this.StDevTextBox.TabIndex = 1;
            // 
            // StDevButton
            // 
            this.StDevButton.Location = new System.Drawing.Point(190, 43);
            this.StDevButton.Name = "StDevButton";
            this.StDevButton.Size = new System.Drawing.Size(70, 23);
            this.StDevButton.TabIndex = 2;
            this.StDevButton.Text = "参照";
            this.StDevButton.UseVisualStyleBackColor = true;
            this.StDevButton.Click += new System.EventHandler(this.StDevButton_Click);
            // 
            // StOnOffComboBox
            // 
            this.StOnOffComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.StOnOffComboBox.Items.AddRange(new object[] { "ONで開始", "OFFで開始" });
            this.StOnOffComboBox.Location = new System.Drawing.Point(10, 77);
            this.StOnOffComboBox.Name = "StOnOffComboBox";
            this.StOnOffComboBox.Size = new System.Drawing.Size(90, 20);
            this.StOnOffComboBox.TabIndex = 3;
            // 
            // StValTextBox
            // 
            this.StValTextBox.Location = new System.Drawing.Point(110, 77);
            this.StValTextBox.Name = "StValTextBox";
            this.StValTextBox.Size = new System.Drawing.Size(70, 19);
            this.StValTextBox.TabIndex = 4;
            // 
            // StUppComboBox
            // 
            this.StUppComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.StUppComboBox.Items.AddRange(new object[] { "以上", "以下" });
            this.StUppComboBox.Location = new System.Drawing.Point(190, 77);
            this.StUppComboBox.Name = "StUppComboBox";
            this.StUppComboBox.Size = new System.Drawing.Size(70, 20);
            this.StUppComboBox.TabIndex = 5;
            // 
            // StopGroupBox
            // 
            this.StopGroupBox.Controls.Add(this.StpUseCheckBox);
            this.StopGroupBox.Controls.Add(this.StpDevTextBox);
            this.StopGroupBox.Controls.Add(this.StpDevButton);
            this.StopGroupBox.Controls.Add(this.StpOnOffComboBox);
            this.StopGroupBox.Controls.Add(this.StpValTextBox);
            this.StopGroupBox.Controls.Add(this.StpUppComboBox);
            this.StopGroupBox.Location = new System.Drawing.Point(283, 330);
            this.StopGroupBox.Name = "StopGroupBox";
            this.StopGroupBox.Size = new System.Drawing.Size(272, 110);
            this.StopGroupBox.TabIndex = 8;
            this.StopGroupBox.TabStop = false;
            this.StopGroupBox.Text = "停止条件";
            // 
            // StpUseCheckBox
            // 
            this.StpUseCheckBox.AutoSize = true;
            this.StpUseCheckBox.Location = new System.Drawing.Point(10, 18);
            this.StpUseCheckBox.Name = "StpUseCheckBox";
            this.StpUseCheckBox.TabIndex = 0;
            this.StpUseCheckBox.Text = "停止条件を使う";
            this.StpUseCheckBox.UseVisualStyleBackColor = true;
            // 
            // StpDevTextBox
            // 
            this.StpDevTextBox.Location = new System.Drawing.Point(10, 45);
            this.StpDevTextBox.Name = "StpDevTextBox";
            this.StpDevTextBox.ReadOnly = true;
            this.StpDevTextBox.Size = new System.Drawing.Size(170, 19);
            this.StpDevTextBox.TabIndex = 1;
            // 
            // StpDevButton
            // 
            this.StpDevButton.Location = new System.Drawing.Point(190, 43);
            this.StpDevButton.Name = "StpDevButton";
            this.StpDevButton.Size = new System.Drawing.Size(70, 23);
            this.StpDevButton.TabIndex = 2;
            this.StpDevButton.Text = "参照";
            this.StpDevButton.UseVisualStyleBackColor = true;
            this.StpDevButton.Click += new System.EventHandler(this.StpDevButton_Click);
            // 
            // StpOnOffComboBox
            // 
            this.StpOnOffComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.StpOnOffComboBox.Items.AddRange(new object[] { "ONで停止", "OFFで停止" });
            this.StpOnOffComboBox.Location = new System.Drawing.Point(10, 77);
            this.StpOnOffComboBox.Name = "StpOnOffComboBox";
            this.StpOnOffComboBox.Size = new System.Drawing.Size(90, 20);
            this.StpOnOffComboBox.TabIndex = 3;
            // 
            // StpValTextBox
            // 
            this.StpValTextBox.Location = new System.Drawing.Point(110, 77);
            this.StpValTextBox.Name = "StpValTextBox";
            this.StpValTextBox.Size = new System.Drawing.Size(70, 19);
            this.StpValTextBox.TabIndex = 4;
            // 
            // StpUppComboBox
            // 
            this.StpUppComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.StpUppComboBox.Items.AddRange(new object[] { "以上", "以下" });
            this.StpUppComboBox.Location = new System.Drawing.Point(190, 77);
            this.StpUppComboBox.Name = "StpUppComboBox";
            this.StpUppComboBox.Size = new System.Drawing.Size(70, 20);
            this.StpUppComboBox.TabIndex = 5;
            // 
            // FolderLabel
            // 
            this.FolderLabel.AutoSize = true;
            this.FolderLabel.Location = new System.Drawing.Point(5, 453);
            this.FolderLabel.Name = "FolderLabel";
            this.FolderLabel.Text = "保存フォルダ";
            // 
            // FolderTextBox
            // 
            this.FolderTextBox.Location = new System.Drawing.Point(90, 450);
            this.FolderTextBox.Name = "FolderTextBox";
            this.FolderTextBox.Size = new System.Drawing.Size(385, 19);
            this.FolderTextBox.TabIndex = 9;
            // 
            // FolderButton
            // 
            this.FolderButton.Location = new System.Drawing.Point(485, 448);
            this.FolderButton.Name = "FolderButton";
            this.FolderButton.Size = new System.Drawing.Size(70, 23);
            this.FolderButton.TabIndex = 10;
            this.FolderButton.Text = "参照";
            this.FolderButton.UseVisualStyleBackColor = true;
            this.FolderButton.Click += new System.EventHandler(this.FolderButton_Click);
            // 
            // FileNameLabel
            // 
            this.FileNameLabel.AutoSize = true;
            this.FileNameLabel.Location = new System.Drawing.Point(5, 483);
            this.FileNameLabel.Name = "FileNameLabel";
            this.FileNameLabel.Text = "ファイル名";
            // 
            // FileNameTextBox
            // 
            this.FileNameTextBox.Location = new System.Drawing.Point(90, 480);
            this.FileNameTextBox.Name = "FileNameTextBox";
            this.FileNameTextBox.Size = new System.Drawing.Size(200, 19);
            this.FileNameTextBox.TabIndex = 11;
            // 
            // SizeTimer
            // 
            this.SizeTimer.Interval = 500;
            this.SizeTimer.Tick += new System.EventHandler(this.SizeTimer_Tick);
            // 
            // LogSetForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(560, 510);
            this.Controls.Add(this.ItmAddButton);
            this.Controls.Add(this.ItmDelButton);
            this.Controls.Add(this.LogReadButton);
            this.Controls.Add(this.SaveButton);
            this.Controls.Add(this.LogItmGridViewEx);
            this.Controls.Add(this.PitchLabel);
            this.Controls.Add(this.PitchTextBox);
            this.Controls.Add(this.TrgCtrlCheckBox);
            this.Controls.Add(this.StartGroupBox);
            this.Controls.Add(this.StopGroupBox);
            this.Controls.Add(this.FolderLabel);
            this.Controls.Add(this.FolderTextBox);
            this.Controls.Add(this.FolderButton);
            this.Controls.Add(this.FileNameLabel);
            this.Controls.Add(this.FileNameTextBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LogSetForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "LogSetForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.LogSetForm_FormClosing);
            this.Load += new System.EventHandler(this.LogSetForm_Load);
            this.Shown += new System.EventHandler(this.LogSetForm_Shown);
            this.SizeChanged += new System.EventHandler(this.LogSetForm_SizeChanged);
            ((System.ComponentModel.ISupportInitialize)(this.LogItmGridViewEx)).EndInit();
            this.StartGroupBox.ResumeLayout(false);
            this.StartGroupBox.PerformLayout();
            this.StopGroupBox.ResumeLayout(false);
            this.StopGroupBox.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
