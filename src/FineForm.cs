/*
 * Asks for confirmation before quitting and reports the answer through the main form's bFineFlg.
 * The yes button sets it to true and the no button sets it to false, and each then closes the
 * form. Closing from the title bar sets neither value, so bFineFlg keeps whatever it held before.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


namespace PltSim
{
    // 終了確認画面用クラス
    public class FineForm : Form
    {
        // クラス内で生成するインスタンス
        private MainForm MainFormFin;


        /// <summary>
        /// Keeps the main form only to write its bFineFlg.
        /// </summary>
        public FineForm(MainForm mainform)
        {
            // クラス内で使用するインスタンス
            this.MainFormFin = mainform;
            InitializeComponent();

            // In any other mode the title stays at the designer text.
            if (CDataBase.iRunModeFlg == 0)
            {
                this.Text = "終了";
            }
        }

        // 終了ボタン
        private void YesButton_Click(object sender, EventArgs e)
        {
            // Set before Close so the answer is already in place when the form goes away.
            MainFormFin.bFineFlg = true;
            this.Close();
        }

        // キャンセルボタン
        private void NoButton_Click(object sender, EventArgs e)
        {
            MainFormFin.bFineFlg = false;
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FineForm));
            this.label1 = new System.Windows.Forms.Label();
            this.YesButton = new System.Windows.Forms.Button();
            this.NoButton = new System.Windows.Forms.Button();
            this.MarkPictureBox = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.MarkPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(113, 30);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(144, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "終了します。よろしいですか？";
            // 
            // YesButton
            // 
            this.YesButton.Location = new System.Drawing.Point(115, 78);
            this.YesButton.Name = "YesButton";
            this.YesButton.Size = new System.Drawing.Size(60, 30);
            this.YesButton.TabIndex = 1;
            this.YesButton.Text = "はい";
            this.YesButton.UseVisualStyleBackColor = true;
            this.YesButton.Click += new System.EventHandler(this.YesButton_Click);
            // 
            // NoButton
            // 
            this.NoButton.Location = new System.Drawing.Point(175, 78);
            this.NoButton.Name = "NoButton";
            this.NoButton.Size = new System.Drawing.Size(60, 30);
            this.NoButton.TabIndex = 2;
            this.NoButton.Text = "いいえ";
            this.NoButton.UseVisualStyleBackColor = true;
            this.NoButton.Click += new System.EventHandler(this.NoButton_Click);
            // 
            // MarkPictureBox
            // 
            this.MarkPictureBox.Image = global::PltSim.Properties.Resources.AlsaliaImage;
            this.MarkPictureBox.Location = new System.Drawing.Point(29, 42);
            this.MarkPictureBox.Name = "MarkPictureBox";
            this.MarkPictureBox.Size = new System.Drawing.Size(48, 48);
            this.MarkPictureBox.TabIndex = 3;
            this.MarkPictureBox.TabStop = false;
            // 
            // FineForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlDark;
            this.ClientSize = new System.Drawing.Size(294, 128);
            this.Controls.Add(this.MarkPictureBox);
            this.Controls.Add(this.NoButton);
            this.Controls.Add(this.YesButton);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FineForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FineForm";
            this.TopMost = true;
            ((System.ComponentModel.ISupportInitialize)(this.MarkPictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button YesButton;
        private System.Windows.Forms.Button NoButton;
        private System.Windows.Forms.PictureBox MarkPictureBox;

        #endregion
    }
}
