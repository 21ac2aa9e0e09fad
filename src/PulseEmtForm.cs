/*
 * Collects an ON time and an OFF time in seconds for a pulse and returns them to the form that
 * opened it. The constructor takes two possible callers: an ActPaletteForm, which receives the
 * values through PulseDevActSet, or a Mogi_ActDefForm, which receives them through PulseChgSet and
 * has its bEditCmdFormsDsp flag cleared when this form closes. A caller can prefill both boxes
 * through PulseValDsp before showing the form. A 500 ms timer follows the shared
 * CComFunc.bMainMini flag to minimize and restore the window.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace PltSim
{
    public class PulseEmtForm : Form
    {
        /// <summary>
        /// The first caller to receive the result; it is checked before MogiActPuls.
        /// </summary>
        private ActPaletteForm ActPaletPuls;
        private Mogi_ActDefForm MogiActPuls;
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox OnTimeTextBox;
        private System.Windows.Forms.TextBox OffTimeTextBox;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button PulseCanButton;
        private System.Windows.Forms.Button PulseSetButton;
        private System.Windows.Forms.PictureBox PulsePictureBox;
        private System.Windows.Forms.Timer SizeTimer;

        public PulseEmtForm(ActPaletteForm actpaletform, Mogi_ActDefForm mogiactdef)
        {
            ActPaletPuls = actpaletform;
            MogiActPuls = mogiactdef;

            InitializeComponent();

            if (CDataBase.iRunModeFlg == 0)
            {
                this.Text = "パルス発生";
            }

        }


        private void PulseSetButton_Click(object sender, EventArgs e)
        {

            int iOnVal;
            int iOffVal;

            // A value that fails to parse, or is below 1, shows a message and leaves the form
            // open. Example: "0" is rejected and "15" gives iOnVal 15.
            if (int.TryParse(OnTimeTextBox.Text, System.Globalization.NumberStyles.Any,
                System.Globalization.NumberFormatInfo.InvariantInfo, out iOnVal) == false || iOnVal < 1)
            {
                //エラー
                MessageBox.Show("ON時間は１秒以上の正数を設定してください。", "エラー",
                    MessageBoxButtons.OK, MessageBoxIcon.Information);

                return;
            }


            // The OFF time is checked only after the ON time passes, so only the first failing box
            // is reported.
            if (int.TryParse(OffTimeTextBox.Text, System.Globalization.NumberStyles.Any,
                System.Globalization.NumberFormatInfo.InvariantInfo, out iOffVal) == false || iOffVal < 1)
            {
                    //エラー
                MessageBox.Show("OFF時間は１秒以上の正数を設定してください。", "エラー",
                    MessageBoxButtons.OK, MessageBoxIcon.Information);

                return;
            }

            //畳込み命令画面の呼び出し時（パルス発生以外）
            if (ActPaletPuls != null)
            {
                // When both callers are set, only the palette gets the values; when neither is
                // set, the values are not passed on and the form just closes.
                ActPaletPuls.PulseDevActSet(29, iOnVal, iOffVal);
            }
            //受信畳込み作成のパルス発生設定の受け渡し
            else if (MogiActPuls != null)
            {
                MogiActPuls.PulseChgSet(iOnVal, iOffVal);
            }

            //終了
            this.Close();

        }

        private void PulseCanButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Expects at least two elements: index 0 fills the ON box and index 1 the OFF box. A
        /// shorter array throws IndexOutOfRangeException.
        /// </summary>
        public void PulseValDsp(int[] iActOpeData)
        {
            OnTimeTextBox.Text = iActOpeData[0].ToString();
            OffTimeTextBox.Text = iActOpeData[1].ToString();
        }

        /// <summary>
        /// Runs on each close, whether from the set button, cancel, or the title bar, so the
        /// caller's flag is cleared in every case.
        /// </summary>
        private void PulseEmtForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            SizeTimer.Enabled = false;

            //受信畳込み作成側の参照のクリア
            if (MogiActPuls != null)
            {
                MogiActPuls.bEditCmdFormsDsp = false;
            }
        }

        private void PulseEmtForm_Shown(object sender, EventArgs e)
        {
            SizeTimer.Enabled = true;
        }

        /// <summary>
        /// Every 500 ms, minimizes the form while bMainMini is set and restores it once the flag is
        /// cleared.
        /// </summary>
        private void SizeTimer_Tick(object sender, EventArgs e)
        {
            //最小化・戻し処理
            if (CComFunc.bMainMini)
            {
                //最小化
                if (WindowState != FormWindowState.Minimized)
                {
                    WindowState = FormWindowState.Minimized;
                }
            }
            else
            {
                //戻す
                if (WindowState == FormWindowState.Minimized)
                {
                    WindowState = FormWindowState.Normal;
                }

            }
        }

        /// <summary>
        /// A user restore clears the shared flag, so the other forms that poll it restore as well.
        /// </summary>
        private void PulseEmtForm_SizeChanged(object sender, EventArgs e)
        {
            if (WindowState != FormWindowState.Minimized)
            {
                CComFunc.bMainMini = false;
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
        /// Both time boxes are limited to three typed characters, and the timer ticks every 500 ms.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PulseEmtForm));
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.OnTimeTextBox = new System.Windows.Forms.TextBox();
            this.OffTimeTextBox = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.PulseCanButton = new System.Windows.Forms.Button();
            this.PulseSetButton = new System.Windows.Forms.Button();
            this.PulsePictureBox = new System.Windows.Forms.PictureBox();
            this.SizeTimer = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.PulsePictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(71, 147);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(45, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "ON時間";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(62, 180);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 1;
            this.label2.Text = "OＦＦ時間";
            // 
            // OnTimeTextBox
            // 
            this.OnTimeTextBox.Location = new System.Drawing.Point(127, 144);
            this.OnTimeTextBox.MaxLength = 3;
            this.OnTimeTextBox.Name = "OnTimeTextBox";
            this.OnTimeTextBox.Size = new System.Drawing.Size(57, 19);
            this.OnTimeTextBox.TabIndex = 2;
            // 
            // OffTimeTextBox
            // 
            this.OffTimeTextBox.Location = new System.Drawing.Point(127, 177);
            this.OffTimeTextBox.MaxLength = 3;
            this.OffTimeTextBox.Name = "OffTimeTextBox";
            this.OffTimeTextBox.Size = new System.Drawing.Size(57, 19);
            this.OffTimeTextBox.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(190, 147);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(73, 12);
            this.label3.TabIndex = 4;
            this.label3.Text = "秒\u3000(１秒～\u3000)";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(190, 180);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(73, 12);
            this.label4.TabIndex = 5;
            this.label4.Text = "秒\u3000(１秒～\u3000)";
            // 
            // PulseCanButton
            // 
            this.PulseCanButton.Location = new System.Drawing.Point(222, 226);
            this.PulseCanButton.Name = "PulseCanButton";
            this.PulseCanButton.Size = new System.Drawing.Size(60, 30);
            this.PulseCanButton.TabIndex = 6;
            this.PulseCanButton.Text = "キャンセル";
            this.PulseCanButton.UseVisualStyleBackColor = true;
            this.PulseCanButton.Click += new System.EventHandler(this.PulseCanButton_Click);
            // 
            // PulseSetButton
            // 
            this.PulseSetButton.Location = new System.Drawing.Point(162, 226);
            this.PulseSetButton.Name = "PulseSetButton";
            this.PulseSetButton.Size = new System.Drawing.Size(60, 30);
            this.PulseSetButton.TabIndex = 7;
            this.PulseSetButton.Text = "設定";
            this.PulseSetButton.UseVisualStyleBackColor = true;
            this.PulseSetButton.Click += new System.EventHandler(this.PulseSetButton_Click);
            // 
            // PulsePictureBox
            // 
            this.PulsePictureBox.Image = global::PltSim.Properties.Resources.PulsePic;
            this.PulsePictureBox.Location = new System.Drawing.Point(64, 32);
            this.PulsePictureBox.Name = "PulsePictureBox";
            this.PulsePictureBox.Size = new System.Drawing.Size(160, 80);
            this.PulsePictureBox.TabIndex = 8;
            this.PulsePictureBox.TabStop = false;
            // 
            // SizeTimer
            // 
            this.SizeTimer.Interval = 500;
            this.SizeTimer.Tick += new System.EventHandler(this.SizeTimer_Tick);
            // 
            // PulseEmtForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(294, 268);
            this.Controls.Add(this.PulsePictureBox);
            this.Controls.Add(this.PulseSetButton);
            this.Controls.Add(this.PulseCanButton);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.OffTimeTextBox);
            this.Controls.Add(this.OnTimeTextBox);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PulseEmtForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "PulseEmtForm";
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PulseEmtForm_FormClosing);
            this.Shown += new System.EventHandler(this.PulseEmtForm_Shown);
            this.SizeChanged += new System.EventHandler(this.PulseEmtForm_SizeChanged);
            ((System.ComponentModel.ISupportInitialize)(this.PulsePictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
