namespace PltSim
{
    partial class DataIn_DefForm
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DataIn_DefForm));
            this.LinePictureBox1 = new System.Windows.Forms.PictureBox();
            this.label3 = new System.Windows.Forms.Label();
            this.Save_Button = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.MemKindComboBox = new System.Windows.Forms.ComboBox();
            this.DataInCloseButton = new System.Windows.Forms.Button();
            this.DelButton = new System.Windows.Forms.Button();
            this.DspInitTimer = new System.Windows.Forms.Timer(this.components);
            this.InsButton = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.CopyButton = new System.Windows.Forms.Button();
            this.CellSelectTimer = new System.Windows.Forms.Timer(this.components);
            this.PtyButton = new System.Windows.Forms.Button();
            this.GrpNameButton = new System.Windows.Forms.Button();
            this.SizeTimer = new System.Windows.Forms.Timer(this.components);
            this.DataIn_GridViewEx = new PltSim.DataGridViewEx();
            ((System.ComponentModel.ISupportInitialize)(this.LinePictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DataIn_GridViewEx)).BeginInit();
            this.SuspendLayout();
            // 
            // LinePictureBox1
            // 
            this.LinePictureBox1.Location = new System.Drawing.Point(125, 0);
            this.LinePictureBox1.Name = "LinePictureBox1";
            this.LinePictureBox1.Size = new System.Drawing.Size(472, 30);
            this.LinePictureBox1.TabIndex = 9;
            this.LinePictureBox1.TabStop = false;
            this.LinePictureBox1.Paint += new System.Windows.Forms.PaintEventHandler(this.LinePictureBox1_Paint);
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.SystemColors.ControlDark;
            this.label3.ForeColor = System.Drawing.SystemColors.Window;
            this.label3.Location = new System.Drawing.Point(6, 33);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(780, 20);
            this.label3.TabIndex = 10;
            this.label3.Text = "PLCの入力(模擬からの出力)を設定します。   入力デバイスの種類ごとにこの表を作成します。";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Save_Button
            // 
            this.Save_Button.Location = new System.Drawing.Point(0, 0);
            this.Save_Button.Name = "Save_Button";
            this.Save_Button.Size = new System.Drawing.Size(60, 30);
            this.Save_Button.TabIndex = 15;
            this.Save_Button.Text = "保存";
            this.Save_Button.UseVisualStyleBackColor = true;
            this.Save_Button.Click += new System.EventHandler(this.Save_Button_Click);
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.SystemColors.ControlDark;
            this.label1.ForeColor = System.Drawing.SystemColors.Window;
            this.label1.Location = new System.Drawing.Point(7, 79);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(48, 18);
            this.label1.TabIndex = 13;
            this.label1.Text = "種類";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // MemKindComboBox
            // 
            this.MemKindComboBox.FormattingEnabled = true;
            this.MemKindComboBox.Location = new System.Drawing.Point(57, 78);
            this.MemKindComboBox.Name = "MemKindComboBox";
            this.MemKindComboBox.Size = new System.Drawing.Size(67, 20);
            this.MemKindComboBox.TabIndex = 11;
            this.MemKindComboBox.TextChanged += new System.EventHandler(this.MemKindComboBox_TextChanged);
            this.MemKindComboBox.Click += new System.EventHandler(this.MemKindComboBox_Click);
            // 
            // DataInCloseButton
            // 
            this.DataInCloseButton.Location = new System.Drawing.Point(733, 0);
            this.DataInCloseButton.Name = "DataInCloseButton";
            this.DataInCloseButton.Size = new System.Drawing.Size(60, 30);
            this.DataInCloseButton.TabIndex = 17;
            this.DataInCloseButton.Text = "閉じる";
            this.DataInCloseButton.UseVisualStyleBackColor = true;
            this.DataInCloseButton.Click += new System.EventHandler(this.DataInCloseButton_Click);
            // 
            // DelButton
            // 
            this.DelButton.Location = new System.Drawing.Point(673, 0);
            this.DelButton.Name = "DelButton";
            this.DelButton.Size = new System.Drawing.Size(60, 30);
            this.DelButton.TabIndex = 16;
            this.DelButton.Text = "削除";
            this.DelButton.UseVisualStyleBackColor = true;
            this.DelButton.Click += new System.EventHandler(this.DelButton_Click);
            // 
            // DspInitTimer
            // 
            this.DspInitTimer.Interval = 10;
            this.DspInitTimer.Tick += new System.EventHandler(this.DspInitTimer_Tick);
            // 
            // InsButton
            // 
            this.InsButton.Location = new System.Drawing.Point(613, 0);
            this.InsButton.Name = "InsButton";
            this.InsButton.Size = new System.Drawing.Size(60, 30);
            this.InsButton.TabIndex = 19;
            this.InsButton.Text = "挿入";
            this.InsButton.UseVisualStyleBackColor = true;
            this.InsButton.Click += new System.EventHandler(this.InsButton_Click);
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.SystemColors.ControlDark;
            this.label2.ForeColor = System.Drawing.SystemColors.Window;
            this.label2.Location = new System.Drawing.Point(6, 53);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(780, 20);
            this.label2.TabIndex = 20;
            this.label2.Text = "グループ、属性の入力は、それぞれの列内で右クリックしてください。　入力フォームが表示されます。";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // CopyButton
            // 
            this.CopyButton.Location = new System.Drawing.Point(60, 0);
            this.CopyButton.Name = "CopyButton";
            this.CopyButton.Size = new System.Drawing.Size(102, 30);
            this.CopyButton.TabIndex = 21;
            this.CopyButton.Text = "CX-Prog.から貼付";
            this.CopyButton.UseVisualStyleBackColor = true;
            this.CopyButton.Click += new System.EventHandler(this.CopyButton_Click);
            // 
            // CellSelectTimer
            // 
            this.CellSelectTimer.Tick += new System.EventHandler(this.CellSelectTimer_Tick);
            // 
            // PtyButton
            // 
            this.PtyButton.Location = new System.Drawing.Point(479, 78);
            this.PtyButton.Name = "PtyButton";
            this.PtyButton.Size = new System.Drawing.Size(240, 20);
            this.PtyButton.TabIndex = 33;
            this.PtyButton.Text = "属性";
            this.PtyButton.UseVisualStyleBackColor = true;
            this.PtyButton.Click += new System.EventHandler(this.PtyButton_Click);
            // 
            // GrpNameButton
            // 
            this.GrpNameButton.Location = new System.Drawing.Point(399, 78);
            this.GrpNameButton.Name = "GrpNameButton";
            this.GrpNameButton.Size = new System.Drawing.Size(80, 20);
            this.GrpNameButton.TabIndex = 32;
            this.GrpNameButton.Text = "グループ";
            this.GrpNameButton.UseVisualStyleBackColor = true;
            this.GrpNameButton.Click += new System.EventHandler(this.GrpNameButton_Click);
            // 
            // SizeTimer
            // 
            this.SizeTimer.Interval = 500;
            this.SizeTimer.Tick += new System.EventHandler(this.SizeTimer_Tick);
            // 
            // DataIn_GridViewEx
            // 
            this.DataIn_GridViewEx.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.DataIn_GridViewEx.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DataIn_GridViewEx.Location = new System.Drawing.Point(6, 100);
            this.DataIn_GridViewEx.Name = "DataIn_GridViewEx";
            this.DataIn_GridViewEx.RowTemplate.Height = 21;
            this.DataIn_GridViewEx.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.DataIn_GridViewEx.Size = new System.Drawing.Size(780, 483);
            this.DataIn_GridViewEx.TabIndex = 18;
            this.DataIn_GridViewEx.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.DataIn_GridViewEx_CellEndEdit);
            this.DataIn_GridViewEx.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.DataIn_GridViewEx_CellMouseClick);
            this.DataIn_GridViewEx.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.DataIn_GridViewEx_CellMouseDoubleClick);
            this.DataIn_GridViewEx.KeyDown += new System.Windows.Forms.KeyEventHandler(this.DataIn_GridViewEx_KeyDown);
            // 
            // DataIn_DefForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.ClientSize = new System.Drawing.Size(794, 587);
            this.Controls.Add(this.PtyButton);
            this.Controls.Add(this.GrpNameButton);
            this.Controls.Add(this.CopyButton);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.InsButton);
            this.Controls.Add(this.DataIn_GridViewEx);
            this.Controls.Add(this.DataInCloseButton);
            this.Controls.Add(this.DelButton);
            this.Controls.Add(this.Save_Button);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.MemKindComboBox);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.LinePictureBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximumSize = new System.Drawing.Size(810, 1600);
            this.MinimizeBox = false;
            this.Name = "DataIn_DefForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "DataIn_DefForm";
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DataIn_DefForm_FormClosing);
            this.Shown += new System.EventHandler(this.DataIn_DefForm_Shown);
            this.SizeChanged += new System.EventHandler(this.DataIn_DefForm_SizeChanged);
            ((System.ComponentModel.ISupportInitialize)(this.LinePictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DataIn_GridViewEx)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
        private System.Windows.Forms.PictureBox LinePictureBox1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button Save_Button;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox MemKindComboBox;
        private System.Windows.Forms.Button DataInCloseButton;
        private System.Windows.Forms.Button DelButton;
        private DataGridViewEx DataIn_GridViewEx;
        private System.Windows.Forms.Timer DspInitTimer;
        private System.Windows.Forms.Button InsButton;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button CopyButton;
        private System.Windows.Forms.Timer CellSelectTimer;
        private System.Windows.Forms.Button PtyButton;
        private System.Windows.Forms.Button GrpNameButton;
        private System.Windows.Forms.Timer SizeTimer;
    }
}
