namespace PltSim
{
    partial class BitActSetForm
    {
        /// <summary>
        /// 必要なデザイナ変数
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BitActSetForm));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.OffRadioButton = new System.Windows.Forms.RadioButton();
            this.OnRadioButton = new System.Windows.Forms.RadioButton();
            this.KeepCheckBox = new System.Windows.Forms.CheckBox();
            this.SetButton = new System.Windows.Forms.Button();
            this.OnOffCanselButton = new System.Windows.Forms.Button();
            this.SizeTimer = new System.Windows.Forms.Timer(this.components);
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.OffRadioButton);
            this.groupBox1.Controls.Add(this.OnRadioButton);
            this.groupBox1.Location = new System.Drawing.Point(12, 22);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(127, 112);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "ON/OFF";
            // 
            // OffRadioButton
            // 
            this.OffRadioButton.AutoSize = true;
            this.OffRadioButton.Location = new System.Drawing.Point(18, 69);
            this.OffRadioButton.Name = "OffRadioButton";
            this.OffRadioButton.Size = new System.Drawing.Size(45, 16);
            this.OffRadioButton.TabIndex = 1;
            this.OffRadioButton.TabStop = true;
            this.OffRadioButton.Text = "OFF";
            this.OffRadioButton.UseVisualStyleBackColor = true;
            // 
            // OnRadioButton
            // 
            this.OnRadioButton.AutoSize = true;
            this.OnRadioButton.Location = new System.Drawing.Point(18, 34);
            this.OnRadioButton.Name = "OnRadioButton";
            this.OnRadioButton.Size = new System.Drawing.Size(39, 16);
            this.OnRadioButton.TabIndex = 0;
            this.OnRadioButton.TabStop = true;
            this.OnRadioButton.Text = "ON";
            this.OnRadioButton.UseVisualStyleBackColor = true;
            // 
            // KeepCheckBox
            // 
            this.KeepCheckBox.AutoSize = true;
            this.KeepCheckBox.Location = new System.Drawing.Point(170, 56);
            this.KeepCheckBox.Name = "KeepCheckBox";
            this.KeepCheckBox.Size = new System.Drawing.Size(48, 16);
            this.KeepCheckBox.TabIndex = 1;
            this.KeepCheckBox.Text = "保持";
            this.KeepCheckBox.UseVisualStyleBackColor = true;
            // 
            // SetButton
            // 
            this.SetButton.Location = new System.Drawing.Point(163, 226);
            this.SetButton.Name = "SetButton";
            this.SetButton.Size = new System.Drawing.Size(60, 30);
            this.SetButton.TabIndex = 2;
            this.SetButton.Text = "設定";
            this.SetButton.UseVisualStyleBackColor = true;
            this.SetButton.Click += new System.EventHandler(this.SetButton_Click);
            // 
            // OnOffCanselButton
            // 
            this.OnOffCanselButton.Location = new System.Drawing.Point(222, 226);
            this.OnOffCanselButton.Name = "OnOffCanselButton";
            this.OnOffCanselButton.Size = new System.Drawing.Size(60, 30);
            this.OnOffCanselButton.TabIndex = 3;
            this.OnOffCanselButton.Text = "キャンセル";
            this.OnOffCanselButton.UseVisualStyleBackColor = true;
            this.OnOffCanselButton.Click += new System.EventHandler(this.OnOffCanselButton_Click);
            // 
            // SizeTimer
            // 
            this.SizeTimer.Interval = 500;
            this.SizeTimer.Tick += new System.EventHandler(this.SizeTimer_Tick);
            // 
            // BitActSetForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(294, 268);
            this.Controls.Add(this.OnOffCanselButton);
            this.Controls.Add(this.SetButton);
            this.Controls.Add(this.KeepCheckBox);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BitActSetForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "BitActSetForm";
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.BitActSetForm_FormClosing);
            this.Shown += new System.EventHandler(this.BitActSetForm_Shown);
            this.SizeChanged += new System.EventHandler(this.BitActSetForm_SizeChanged);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton OffRadioButton;
        private System.Windows.Forms.RadioButton OnRadioButton;
        private System.Windows.Forms.CheckBox KeepCheckBox;
        private System.Windows.Forms.Button SetButton;
        private System.Windows.Forms.Button OnOffCanselButton;
        private System.Windows.Forms.Timer SizeTimer;
    }
}
