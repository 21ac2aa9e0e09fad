/*
 * Offers eight buttons labeled with the plant group names and hands the chosen name and its
 * 1-based group number back to one of four definition forms. The caller picks the target by
 * calling one of the four Set methods, which stores that form and a screen code from 9 to 12 in
 * iScrnName, and then fills the labels with GrpInputDspInit. A click forwards the choice through
 * GroupNameSet and closes the form, and closing clears the target's bGroupDsp. A 500 ms timer
 * mirrors the shared CComFunc.bMainMini flag onto this form's minimized state.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


namespace PltSim
{
    public class GroupInputForm : Form
    {
        // クラス内で生成する変数
        private BitIn_DefForm BitInDefGrp;
        private BitOutDefForm BitOutDefGrp;
        private DataIn_DefForm DataInDefGrp;
        private DataOutDefForm DataOutDefGrp;
        private Button[] GrpInButtonArry;
        /// <summary>
        /// Screen code chosen by the last Set call: 9 for BitInDefGrp, 10 for BitOutDefGrp, 11 for
        /// DataInDefGrp, 12 for DataOutDefGrp. It stays 0 until a Set method runs, and while it is
        /// 0 clicks and closing reach no definition form.
        /// </summary>
        private Int32 iScrnName;


        public GroupInputForm()
        {
            InitializeComponent();

            // The array lets GrpInputDspInit label the eight designer buttons by index, and its
            // order matches group numbers 1 to 8.
            GrpInButtonArry = new Button[8];
            GrpInButtonArry[0] = GrpInButton1;
            GrpInButtonArry[1] = GrpInButton2;
            GrpInButtonArry[2] = GrpInButton3;
            GrpInButtonArry[3] = GrpInButton4;
            GrpInButtonArry[4] = GrpInButton5;
            GrpInButtonArry[5] = GrpInButton6;
            GrpInButtonArry[6] = GrpInButton7;
            GrpInButtonArry[7] = GrpInButton8;

            if (CDataBase.iRunModeFlg == 0)
            {
                this.Text = "グループ名称";
            }
        }

        // ビット入力定義
        public void BitInDefSet(BitIn_DefForm bitindef)
        {
            BitInDefGrp = bitindef;
            // Only the last Set call counts: iScrnName is overwritten, while a reference stored by
            // an earlier call stays in place but is no longer used.
            iScrnName = 9;
        }

        // ビット出力定義
        public void BitOutDefSet(BitOutDefForm bitoutdef)
        {
            BitOutDefGrp = bitoutdef;
            iScrnName = 10;
        }

        // データ入力定義
        public void DataInDefSet(DataIn_DefForm dataindef)
        {
            DataInDefGrp = dataindef;
            iScrnName = 11;
        }

        // データ出力定義
        public void DataOutDefSet(DataOutDefForm dataoutdef)
        {
            DataOutDefGrp = dataoutdef;
            iScrnName = 12;
        }

        public void GrpInputDspInit()
        {
            int i;

            // Button i gets strPlantGrpName[i], so strPlantGrpName needs at least eight entries,
            // and button 1 shows entry 0.
            for (i = 0; i < 8; i = i + 1)
            {
                GrpInButtonArry[i].Text = CDataBase.strPlantGrpName[i];
            }
        }

        // ボタン(グループ名称1)押下
        private void GrpInButton1_Click(object sender, EventArgs e)
        {
            // Passes the button's current label, so GrpInputDspInit must have run before a group
            // name is sent; the number passed is 1-based.
            GroupNameSet(GrpInButton1.Text, 1);
            this.Close();
        }

        // ボタン(グループ名称2)押下
        private void GrpInButton2_Click(object sender, EventArgs e)
        {
            GroupNameSet(GrpInButton2.Text, 2);
            this.Close();
        }

        // ボタン(グループ名称3)押下
        private void GrpInButton3_Click(object sender, EventArgs e)
        {
            GroupNameSet(GrpInButton3.Text, 3);
            this.Close();
        }

        // ボタン(グループ名称4)押下
        private void GrpInButton4_Click(object sender, EventArgs e)
        {
            GroupNameSet(GrpInButton4.Text, 4);
            this.Close();
        }

        // ボタン(グループ名称5)押下
        private void GrpInButton5_Click(object sender, EventArgs e)
        {
            GroupNameSet(GrpInButton5.Text, 5);
            this.Close();
        }

        // ボタン(グループ名称6)押下
        private void GrpInButton6_Click(object sender, EventArgs e)
        {
            GroupNameSet(GrpInButton6.Text, 6);
            this.Close();
        }

        // ボタン(グループ名称7)押下
        private void GrpInButton7_Click(object sender, EventArgs e)
        {
            GroupNameSet(GrpInButton7.Text, 7);
            this.Close();
        }

        // ボタン(グループ名称8)押下
        private void GrpInButton8_Click(object sender, EventArgs e)
        {
            GroupNameSet(GrpInButton8.Text, 8);
            this.Close();
        }

        // グループ名称の入力値を記憶する
        private void GroupNameSet(string strText, int iGrpNmb)
        {
            // For example, after BitOutDefSet, clicking button 3 calls BitOutDefGrp.GroupNameSet
            // with button 3's text and 3. The cast to short keeps the value, since the numbers are
            // only 1 to 8.
            if (iScrnName == 9)
            {
                BitInDefGrp.GroupNameSet(strText, (short)iGrpNmb);
            }
            else if (iScrnName == 10)
            {
                BitOutDefGrp.GroupNameSet(strText, (short)iGrpNmb);
            }
            else if (iScrnName == 11)
            {
                DataInDefGrp.GroupNameSet(strText, (short)iGrpNmb);
            }
            else if (iScrnName == 12)
            {
                DataOutDefGrp.GroupNameSet(strText, (short)iGrpNmb);
            }
        }

/*****       ここから、画面最小化対応処理       ****************************************************/

        /// <summary>画面が閉じる時の処理</summary>
        private void GroupInputForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Clears the target form's bGroupDsp whichever way this form closes, after a group
            // click or from the title bar.
            if (iScrnName == 9)
            {
                BitInDefGrp.bGroupDsp = false;
            }
            else if (iScrnName == 10)
            {
                BitOutDefGrp.bGroupDsp = false;
            }
            else if (iScrnName == 11)
            {
                DataInDefGrp.bGroupDsp = false;
            }
            else if (iScrnName == 12)
            {
                DataOutDefGrp.bGroupDsp = false;
            }
            // Stops the minimize watch once the form closes.
            SizeTimer.Enabled = false;
        }

        /// <summary>画面が表示された時の処理</summary>
        private void GroupInputForm_Shown(object sender, EventArgs e)
        {
            // 画面表示された時にタイマーを有効化して、最小化の監視を開始
            SizeTimer.Enabled = true;
        }

        /// <summary>メイン画面の最小化を常にタイマーで監視する</summary>
        private void SizeTimer_Tick(object sender, EventArgs e)
        {
            // 他の画面から最小化を検出した場合の処理
            if (CComFunc.bMainMini)
            {
                // まだ、最小化されていない場合は最小化する
                if (WindowState != FormWindowState.Minimized)
                {
                    // The minimize box is hidden, so this form's minimized state follows the
                    // shared flag rather than the user.
                    WindowState = FormWindowState.Minimized;
                }
            }
            else
            {
                // 他の画面で最小化していない時は、通常に戻す
                if (WindowState == FormWindowState.Minimized)
                {
                    WindowState = FormWindowState.Normal;
                }
            }
        }

        /// <summary>画面が操作された時の処理(最小化が目的)</summary>
        private void GroupInputForm_SizeChanged(object sender, EventArgs e)
        {
            // Any restore, including the timer's own restore, clears the shared flag that this
            // timer and FileMenuForm's timer read.
            if (WindowState != FormWindowState.Minimized)
            {
                // 最小化でない＝通常へ復帰か最大化の場合は、フラグをクリア
                CComFunc.bMainMini = false;
            }
        }
        /*****       ここまで、画面最小化対応処理       ************************************************/
        #region フォーム デザイナで生成されたコード

        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用されているリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GroupInputForm));
            this.GrpInButton1 = new System.Windows.Forms.Button();
            this.GrpInButton2 = new System.Windows.Forms.Button();
            this.GrpInButton3 = new System.Windows.Forms.Button();
            this.GrpInButton4 = new System.Windows.Forms.Button();
            this.GrpInButton5 = new System.Windows.Forms.Button();
            this.GrpInButton6 = new System.Windows.Forms.Button();
            this.GrpInButton7 = new System.Windows.Forms.Button();
            this.GrpInButton8 = new System.Windows.Forms.Button();
            this.SizeTimer = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // GrpInButton1
            // 
            this.GrpInButton1.Location = new System.Drawing.Point(0, 0);
            this.GrpInButton1.Name = "GrpInButton1";
            this.GrpInButton1.Size = new System.Drawing.Size(150, 30);
            this.GrpInButton1.TabIndex = 0;
            this.GrpInButton1.Text = "GrpInButton1";
            this.GrpInButton1.UseVisualStyleBackColor = true;
            this.GrpInButton1.Click += new System.EventHandler(this.GrpInButton1_Click);
            // 
            // GrpInButton2
            // 
            this.GrpInButton2.Location = new System.Drawing.Point(0, 29);
            this.GrpInButton2.Name = "GrpInButton2";
            this.GrpInButton2.Size = new System.Drawing.Size(150, 30);
            this.GrpInButton2.TabIndex = 1;
            this.GrpInButton2.Text = "GrpInButton2";
            this.GrpInButton2.UseVisualStyleBackColor = true;
            this.GrpInButton2.Click += new System.EventHandler(this.GrpInButton2_Click);
            // 
            // GrpInButton3
            // 
            this.GrpInButton3.Location = new System.Drawing.Point(0, 58);
            this.GrpInButton3.Name = "GrpInButton3";
            this.GrpInButton3.Size = new System.Drawing.Size(150, 30);
            this.GrpInButton3.TabIndex = 2;
            this.GrpInButton3.Text = "GrpInButton3";
            this.GrpInButton3.UseVisualStyleBackColor = true;
            this.GrpInButton3.Click += new System.EventHandler(this.GrpInButton3_Click);
            // 
            // GrpInButton4
            // 
            this.GrpInButton4.Location = new System.Drawing.Point(0, 87);
            this.GrpInButton4.Name = "GrpInButton4";
            this.GrpInButton4.Size = new System.Drawing.Size(150, 30);
            this.GrpInButton4.TabIndex = 3;
            this.GrpInButton4.Text = "GrpInButton4";
            this.GrpInButton4.UseVisualStyleBackColor = true;
            this.GrpInButton4.Click += new System.EventHandler(this.GrpInButton4_Click);
            // 
            // GrpInButton5
            // 
            this.GrpInButton5.Location = new System.Drawing.Point(0, 122);
            this.GrpInButton5.Name = "GrpInButton5";
            this.GrpInButton5.Size = new System.Drawing.Size(150, 30);
            this.GrpInButton5.TabIndex = 4;
            this.GrpInButton5.Text = "GrpInButton5";
            this.GrpInButton5.UseVisualStyleBackColor = true;
            this.GrpInButton5.Click += new System.EventHandler(this.GrpInButton5_Click);
            // 
            // GrpInButton6
            // 
            this.GrpInButton6.Location = new System.Drawing.Point(0, 151);
            this.GrpInButton6.Name = "GrpInButton6";
            this.GrpInButton6.Size = new System.Drawing.Size(150, 30);
            this.GrpInButton6.TabIndex = 5;
            this.GrpInButton6.Text = "GrpInButton6";
            this.GrpInButton6.UseVisualStyleBackColor = true;
            this.GrpInButton6.Click += new System.EventHandler(this.GrpInButton6_Click);
            // 
            // GrpInButton7
            // 
            this.GrpInButton7.Location = new System.Drawing.Point(0, 180);
            this.GrpInButton7.Name = "GrpInButton7";
            this.GrpInButton7.Size = new System.Drawing.Size(150, 30);
            this.GrpInButton7.TabIndex = 6;
            this.GrpInButton7.Text = "GrpInButton7";
            this.GrpInButton7.UseVisualStyleBackColor = true;
            this.GrpInButton7.Click += new System.EventHandler(this.GrpInButton7_Click);
            // 
            // GrpInButton8
            // 
            this.GrpInButton8.Location = new System.Drawing.Point(0, 209);
            this.GrpInButton8.Name = "GrpInButton8";
            this.GrpInButton8.Size = new System.Drawing.Size(150, 30);
            this.GrpInButton8.TabIndex = 7;
            this.GrpInButton8.Text = "GrpInButton8";
            this.GrpInButton8.UseVisualStyleBackColor = true;
            this.GrpInButton8.Click += new System.EventHandler(this.GrpInButton8_Click);
            // 
            // SizeTimer
            // 
            this.SizeTimer.Interval = 500;
            this.SizeTimer.Tick += new System.EventHandler(this.SizeTimer_Tick);
            // 
            // GroupInputForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.ClientSize = new System.Drawing.Size(150, 240);
            this.Controls.Add(this.GrpInButton8);
            this.Controls.Add(this.GrpInButton7);
            this.Controls.Add(this.GrpInButton6);
            this.Controls.Add(this.GrpInButton5);
            this.Controls.Add(this.GrpInButton4);
            this.Controls.Add(this.GrpInButton3);
            this.Controls.Add(this.GrpInButton2);
            this.Controls.Add(this.GrpInButton1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "GroupInputForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "GroupInputForm";
            this.TopMost = true;
            this.SizeChanged += new System.EventHandler(this.GroupInputForm_SizeChanged);
            this.Shown += new System.EventHandler(this.GroupInputForm_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.GroupInputForm_FormClosing);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button GrpInButton1;
        private System.Windows.Forms.Button GrpInButton2;
        private System.Windows.Forms.Button GrpInButton3;
        private System.Windows.Forms.Button GrpInButton4;
        private System.Windows.Forms.Button GrpInButton5;
        private System.Windows.Forms.Button GrpInButton6;
        private System.Windows.Forms.Button GrpInButton7;
        private System.Windows.Forms.Button GrpInButton8;
        private System.Windows.Forms.Timer SizeTimer;

        #endregion
    }
}
