namespace PltSim
{
    partial class BitIn_DefForm
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ComboBox MemKindComboBox;
        private System.Windows.Forms.Label label1;
        private DataGridViewEx BitIn_GridViewEx;
        private System.Windows.Forms.Button BitInCancelButton;
        private System.Windows.Forms.Button BitInSaveButton;
        private System.Windows.Forms.PictureBox LinePictureBox1;
        private System.Windows.Forms.Timer DspInitTimer;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button BitInDelButton;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button BitInInsButton;
        private System.Windows.Forms.Button CopyButton;
        private System.Windows.Forms.Timer CellSelectTimer;
        private System.Windows.Forms.Button GrpPtyButton;
        private System.Windows.Forms.Button PtyButton;
        private System.Windows.Forms.Timer SizeTimer;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BitIn_DefForm));
      this.MemKindComboBox = new System.Windows.Forms.ComboBox();
      this.label1 = new System.Windows.Forms.Label();
      this.BitInCancelButton = new System.Windows.Forms.Button();
      this.BitInSaveButton = new System.Windows.Forms.Button();
      this.DspInitTimer = new System.Windows.Forms.Timer(this.components);
      this.label3 = new System.Windows.Forms.Label();
      this.BitInDelButton = new System.Windows.Forms.Button();
      this.label2 = new System.Windows.Forms.Label();
      this.BitInInsButton = new System.Windows.Forms.Button();
      this.CopyButton = new System.Windows.Forms.Button();
      this.LinePictureBox1 = new System.Windows.Forms.PictureBox();
      this.CellSelectTimer = new System.Windows.Forms.Timer(this.components);
      this.GrpPtyButton = new System.Windows.Forms.Button();
      this.PtyButton = new System.Windows.Forms.Button();
      this.BitIn_GridViewEx = new PltSim.DataGridViewEx();
      this.SizeTimer = new System.Windows.Forms.Timer(this.components);
      ((System.ComponentModel.ISupportInitialize)(this.LinePictureBox1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.BitIn_GridViewEx)).BeginInit();
      this.SuspendLayout();
      // 
      // MemKindComboBox
      // 
      this.MemKindComboBox.FormattingEnabled = true;
      this.MemKindComboBox.Location = new System.Drawing.Point(59, 78);
      this.MemKindComboBox.Name = "MemKindComboBox";
      this.MemKindComboBox.Size = new System.Drawing.Size(67, 20);
      this.MemKindComboBox.TabIndex = 0;
      this.MemKindComboBox.TextChanged += new System.EventHandler(this.MemKindComboBox_TextChanged);
      this.MemKindComboBox.Click += new System.EventHandler(this.MemKindComboBox_Click);
      // 
      // label1
      // 
      this.label1.BackColor = System.Drawing.SystemColors.ControlDark;
      this.label1.ForeColor = System.Drawing.SystemColors.Window;
      this.label1.Location = new System.Drawing.Point(7, 79);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(48, 18);
      this.label1.TabIndex = 2;
      this.label1.Text = "種類";
      this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // BitInCancelButton
      // 
      this.BitInCancelButton.Location = new System.Drawing.Point(733, 0);
      this.BitInCancelButton.Name = "BitInCancelButton";
      this.BitInCancelButton.Size = new System.Drawing.Size(60, 30);
      this.BitInCancelButton.TabIndex = 6;
      this.BitInCancelButton.Text = "閉じる";
      this.BitInCancelButton.UseVisualStyleBackColor = true;
      this.BitInCancelButton.Click += new System.EventHandler(this.BitInCancelButton_Click);
      // 
      // BitInSaveButton
      // 
      this.BitInSaveButton.Location = new System.Drawing.Point(0, 0);
      this.BitInSaveButton.Name = "BitInSaveButton";
      this.BitInSaveButton.Size = new System.Drawing.Size(60, 30);
      this.BitInSaveButton.TabIndex = 7;
      this.BitInSaveButton.Text = "保存";
      this.BitInSaveButton.UseVisualStyleBackColor = true;
      this.BitInSaveButton.Click += new System.EventHandler(this.BitInSaveButton_Click);
      // 
      // DspInitTimer
      // 
      this.DspInitTimer.Interval = 10;
      this.DspInitTimer.Tick += new System.EventHandler(this.DspInitTimer_Tick);
      // 
      // label3
      // 
      this.label3.BackColor = System.Drawing.SystemColors.ControlDark;
      this.label3.ForeColor = System.Drawing.SystemColors.Window;
      this.label3.Location = new System.Drawing.Point(6, 33);
      this.label3.Name = "label3";
      this.label3.Size = new System.Drawing.Size(780, 20);
      this.label3.TabIndex = 9;
      this.label3.Text = "PLCの入力(模擬からの出力)を設定します。　　入力デバイスの種類ごとに、この表を作成します。";
      this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // BitInDelButton
      // 
      this.BitInDelButton.Location = new System.Drawing.Point(674, 0);
      this.BitInDelButton.Name = "BitInDelButton";
      this.BitInDelButton.Size = new System.Drawing.Size(60, 30);
      this.BitInDelButton.TabIndex = 10;
      this.BitInDelButton.Text = "削除";
      this.BitInDelButton.UseVisualStyleBackColor = true;
      this.BitInDelButton.Click += new System.EventHandler(this.BitInDelButton_Click);
      // 
      // label2
      // 
      this.label2.BackColor = System.Drawing.SystemColors.ControlDark;
      this.label2.ForeColor = System.Drawing.SystemColors.Window;
      this.label2.Location = new System.Drawing.Point(6, 53);
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size(780, 20);
      this.label2.TabIndex = 11;
      this.label2.Text = "グループ、属性の入力は、それぞれの列内で右クリックしてください。　入力フォームが表示されます。";
      this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // BitInInsButton
      // 
      this.BitInInsButton.Location = new System.Drawing.Point(615, 0);
      this.BitInInsButton.Name = "BitInInsButton";
      this.BitInInsButton.Size = new System.Drawing.Size(60, 30);
      this.BitInInsButton.TabIndex = 26;
      this.BitInInsButton.Text = "挿入";
      this.BitInInsButton.UseVisualStyleBackColor = true;
      this.BitInInsButton.Click += new System.EventHandler(this.BitInInsButton_Click);
      // 
      // CopyButton
      // 
      this.CopyButton.Location = new System.Drawing.Point(59, 0);
      this.CopyButton.Name = "CopyButton";
      this.CopyButton.Size = new System.Drawing.Size(102, 30);
      this.CopyButton.TabIndex = 27;
      this.CopyButton.Text = "CX-Prog.から貼付";
      this.CopyButton.UseVisualStyleBackColor = true;
      this.CopyButton.Click += new System.EventHandler(this.CopyButton_Click);
      // 
      // LinePictureBox1
      // 
      this.LinePictureBox1.Location = new System.Drawing.Point(6, 0);
      this.LinePictureBox1.Name = "LinePictureBox1";
      this.LinePictureBox1.Size = new System.Drawing.Size(780, 30);
      this.LinePictureBox1.TabIndex = 8;
      this.LinePictureBox1.TabStop = false;
      this.LinePictureBox1.Paint += new System.Windows.Forms.PaintEventHandler(this.LinePictureBox1_Paint);
      // 
      // CellSelectTimer
      // 
      this.CellSelectTimer.Tick += new System.EventHandler(this.CellSelectTimer_Tick);
      // 
      // GrpPtyButton
      // 
      this.GrpPtyButton.Location = new System.Drawing.Point(399, 78);
      this.GrpPtyButton.Name = "GrpPtyButton";
      this.GrpPtyButton.Size = new System.Drawing.Size(80, 20);
      this.GrpPtyButton.TabIndex = 28;
      this.GrpPtyButton.Text = "グループ";
      this.GrpPtyButton.UseVisualStyleBackColor = true;
      this.GrpPtyButton.Click += new System.EventHandler(this.GrpPtyButton_Click);
      // 
      // PtyButton
      // 
      this.PtyButton.Location = new System.Drawing.Point(479, 78);
      this.PtyButton.Name = "PtyButton";
      this.PtyButton.Size = new System.Drawing.Size(240, 20);
      this.PtyButton.TabIndex = 29;
      this.PtyButton.Text = "属性";
      this.PtyButton.UseVisualStyleBackColor = true;
      this.PtyButton.Click += new System.EventHandler(this.PtyButton_Click);
      // 
      // BitIn_GridViewEx
      // 
      this.BitIn_GridViewEx.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.BitIn_GridViewEx.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      this.BitIn_GridViewEx.Location = new System.Drawing.Point(6, 100);
      this.BitIn_GridViewEx.Name = "BitIn_GridViewEx";
      this.BitIn_GridViewEx.RowTemplate.Height = 21;
      this.BitIn_GridViewEx.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
      this.BitIn_GridViewEx.Size = new System.Drawing.Size(780, 483);
      this.BitIn_GridViewEx.TabIndex = 5;
      this.BitIn_GridViewEx.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.BitIn_GridViewEx_CellEndEdit);
      this.BitIn_GridViewEx.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.BitIn_GridViewEx_CellMouseClick);
      this.BitIn_GridViewEx.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.BitIn_GridViewEx_CellMouseDoubleClick);
      this.BitIn_GridViewEx.KeyDown += new System.Windows.Forms.KeyEventHandler(this.BitIn_GridViewEx_KeyDown);
      // 
      // SizeTimer
      // 
      this.SizeTimer.Interval = 500;
      this.SizeTimer.Tick += new System.EventHandler(this.SizeTimer_Tick);
      // 
      // BitIn_DefForm
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.BackColor = System.Drawing.SystemColors.ControlDarkDark;
      this.ClientSize = new System.Drawing.Size(794, 587);
      this.Controls.Add(this.PtyButton);
      this.Controls.Add(this.GrpPtyButton);
      this.Controls.Add(this.CopyButton);
      this.Controls.Add(this.BitInInsButton);
      this.Controls.Add(this.label2);
      this.Controls.Add(this.BitInDelButton);
      this.Controls.Add(this.label3);
      this.Controls.Add(this.BitInSaveButton);
      this.Controls.Add(this.BitInCancelButton);
      this.Controls.Add(this.BitIn_GridViewEx);
      this.Controls.Add(this.label1);
      this.Controls.Add(this.MemKindComboBox);
      this.Controls.Add(this.LinePictureBox1);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.MaximumSize = new System.Drawing.Size(810, 1600);
      this.MinimizeBox = false;
      this.Name = "BitIn_DefForm";
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = "BitIn_DefForm";
      this.TopMost = true;
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.BitIn_DefForm_FormClosing);
      this.Shown += new System.EventHandler(this.BitIn_DefForm_Shown);
      this.SizeChanged += new System.EventHandler(this.BitIn_DefForm_SizeChanged);
      ((System.ComponentModel.ISupportInitialize)(this.LinePictureBox1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.BitIn_GridViewEx)).EndInit();
      this.ResumeLayout(false);

        }

        #endregion
    }
}
