namespace PltSim
{
    partial class DelayTimerForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DelayTimerForm));
            this.TimerCancelButton = new System.Windows.Forms.Button();
            this.TimerSetButton = new System.Windows.Forms.Button();
            this.TimeValTextBox = new System.Windows.Forms.TextBox();
            this.TimeUnitComboBox = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.Setsumei_Label = new System.Windows.Forms.Label();
            this.SizeTimer = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // TimerCancelButton
            // 
            this.TimerCancelButton.Location = new System.Drawing.Point(222, 226);
            this.TimerCancelButton.Name = "TimerCancelButton";
            this.TimerCancelButton.Size = new System.Drawing.Size(60, 30);
            this.TimerCancelButton.TabIndex = 5;
            this.TimerCancelButton.Text = "キャンセル";
            this.TimerCancelButton.UseVisualStyleBackColor = true;
            this.TimerCancelButton.Click += new System.EventHandler(this.TimerCancelButton_Click);
            // 
            // TimerSetButton
            // 
            this.TimerSetButton.Location = new System.Drawing.Point(163, 226);
            this.TimerSetButton.Name = "TimerSetButton";
            this.TimerSetButton.Size = new System.Drawing.Size(60, 30);
            this.TimerSetButton.TabIndex = 4;
            this.TimerSetButton.Text = "設定";
            this.TimerSetButton.UseVisualStyleBackColor = true;
            this.TimerSetButton.Click += new System.EventHandler(this.TimerSetButton_Click);
            // 
            // TimeValTextBox
            // 
            this.TimeValTextBox.Location = new System.Drawing.Point(30, 37);
            this.TimeValTextBox.MaxLength = 3;
            this.TimeValTextBox.Name = "TimeValTextBox";
            this.TimeValTextBox.Size = new System.Drawing.Size(58, 19);
            this.TimeValTextBox.TabIndex = 6;
            // 
            // TimeUnitComboBox
            // 
            this.TimeUnitComboBox.FormattingEnabled = true;
            this.TimeUnitComboBox.Items.AddRange(new object[] {
            "秒",
            "分"});
            this.TimeUnitComboBox.Location = new System.Drawing.Point(94, 37);
            this.TimeUnitComboBox.Name = "TimeUnitComboBox";
            this.TimeUnitComboBox.Size = new System.Drawing.Size(46, 20);
            this.TimeUnitComboBox.TabIndex = 16;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(37, 62);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(232, 12);
            this.label1.TabIndex = 17;
            this.label1.Text = "0～999  小数点は使用できません。（数字のみ）";
            // 
            // Setsumei_Label
            // 
            this.Setsumei_Label.AutoSize = true;
            this.Setsumei_Label.Location = new System.Drawing.Point(37, 20);
            this.Setsumei_Label.Name = "Setsumei_Label";
            this.Setsumei_Label.Size = new System.Drawing.Size(84, 12);
            this.Setsumei_Label.TabIndex = 18;
            this.Setsumei_Label.Text = "オンディレイタイマ";
            // 
            // SizeTimer
            // 
            this.SizeTimer.Interval = 500;
            this.SizeTimer.Tick += new System.EventHandler(this.SizeTimer_Tick);
            // 
            // DelayTimerForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(294, 268);
            this.Controls.Add(this.Setsumei_Label);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.TimeUnitComboBox);
            this.Controls.Add(this.TimeValTextBox);
            this.Controls.Add(this.TimerCancelButton);
            this.Controls.Add(this.TimerSetButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DelayTimerForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "DelayTimerForm";
            this.TopMost = true;
            this.SizeChanged += new System.EventHandler(this.DelayTimerForm_SizeChanged);
            this.Shown += new System.EventHandler(this.DelayTimerForm_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DelayTimerForm_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button TimerCancelButton;
        private System.Windows.Forms.Button TimerSetButton;
        private System.Windows.Forms.TextBox TimeValTextBox;
        private System.Windows.Forms.ComboBox TimeUnitComboBox;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label Setsumei_Label;
        private System.Windows.Forms.Timer SizeTimer;
    }
}
