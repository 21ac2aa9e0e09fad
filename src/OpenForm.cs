/*
 * Shows a borderless, topmost 400×250 start window that holds two stretched pictures and closes
 * after two seconds or at the first click. The designer enables CloseTimer with an Interval of
 * 2000 ms, and the form and both picture boxes route their Click events to the same handler. Both
 * the timer handler and the click handler stop the timer before closing.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


namespace PltSim
{
    // 起動画面用クラス
    public class OpenForm : Form
    {
        /// <summary>
        /// Start window. It closes by itself when its timer runs out, or on a click, so that
        /// Program.Main goes on to the main window.
        /// </summary>
        public OpenForm()
        {
            InitializeComponent();
        }

        // 表示時間経過
        private void CloseTimer_Tick(object sender, EventArgs e)
        {
            // The timer is stopped before Close so that no later Tick calls Close again on a form
            // that is already closing.
            CloseTimer.Enabled = false;
            this.Close();
        }

        // クリックで閉じる
        private void OpenForm_Click(object sender, EventArgs e)
        {
            // A click can come before the two seconds are up, so the timer is stopped here for the
            // same reason as in the tick handler.
            CloseTimer.Enabled = false;
            this.Close();
        }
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
            // CloseTimer was created with this container, so disposing the container also disposes
            // the timer.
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
            this.ImagePictureBox = new System.Windows.Forms.PictureBox();
            this.AnkePictureBox = new System.Windows.Forms.PictureBox();
            this.CloseTimer = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.ImagePictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.AnkePictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // ImagePictureBox
            // 
            this.ImagePictureBox.Image = global::PltSim.Properties.Resources.YomogiImage;
            this.ImagePictureBox.Location = new System.Drawing.Point(0, 0);
            this.ImagePictureBox.Name = "ImagePictureBox";
            this.ImagePictureBox.Size = new System.Drawing.Size(400, 200);
            this.ImagePictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.ImagePictureBox.TabIndex = 0;
            this.ImagePictureBox.TabStop = false;
            this.ImagePictureBox.Click += new System.EventHandler(this.OpenForm_Click);
            // 
            // AnkePictureBox
            // 
            this.AnkePictureBox.Image = global::PltSim.Properties.Resources.Yomogi_Anke;
            this.AnkePictureBox.Location = new System.Drawing.Point(0, 200);
            this.AnkePictureBox.Name = "AnkePictureBox";
            this.AnkePictureBox.Size = new System.Drawing.Size(400, 50);
            this.AnkePictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.AnkePictureBox.TabIndex = 1;
            this.AnkePictureBox.TabStop = false;
            this.AnkePictureBox.Click += new System.EventHandler(this.OpenForm_Click);
            // 
            // CloseTimer
            // 
            this.CloseTimer.Enabled = true;
            this.CloseTimer.Interval = 2000;
            this.CloseTimer.Tick += new System.EventHandler(this.CloseTimer_Tick);
            // 
            // OpenForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlDark;
            this.ClientSize = new System.Drawing.Size(400, 250);
            this.Controls.Add(this.AnkePictureBox);
            this.Controls.Add(this.ImagePictureBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = global::PltSim.Properties.Resources.Yomogi;
            this.Name = "OpenForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "OpenForm";
            this.TopMost = true;
            this.Click += new System.EventHandler(this.OpenForm_Click);
            ((System.ComponentModel.ISupportInitialize)(this.ImagePictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.AnkePictureBox)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.PictureBox ImagePictureBox;
        private System.Windows.Forms.PictureBox AnkePictureBox;
        private System.Windows.Forms.Timer CloseTimer;
        #endregion
    }
}
