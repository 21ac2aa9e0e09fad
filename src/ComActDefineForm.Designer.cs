namespace PltSim
{
    partial class ComActDefineForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ComActDefineForm));
            this.label1 = new System.Windows.Forms.Label();
            this.ComActName_TextBox = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.Setsumei_TextBox = new System.Windows.Forms.TextBox();
            this.ComActViewPanel = new System.Windows.Forms.Panel();
            this.ComActPictureBox = new System.Windows.Forms.PictureBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.ActNameLabel = new System.Windows.Forms.Label();
            this.Dousa_TextBox = new System.Windows.Forms.TextBox();
            this.InsButton = new System.Windows.Forms.Button();
            this.DelButton = new System.Windows.Forms.Button();
            this.EraseButton = new System.Windows.Forms.Button();
            this.SaveButton = new System.Windows.Forms.Button();
            this.Dousa_PictureBox = new System.Windows.Forms.PictureBox();
            this.DspInitTimer = new System.Windows.Forms.Timer(this.components);
            this.ActCancelButton = new System.Windows.Forms.Button();
            this.UnDoButton = new System.Windows.Forms.Button();
            this.CopyButton = new System.Windows.Forms.Button();
            this.Harituke_Button = new System.Windows.Forms.Button();
            this.AutoLinkSetTimerMc = new System.Windows.Forms.Timer(this.components);
            this.DspDlayTimer = new System.Windows.Forms.Timer(this.components);
            this.ComInDataGridViewEx = new DataGridViewEx();
            this.ComOutDataGridViewEx = new DataGridViewEx();
            this.SizeTimer = new System.Windows.Forms.Timer(this.components);
            this.ComActViewPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ComActPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Dousa_PictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ComInDataGridViewEx)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ComOutDataGridViewEx)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Black;
            this.label1.ForeColor = System.Drawing.Color.Yellow;
            this.label1.Location = new System.Drawing.Point(8, 33);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(125, 20);
            this.label1.TabIndex = 0;
            this.label1.Text = "動作マクロ設定名";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ComActName_TextBox
            // 
            this.ComActName_TextBox.Location = new System.Drawing.Point(135, 34);
            this.ComActName_TextBox.Name = "ComActName_TextBox";
            this.ComActName_TextBox.Size = new System.Drawing.Size(205, 19);
            this.ComActName_TextBox.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Black;
            this.label2.ForeColor = System.Drawing.Color.Yellow;
            this.label2.Location = new System.Drawing.Point(343, 33);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(125, 20);
            this.label2.TabIndex = 2;
            this.label2.Text = "説明";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Setsumei_TextBox
            // 
            this.Setsumei_TextBox.Location = new System.Drawing.Point(472, 34);
            this.Setsumei_TextBox.Name = "Setsumei_TextBox";
            this.Setsumei_TextBox.Size = new System.Drawing.Size(540, 19);
            this.Setsumei_TextBox.TabIndex = 3;
            // 
            // ComActViewPanel
            // 
            this.ComActViewPanel.AutoScroll = true;
            this.ComActViewPanel.BackColor = System.Drawing.SystemColors.ControlDark;
            this.ComActViewPanel.Controls.Add(this.ComActPictureBox);
            this.ComActViewPanel.Location = new System.Drawing.Point(7, 234);
            this.ComActViewPanel.Name = "ComActViewPanel";
            this.ComActViewPanel.Size = new System.Drawing.Size(999, 341);
            this.ComActViewPanel.TabIndex = 4;
            // 
            // ComActPictureBox
            // 
            this.ComActPictureBox.BackColor = System.Drawing.Color.White;
            this.ComActPictureBox.Location = new System.Drawing.Point(19, 25);
            this.ComActPictureBox.Name = "ComActPictureBox";
            this.ComActPictureBox.Size = new System.Drawing.Size(713, 203);
            this.ComActPictureBox.TabIndex = 0;
            this.ComActPictureBox.TabStop = false;
            this.ComActPictureBox.Click += new System.EventHandler(this.ComActPictureBox_Click);
            this.ComActPictureBox.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.ComActPictureBox_MouseDoubleClick);
            this.ComActPictureBox.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ComActPictureBox_MouseClick);
            this.ComActPictureBox.Paint += new System.Windows.Forms.PaintEventHandler(this.ComActPictureBox_Paint);
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.Black;
            this.label3.ForeColor = System.Drawing.Color.Yellow;
            this.label3.Location = new System.Drawing.Point(7, 81);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(500, 20);
            this.label3.TabIndex = 7;
            this.label3.Text = "動作マクロの入力(PLCの出力)";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.Black;
            this.label4.ForeColor = System.Drawing.Color.Yellow;
            this.label4.Location = new System.Drawing.Point(511, 81);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(500, 20);
            this.label4.TabIndex = 8;
            this.label4.Text = "動作マクロの出力(PLCの入力)";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ActNameLabel
            // 
            this.ActNameLabel.BackColor = System.Drawing.Color.Black;
            this.ActNameLabel.ForeColor = System.Drawing.Color.Yellow;
            this.ActNameLabel.Location = new System.Drawing.Point(8, 56);
            this.ActNameLabel.Name = "ActNameLabel";
            this.ActNameLabel.Size = new System.Drawing.Size(125, 20);
            this.ActNameLabel.TabIndex = 9;
            this.ActNameLabel.Text = "動作時名称";
            this.ActNameLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Dousa_TextBox
            // 
            this.Dousa_TextBox.Location = new System.Drawing.Point(135, 57);
            this.Dousa_TextBox.Name = "Dousa_TextBox";
            this.Dousa_TextBox.Size = new System.Drawing.Size(205, 19);
            this.Dousa_TextBox.TabIndex = 10;
            // 
            // InsButton
            // 
            this.InsButton.Location = new System.Drawing.Point(778, 1);
            this.InsButton.Name = "InsButton";
            this.InsButton.Size = new System.Drawing.Size(60, 30);
            this.InsButton.TabIndex = 20;
            this.InsButton.Text = "挿入";
            this.InsButton.UseVisualStyleBackColor = true;
            this.InsButton.Click += new System.EventHandler(this.InsButton_Click);
            // 
            // DelButton
            // 
            this.DelButton.Location = new System.Drawing.Point(838, 1);
            this.DelButton.Name = "DelButton";
            this.DelButton.Size = new System.Drawing.Size(60, 30);
            this.DelButton.TabIndex = 19;
            this.DelButton.Text = "削除";
            this.DelButton.UseVisualStyleBackColor = true;
            this.DelButton.Click += new System.EventHandler(this.DelButton_Click);
            // 
            // EraseButton
            // 
            this.EraseButton.Location = new System.Drawing.Point(898, 1);
            this.EraseButton.Name = "EraseButton";
            this.EraseButton.Size = new System.Drawing.Size(60, 30);
            this.EraseButton.TabIndex = 18;
            this.EraseButton.Text = "消去";
            this.EraseButton.UseVisualStyleBackColor = true;
            this.EraseButton.Click += new System.EventHandler(this.EraseButton_Click);
            // 
            // SaveButton
            // 
            this.SaveButton.Location = new System.Drawing.Point(1, 1);
            this.SaveButton.Name = "SaveButton";
            this.SaveButton.Size = new System.Drawing.Size(60, 30);
            this.SaveButton.TabIndex = 15;
            this.SaveButton.Text = "適用";
            this.SaveButton.UseVisualStyleBackColor = true;
            this.SaveButton.Click += new System.EventHandler(this.SaveButton_Click);
            // 
            // Dousa_PictureBox
            // 
            this.Dousa_PictureBox.Location = new System.Drawing.Point(120, 1);
            this.Dousa_PictureBox.Name = "Dousa_PictureBox";
            this.Dousa_PictureBox.Size = new System.Drawing.Size(538, 30);
            this.Dousa_PictureBox.TabIndex = 17;
            this.Dousa_PictureBox.TabStop = false;
            this.Dousa_PictureBox.Paint += new System.Windows.Forms.PaintEventHandler(this.Dousa_PictureBox_Paint);
            // 
            // DspInitTimer
            // 
            this.DspInitTimer.Interval = 10;
            this.DspInitTimer.Tick += new System.EventHandler(this.DspInitTimer_Tick);
            // 
            // ActCancelButton
            // 
            this.ActCancelButton.Location = new System.Drawing.Point(60, 1);
            this.ActCancelButton.Name = "ActCancelButton";
            this.ActCancelButton.Size = new System.Drawing.Size(60, 30);
            this.ActCancelButton.TabIndex = 21;
            this.ActCancelButton.Text = "キャンセル";
            this.ActCancelButton.UseVisualStyleBackColor = true;
            this.ActCancelButton.Click += new System.EventHandler(this.ActCancelButton_Click);
            // 
            // UnDoButton
            // 
            this.UnDoButton.Location = new System.Drawing.Point(958, 1);
            this.UnDoButton.Name = "UnDoButton";
            this.UnDoButton.Size = new System.Drawing.Size(60, 30);
            this.UnDoButton.TabIndex = 22;
            this.UnDoButton.Text = "元に戻す";
            this.UnDoButton.UseVisualStyleBackColor = true;
            this.UnDoButton.Click += new System.EventHandler(this.UnDoButton_Click);
            // 
            // CopyButton
            // 
            this.CopyButton.Location = new System.Drawing.Point(658, 1);
            this.CopyButton.Name = "CopyButton";
            this.CopyButton.Size = new System.Drawing.Size(60, 30);
            this.CopyButton.TabIndex = 23;
            this.CopyButton.Text = "コピー";
            this.CopyButton.UseVisualStyleBackColor = true;
            this.CopyButton.Click += new System.EventHandler(this.CopyButton_Click);
            // 
            // Harituke_Button
            // 
            this.Harituke_Button.Location = new System.Drawing.Point(718, 1);
            this.Harituke_Button.Name = "Harituke_Button";
            this.Harituke_Button.Size = new System.Drawing.Size(60, 30);
            this.Harituke_Button.TabIndex = 24;
            this.Harituke_Button.Text = "貼付";
            this.Harituke_Button.UseVisualStyleBackColor = true;
            this.Harituke_Button.Click += new System.EventHandler(this.Harituke_Button_Click);
            // 
            // AutoLinkSetTimerMc
            // 
            this.AutoLinkSetTimerMc.Tick += new System.EventHandler(this.AutoLinkSetTimerMc_Tick);
            // 
            // DspDlayTimer
            // 
            this.DspDlayTimer.Tick += new System.EventHandler(this.DspDlayTimer_Tick);
            // 
            // ComInDataGridViewEx
            // 
            this.ComInDataGridViewEx.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.ComInDataGridViewEx.Location = new System.Drawing.Point(511, 102);
            this.ComInDataGridViewEx.Name = "ComInDataGridViewEx";
            this.ComInDataGridViewEx.RowTemplate.Height = 21;
            this.ComInDataGridViewEx.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.ComInDataGridViewEx.Size = new System.Drawing.Size(260, 126);
            this.ComInDataGridViewEx.TabIndex = 6;
            this.ComInDataGridViewEx.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.ComInDataGridViewEx_CellMouseClick);
            // 
            // ComOutDataGridViewEx
            // 
            this.ComOutDataGridViewEx.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.ComOutDataGridViewEx.Location = new System.Drawing.Point(7, 102);
            this.ComOutDataGridViewEx.Name = "ComOutDataGridViewEx";
            this.ComOutDataGridViewEx.RowTemplate.Height = 21;
            this.ComOutDataGridViewEx.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.ComOutDataGridViewEx.Size = new System.Drawing.Size(260, 126);
            this.ComOutDataGridViewEx.TabIndex = 5;
            this.ComOutDataGridViewEx.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.ComOutDataGridViewEx_CellMouseClick);
            // 
            // SizeTimer
            // 
            this.SizeTimer.Interval = 500;
            this.SizeTimer.Tick += new System.EventHandler(this.SizeTimer_Tick);
            // 
            // ComActDefineForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.ClientSize = new System.Drawing.Size(1018, 587);
            this.Controls.Add(this.Harituke_Button);
            this.Controls.Add(this.CopyButton);
            this.Controls.Add(this.UnDoButton);
            this.Controls.Add(this.ActCancelButton);
            this.Controls.Add(this.InsButton);
            this.Controls.Add(this.DelButton);
            this.Controls.Add(this.EraseButton);
            this.Controls.Add(this.SaveButton);
            this.Controls.Add(this.Dousa_PictureBox);
            this.Controls.Add(this.Dousa_TextBox);
            this.Controls.Add(this.ActNameLabel);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.ComInDataGridViewEx);
            this.Controls.Add(this.ComOutDataGridViewEx);
            this.Controls.Add(this.ComActViewPanel);
            this.Controls.Add(this.Setsumei_TextBox);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.ComActName_TextBox);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ComActDefineForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "ComActDefineForm";
            this.Load += new System.EventHandler(this.ComActDefineForm_Load);
            this.SizeChanged += new System.EventHandler(this.ComActDefineForm_SizeChanged);
            this.Shown += new System.EventHandler(this.ComActDefineForm_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ComActDefineForm_FormClosing);
            this.ComActViewPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ComActPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Dousa_PictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ComInDataGridViewEx)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ComOutDataGridViewEx)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox ComActName_TextBox;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox Setsumei_TextBox;
        private System.Windows.Forms.Panel ComActViewPanel;
        private System.Windows.Forms.PictureBox ComActPictureBox;
        private DataGridViewEx ComOutDataGridViewEx;
        private DataGridViewEx ComInDataGridViewEx;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label ActNameLabel;
        private System.Windows.Forms.TextBox Dousa_TextBox;
        private System.Windows.Forms.Button InsButton;
        private System.Windows.Forms.Button DelButton;
        private System.Windows.Forms.Button EraseButton;
        private System.Windows.Forms.Button SaveButton;
        private System.Windows.Forms.PictureBox Dousa_PictureBox;
        private System.Windows.Forms.Timer DspInitTimer;
        private System.Windows.Forms.Button ActCancelButton;
        private System.Windows.Forms.Button UnDoButton;
        private System.Windows.Forms.Button CopyButton;
        private System.Windows.Forms.Button Harituke_Button;
        private System.Windows.Forms.Timer AutoLinkSetTimerMc;
        private System.Windows.Forms.Timer DspDlayTimer;
        private System.Windows.Forms.Timer SizeTimer;
    }
}
