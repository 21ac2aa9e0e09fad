namespace PltSim
{
    partial class ImmedValueForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImmedValueForm));
            this.ValueTextBox = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.ValueSetButton = new System.Windows.Forms.Button();
            this.ValueCancelButton = new System.Windows.Forms.Button();
            this.SizeTimer = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // ValueTextBox
            // 
            this.ValueTextBox.Location = new System.Drawing.Point(35, 60);
            this.ValueTextBox.MaxLength = 11;
            this.ValueTextBox.Name = "ValueTextBox";
            this.ValueTextBox.Size = new System.Drawing.Size(96, 19);
            this.ValueTextBox.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(33, 21);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(155, 12);
            this.label1.TabIndex = 1;
            this.label1.Text = "任意の数値を入力してください。";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(33, 37);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(182, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "小数部は第５位まで、負数入力可能";
            // 
            // ValueSetButton
            // 
            this.ValueSetButton.Location = new System.Drawing.Point(163, 226);
            this.ValueSetButton.Name = "ValueSetButton";
            this.ValueSetButton.Size = new System.Drawing.Size(60, 30);
            this.ValueSetButton.TabIndex = 3;
            this.ValueSetButton.Text = "設定";
            this.ValueSetButton.UseVisualStyleBackColor = true;
            this.ValueSetButton.Click += new System.EventHandler(this.ValueSetButton_Click);
            // 
            // ValueCancelButton
            // 
            this.ValueCancelButton.Location = new System.Drawing.Point(223, 226);
            this.ValueCancelButton.Name = "ValueCancelButton";
            this.ValueCancelButton.Size = new System.Drawing.Size(60, 30);
            this.ValueCancelButton.TabIndex = 4;
            this.ValueCancelButton.Text = "キャンセル";
            this.ValueCancelButton.UseVisualStyleBackColor = true;
            this.ValueCancelButton.Click += new System.EventHandler(this.ValueCancelButton_Click);
            // 
            // SizeTimer
            // 
            this.SizeTimer.Interval = 500;
            this.SizeTimer.Tick += new System.EventHandler(this.SizeTimer_Tick);
            // 
            // ImmedValueForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(294, 268);
            this.Controls.Add(this.ValueCancelButton);
            this.Controls.Add(this.ValueSetButton);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.ValueTextBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ImmedValueForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ImmedValueForm";
            this.TopMost = true;
            this.SizeChanged += new System.EventHandler(this.ImmedValueForm_SizeChanged);
            this.Shown += new System.EventHandler(this.ImmedValueForm_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ImmedValueForm_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TextBox ValueTextBox;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button ValueSetButton;
        private System.Windows.Forms.Button ValueCancelButton;
        private System.Windows.Forms.Timer SizeTimer;
    }
}
