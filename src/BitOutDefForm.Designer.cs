namespace PltSim
{
    partial class BitOutDefForm
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BitOutDefForm));
            this.LinePictureBox1 = new System.Windows.Forms.PictureBox();
            this.label3 = new System.Windows.Forms.Label();
            this.BitOutSaveButton = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.MemKindComboBox = new System.Windows.Forms.ComboBox();
            this.CloseButton = new System.Windows.Forms.Button();
            this.BitOutDelButton = new System.Windows.Forms.Button();
            this.DspInitTimer = new System.Windows.Forms.Timer(this.components);
            this.BitOutInsButton = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.CopyButton = new System.Windows.Forms.Button();
            this.CellSelectTimer = new System.Windows.Forms.Timer(this.components);
            this.BitOutGridViewEx = new DataGridViewEx();
            this.PtyButton = new System.Windows.Forms.Button();
            this.GrpNameButton = new System.Windows.Forms.Button();
            this.SizeTimer = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.LinePictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BitOutGridViewEx)).BeginInit();
            this.SuspendLayout();
            // 
            // LinePictureBox1
            // 
            this.LinePictureBox1.Location = new System.Drawing.Point(122, 0);
            this.LinePictureBox1.Name = "LinePictureBox1";
            this.LinePictureBox1.Size = new System.Drawing.Size(486, 30);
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
            this.label3.Text = "PLCの出力(模擬への入力)を設定します。\u3000出力デバイスの種類ごとに、この表を作成します。";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // BitOutSaveButton
            // 
            this.BitOutSaveButton.Location = new System.Drawing.Point(0, 0);
            this.BitOutSaveButton.Name = "BitOutSaveButton";
            this.BitOutSaveButton.Size = new System.Drawing.Size(60, 30);
            this.BitOutSaveButton.TabIndex = 15;
            this.BitOutSaveButton.Text = "保存";
            this.BitOutSaveButton.UseVisualStyleBackColor = true;
            this.BitOutSaveButton.Click += new System.EventHandler(this.BitOutSaveButton_Click);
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
            this.MemKindComboBox.Location = new System.Drawing.Point(58, 78);
            this.MemKindComboBox.Name = "MemKindComboBox";
            this.MemKindComboBox.Size = new System.Drawing.Size(67, 20);
            this.MemKindComboBox.TabIndex = 11;
            this.MemKindComboBox.TextChanged += new System.EventHandler(this.MemKindComboBox_TextChanged);
            this.MemKindComboBox.Click += new System.EventHandler(this.MemKindComboBox_Click);
            // 
            // CloseButton
            // 
            this.CloseButton.Location = new System.Drawing.Point(731, 0);
            this.CloseButton.Name = "CloseButton";
            this.CloseButton.Size = new System.Drawing.Size(60, 30);
            this.CloseButton.TabIndex = 18;
            this.CloseButton.Text = "閉じる";
            this.CloseButton.UseVisualStyleBackColor = true;
            this.CloseButton.Click += new System.EventHandler(this.CloseButton_Click);
            // 
            // BitOutDelButton
            // 
            this.BitOutDelButton.Location = new System.Drawing.Point(672, 0);
            this.BitOutDelButton.Name = "BitOutDelButton";
            this.BitOutDelButton.Size = new System.Drawing.Size(60, 30);
            this.BitOutDelButton.TabIndex = 17;
            this.BitOutDelButton.Text = "削除";
            this.BitOutDelButton.UseVisualStyleBackColor = true;
            this.BitOutDelButton.Click += new System.EventHandler(this.BitOutDelButton_Click);
            // 
            // DspInitTimer
            // 
            this.DspInitTimer.Tick += new System.EventHandler(this.DspInitTimer_Tick);
            // 
            // BitOutInsButton
            // 
            this.BitOutInsButton.Location = new System.Drawing.Point(612, 0);
            this.BitOutInsButton.Name = "BitOutInsButton";
            this.BitOutInsButton.Size = new System.Drawing.Size(60, 30);
            this.BitOutInsButton.TabIndex = 19;
            this.BitOutInsButton.Text = "挿入";
            this.BitOutInsButton.UseVisualStyleBackColor = true;
            this.BitOutInsButton.Click += new System.EventHandler(this.BitOutInsButton_Click);
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.SystemColors.ControlDark;
            this.label2.ForeColor = System.Drawing.SystemColors.Window;
            this.label2.Location = new System.Drawing.Point(6, 53);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(780, 20);
            this.label2.TabIndex = 20;
            this.label2.Text = "グループ、属性の入力は、それぞれの列内で右クリックしてください。\u3000入力フォームが表示されます。";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // CopyButton
            // 
            this.CopyButton.Location = new System.Drawing.Point(59, 0);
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
            // BitOutGridViewEx
            // 
            this.BitOutGridViewEx.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.BitOutGridViewEx.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.BitOutGridViewEx.Location = new System.Drawing.Point(6, 100);
            this.BitOutGridViewEx.Name = "BitOutGridViewEx";
            this.BitOutGridViewEx.RowTemplate.Height = 21;
            this.BitOutGridViewEx.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.BitOutGridViewEx.Size = new System.Drawing.Size(782, 485);
            this.BitOutGridViewEx.TabIndex = 16;
            this.BitOutGridViewEx.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.BitOutGridViewEx_CellEndEdit);
            this.BitOutGridViewEx.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.BitOutGridViewEx_CellMouseClick);
            this.BitOutGridViewEx.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.BitOutGridViewEx_CellMouseDoubleClick);
            this.BitOutGridViewEx.KeyDown += new System.Windows.Forms.KeyEventHandler(this.BitOutGridViewEx_KeyDown);
            // 
            // PtyButton
            // 
            this.PtyButton.Location = new System.Drawing.Point(479, 78);
            this.PtyButton.Name = "PtyButton";
            this.PtyButton.Size = new System.Drawing.Size(240, 20);
            this.PtyButton.TabIndex = 31;
            this.PtyButton.Text = "属性";
            this.PtyButton.UseVisualStyleBackColor = true;
            this.PtyButton.Click += new System.EventHandler(this.PtyButton_Click);
            // 
            // GrpNameButton
            // 
            this.GrpNameButton.Location = new System.Drawing.Point(399, 78);
            this.GrpNameButton.Name = "GrpNameButton";
            this.GrpNameButton.Size = new System.Drawing.Size(80, 20);
            this.GrpNameButton.TabIndex = 30;
            this.GrpNameButton.Text = "グループ";
            this.GrpNameButton.UseVisualStyleBackColor = true;
            this.GrpNameButton.Click += new System.EventHandler(this.GrpNameButton_Click);
            // 
            // SizeTimer
            // 
            this.SizeTimer.Interval = 500;
            this.SizeTimer.Tick += new System.EventHandler(this.SizeTimer_Tick);
            // 
            // BitOutDefForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.ClientSize = new System.Drawing.Size(794, 587);
            this.Controls.Add(this.PtyButton);
            this.Controls.Add(this.GrpNameButton);
            this.Controls.Add(this.CopyButton);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.BitOutInsButton);
            this.Controls.Add(this.CloseButton);
            this.Controls.Add(this.BitOutDelButton);
            this.Controls.Add(this.BitOutGridViewEx);
            this.Controls.Add(this.BitOutSaveButton);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.MemKindComboBox);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.LinePictureBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximumSize = new System.Drawing.Size(810, 1600);
            this.MinimizeBox = false;
            this.Name = "BitOutDefForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "BitOutDefForm";
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.BitOutDefForm_FormClosing);
            this.Shown += new System.EventHandler(this.BitOutDefForm_Shown);
            this.SizeChanged += new System.EventHandler(this.BitOutDefForm_SizeChanged);
            ((System.ComponentModel.ISupportInitialize)(this.LinePictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BitOutGridViewEx)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.PictureBox LinePictureBox1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button BitOutSaveButton;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox MemKindComboBox;
        private DataGridViewEx BitOutGridViewEx;
        private System.Windows.Forms.Button CloseButton;
        private System.Windows.Forms.Button BitOutDelButton;
        private System.Windows.Forms.Timer DspInitTimer;
        private System.Windows.Forms.Button BitOutInsButton;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button CopyButton;
        private System.Windows.Forms.Timer CellSelectTimer;
        private System.Windows.Forms.Button PtyButton;
        private System.Windows.Forms.Button GrpNameButton;
        private System.Windows.Forms.Timer SizeTimer;
    }
}
