namespace PltSim
{
    partial class BitOutPrptyForm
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

        #region Windows フォーム デザイナーで生成されたコード

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BitOutPrptyForm));
            this.BitOutTabControl = new System.Windows.Forms.TabControl();
            this.GeneTabPage = new System.Windows.Forms.TabPage();
            this.GeneCancelButton = new System.Windows.Forms.Button();
            this.GeneSetButton = new System.Windows.Forms.Button();
            this.OutKindGroupBox = new System.Windows.Forms.GroupBox();
            this.OthOutRadioButton = new System.Windows.Forms.RadioButton();
            this.HeaterRadioButton = new System.Windows.Forms.RadioButton();
            this.MotorRadioButton = new System.Windows.Forms.RadioButton();
            this.SolenoideRadioButton = new System.Windows.Forms.RadioButton();
            this.ValveRadioButton = new System.Windows.Forms.RadioButton();
            this.LampRadioButton = new System.Windows.Forms.RadioButton();
            this.IconTabPage = new System.Windows.Forms.TabPage();
            this.IconCancelButton = new System.Windows.Forms.Button();
            this.IconSetButton = new System.Windows.Forms.Button();
            this.BitIcon_PictureBox = new System.Windows.Forms.PictureBox();
            this.BitOutIcon_DataGridViewEx = new DataGridViewEx();
            this.SizeTimer = new System.Windows.Forms.Timer(this.components);
            this.BitOutTabControl.SuspendLayout();
            this.GeneTabPage.SuspendLayout();
            this.OutKindGroupBox.SuspendLayout();
            this.IconTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BitIcon_PictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BitOutIcon_DataGridViewEx)).BeginInit();
            this.SuspendLayout();
            // 
            // BitOutTabControl
            // 
            this.BitOutTabControl.Controls.Add(this.GeneTabPage);
            this.BitOutTabControl.Controls.Add(this.IconTabPage);
            this.BitOutTabControl.Location = new System.Drawing.Point(0, 0);
            this.BitOutTabControl.Name = "BitOutTabControl";
            this.BitOutTabControl.SelectedIndex = 0;
            this.BitOutTabControl.Size = new System.Drawing.Size(593, 415);
            this.BitOutTabControl.TabIndex = 0;
            this.BitOutTabControl.SelectedIndexChanged += new System.EventHandler(this.BitOutTabControl_SelectedIndexChanged);
            // 
            // GeneTabPage
            // 
            this.GeneTabPage.Controls.Add(this.GeneCancelButton);
            this.GeneTabPage.Controls.Add(this.GeneSetButton);
            this.GeneTabPage.Controls.Add(this.OutKindGroupBox);
            this.GeneTabPage.Location = new System.Drawing.Point(4, 22);
            this.GeneTabPage.Name = "GeneTabPage";
            this.GeneTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.GeneTabPage.Size = new System.Drawing.Size(585, 389);
            this.GeneTabPage.TabIndex = 0;
            this.GeneTabPage.Text = "全般";
            this.GeneTabPage.UseVisualStyleBackColor = true;
            // 
            // GeneCancelButton
            // 
            this.GeneCancelButton.Location = new System.Drawing.Point(509, 345);
            this.GeneCancelButton.Name = "GeneCancelButton";
            this.GeneCancelButton.Size = new System.Drawing.Size(60, 30);
            this.GeneCancelButton.TabIndex = 2;
            this.GeneCancelButton.Text = "キャンセル";
            this.GeneCancelButton.UseVisualStyleBackColor = true;
            this.GeneCancelButton.Click += new System.EventHandler(this.GeneCancelButton_Click);
            // 
            // GeneSetButton
            // 
            this.GeneSetButton.Location = new System.Drawing.Point(443, 345);
            this.GeneSetButton.Name = "GeneSetButton";
            this.GeneSetButton.Size = new System.Drawing.Size(60, 30);
            this.GeneSetButton.TabIndex = 1;
            this.GeneSetButton.Text = "設定";
            this.GeneSetButton.UseVisualStyleBackColor = true;
            this.GeneSetButton.Click += new System.EventHandler(this.GeneSetButton_Click);
            // 
            // OutKindGroupBox
            // 
            this.OutKindGroupBox.Controls.Add(this.OthOutRadioButton);
            this.OutKindGroupBox.Controls.Add(this.HeaterRadioButton);
            this.OutKindGroupBox.Controls.Add(this.MotorRadioButton);
            this.OutKindGroupBox.Controls.Add(this.SolenoideRadioButton);
            this.OutKindGroupBox.Controls.Add(this.ValveRadioButton);
            this.OutKindGroupBox.Controls.Add(this.LampRadioButton);
            this.OutKindGroupBox.Location = new System.Drawing.Point(14, 7);
            this.OutKindGroupBox.Name = "OutKindGroupBox";
            this.OutKindGroupBox.Size = new System.Drawing.Size(172, 233);
            this.OutKindGroupBox.TabIndex = 0;
            this.OutKindGroupBox.TabStop = false;
            this.OutKindGroupBox.Text = "種類";
            // 
            // OthOutRadioButton
            // 
            this.OthOutRadioButton.AutoSize = true;
            this.OthOutRadioButton.Location = new System.Drawing.Point(15, 189);
            this.OthOutRadioButton.Name = "OthOutRadioButton";
            this.OthOutRadioButton.Size = new System.Drawing.Size(54, 16);
            this.OthOutRadioButton.TabIndex = 5;
            this.OthOutRadioButton.TabStop = true;
            this.OthOutRadioButton.Text = "その他";
            this.OthOutRadioButton.UseVisualStyleBackColor = true;
            this.OthOutRadioButton.Click += new System.EventHandler(this.OthOutRadioButton_Click);
            // 
            // HeaterRadioButton
            // 
            this.HeaterRadioButton.AutoSize = true;
            this.HeaterRadioButton.Location = new System.Drawing.Point(15, 158);
            this.HeaterRadioButton.Name = "HeaterRadioButton";
            this.HeaterRadioButton.Size = new System.Drawing.Size(59, 16);
            this.HeaterRadioButton.TabIndex = 4;
            this.HeaterRadioButton.TabStop = true;
            this.HeaterRadioButton.Text = "ヒーター";
            this.HeaterRadioButton.UseVisualStyleBackColor = true;
            this.HeaterRadioButton.Click += new System.EventHandler(this.HeaterRadioButton_Click);
            // 
            // MotorRadioButton
            // 
            this.MotorRadioButton.AutoSize = true;
            this.MotorRadioButton.Location = new System.Drawing.Point(15, 127);
            this.MotorRadioButton.Name = "MotorRadioButton";
            this.MotorRadioButton.Size = new System.Drawing.Size(60, 16);
            this.MotorRadioButton.TabIndex = 3;
            this.MotorRadioButton.TabStop = true;
            this.MotorRadioButton.Text = "モーター";
            this.MotorRadioButton.UseVisualStyleBackColor = true;
            this.MotorRadioButton.Click += new System.EventHandler(this.MotorRadioButton_Click);
            // 
            // SolenoideRadioButton
            // 
            this.SolenoideRadioButton.AutoSize = true;
            this.SolenoideRadioButton.Location = new System.Drawing.Point(15, 96);
            this.SolenoideRadioButton.Name = "SolenoideRadioButton";
            this.SolenoideRadioButton.Size = new System.Drawing.Size(67, 16);
            this.SolenoideRadioButton.TabIndex = 2;
            this.SolenoideRadioButton.TabStop = true;
            this.SolenoideRadioButton.Text = "ソレノイド";
            this.SolenoideRadioButton.UseVisualStyleBackColor = true;
            this.SolenoideRadioButton.Click += new System.EventHandler(this.SolenoideRadioButton_Click);
            // 
            // ValveRadioButton
            // 
            this.ValveRadioButton.AutoSize = true;
            this.ValveRadioButton.Location = new System.Drawing.Point(15, 65);
            this.ValveRadioButton.Name = "ValveRadioButton";
            this.ValveRadioButton.Size = new System.Drawing.Size(59, 16);
            this.ValveRadioButton.TabIndex = 1;
            this.ValveRadioButton.TabStop = true;
            this.ValveRadioButton.Text = "電磁弁";
            this.ValveRadioButton.UseVisualStyleBackColor = true;
            this.ValveRadioButton.Click += new System.EventHandler(this.ValveRadioButton_Click);
            // 
            // LampRadioButton
            // 
            this.LampRadioButton.AutoSize = true;
            this.LampRadioButton.Location = new System.Drawing.Point(15, 34);
            this.LampRadioButton.Name = "LampRadioButton";
            this.LampRadioButton.Size = new System.Drawing.Size(59, 16);
            this.LampRadioButton.TabIndex = 0;
            this.LampRadioButton.TabStop = true;
            this.LampRadioButton.Text = "表示灯";
            this.LampRadioButton.UseVisualStyleBackColor = true;
            this.LampRadioButton.Click += new System.EventHandler(this.LampRadioButton_Click);
            // 
            // IconTabPage
            // 
            this.IconTabPage.Controls.Add(this.IconCancelButton);
            this.IconTabPage.Controls.Add(this.IconSetButton);
            this.IconTabPage.Controls.Add(this.BitIcon_PictureBox);
            this.IconTabPage.Controls.Add(this.BitOutIcon_DataGridViewEx);
            this.IconTabPage.Location = new System.Drawing.Point(4, 22);
            this.IconTabPage.Name = "IconTabPage";
            this.IconTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.IconTabPage.Size = new System.Drawing.Size(585, 389);
            this.IconTabPage.TabIndex = 1;
            this.IconTabPage.Text = "アイコン";
            this.IconTabPage.UseVisualStyleBackColor = true;
            // 
            // IconCancelButton
            // 
            this.IconCancelButton.Location = new System.Drawing.Point(509, 345);
            this.IconCancelButton.Name = "IconCancelButton";
            this.IconCancelButton.Size = new System.Drawing.Size(60, 30);
            this.IconCancelButton.TabIndex = 4;
            this.IconCancelButton.Text = "キャンセル";
            this.IconCancelButton.UseVisualStyleBackColor = true;
            this.IconCancelButton.Click += new System.EventHandler(this.IconCancelButton_Click);
            // 
            // IconSetButton
            // 
            this.IconSetButton.Location = new System.Drawing.Point(443, 345);
            this.IconSetButton.Name = "IconSetButton";
            this.IconSetButton.Size = new System.Drawing.Size(60, 30);
            this.IconSetButton.TabIndex = 3;
            this.IconSetButton.Text = "設定";
            this.IconSetButton.UseVisualStyleBackColor = true;
            this.IconSetButton.Click += new System.EventHandler(this.IconSetButton_Click);
            // 
            // BitIcon_PictureBox
            // 
            this.BitIcon_PictureBox.BackColor = System.Drawing.Color.White;
            this.BitIcon_PictureBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.BitIcon_PictureBox.Location = new System.Drawing.Point(35, 28);
            this.BitIcon_PictureBox.Name = "BitIcon_PictureBox";
            this.BitIcon_PictureBox.Size = new System.Drawing.Size(32, 32);
            this.BitIcon_PictureBox.TabIndex = 0;
            this.BitIcon_PictureBox.TabStop = false;
            // 
            // BitOutIcon_DataGridViewEx
            // 
            this.BitOutIcon_DataGridViewEx.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.BitOutIcon_DataGridViewEx.Location = new System.Drawing.Point(110, 28);
            this.BitOutIcon_DataGridViewEx.Name = "BitOutIcon_DataGridViewEx";
            this.BitOutIcon_DataGridViewEx.RowTemplate.Height = 21;
            this.BitOutIcon_DataGridViewEx.Size = new System.Drawing.Size(103, 336);
            this.BitOutIcon_DataGridViewEx.TabIndex = 1;
            this.BitOutIcon_DataGridViewEx.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.BitOutIcon_DataGridViewEx_CellMouseClick);
            this.BitOutIcon_DataGridViewEx.Click += new System.EventHandler(this.BitOutIcon_DataGridViewEx_Click);
            // 
            // SizeTimer
            // 
            this.SizeTimer.Interval = 500;
            this.SizeTimer.Tick += new System.EventHandler(this.SizeTimer_Tick);
            // 
            // BitOutPrptyForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.ClientSize = new System.Drawing.Size(594, 418);
            this.Controls.Add(this.BitOutTabControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BitOutPrptyForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "BitOutPrptyForm";
            this.TopMost = true;
            this.SizeChanged += new System.EventHandler(this.BitOutPrptyForm_SizeChanged);
            this.Shown += new System.EventHandler(this.BitOutPrptyForm_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.BitOutPrptyForm_FormClosing);
            this.BitOutTabControl.ResumeLayout(false);
            this.GeneTabPage.ResumeLayout(false);
            this.OutKindGroupBox.ResumeLayout(false);
            this.OutKindGroupBox.PerformLayout();
            this.IconTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.BitIcon_PictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BitOutIcon_DataGridViewEx)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl BitOutTabControl;
        private System.Windows.Forms.TabPage GeneTabPage;
        private System.Windows.Forms.TabPage IconTabPage;
        private System.Windows.Forms.GroupBox OutKindGroupBox;
        private System.Windows.Forms.RadioButton LampRadioButton;
        private System.Windows.Forms.RadioButton OthOutRadioButton;
        private System.Windows.Forms.RadioButton HeaterRadioButton;
        private System.Windows.Forms.RadioButton MotorRadioButton;
        private System.Windows.Forms.RadioButton SolenoideRadioButton;
        private System.Windows.Forms.RadioButton ValveRadioButton;
        private System.Windows.Forms.Button GeneCancelButton;
        private System.Windows.Forms.Button GeneSetButton;
        private DataGridViewEx BitOutIcon_DataGridViewEx;
        private System.Windows.Forms.PictureBox BitIcon_PictureBox;
        private System.Windows.Forms.Button IconCancelButton;
        private System.Windows.Forms.Button IconSetButton;
        private System.Windows.Forms.Timer SizeTimer;
    }
}
