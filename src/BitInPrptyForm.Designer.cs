namespace PltSim
{
    partial class BitInPrptyForm
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components              = new System.ComponentModel.Container();
            this.BitInTabControl         = new System.Windows.Forms.TabControl();
            this.GeneralTabPage          = new System.Windows.Forms.TabPage();
            this.GeneCancelButton        = new System.Windows.Forms.Button();
            this.GeneSetbutton           = new System.Windows.Forms.Button();
            this.CS_GroupBox             = new System.Windows.Forms.GroupBox();
            this.NewCupButton            = new System.Windows.Forms.Button();
            this.CupNmbComboBox          = new System.Windows.Forms.ComboBox();
            this.label1                  = new System.Windows.Forms.Label();
            this.SpRtnRadioButton        = new System.Windows.Forms.RadioButton();
            this.NotchRadioButton        = new System.Windows.Forms.RadioButton();
            this.PB_GroupBox             = new System.Windows.Forms.GroupBox();
            this.MomeContnRadioButton    = new System.Windows.Forms.RadioButton();
            this.AltRadioButton          = new System.Windows.Forms.RadioButton();
            this.MomeRadioButton         = new System.Windows.Forms.RadioButton();
            this.Syurui_GroupBox         = new System.Windows.Forms.GroupBox();
            this.Oth_RadioButton         = new System.Windows.Forms.RadioButton();
            this.LS_RadioButton          = new System.Windows.Forms.RadioButton();
            this.CS_RradioButton         = new System.Windows.Forms.RadioButton();
            this.PB_RadioButton          = new System.Windows.Forms.RadioButton();
            this.IconTabPage             = new System.Windows.Forms.TabPage();
            this.IconCancelButton        = new System.Windows.Forms.Button();
            this.IconSetButton           = new System.Windows.Forms.Button();
            this.BitInIcon_DataGridViewEx = new DataGridViewEx();
            this.BitIcon_PictureBox      = new System.Windows.Forms.PictureBox();
            this.SizeTimer               = new System.Windows.Forms.Timer(this.components);
            this.BitInTabControl.SuspendLayout();
            this.GeneralTabPage.SuspendLayout();
            this.CS_GroupBox.SuspendLayout();
            this.PB_GroupBox.SuspendLayout();
            this.Syurui_GroupBox.SuspendLayout();
            this.IconTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BitInIcon_DataGridViewEx)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BitIcon_PictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // BitInTabControl
            // 
            this.BitInTabControl.Controls.Add(this.GeneralTabPage);
            this.BitInTabControl.Controls.Add(this.IconTabPage);
            this.BitInTabControl.Location = new System.Drawing.Point(0, 0);
            this.BitInTabControl.Name = "BitInTabControl";
            this.BitInTabControl.SelectedIndex = 0;
            this.BitInTabControl.Size = new System.Drawing.Size(593, 415);
            this.BitInTabControl.TabIndex = 0;
            this.BitInTabControl.SelectedIndexChanged += new System.EventHandler(this.BitInTabControl_SelectedIndexChanged);
            // 
            // GeneralTabPage
            // 
            this.GeneralTabPage.Controls.Add(this.GeneCancelButton);
            this.GeneralTabPage.Controls.Add(this.GeneSetbutton);
            this.GeneralTabPage.Controls.Add(this.CS_GroupBox);
            this.GeneralTabPage.Controls.Add(this.PB_GroupBox);
            this.GeneralTabPage.Controls.Add(this.Syurui_GroupBox);
            this.GeneralTabPage.Location = new System.Drawing.Point(4, 22);
            this.GeneralTabPage.Name = "GeneralTabPage";
            this.GeneralTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.GeneralTabPage.Size = new System.Drawing.Size(585, 389);
            this.GeneralTabPage.TabIndex = 0;
            this.GeneralTabPage.Text = "全般";
            this.GeneralTabPage.UseVisualStyleBackColor = true;
            // 
            // GeneCancelButton
            // 
            this.GeneCancelButton.Location = new System.Drawing.Point(509, 345);
            this.GeneCancelButton.Name = "GeneCancelButton";
            this.GeneCancelButton.Size = new System.Drawing.Size(60, 30);
            this.GeneCancelButton.TabIndex = 6;
            this.GeneCancelButton.Text = "キャンセル";
            this.GeneCancelButton.UseVisualStyleBackColor = true;
            this.GeneCancelButton.Click += new System.EventHandler(this.GeneCancelButton_Click);
            // 
            // GeneSetbutton
            // 
            this.GeneSetbutton.Location = new System.Drawing.Point(443, 345);
            this.GeneSetbutton.Name = "GeneSetbutton";
            this.GeneSetbutton.Size = new System.Drawing.Size(60, 30);
            this.GeneSetbutton.TabIndex = 5;
            this.GeneSetbutton.Text = "設定";
            this.GeneSetbutton.UseVisualStyleBackColor = true;
            this.GeneSetbutton.Click += new System.EventHandler(this.GeneSetbutton_Click);
            // 
            // CS_GroupBox
            // 
            this.CS_GroupBox.Controls.Add(this.NewCupButton);
            this.CS_GroupBox.Controls.Add(this.CupNmbComboBox);
            this.CS_GroupBox.Controls.Add(this.label1);
            this.CS_GroupBox.Controls.Add(this.SpRtnRadioButton);
            this.CS_GroupBox.Controls.Add(this.NotchRadioButton);
            this.CS_GroupBox.Location = new System.Drawing.Point(320, 158);
            this.CS_GroupBox.Name = "CS_GroupBox";
            this.CS_GroupBox.Size = new System.Drawing.Size(251, 160);
            this.CS_GroupBox.TabIndex = 2;
            this.CS_GroupBox.TabStop = false;
            this.CS_GroupBox.Text = "セレクタスイッチ";
            // 
            // NewCupButton
            // 
            this.NewCupButton.Location = new System.Drawing.Point(161, 107);
            this.NewCupButton.Name = "NewCupButton";
            this.NewCupButton.Size = new System.Drawing.Size(60, 30);
            this.NewCupButton.TabIndex = 4;
            this.NewCupButton.Text = "新規";
            this.NewCupButton.UseVisualStyleBackColor = true;
            this.NewCupButton.Click += new System.EventHandler(this.NewCupButton_Click);
            // 
            // CupNmbComboBox
            // 
            this.CupNmbComboBox.FormattingEnabled = true;
            this.CupNmbComboBox.Location = new System.Drawing.Point(67, 107);
            this.CupNmbComboBox.Name = "CupNmbComboBox";
            this.CupNmbComboBox.Size = new System.Drawing.Size(72, 20);
            this.CupNmbComboBox.TabIndex = 3;
            this.CupNmbComboBox.Click += new System.EventHandler(this.CupNmbComboBox_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(20, 110);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 12);
            this.label1.TabIndex = 2;
            this.label1.Text = "組番号";
            // 
            // SpRtnRadioButton
            // 
            this.SpRtnRadioButton.AutoSize = true;
            this.SpRtnRadioButton.Location = new System.Drawing.Point(17, 65);
            this.SpRtnRadioButton.Name = "SpRtnRadioButton";
            this.SpRtnRadioButton.Size = new System.Drawing.Size(100, 16);
            this.SpRtnRadioButton.TabIndex = 1;
            this.SpRtnRadioButton.TabStop = true;
            this.SpRtnRadioButton.Text = "スプリングリターン";
            this.SpRtnRadioButton.UseVisualStyleBackColor = true;
            this.SpRtnRadioButton.Click += new System.EventHandler(this.SpRtnRadioButton_Click);
            // 
            // NotchRadioButton
            // 
            this.NotchRadioButton.AutoSize = true;
            this.NotchRadioButton.Location = new System.Drawing.Point(17, 34);
            this.NotchRadioButton.Name = "NotchRadioButton";
            this.NotchRadioButton.Size = new System.Drawing.Size(83, 16);
            this.NotchRadioButton.TabIndex = 0;
            this.NotchRadioButton.TabStop = true;
            this.NotchRadioButton.Text = "各ノッチ停止";
            this.NotchRadioButton.UseVisualStyleBackColor = true;
            this.NotchRadioButton.Click += new System.EventHandler(this.NotchRadioButton_Click);
            // 
            // PB_GroupBox
            // 
            this.PB_GroupBox.Controls.Add(this.MomeContnRadioButton);
            this.PB_GroupBox.Controls.Add(this.AltRadioButton);
            this.PB_GroupBox.Controls.Add(this.MomeRadioButton);
            this.PB_GroupBox.Location = new System.Drawing.Point(320, 7);
            this.PB_GroupBox.Name = "PB_GroupBox";
            this.PB_GroupBox.Size = new System.Drawing.Size(251, 145);
            this.PB_GroupBox.TabIndex = 1;
            this.PB_GroupBox.TabStop = false;
            this.PB_GroupBox.Text = "押ボタンスイッチ";
            // 
            // MomeContnRadioButton
            // 
            this.MomeContnRadioButton.AutoSize = true;
            this.MomeContnRadioButton.Location = new System.Drawing.Point(17, 65);
            this.MomeContnRadioButton.Name = "MomeContnRadioButton";
            this.MomeContnRadioButton.Size = new System.Drawing.Size(159, 16);
            this.MomeContnRadioButton.TabIndex = 2;
            this.MomeContnRadioButton.TabStop = true;
            this.MomeContnRadioButton.Text = "モーメンタリー(押し続け使用)";
            this.MomeContnRadioButton.UseVisualStyleBackColor = true;
            this.MomeContnRadioButton.Click += new System.EventHandler(this.MomeContnRadioButton_Click);
            // 
            // AltRadioButton
            // 
            this.AltRadioButton.AutoSize = true;
            this.AltRadioButton.Location = new System.Drawing.Point(17, 96);
            this.AltRadioButton.Name = "AltRadioButton";
            this.AltRadioButton.Size = new System.Drawing.Size(77, 16);
            this.AltRadioButton.TabIndex = 1;
            this.AltRadioButton.TabStop = true;
            this.AltRadioButton.Text = "オルタネイト";
            this.AltRadioButton.UseVisualStyleBackColor = true;
            this.AltRadioButton.Click += new System.EventHandler(this.AltRadioButton_Click);
            // 
            // MomeRadioButton
            // 
            this.MomeRadioButton.AutoSize = true;
            this.MomeRadioButton.Location = new System.Drawing.Point(17, 34);
            this.MomeRadioButton.Name = "MomeRadioButton";
            this.MomeRadioButton.Size = new System.Drawing.Size(84, 16);
            this.MomeRadioButton.TabIndex = 0;
            this.MomeRadioButton.TabStop = true;
            this.MomeRadioButton.Text = "モーメンタリー";
            this.MomeRadioButton.UseVisualStyleBackColor = true;
            this.MomeRadioButton.Click += new System.EventHandler(this.MomeRadioButton_Click);
            // 
            // Syurui_GroupBox
            // 
            this.Syurui_GroupBox.Controls.Add(this.Oth_RadioButton);
            this.Syurui_GroupBox.Controls.Add(this.LS_RadioButton);
            this.Syurui_GroupBox.Controls.Add(this.CS_RradioButton);
            this.Syurui_GroupBox.Controls.Add(this.PB_RadioButton);
            this.Syurui_GroupBox.Location = new System.Drawing.Point(14, 7);
            this.Syurui_GroupBox.Name = "Syurui_GroupBox";
            this.Syurui_GroupBox.Size = new System.Drawing.Size(292, 169);
            this.Syurui_GroupBox.TabIndex = 0;
            this.Syurui_GroupBox.TabStop = false;
            this.Syurui_GroupBox.Text = "種類";
            // 
            // Oth_RadioButton
            // 
            this.Oth_RadioButton.AutoSize = true;
            this.Oth_RadioButton.Location = new System.Drawing.Point(15, 127);
            this.Oth_RadioButton.Name = "Oth_RadioButton";
            this.Oth_RadioButton.Size = new System.Drawing.Size(54, 16);
            this.Oth_RadioButton.TabIndex = 3;
            this.Oth_RadioButton.TabStop = true;
            this.Oth_RadioButton.Text = "その他";
            this.Oth_RadioButton.UseVisualStyleBackColor = true;
            this.Oth_RadioButton.Click += new System.EventHandler(this.Oth_RadioButton_Click);
            // 
            // LS_RadioButton
            // 
            this.LS_RadioButton.AutoSize = true;
            this.LS_RadioButton.Location = new System.Drawing.Point(15, 96);
            this.LS_RadioButton.Name = "LS_RadioButton";
            this.LS_RadioButton.Size = new System.Drawing.Size(274, 16);
            this.LS_RadioButton.TabIndex = 2;
            this.LS_RadioButton.TabStop = true;
            this.LS_RadioButton.Text = "センサー（リミットスイッチ、光電センサー、近接スイッチ）";
            this.LS_RadioButton.UseVisualStyleBackColor = true;
            this.LS_RadioButton.Click += new System.EventHandler(this.LS_RadioButton_Click);
            // 
            // CS_RradioButton
            // 
            this.CS_RradioButton.AutoSize = true;
            this.CS_RradioButton.Location = new System.Drawing.Point(15, 65);
            this.CS_RradioButton.Name = "CS_RradioButton";
            this.CS_RradioButton.Size = new System.Drawing.Size(92, 16);
            this.CS_RradioButton.TabIndex = 1;
            this.CS_RradioButton.TabStop = true;
            this.CS_RradioButton.Text = "セレクタスイッチ";
            this.CS_RradioButton.UseVisualStyleBackColor = true;
            this.CS_RradioButton.Click += new System.EventHandler(this.CS_RradioButton_Click);
            // 
            // PB_RadioButton
            // 
            this.PB_RadioButton.AutoSize = true;
            this.PB_RadioButton.Location = new System.Drawing.Point(15, 34);
            this.PB_RadioButton.Name = "PB_RadioButton";
            this.PB_RadioButton.Size = new System.Drawing.Size(96, 16);
            this.PB_RadioButton.TabIndex = 0;
            this.PB_RadioButton.TabStop = true;
            this.PB_RadioButton.Text = "押ボタンスイッチ";
            this.PB_RadioButton.UseVisualStyleBackColor = true;
            this.PB_RadioButton.Click += new System.EventHandler(this.PB_RadioButton_Click);
            // 
            // IconTabPage
            // 
            this.IconTabPage.Controls.Add(this.IconCancelButton);
            this.IconTabPage.Controls.Add(this.IconSetButton);
            this.IconTabPage.Controls.Add(this.BitInIcon_DataGridViewEx);
            this.IconTabPage.Controls.Add(this.BitIcon_PictureBox);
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
            this.IconCancelButton.TabIndex = 6;
            this.IconCancelButton.Text = "キャンセル";
            this.IconCancelButton.UseVisualStyleBackColor = true;
            this.IconCancelButton.Click += new System.EventHandler(this.IconCancelButton_Click);
            // 
            // IconSetButton
            // 
            this.IconSetButton.Location = new System.Drawing.Point(443, 345);
            this.IconSetButton.Name = "IconSetButton";
            this.IconSetButton.Size = new System.Drawing.Size(60, 30);
            this.IconSetButton.TabIndex = 5;
            this.IconSetButton.Text = "設定";
            this.IconSetButton.UseVisualStyleBackColor = true;
            this.IconSetButton.Click += new System.EventHandler(this.IconSetButton_Click);
            // 
            // BitInIcon_DataGridViewEx
            // 
            this.BitInIcon_DataGridViewEx.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.BitInIcon_DataGridViewEx.Location = new System.Drawing.Point(109, 27);
            this.BitInIcon_DataGridViewEx.Name = "BitInIcon_DataGridViewEx";
            this.BitInIcon_DataGridViewEx.RowTemplate.Height = 21;
            this.BitInIcon_DataGridViewEx.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.BitInIcon_DataGridViewEx.Size = new System.Drawing.Size(103, 336);
            this.BitInIcon_DataGridViewEx.TabIndex = 1;
            this.BitInIcon_DataGridViewEx.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.BitInIcon_DataGridViewEx_CellMouseClick);
            this.BitInIcon_DataGridViewEx.Click += new System.EventHandler(this.BitInIcon_DataGridViewEx_Click);
            // 
            // BitIcon_PictureBox
            // 
            this.BitIcon_PictureBox.BackColor = System.Drawing.Color.White;
            this.BitIcon_PictureBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.BitIcon_PictureBox.Location = new System.Drawing.Point(30, 45);
            this.BitIcon_PictureBox.Name = "BitIcon_PictureBox";
            this.BitIcon_PictureBox.Size = new System.Drawing.Size(32, 32);
            this.BitIcon_PictureBox.TabIndex = 0;
            this.BitIcon_PictureBox.TabStop = false;
            // 
            // SizeTimer
            // 
            this.SizeTimer.Interval = 500;
            this.SizeTimer.Tick += new System.EventHandler(this.SizeTimer_Tick);
            // 
            // BitInPrptyForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.ClientSize = new System.Drawing.Size(594, 418);
            this.Controls.Add(this.BitInTabControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BitInPrptyForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "BitInPrptyForm";
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.BitInPrptyForm_FormClosing);
            this.Shown += new System.EventHandler(this.BitInPrptyForm_Shown);
            this.SizeChanged += new System.EventHandler(this.BitInPrptyForm_SizeChanged);
            this.BitInTabControl.ResumeLayout(false);
            this.GeneralTabPage.ResumeLayout(false);
            this.CS_GroupBox.ResumeLayout(false);
            this.CS_GroupBox.PerformLayout();
            this.PB_GroupBox.ResumeLayout(false);
            this.PB_GroupBox.PerformLayout();
            this.Syurui_GroupBox.ResumeLayout(false);
            this.Syurui_GroupBox.PerformLayout();
            this.IconTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.BitInIcon_DataGridViewEx)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BitIcon_PictureBox)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl BitInTabControl;
        private System.Windows.Forms.TabPage GeneralTabPage;
        private System.Windows.Forms.TabPage IconTabPage;
        private System.Windows.Forms.GroupBox Syurui_GroupBox;
        private System.Windows.Forms.RadioButton LS_RadioButton;
        private System.Windows.Forms.RadioButton CS_RradioButton;
        private System.Windows.Forms.RadioButton PB_RadioButton;
        private System.Windows.Forms.GroupBox PB_GroupBox;
        private System.Windows.Forms.GroupBox CS_GroupBox;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.RadioButton SpRtnRadioButton;
        private System.Windows.Forms.RadioButton NotchRadioButton;
        private System.Windows.Forms.RadioButton AltRadioButton;
        private System.Windows.Forms.RadioButton MomeRadioButton;
        private System.Windows.Forms.Button NewCupButton;
        private System.Windows.Forms.ComboBox CupNmbComboBox;
        private DataGridViewEx BitInIcon_DataGridViewEx;
        private System.Windows.Forms.PictureBox BitIcon_PictureBox;
        private System.Windows.Forms.Button GeneCancelButton;
        private System.Windows.Forms.Button GeneSetbutton;
        private System.Windows.Forms.Button IconCancelButton;
        private System.Windows.Forms.Button IconSetButton;
        private System.Windows.Forms.RadioButton Oth_RadioButton;
        private System.Windows.Forms.RadioButton MomeContnRadioButton;
        private System.Windows.Forms.Timer SizeTimer;
    }
}
