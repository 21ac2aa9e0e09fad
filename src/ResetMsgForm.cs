/*
 * Shows a fixed "reset in progress" message window with no buttons; whoever creates it also has to
 * close it. The title is set only in run mode 0. A 500 ms timer runs from Shown until FormClosing.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace PltSim
{
    public class ResetMsgForm : Form
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Timer SizeTimer;

        public ResetMsgForm()
        {
            InitializeComponent();

            //フォームタイトル
            if (CDataBase.iRunModeFlg == 0)
            {
                this.Text = "リセット";
            }
        }

        private void ResetMsgForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            SizeTimer.Enabled = false;
        }

        private void ResetMsgForm_Shown(object sender, EventArgs e)
        {
            SizeTimer.Enabled = true;
        }

        /// <summary>
        /// Minimizes the window while the shared bMainMini flag is set, and restores it once the
        /// flag is cleared.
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
                if(WindowState == FormWindowState.Minimized)
                {
                    WindowState = FormWindowState.Normal;
                }
                
            }

        }

        /// <summary>
        /// Restoring this window clears the shared flag, which the other polling forms then follow.
        /// </summary>
        private void ResetMsgForm_SizeChanged(object sender, EventArgs e)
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ResetMsgForm));
            this.label1 = new System.Windows.Forms.Label();
            this.SizeTimer = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label1.Location = new System.Drawing.Point(111, 53);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(82, 16);
            this.label1.TabIndex = 0;
            this.label1.Text = "リセット中！";
            // 
            // SizeTimer
            // 
            this.SizeTimer.Interval = 500;
            this.SizeTimer.Tick += new System.EventHandler(this.SizeTimer_Tick);
            // 
            // ResetMsgForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(294, 128);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ResetMsgForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ResetMsgForm";
            this.TopMost = true;
            this.SizeChanged += new System.EventHandler(this.ResetMsgForm_SizeChanged);
            this.Shown += new System.EventHandler(this.ResetMsgForm_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ResetMsgForm_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    }
}
