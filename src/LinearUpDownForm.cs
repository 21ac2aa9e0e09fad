/*
 * A dialog for defining a rising or falling linear change of an analog output over time. A caller
 * prepares it with DspInit for a new entry or SetCondDsp for a saved one; both set the direction
 * code, the default or stored values and the picture. The output is picked through a
 * CtrlCentPaletteForm that receives this form, and DataOutPutDevSet accepts a chosen output. On
 * Set, the inputs are parsed, times are converted to seconds, the result is packed into an integer
 * array with two constants, and it is handed to ActPaletLine or, if that is null, to MogiActLine.
 * bEdit decides whether closing asks for confirmation, and SizeTimer keeps the window's minimized
 * state in step with CComFunc.bMainMini.
 */
#define TRACE

using System;
using System.Windows.Forms;				// ユーザフォーム用
using System.Drawing;

namespace PltSim
{
    /// <summary>
    /// 出力の加減設定のフォーム
    /// </summary>
    /// 
    public class LinearUpDownForm : System.Windows.Forms.Form
    {
        //他フォームへの参照
        private ActPaletteForm ActPaletLine;			//動作パレットのフォームへの参照
        /// <summary>
        /// Shared helper for parsing and formatting numbers with decimal places, device lookup, the
        /// scaling constants, and the base directory used for the pictures.
        /// </summary>
        private CComFunc ComFuncLine;
        /// <summary>
        /// Created anew on each click of the reference button and given this form, so the palette
        /// can send the chosen output back.
        /// </summary>
        private CtrlCentPaletteForm CcPaletLine;
        /// <summary>
        /// Second receiver of the result, used by LineSetButton_Click only when ActPaletLine is
        /// null.
        /// </summary>
        private Mogi_ActDefForm MogiActLine;

        //画像
        private const string UP_LINE_PIC = "\\Pic\\ScalePic.bmp";
        /// <summary>
        /// Both picture paths are relative to ComFuncLine.strCurDirCom and use backslashes, which
        /// are replaced with the platform separator before loading.
        /// </summary>
        private const string DOWN_LINE_PIC = "\\Pic\\DownScalePic.bmp";

        /// <summary>
        /// The selected output, filled by DataOutPutDevSet or SetCondDsp; its sDp sets how many
        /// decimal places every input box is parsed and shown with.
        /// </summary>
        ANALOG_ITM OutDevInfo;
        /// <summary>
        /// 6 for rising, 7 for falling, set by DspInit or SetCondDsp; on Set a 7 swaps the Y
        /// values, and the code is passed on to UpDwnLineActSet.
        /// </summary>
        short sActComd;
        /// <summary>
        /// SetCondDsp copies all 15 elements of a loaded entry here, and Set overwrites only the
        /// first 8 before handing it to MogiActLine, so elements 8 to 14 keep their loaded values.
        /// </summary>
        int[] iChkEdit_ActOpeData = new int[15];  //編集している最中に、ほかの実行が始まらないようにする。		
        /// <summary>
        /// Set by clicks on the inputs or the reference button; FormClosing asks before discarding
        /// when it is true.
        /// </summary>
        bool bEdit;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TextBox Y2_TextBox;
        private System.Windows.Forms.TextBox Y1_TextBox;
        private System.Windows.Forms.TextBox X2_TextBox;
        private System.Windows.Forms.TextBox X1_TextBox;
        private System.Windows.Forms.PictureBox LinearPictureBox;
        private System.Windows.Forms.ComboBox TimeUnitComboBox;
        private System.Windows.Forms.TextBox StartValTextBox;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label DevNmbLabel;
        private System.Windows.Forms.Label DevNameLabel;
        private System.Windows.Forms.Button OutRefButton;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button LineSetButton;
        private System.Windows.Forms.Button LineCancelButton;
        private System.Windows.Forms.Label UnitLabel;
        private System.Windows.Forms.Label label6;
        /// <summary>
        /// Polls every 500 ms once the form is shown and is stopped in FormClosing.
        /// </summary>
        private Timer SizeTimer;

        //### 親フォームをコンストラクタから設定しているがMDIのChildFormを使えば引数で渡さなくても良い ###

        /// <summary>
        /// コンストラクター
        /// </summary>
        /// <param name="actpalet"></param>
        /// <param name="comfunc"></param>
        public LinearUpDownForm(ActPaletteForm actpalet, Mogi_ActDefForm mogiact, CComFunc comfunc)
            : base()
        {
            //他フォームと相互参照できるようにそれぞれのクラスをメンバで持たなければならない
            this.ActPaletLine = actpalet;			//呼び出し元のフォーム情報を保持する(参照渡し)
            // Either form reference may be null; the Set button checks ActPaletLine first.
            this.ComFuncLine = comfunc;

            MogiActLine = mogiact;


            //
            // Windows フォーム デザイナ サポートに必要です。
            //
            InitializeComponent();

            // Until DspInit or SetCondDsp runs, sActComd stays 0, so Set would not swap the Y
            // values.
            DevNmbLabel.Text = "";
            DevNameLabel.Text = "";
            UnitLabel.Text = "";
            X1_TextBox.Text = "0";
            X2_TextBox.Text = "0";
            Y1_TextBox.Text = "0";
            Y2_TextBox.Text = "0";
            TimeUnitComboBox.SelectedIndex = 0;
            StartValTextBox.Text = "0";
            bEdit = false;

            // The title is replaced only when iRunModeFlg is 0; otherwise the designer text stays.
            if (CDataBase.iRunModeFlg == 0)
            {
                this.Text = "時間増減要素";
            }
        }

        /// <summary>
        /// フォーム表示初期化
        /// </summary>
        /// <param name="iSelectRow">選択行</param>
        public void DspInit(int iSelectRow)
        {
            // The device labels are blanked, but OutDevInfo keeps its old values; Set still
            // refuses until a new output is shown, because it checks DevNmbLabel.
            DevNmbLabel.Text = "";
            DevNameLabel.Text = "";
            UnitLabel.Text = "";
            TimeUnitComboBox.SelectedIndex = 0;
            StartValTextBox.Text = "0";
            string BmpFileName;

            // Row 0 prepares a rise from 0 to 5 over time 0 to 10; any other row prepares a fall
            // shown as Y1 = -5 and Y2 = 0.
            if (iSelectRow == 0)
            {
                X1_TextBox.Text = "0";
                X2_TextBox.Text = "10";
                Y1_TextBox.Text = "0";
                Y2_TextBox.Text = "5";
                BmpFileName = this.ComFuncLine.strCurDirCom + UP_LINE_PIC;
                // Bitmap.FromFile throws if the file is missing, and MakeTransparent without a
                // colour treats the bottom-left pixel's colour as transparent.
                LinearPictureBox.Image = Bitmap.FromFile(BmpFileName.Replace('\\', System.IO.Path.DirectorySeparatorChar));
                ((Bitmap)LinearPictureBox.Image).MakeTransparent();
                //LinearPictureBoxにImageとしてセット
                sActComd = 6;
            }
            else
            {
                X1_TextBox.Text = "0";
                Y2_TextBox.Text = "0";
                X2_TextBox.Text = "10";
                Y1_TextBox.Text = "-5";
                BmpFileName = this.ComFuncLine.strCurDirCom + DOWN_LINE_PIC;
                LinearPictureBox.Image = Bitmap.FromFile(BmpFileName.Replace('\\', System.IO.Path.DirectorySeparatorChar));
                ((Bitmap)LinearPictureBox.Image).MakeTransparent();
                sActComd = 7;
            }
        }

        /// <summary>
        /// 参照ボタンクリック処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OutRefButton_Click(object sender, System.EventArgs e)
        {

            // The palette takes this form as an argument, which lets it call back into this form
            // with the chosen output.
            CcPaletLine = new CtrlCentPaletteForm(ComFuncLine, null, null, null, this, null, null, null); //親フォームAを示すthisをコンストラクタに渡す
            CcPaletLine.Show();
            CcPaletLine.PaletteDspInit(2, 'D');
            // The |= with true has the same effect as setting bEdit to true.
            bEdit |= true;
        }

        /// <summary>
        /// 出力デバイス情報のセット
        /// </summary>
        /// <param name="strDevNmb">入力デバイス番号記述</param>
        /// <param name="strDevName"></param>
        /// <param name="sDevKnd"></param>
        /// <param name="iDevNmb"></param>
        /// <param name="sDp"></param>
        /// <param name="strAnalogUnit"></param>
        public void DataOutPutDevSet(string strDevNmb, string strDevName, short sDevKnd, int iDevNmb, short sDp, string strAnalogUnit)
        {
            // All six values are kept for Set, but only the number, name and unit are shown.
            OutDevInfo.strAngDevNmb = strDevNmb;
            OutDevInfo.strAnalogName = strDevName;
            OutDevInfo.sDevKnd = sDevKnd;
            OutDevInfo.iDevNmb = iDevNmb;
            OutDevInfo.sDp = sDp;
            OutDevInfo.strUnit = strAnalogUnit;

            DevNmbLabel.Text = strDevNmb;
            DevNameLabel.Text = strDevName;
            UnitLabel.Text = strAnalogUnit;
        }

        /// <summary>
        /// 設定ボタンクリック処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LineSetButton_Click(object sender, System.EventArgs e)
        {
            int iRetc, iLineX1, iLineX2, iLineY1, iLineY2, iActX1, iActX2, iActY1, iActY2, iLineStr;
            int[] iActOpeData = new int[15];
            double dA1, dA2;

            // Set is refused while no output address is shown.
            if ((DevNmbLabel.Text == "") || (DevNameLabel.Text == null))
            {
                MessageBox.Show("出力のアドレスを設定してください。。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Each box is parsed with the output's decimal places into a whole number; the first
            // failure shows its message and returns before anything is stored or closed.
            if (!ComFuncLine.DelDpFormat(out iLineX1, X1_TextBox.Text, OutDevInfo.sDp))
            {
                MessageBox.Show("X1の小数部入力に誤りがあります。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (!ComFuncLine.DelDpFormat(out iLineX2, X2_TextBox.Text, OutDevInfo.sDp))
            {
                MessageBox.Show("X2の小数部入力に誤りがあります。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (!ComFuncLine.DelDpFormat(out iLineY1, Y1_TextBox.Text, OutDevInfo.sDp))
            {
                MessageBox.Show("Y1の小数部入力に誤りがあります。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (!ComFuncLine.DelDpFormat(out iLineY2, Y2_TextBox.Text, OutDevInfo.sDp))
            {
                MessageBox.Show("Y2の小数部入力に誤りがあります。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (!ComFuncLine.DelDpFormat(out iLineStr, StartValTextBox.Text, OutDevInfo.sDp))
            {
                MessageBox.Show("スタート値の小数部入力に誤りがあります。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            //下降の場合、Y1とY2を入れ替える
            if (sActComd == 7)
            {
                // For a fall, the values are stored the other way round: the default boxes Y1 = -5
                // and Y2 = 0 end up as iLineY1 = 0 and iLineY2 = -5 (both scaled by sDp), and
                // SetCondDsp reverses this when it shows them again.
                int tmp;	//書換都合の一時変数
                tmp = iLineY1;
                iLineY1 = iLineY2;
                iLineY2 = tmp;
            }
            // Index 1 means minutes, so the times are turned into seconds before the slope is
            // computed. For example, 10 minutes becomes 600. The array still records the unit at
            // index 7, and SetCondDsp divides indices 3 and 4 by 60 again for a minute entry.
            if (TimeUnitComboBox.SelectedIndex == 1)
            {
                iLineX1 *= 60;
                iLineX2 *= 60;
            }
            // dA1 and dA2 come from the time values in seconds and the swapped values, and are
            // passed on with the array.
            ComFuncLine.CalculScalConst(iLineX1, iLineX2, iLineY1, iLineY2, out dA1, out dA2);


            // Layout: [0] device kind, [1] device number, [2] fixed 99, [3] and [4] times in
            // seconds, [5] and [6] values, [7] time unit index; this new array leaves 8 to 14 at
            // zero.
            iActOpeData[0] = OutDevInfo.sDevKnd;
            iActOpeData[1] = OutDevInfo.iDevNmb;
            iActOpeData[2] = 99;			// 警報空白は実値
            iActOpeData[3] = iLineX1;	//時間
            iActOpeData[4] = iLineX2;	//時間					
            iActOpeData[5] = iLineY1;	//実値
            iActOpeData[6] = iLineY2;	//実値
            iActOpeData[7] = TimeUnitComboBox.SelectedIndex; // 単位指定

            // The action palette takes precedence when both receivers were given.
            if (this.ActPaletLine != null)
            {


                this.ActPaletLine.UpDwnLineActSet(sActComd, iActOpeData, dA1, dA2);
            }
            else if (MogiActLine != null)
            {
                // Only the 8 filled elements are copied, so the rest of the array keeps what
                // SetCondDsp loaded, or zero if nothing was loaded.
                Array.Copy(iActOpeData, this.iChkEdit_ActOpeData, 8);

                MogiActLine.SetActOpeData(this.iChkEdit_ActOpeData, dA1, dA2);
                this.MogiActLine.ChengeActCellDsp();
            }

            // bEdit is cleared before Close, so FormClosing does not ask for confirmation after a
            // successful Set.
            this.bEdit = false;
            this.Close();
        }

        /// <summary>
        /// Loads a saved entry for editing: it restores the device, looks up its display data and
        /// decimal places, and fills the boxes with the stored direction and unit.
        /// </summary>
        public void SetCondDsp(ACT_DATA_EMT LineUpDwnEmt)
        {
            // sDevKnd, iDevNmb and, below, sDp are restored from the saved entry, so DelDpFormat
            // on Set reads the shown values back as they are stored.
            this.OutDevInfo.sDevKnd = (short)LineUpDwnEmt.iActOpeData[0];
            this.OutDevInfo.iDevNmb = LineUpDwnEmt.iActOpeData[1];
            Array.Copy(LineUpDwnEmt.iActOpeData, this.iChkEdit_ActOpeData, 15);

            DIGITAL_ITM g_sDigWork;
            ANALOG_ITM g_sAnaWork;
            char cVarKind;
            // Uses the same 99 that Set stores at index 2; only the analog result is used here.
            ComFuncLine.GetDevInfoFormDevNmb(out g_sDigWork, out g_sAnaWork, out cVarKind, (short)LineUpDwnEmt.iActOpeData[0], LineUpDwnEmt.iActOpeData[1], 99);

            
            DevNmbLabel.Text = g_sAnaWork.strAngDevNmb;
            DevNameLabel.Text = g_sAnaWork.strAnalogName;
            UnitLabel.Text = g_sAnaWork.strUnit;
            // sDp must be set before the boxes below are formatted, because every value is shown
            // with it.
            this.OutDevInfo.sDp = g_sAnaWork.sDp;
            TimeUnitComboBox.SelectedIndex = LineUpDwnEmt.iActOpeData[7];
            // Times are stored in seconds; with unit 1 a stored 600 is shown as 10. The division
            // is done on integers.
            int iTimeDiv = (LineUpDwnEmt.iActOpeData[7] == 1) ? 60 : 1;	//分は秒で保存
            // The start value box is hidden in the designer and is always reset here.
            StartValTextBox.Text = "0";			//初期値は０

            //上昇
            if (LineUpDwnEmt.sActComd == 6)
            {
                X1_TextBox.Text = ComFuncLine.DoubleToString(this.iChkEdit_ActOpeData[3] / iTimeDiv, this.OutDevInfo.sDp);
                X2_TextBox.Text = ComFuncLine.DoubleToString(this.iChkEdit_ActOpeData[4] / iTimeDiv, this.OutDevInfo.sDp);
                Y1_TextBox.Text = ComFuncLine.DoubleToString(this.iChkEdit_ActOpeData[5], this.OutDevInfo.sDp);
                Y2_TextBox.Text = ComFuncLine.DoubleToString(this.iChkEdit_ActOpeData[6], this.OutDevInfo.sDp);
                string BmpFileName = this.ComFuncLine.strCurDirCom + UP_LINE_PIC;
                LinearPictureBox.Image = Bitmap.FromFile(BmpFileName.Replace('\\', System.IO.Path.DirectorySeparatorChar));
                ((Bitmap)LinearPictureBox.Image).MakeTransparent();
                //LinearPictureBoxにImageとしてセット
                sActComd = 6;
            }
            else
            {
                //下降
                X1_TextBox.Text = ComFuncLine.DoubleToString(this.iChkEdit_ActOpeData[3] / iTimeDiv, this.OutDevInfo.sDp);
                X2_TextBox.Text = ComFuncLine.DoubleToString(this.iChkEdit_ActOpeData[4] / iTimeDiv, this.OutDevInfo.sDp);
                // Y1 comes from [6] and Y2 from [5], which undoes the swap that Set made for a
                // fall.
                Y1_TextBox.Text = ComFuncLine.DoubleToString(this.iChkEdit_ActOpeData[6], this.OutDevInfo.sDp);
                Y2_TextBox.Text = ComFuncLine.DoubleToString(this.iChkEdit_ActOpeData[5], this.OutDevInfo.sDp);
                string BmpFileName = this.ComFuncLine.strCurDirCom + DOWN_LINE_PIC;
                LinearPictureBox.Image = Bitmap.FromFile(BmpFileName.Replace('\\', System.IO.Path.DirectorySeparatorChar));
                ((Bitmap)LinearPictureBox.Image).MakeTransparent();
                //LinearPictureBoxにImageとしてセット
                sActComd = 7;
            }
        }

        /// <summary>
        /// キャンセルボタンクリック処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LineCancelButton_Click(object sender, System.EventArgs e)
        {

            // Close raises FormClosing, which asks for confirmation if anything was edited.
            Close();
        }

        /// <summary>
        /// 終了ボタンダウン処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>

        private void LinearUpDownForm_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {

            // Answering No cancels the close and leaves the form, its timer and bEdit unchanged.
            if (this.bEdit)
            {
                if (MessageBox.Show("編集した内容が失われます。　よろしいですか？ ", "確認",
                       MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    e.Cancel = true;
                    return;
                }
            }
            this.bEdit = false;
            SizeTimer.Enabled = false;

            if (null != MogiActLine)
            {

                // Tells MogiActLine that its command form is no longer shown, on every completed
                // close.
                MogiActLine.bEditCmdFormsDsp = false;
            }
        }



        /// <summary>
        /// Clicks on the X and Y boxes or on the unit list set bEdit; changes that are made without
        /// a click do not set it.
        /// </summary>
        private void Y2_TextBox_Click(object sender, EventArgs e)
        {
            this.bEdit = true;
        }

        private void Y1_TextBox_Click(object sender, EventArgs e)
        {
            this.bEdit = true;

        }

        private void X1_TextBox_Click(object sender, EventArgs e)
        {
            this.bEdit = true;
        }

        private void X2_TextBox_Click(object sender, EventArgs e)
        {
            this.bEdit = true;
        }

        private void TimeUnitComboBox_Click(object sender, EventArgs e)
        {
            this.bEdit = true;
        }

        private void LinearUpDownForm_Shown(object sender, EventArgs e)
        {
            // Starting the timer only after Shown means the first state check happens once the
            // window exists.
            SizeTimer.Enabled = true;
        }

        private void SizeTimer_Tick(object sender, EventArgs e)
        {
            //メイン画面最小前に、起動した場合に、メイン画面が最大化しないように
            if (CComFunc.bMainMini)
            {
                // Each tick copies the main window's minimized flag to this form: minimized if it
                // is set, otherwise restored to Normal.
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

        private void LinearUpDownForm_SizeChanged(object sender, EventArgs e)
        {
            //メイン画面最大化前に、起動した場合
            if (this.WindowState != FormWindowState.Minimized)
            {
                // Any size change that leaves this form not minimized clears the shared flag, so
                // the timer then keeps the form restored; minimizing done by the timer does not
                // clear it.
                CComFunc.bMainMini = false;
            }
        }


        /// <summary>
        /// 後始末
        /// [Pltsim.cs [デザイン]]から生成されたコード 
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // The components container owns SizeTimer, so disposing it also releases the timer.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }	//#endregion

        //#region "ユーザフォームデザイン"
        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// [Pltsim.cs [デザイン]]から生成されたコード
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LinearUpDownForm));
            this.Y2_TextBox = new System.Windows.Forms.TextBox();
            this.Y1_TextBox = new System.Windows.Forms.TextBox();
            this.X2_TextBox = new System.Windows.Forms.TextBox();
            this.X1_TextBox = new System.Windows.Forms.TextBox();
            this.LinearPictureBox = new System.Windows.Forms.PictureBox();
            this.TimeUnitComboBox = new System.Windows.Forms.ComboBox();
            this.StartValTextBox = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.DevNmbLabel = new System.Windows.Forms.Label();
            this.DevNameLabel = new System.Windows.Forms.Label();
            this.OutRefButton = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.LineSetButton = new System.Windows.Forms.Button();
            this.LineCancelButton = new System.Windows.Forms.Button();
            this.UnitLabel = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.SizeTimer = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.LinearPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // Y2_TextBox
            // 
            this.Y2_TextBox.Location = new System.Drawing.Point(118, 112);
            this.Y2_TextBox.Name = "Y2_TextBox";
            this.Y2_TextBox.Size = new System.Drawing.Size(61, 19);
            this.Y2_TextBox.TabIndex = 11;
            this.Y2_TextBox.Click += new System.EventHandler(this.Y2_TextBox_Click);
            // 
            // Y1_TextBox
            // 
            this.Y1_TextBox.Location = new System.Drawing.Point(118, 163);
            this.Y1_TextBox.Name = "Y1_TextBox";
            this.Y1_TextBox.Size = new System.Drawing.Size(61, 19);
            this.Y1_TextBox.TabIndex = 10;
            this.Y1_TextBox.Click += new System.EventHandler(this.Y1_TextBox_Click);
            // 
            // X2_TextBox
            // 
            this.X2_TextBox.Location = new System.Drawing.Point(303, 229);
            this.X2_TextBox.Name = "X2_TextBox";
            this.X2_TextBox.Size = new System.Drawing.Size(61, 19);
            this.X2_TextBox.TabIndex = 9;
            this.X2_TextBox.Click += new System.EventHandler(this.X2_TextBox_Click);
            // 
            // X1_TextBox
            // 
            this.X1_TextBox.Location = new System.Drawing.Point(198, 229);
            this.X1_TextBox.Name = "X1_TextBox";
            this.X1_TextBox.Size = new System.Drawing.Size(61, 19);
            this.X1_TextBox.TabIndex = 8;
            this.X1_TextBox.Click += new System.EventHandler(this.X1_TextBox_Click);
            // 
            // LinearPictureBox
            // 
            this.LinearPictureBox.Location = new System.Drawing.Point(185, 53);
            this.LinearPictureBox.Name = "LinearPictureBox";
            this.LinearPictureBox.Size = new System.Drawing.Size(220, 170);
            this.LinearPictureBox.TabIndex = 7;
            this.LinearPictureBox.TabStop = false;
            // 
            // TimeUnitComboBox
            // 
            this.TimeUnitComboBox.FormattingEnabled = true;
            this.TimeUnitComboBox.Items.AddRange(new object[] {
            "秒",
            "分"});
            this.TimeUnitComboBox.Location = new System.Drawing.Point(411, 228);
            this.TimeUnitComboBox.Name = "TimeUnitComboBox";
            this.TimeUnitComboBox.Size = new System.Drawing.Size(46, 20);
            this.TimeUnitComboBox.TabIndex = 16;
            this.TimeUnitComboBox.Click += new System.EventHandler(this.TimeUnitComboBox_Click);
            // 
            // StartValTextBox
            // 
            this.StartValTextBox.Location = new System.Drawing.Point(58, 228);
            this.StartValTextBox.Name = "StartValTextBox";
            this.StartValTextBox.Size = new System.Drawing.Size(61, 19);
            this.StartValTextBox.TabIndex = 17;
            this.StartValTextBox.Visible = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(62, 211);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(52, 12);
            this.label1.TabIndex = 18;
            this.label1.Text = "スタート値";
            this.label1.Visible = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(105, 7);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(41, 12);
            this.label2.TabIndex = 20;
            this.label2.Text = "アドレス";
            // 
            // DevNmbLabel
            // 
            this.DevNmbLabel.BackColor = System.Drawing.SystemColors.Window;
            this.DevNmbLabel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.DevNmbLabel.Location = new System.Drawing.Point(94, 21);
            this.DevNmbLabel.Name = "DevNmbLabel";
            this.DevNmbLabel.Size = new System.Drawing.Size(73, 19);
            this.DevNmbLabel.TabIndex = 21;
            this.DevNmbLabel.Text = "DevNmbL";
            this.DevNmbLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // DevNameLabel
            // 
            this.DevNameLabel.BackColor = System.Drawing.SystemColors.Window;
            this.DevNameLabel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.DevNameLabel.Location = new System.Drawing.Point(171, 21);
            this.DevNameLabel.Name = "DevNameLabel";
            this.DevNameLabel.Size = new System.Drawing.Size(234, 19);
            this.DevNameLabel.TabIndex = 22;
            this.DevNameLabel.Text = "DevNameLabel";
            this.DevNameLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // OutRefButton
            // 
            this.OutRefButton.Location = new System.Drawing.Point(420, 20);
            this.OutRefButton.Name = "OutRefButton";
            this.OutRefButton.Size = new System.Drawing.Size(60, 23);
            this.OutRefButton.TabIndex = 23;
            this.OutRefButton.Text = "参照";
            this.OutRefButton.UseVisualStyleBackColor = true;
            this.OutRefButton.Click += new System.EventHandler(this.OutRefButton_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(261, 7);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(29, 12);
            this.label3.TabIndex = 24;
            this.label3.Text = "名称";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(7, 20);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(81, 12);
            this.label4.TabIndex = 25;
            this.label4.Text = "変化を出力する";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(7, 36);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(41, 12);
            this.label5.TabIndex = 26;
            this.label5.Text = "アドレス";
            // 
            // LineSetButton
            // 
            this.LineSetButton.Location = new System.Drawing.Point(336, 272);
            this.LineSetButton.Name = "LineSetButton";
            this.LineSetButton.Size = new System.Drawing.Size(60, 30);
            this.LineSetButton.TabIndex = 27;
            this.LineSetButton.Text = "設定";
            this.LineSetButton.UseVisualStyleBackColor = true;
            this.LineSetButton.Click += new System.EventHandler(this.LineSetButton_Click);
            // 
            // LineCancelButton
            // 
            this.LineCancelButton.Location = new System.Drawing.Point(397, 272);
            this.LineCancelButton.Name = "LineCancelButton";
            this.LineCancelButton.Size = new System.Drawing.Size(60, 30);
            this.LineCancelButton.TabIndex = 28;
            this.LineCancelButton.Text = "キャンセル";
            this.LineCancelButton.UseVisualStyleBackColor = true;
            this.LineCancelButton.Click += new System.EventHandler(this.LineCancelButton_Click);
            // 
            // UnitLabel
            // 
            this.UnitLabel.BackColor = System.Drawing.SystemColors.Window;
            this.UnitLabel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.UnitLabel.Location = new System.Drawing.Point(118, 73);
            this.UnitLabel.Name = "UnitLabel";
            this.UnitLabel.Size = new System.Drawing.Size(61, 19);
            this.UnitLabel.TabIndex = 29;
            this.UnitLabel.Text = "UnitLabel";
            this.UnitLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(83, 76);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(29, 12);
            this.label6.TabIndex = 30;
            this.label6.Text = "単位";
            // 
            // SizeTimer
            // 
            this.SizeTimer.Interval = 500;
            this.SizeTimer.Tick += new System.EventHandler(this.SizeTimer_Tick);
            // 
            // LinearUpDownForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(494, 315);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.UnitLabel);
            this.Controls.Add(this.LineCancelButton);
            this.Controls.Add(this.LineSetButton);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.OutRefButton);
            this.Controls.Add(this.DevNameLabel);
            this.Controls.Add(this.DevNmbLabel);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.StartValTextBox);
            this.Controls.Add(this.TimeUnitComboBox);
            this.Controls.Add(this.Y2_TextBox);
            this.Controls.Add(this.Y1_TextBox);
            this.Controls.Add(this.X2_TextBox);
            this.Controls.Add(this.X1_TextBox);
            this.Controls.Add(this.LinearPictureBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LinearUpDownForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "LinearUpDownForm";
            this.TopMost = true;
            this.SizeChanged += new System.EventHandler(this.LinearUpDownForm_SizeChanged);
            this.Shown += new System.EventHandler(this.LinearUpDownForm_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.LinearUpDownForm_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.LinearPictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }	//#endregion
    }
}
