namespace PltSim
{
    partial class CommentSetForm
    {
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CommentSetForm));
            this.CommentTextBox = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.SetButton = new System.Windows.Forms.Button();
            this.CommCanButton = new System.Windows.Forms.Button();
            this.SizeTimer = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // CommentTextBox
            // 
            this.CommentTextBox.Location = new System.Drawing.Point(49, 32);
            this.CommentTextBox.MaxLength = 11;
            this.CommentTextBox.Name = "CommentTextBox";
            this.CommentTextBox.Size = new System.Drawing.Size(121, 19);
            this.CommentTextBox.TabIndex = 0;
            this.CommentTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CommentTextBox_KeyDown);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(47, 17);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(130, 12);
            this.label1.TabIndex = 1;
            this.label1.Text = "コメントを入力してください。";
            // 
            // SetButton
            // 
            this.SetButton.Location = new System.Drawing.Point(49, 61);
            this.SetButton.Name = "SetButton";
            this.SetButton.Size = new System.Drawing.Size(60, 30);
            this.SetButton.TabIndex = 2;
            this.SetButton.Text = "設定";
            this.SetButton.UseVisualStyleBackColor = true;
            this.SetButton.Click += new System.EventHandler(this.SetButton_Click);
            // 
            // CommCanButton
            // 
            this.CommCanButton.Location = new System.Drawing.Point(109, 61);
            this.CommCanButton.Name = "CommCanButton";
            this.CommCanButton.Size = new System.Drawing.Size(60, 30);
            this.CommCanButton.TabIndex = 3;
            this.CommCanButton.Text = "キャンセル";
            this.CommCanButton.UseVisualStyleBackColor = true;
            this.CommCanButton.Click += new System.EventHandler(this.CommCanButton_Click);
            // 
            // SizeTimer
            // 
            this.SizeTimer.Interval = 500;
            this.SizeTimer.Tick += new System.EventHandler(this.SizeTimer_Tick);
            // 
            // CommentSetForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(224, 108);
            this.Controls.Add(this.CommCanButton);
            this.Controls.Add(this.SetButton);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.CommentTextBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CommentSetForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "CommentSetForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CommentSetForm_FormClosing);
            this.Shown += new System.EventHandler(this.CommentSetForm_Shown);
            this.SizeChanged += new System.EventHandler(this.CommentSetForm_SizeChanged);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.TextBox CommentTextBox;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button SetButton;
        private System.Windows.Forms.Button CommCanButton;
        private System.Windows.Forms.Timer SizeTimer;
    }
}
