namespace PltSim
{
    partial class UpDownCntSetForm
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

        #region Windows フォーム デザイナで生成されたコード

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UpDownCntSetForm));
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.OutRefButton = new System.Windows.Forms.Button();
            this.DevNameLabel = new System.Windows.Forms.Label();
            this.DevNmbLabel = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.Setsumei_Label = new System.Windows.Forms.Label();
            this.ValueTextBox = new System.Windows.Forms.TextBox();
            this.CntCancelButton = new System.Windows.Forms.Button();
            this.CntSetButton = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.UnitLabel = new System.Windows.Forms.Label();
            this.SizeTimer = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(10, 35);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(41, 12);
            this.label5.TabIndex = 33;
            this.label5.Text = "アドレス";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(10, 19);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(81, 12);
            this.label4.TabIndex = 32;
            this.label4.Text = "変化を出力する";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(264, 6);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(29, 12);
            this.label3.TabIndex = 31;
            this.label3.Text = "名称";
            // 
            // OutRefButton
            // 
            this.OutRefButton.Location = new System.Drawing.Point(423, 19);
            this.OutRefButton.Name = "OutRefButton";
            this.OutRefButton.Size = new System.Drawing.Size(60, 23);
            this.OutRefButton.TabIndex = 30;
            this.OutRefButton.Text = "参照";
            this.OutRefButton.UseVisualStyleBackColor = true;
            this.OutRefButton.Click += new System.EventHandler(this.OutRefButton_Click);
            // 
            // DevNameLabel
            // 
            this.DevNameLabel.BackColor = System.Drawing.SystemColors.Window;
            this.DevNameLabel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.DevNameLabel.Location = new System.Drawing.Point(174, 20);
            this.DevNameLabel.Name = "DevNameLabel";
            this.DevNameLabel.Size = new System.Drawing.Size(234, 19);
            this.DevNameLabel.TabIndex = 29;
            this.DevNameLabel.Text = "DevNameLabel";
            this.DevNameLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // DevNmbLabel
            // 
            this.DevNmbLabel.BackColor = System.Drawing.SystemColors.Window;
            this.DevNmbLabel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.DevNmbLabel.Location = new System.Drawing.Point(97, 20);
            this.DevNmbLabel.Name = "DevNmbLabel";
            this.DevNmbLabel.Size = new System.Drawing.Size(73, 19);
            this.DevNmbLabel.TabIndex = 28;
            this.DevNmbLabel.Text = "DevNmbL";
            this.DevNmbLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(108, 6);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(41, 12);
            this.label2.TabIndex = 27;
            this.label2.Text = "アドレス";
            // 
            // Setsumei_Label
            // 
            this.Setsumei_Label.AutoSize = true;
            this.Setsumei_Label.Location = new System.Drawing.Point(45, 64);
            this.Setsumei_Label.Name = "Setsumei_Label";
            this.Setsumei_Label.Size = new System.Drawing.Size(124, 12);
            this.Setsumei_Label.TabIndex = 34;
            this.Setsumei_Label.Text = "１回のONで増加させる数";
            // 
            // ValueTextBox
            // 
            this.ValueTextBox.Location = new System.Drawing.Point(174, 61);
            this.ValueTextBox.Name = "ValueTextBox";
            this.ValueTextBox.Size = new System.Drawing.Size(77, 19);
            this.ValueTextBox.TabIndex = 35;
            // 
            // CntCancelButton
            // 
            this.CntCancelButton.Location = new System.Drawing.Point(396, 111);
            this.CntCancelButton.Name = "CntCancelButton";
            this.CntCancelButton.Size = new System.Drawing.Size(60, 30);
            this.CntCancelButton.TabIndex = 37;
            this.CntCancelButton.Text = "キャンセル";
            this.CntCancelButton.UseVisualStyleBackColor = true;
            this.CntCancelButton.Click += new System.EventHandler(this.CntCancelButton_Click);
            // 
            // CntSetButton
            // 
            this.CntSetButton.Location = new System.Drawing.Point(336, 111);
            this.CntSetButton.Name = "CntSetButton";
            this.CntSetButton.Size = new System.Drawing.Size(60, 30);
            this.CntSetButton.TabIndex = 36;
            this.CntSetButton.Text = "設定";
            this.CntSetButton.UseVisualStyleBackColor = true;
            this.CntSetButton.Click += new System.EventHandler(this.CntSetButton_Click);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(264, 64);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(29, 12);
            this.label6.TabIndex = 39;
            this.label6.Text = "単位";
            // 
            // UnitLabel
            // 
            this.UnitLabel.BackColor = System.Drawing.SystemColors.Window;
            this.UnitLabel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.UnitLabel.Location = new System.Drawing.Point(299, 61);
            this.UnitLabel.Name = "UnitLabel";
            this.UnitLabel.Size = new System.Drawing.Size(61, 19);
            this.UnitLabel.TabIndex = 38;
            this.UnitLabel.Text = "UnitLabel";
            this.UnitLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // SizeTimer
            // 
            this.SizeTimer.Interval = 500;
            this.SizeTimer.Tick += new System.EventHandler(this.SizeTimer_Tick);
            // 
            // UpDownCntSetForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(494, 153);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.UnitLabel);
            this.Controls.Add(this.CntCancelButton);
            this.Controls.Add(this.CntSetButton);
            this.Controls.Add(this.ValueTextBox);
            this.Controls.Add(this.Setsumei_Label);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.OutRefButton);
            this.Controls.Add(this.DevNameLabel);
            this.Controls.Add(this.DevNmbLabel);
            this.Controls.Add(this.label2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UpDownCntSetForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "UpDownCntSetForm";
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.UpDownCntSetForm_FormClosing);
            this.Shown += new System.EventHandler(this.UpDownCntSetForm_Shown);
            this.SizeChanged += new System.EventHandler(this.UpDownCntSetForm_SizeChanged);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button OutRefButton;
        private System.Windows.Forms.Label DevNameLabel;
        private System.Windows.Forms.Label DevNmbLabel;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label Setsumei_Label;
        private System.Windows.Forms.TextBox ValueTextBox;
        private System.Windows.Forms.Button CntCancelButton;
        private System.Windows.Forms.Button CntSetButton;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label UnitLabel;
        private System.Windows.Forms.Timer SizeTimer;
    }
}
