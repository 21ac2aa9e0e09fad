namespace PltSim
{
    partial class Mogi_ActDefForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Mogi_ActDefForm));
            this.ExplanTextBox = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.Mogi_NameTextBox = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.Mogi_ActViewPanel = new System.Windows.Forms.Panel();
            this.Mogi_ActPictureBox = new System.Windows.Forms.PictureBox();
            this.SaveButton = new System.Windows.Forms.Button();
            this.MogiCancelButton = new System.Windows.Forms.Button();
            this.EraseButton = new System.Windows.Forms.Button();
            this.DelButton = new System.Windows.Forms.Button();
            this.InsButton = new System.Windows.Forms.Button();
            this.DspInitTimer = new System.Windows.Forms.Timer(this.components);
            this.AutoLinkSetTimer = new System.Windows.Forms.Timer(this.components);
            this.UnDoButton = new System.Windows.Forms.Button();
            this.Dousa_PictureBox = new System.Windows.Forms.PictureBox();
            this.Harituke_Button = new System.Windows.Forms.Button();
            this.CopyButton = new System.Windows.Forms.Button();
            this.DspDelayTimer = new System.Windows.Forms.Timer(this.components);
            this.SearchButton = new System.Windows.Forms.Button();
            this.TopMostClearTimer = new System.Windows.Forms.Timer(this.components);
            this.PaintDelayTimer = new System.Windows.Forms.Timer(this.components);
            this.SizeTimer = new System.Windows.Forms.Timer(this.components);
            this.PrintButton = new System.Windows.Forms.Button();
            this.Mogi_ActViewPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Mogi_ActPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Dousa_PictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // ExplanTextBox
            // 
            this.ExplanTextBox.Location = new System.Drawing.Point(404, 37);
            this.ExplanTextBox.Name = "ExplanTextBox";
            this.ExplanTextBox.Size = new System.Drawing.Size(605, 19);
            this.ExplanTextBox.TabIndex = 7;
            this.ExplanTextBox.Click += new System.EventHandler(this.ExplanTextBox_Click);
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.SystemColors.ControlDark;
            this.label2.ForeColor = System.Drawing.SystemColors.Window;
            this.label2.Location = new System.Drawing.Point(339, 36);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(60, 20);
            this.label2.TabIndex = 6;
            this.label2.Text = "説明";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Mogi_NameTextBox
            // 
            this.Mogi_NameTextBox.Location = new System.Drawing.Point(101, 37);
            this.Mogi_NameTextBox.Name = "Mogi_NameTextBox";
            this.Mogi_NameTextBox.Size = new System.Drawing.Size(205, 19);
            this.Mogi_NameTextBox.TabIndex = 5;
            this.Mogi_NameTextBox.Click += new System.EventHandler(this.Mogi_NameTextBox_Click);
            this.Mogi_NameTextBox.TextChanged += new System.EventHandler(this.Mogi_NameTextBox_TextChanged);
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.SystemColors.ControlDark;
            this.label1.ForeColor = System.Drawing.SystemColors.Window;
            this.label1.Location = new System.Drawing.Point(8, 36);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(89, 20);
            this.label1.TabIndex = 4;
            this.label1.Text = "模擬動作設定名";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Mogi_ActViewPanel
            // 
            this.Mogi_ActViewPanel.AutoScroll = true;
            this.Mogi_ActViewPanel.BackColor = System.Drawing.SystemColors.ControlDark;
            this.Mogi_ActViewPanel.Controls.Add(this.Mogi_ActPictureBox);
            this.Mogi_ActViewPanel.Location = new System.Drawing.Point(7, 61);
            this.Mogi_ActViewPanel.Name = "Mogi_ActViewPanel";
            this.Mogi_ActViewPanel.Size = new System.Drawing.Size(1002, 518);
            this.Mogi_ActViewPanel.TabIndex = 8;
            // 
            // Mogi_ActPictureBox
            // 
            this.Mogi_ActPictureBox.BackColor = System.Drawing.Color.White;
            this.Mogi_ActPictureBox.Location = new System.Drawing.Point(23, 20);
            this.Mogi_ActPictureBox.Name = "Mogi_ActPictureBox";
            this.Mogi_ActPictureBox.Size = new System.Drawing.Size(713, 398);
            this.Mogi_ActPictureBox.TabIndex = 0;
            this.Mogi_ActPictureBox.TabStop = false;
            this.Mogi_ActPictureBox.Click += new System.EventHandler(this.Mogi_ActPictureBox_Click);
            this.Mogi_ActPictureBox.Paint += new System.Windows.Forms.PaintEventHandler(this.Mogi_ActPictureBox_Paint);
            this.Mogi_ActPictureBox.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Mogi_ActPictureBox_MouseClick);
            this.Mogi_ActPictureBox.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.Mogi_ActPictureBox_MouseDoubleClick);
            // 
            // SaveButton
            // 
            this.SaveButton.Location = new System.Drawing.Point(0, 0);
            this.SaveButton.Name = "SaveButton";
            this.SaveButton.Size = new System.Drawing.Size(60, 30);
            this.SaveButton.TabIndex = 9;
            this.SaveButton.Text = "適用";
            this.SaveButton.UseVisualStyleBackColor = true;
            this.SaveButton.Click += new System.EventHandler(this.SaveButton_Click);
            // 
            // MogiCancelButton
            // 
            this.MogiCancelButton.Location = new System.Drawing.Point(59, 0);
            this.MogiCancelButton.Name = "MogiCancelButton";
            this.MogiCancelButton.Size = new System.Drawing.Size(60, 30);
            this.MogiCancelButton.TabIndex = 10;
            this.MogiCancelButton.Text = "閉じる";
            this.MogiCancelButton.UseVisualStyleBackColor = true;
            this.MogiCancelButton.Click += new System.EventHandler(this.MogiCancelButton_Click);
            // 
            // EraseButton
            // 
            this.EraseButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.EraseButton.Location = new System.Drawing.Point(899, 0);
            this.EraseButton.Name = "EraseButton";
            this.EraseButton.Size = new System.Drawing.Size(60, 30);
            this.EraseButton.TabIndex = 12;
            this.EraseButton.Text = "ｾﾙ消去";
            this.EraseButton.UseVisualStyleBackColor = true;
            this.EraseButton.Click += new System.EventHandler(this.EraseButton_Click);
            // 
            // DelButton
            // 
            this.DelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.DelButton.Location = new System.Drawing.Point(840, 0);
            this.DelButton.Name = "DelButton";
            this.DelButton.Size = new System.Drawing.Size(60, 30);
            this.DelButton.TabIndex = 13;
            this.DelButton.Text = "削除";
            this.DelButton.UseVisualStyleBackColor = true;
            this.DelButton.Click += new System.EventHandler(this.DelButton_Click);
            // 
            // InsButton
            // 
            this.InsButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.InsButton.Location = new System.Drawing.Point(781, 0);
            this.InsButton.Name = "InsButton";
            this.InsButton.Size = new System.Drawing.Size(60, 30);
            this.InsButton.TabIndex = 14;
            this.InsButton.Text = "挿入";
            this.InsButton.UseVisualStyleBackColor = true;
            this.InsButton.Click += new System.EventHandler(this.InsButton_Click);
            // 
            // DspInitTimer
            // 
            this.DspInitTimer.Interval = 10;
            this.DspInitTimer.Tick += new System.EventHandler(this.DspInitTimer_Tick);
            // 
            // AutoLinkSetTimer
            // 
            this.AutoLinkSetTimer.Interval = 10;
            this.AutoLinkSetTimer.Tick += new System.EventHandler(this.AutoLinkSetTimer_Tick);
            // 
            // UnDoButton
            // 
            this.UnDoButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.UnDoButton.Location = new System.Drawing.Point(957, 0);
            this.UnDoButton.Name = "UnDoButton";
            this.UnDoButton.Size = new System.Drawing.Size(60, 30);
            this.UnDoButton.TabIndex = 15;
            this.UnDoButton.Text = "元に戻す";
            this.UnDoButton.UseVisualStyleBackColor = true;
            this.UnDoButton.Click += new System.EventHandler(this.UnDoButton_Click);
            // 
            // Dousa_PictureBox
            // 
            this.Dousa_PictureBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Dousa_PictureBox.Location = new System.Drawing.Point(117, 0);
            this.Dousa_PictureBox.Name = "Dousa_PictureBox";
            this.Dousa_PictureBox.Size = new System.Drawing.Size(428, 30);
            this.Dousa_PictureBox.TabIndex = 11;
            this.Dousa_PictureBox.TabStop = false;
            this.Dousa_PictureBox.Paint += new System.Windows.Forms.PaintEventHandler(this.Dousa_PictureBox_Paint);
            // 
            // Harituke_Button
            // 
            this.Harituke_Button.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Harituke_Button.Location = new System.Drawing.Point(722, 0);
            this.Harituke_Button.Name = "Harituke_Button";
            this.Harituke_Button.Size = new System.Drawing.Size(60, 30);
            this.Harituke_Button.TabIndex = 16;
            this.Harituke_Button.Text = "貼付";
            this.Harituke_Button.UseVisualStyleBackColor = true;
            this.Harituke_Button.Click += new System.EventHandler(this.Harituke_Button_Click);
            // 
            // CopyButton
            // 
            this.CopyButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.CopyButton.Location = new System.Drawing.Point(663, 0);
            this.CopyButton.Name = "CopyButton";
            this.CopyButton.Size = new System.Drawing.Size(60, 30);
            this.CopyButton.TabIndex = 17;
            this.CopyButton.Text = "コピー";
            this.CopyButton.UseVisualStyleBackColor = true;
            this.CopyButton.Click += new System.EventHandler(this.CopyButton_Click);
            // 
            // DspDelayTimer
            // 
            this.DspDelayTimer.Interval = 10;
            this.DspDelayTimer.Tick += new System.EventHandler(this.DspDelayTimer_Tick);
            // 
            // SearchButton
            // 
            this.SearchButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.SearchButton.Location = new System.Drawing.Point(604, 0);
            this.SearchButton.Name = "SearchButton";
            this.SearchButton.Size = new System.Drawing.Size(60, 30);
            this.SearchButton.TabIndex = 18;
            this.SearchButton.Text = "検索";
            this.SearchButton.UseVisualStyleBackColor = true;
            this.SearchButton.Click += new System.EventHandler(this.SearchButton_Click);
            // 
            // TopMostClearTimer
            // 
            this.TopMostClearTimer.Interval = 500;
            this.TopMostClearTimer.Tick += new System.EventHandler(this.TopMostClearTimer_Tick);
            // 
            // PaintDelayTimer
            // 
            this.PaintDelayTimer.Interval = 10;
            this.PaintDelayTimer.Tick += new System.EventHandler(this.PaintDelayTimer_Tick);
            // 
            // SizeTimer
            // 
            this.SizeTimer.Interval = 500;
            this.SizeTimer.Tick += new System.EventHandler(this.SizeTimer_Tick);
            // 
            // PrintButton
            // 
            this.PrintButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.PrintButton.Location = new System.Drawing.Point(545, 0);
            this.PrintButton.Name = "PrintButton";
            this.PrintButton.Size = new System.Drawing.Size(60, 30);
            this.PrintButton.TabIndex = 19;
            this.PrintButton.Text = "印刷";
            this.PrintButton.UseVisualStyleBackColor = true;
            this.PrintButton.Click += new System.EventHandler(this.PrintButton_Click);
            // 
            // Mogi_ActDefForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.ClientSize = new System.Drawing.Size(1018, 585);
            this.Controls.Add(this.PrintButton);
            this.Controls.Add(this.SearchButton);
            this.Controls.Add(this.CopyButton);
            this.Controls.Add(this.Harituke_Button);
            this.Controls.Add(this.UnDoButton);
            this.Controls.Add(this.InsButton);
            this.Controls.Add(this.DelButton);
            this.Controls.Add(this.EraseButton);
            this.Controls.Add(this.MogiCancelButton);
            this.Controls.Add(this.SaveButton);
            this.Controls.Add(this.Dousa_PictureBox);
            this.Controls.Add(this.Mogi_ActViewPanel);
            this.Controls.Add(this.ExplanTextBox);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.Mogi_NameTextBox);
            this.Controls.Add(this.label1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Mogi_ActDefForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Mogi_ActDefForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Mogi_ActDefForm_FormClosing);
            this.Load += new System.EventHandler(this.Mogi_ActDefForm_Load);
            this.Shown += new System.EventHandler(this.Mogi_ActDefForm_Shown);
            this.ClientSizeChanged += new System.EventHandler(this.Mogi_ActDefForm_ClientSizeChanged);
            this.SizeChanged += new System.EventHandler(this.Mogi_ActDefForm_SizeChanged);
            this.Click += new System.EventHandler(this.Mogi_ActDefForm_Click);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Mogi_ActDefForm_KeyPress);
            this.Leave += new System.EventHandler(this.Mogi_ActDefForm_Leave);
            this.Mogi_ActViewPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Mogi_ActPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Dousa_PictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.TextBox ExplanTextBox;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox Mogi_NameTextBox;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel Mogi_ActViewPanel;
        private System.Windows.Forms.PictureBox Mogi_ActPictureBox;
        private System.Windows.Forms.Button SaveButton;
        private System.Windows.Forms.Button MogiCancelButton;
        private System.Windows.Forms.PictureBox Dousa_PictureBox;
        private System.Windows.Forms.Button EraseButton;
        private System.Windows.Forms.Button DelButton;
        private System.Windows.Forms.Button InsButton;
        private System.Windows.Forms.Timer DspInitTimer;
        private System.Windows.Forms.Timer AutoLinkSetTimer;
        private System.Windows.Forms.Button UnDoButton;
        private System.Windows.Forms.Button Harituke_Button;
        private System.Windows.Forms.Button CopyButton;
        private System.Windows.Forms.Timer DspDelayTimer;
        private System.Windows.Forms.Button SearchButton;
        private System.Windows.Forms.Timer TopMostClearTimer;
        private System.Windows.Forms.Timer PaintDelayTimer;
        private System.Windows.Forms.Timer SizeTimer;
        private System.Windows.Forms.Button PrintButton;
    }
}
