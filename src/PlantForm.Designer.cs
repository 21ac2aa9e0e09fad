namespace PltSim
{
    partial class PlantForm
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PlantForm));
            this.BitOutGridView = new System.Windows.Forms.DataGridView();
            this.PlantNameLabel = new System.Windows.Forms.Label();
            this.BitInGridView = new System.Windows.Forms.DataGridView();
            this.ColorBarTimer = new System.Windows.Forms.Timer(this.components);
            this.DataOutGridView = new System.Windows.Forms.DataGridView();
            this.DataInGridView = new System.Windows.Forms.DataGridView();
            this.SetButton = new System.Windows.Forms.Button();
            this.UpButton = new System.Windows.Forms.Button();
            this.DownButton = new System.Windows.Forms.Button();
            this.TitlePictureBox = new System.Windows.Forms.PictureBox();
            this.BitOutPictureBox = new System.Windows.Forms.PictureBox();
            this.BitInPictureBox = new System.Windows.Forms.PictureBox();
            this.DataOutPictureBox = new System.Windows.Forms.PictureBox();
            this.DataInPictureBox = new System.Windows.Forms.PictureBox();
            this.TrnTimer = new System.Windows.Forms.Timer(this.components);
            this.PaintDlayTimer = new System.Windows.Forms.Timer(this.components);
            this.TopMostClearTimer = new System.Windows.Forms.Timer(this.components);
            this.PtMomentTimer = new System.Windows.Forms.Timer(this.components);
            this.RunPanel = new System.Windows.Forms.Panel();
            this.RunPictureBox = new System.Windows.Forms.PictureBox();
            this.AdrChgButton = new System.Windows.Forms.Button();
            this.SizeTimer = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.BitOutGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BitInGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DataOutGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DataInGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TitlePictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BitOutPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BitInPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DataOutPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DataInPictureBox)).BeginInit();
            this.RunPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RunPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // BitOutGridView
            // 
            this.BitOutGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.BitOutGridView.Location = new System.Drawing.Point(6, 55);
            this.BitOutGridView.Name = "BitOutGridView";
            this.BitOutGridView.RowTemplate.Height = 21;
            this.BitOutGridView.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.BitOutGridView.Size = new System.Drawing.Size(500, 252);
            this.BitOutGridView.TabIndex = 0;
            this.BitOutGridView.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.BitOutGridView_CellClick);
            // 
            // PlantNameLabel
            // 
            this.PlantNameLabel.BackColor = System.Drawing.SystemColors.Control;
            this.PlantNameLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PlantNameLabel.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.PlantNameLabel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.PlantNameLabel.Location = new System.Drawing.Point(410, 2);
            this.PlantNameLabel.Name = "PlantNameLabel";
            this.PlantNameLabel.Size = new System.Drawing.Size(200, 30);
            this.PlantNameLabel.TabIndex = 2;
            this.PlantNameLabel.Text = "PlantNameLabel";
            this.PlantNameLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // BitInGridView
            // 
            this.BitInGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.BitInGridView.Location = new System.Drawing.Point(510, 55);
            this.BitInGridView.Name = "BitInGridView";
            this.BitInGridView.RowTemplate.Height = 21;
            this.BitInGridView.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.BitInGridView.Size = new System.Drawing.Size(500, 252);
            this.BitInGridView.TabIndex = 6;
            this.BitInGridView.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.BitInGridView_CellClick);
            this.BitInGridView.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.BitInGridView_CellDoubleClick);
            // 
            // ColorBarTimer
            // 
            this.ColorBarTimer.Interval = 10;
            this.ColorBarTimer.Tick += new System.EventHandler(this.ColorBarTimer_Tick);
            // 
            // DataOutGridView
            // 
            this.DataOutGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DataOutGridView.Location = new System.Drawing.Point(6, 325);
            this.DataOutGridView.Name = "DataOutGridView";
            this.DataOutGridView.RowTemplate.Height = 21;
            this.DataOutGridView.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.DataOutGridView.Size = new System.Drawing.Size(500, 252);
            this.DataOutGridView.TabIndex = 7;
            this.DataOutGridView.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DataOutGridView_CellClick);
            // 
            // DataInGridView
            // 
            this.DataInGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DataInGridView.Location = new System.Drawing.Point(510, 325);
            this.DataInGridView.Name = "DataInGridView";
            this.DataInGridView.RowTemplate.Height = 21;
            this.DataInGridView.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.DataInGridView.Size = new System.Drawing.Size(500, 252);
            this.DataInGridView.TabIndex = 8;
            this.DataInGridView.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DataInGridView_CellClick);
            this.DataInGridView.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.DataInGridView_CellEndEdit);
            // 
            // SetButton
            // 
            this.SetButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.SetButton.Image = global::PltSim.Properties.Resources.OpePb2;
            this.SetButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.SetButton.Location = new System.Drawing.Point(832, 2);
            this.SetButton.Name = "SetButton";
            this.SetButton.Size = new System.Drawing.Size(180, 30);
            this.SetButton.TabIndex = 13;
            this.SetButton.Text = "操作設定";
            this.SetButton.UseVisualStyleBackColor = true;
            this.SetButton.Click += new System.EventHandler(this.SetButton_Click);
            // 
            // UpButton
            // 
            this.UpButton.Image = global::PltSim.Properties.Resources.UpArrow;
            this.UpButton.Location = new System.Drawing.Point(7, 2);
            this.UpButton.Name = "UpButton";
            this.UpButton.Size = new System.Drawing.Size(30, 30);
            this.UpButton.TabIndex = 14;
            this.UpButton.UseVisualStyleBackColor = true;
            this.UpButton.Visible = false;
            this.UpButton.MouseDown += new System.Windows.Forms.MouseEventHandler(this.UpButton_MouseDown);
            this.UpButton.MouseUp += new System.Windows.Forms.MouseEventHandler(this.UpButton_MouseUp);
            // 
            // DownButton
            // 
            this.DownButton.Image = global::PltSim.Properties.Resources.DwnArrow;
            this.DownButton.Location = new System.Drawing.Point(36, 2);
            this.DownButton.Name = "DownButton";
            this.DownButton.Size = new System.Drawing.Size(30, 30);
            this.DownButton.TabIndex = 15;
            this.DownButton.UseVisualStyleBackColor = true;
            this.DownButton.Visible = false;
            this.DownButton.MouseDown += new System.Windows.Forms.MouseEventHandler(this.DownButton_MouseDown);
            this.DownButton.MouseUp += new System.Windows.Forms.MouseEventHandler(this.DownButton_MouseUp);
            // 
            // TitlePictureBox
            // 
            this.TitlePictureBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.TitlePictureBox.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.TitlePictureBox.Location = new System.Drawing.Point(0, 0);
            this.TitlePictureBox.Name = "TitlePictureBox";
            this.TitlePictureBox.Size = new System.Drawing.Size(1025, 35);
            this.TitlePictureBox.TabIndex = 3;
            this.TitlePictureBox.TabStop = false;
            this.TitlePictureBox.Paint += new System.Windows.Forms.PaintEventHandler(this.TitlePictureBox_Paint);
            this.TitlePictureBox.Resize += new System.EventHandler(this.TitlePictureBox_Resize);
            // 
            // BitOutPictureBox
            // 
            this.BitOutPictureBox.Location = new System.Drawing.Point(7, 37);
            this.BitOutPictureBox.Name = "BitOutPictureBox";
            this.BitOutPictureBox.Size = new System.Drawing.Size(502, 18);
            this.BitOutPictureBox.TabIndex = 16;
            this.BitOutPictureBox.TabStop = false;
            this.BitOutPictureBox.Paint += new System.Windows.Forms.PaintEventHandler(this.BitOutPictureBox_Paint);
            // 
            // BitInPictureBox
            // 
            this.BitInPictureBox.Location = new System.Drawing.Point(511, 37);
            this.BitInPictureBox.Name = "BitInPictureBox";
            this.BitInPictureBox.Size = new System.Drawing.Size(502, 18);
            this.BitInPictureBox.TabIndex = 17;
            this.BitInPictureBox.TabStop = false;
            this.BitInPictureBox.Paint += new System.Windows.Forms.PaintEventHandler(this.BitInPictureBox_Paint);
            // 
            // DataOutPictureBox
            // 
            this.DataOutPictureBox.Cursor = System.Windows.Forms.Cursors.HSplit;
            this.DataOutPictureBox.Location = new System.Drawing.Point(7, 307);
            this.DataOutPictureBox.Name = "DataOutPictureBox";
            this.DataOutPictureBox.Size = new System.Drawing.Size(502, 18);
            this.DataOutPictureBox.TabIndex = 18;
            this.DataOutPictureBox.TabStop = false;
            this.DataOutPictureBox.Click += new System.EventHandler(this.DataOutPictureBox_Click);
            this.DataOutPictureBox.Paint += new System.Windows.Forms.PaintEventHandler(this.DataOutPictureBox_Paint);
            this.DataOutPictureBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.DataOutPictureBox_MouseDown);
            this.DataOutPictureBox.MouseEnter += new System.EventHandler(this.DataOutPictureBox_MouseEnter);
            this.DataOutPictureBox.MouseLeave += new System.EventHandler(this.DataOutPictureBox_MouseLeave);
            this.DataOutPictureBox.MouseUp += new System.Windows.Forms.MouseEventHandler(this.DataOutPictureBox_MouseUp);
            // 
            // DataInPictureBox
            // 
            this.DataInPictureBox.Cursor = System.Windows.Forms.Cursors.HSplit;
            this.DataInPictureBox.Location = new System.Drawing.Point(511, 307);
            this.DataInPictureBox.Name = "DataInPictureBox";
            this.DataInPictureBox.Size = new System.Drawing.Size(502, 18);
            this.DataInPictureBox.TabIndex = 19;
            this.DataInPictureBox.TabStop = false;
            this.DataInPictureBox.Click += new System.EventHandler(this.DataInPictureBox_Click);
            this.DataInPictureBox.Paint += new System.Windows.Forms.PaintEventHandler(this.DataInPictureBox_Paint);
            this.DataInPictureBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.DataInPictureBox_MouseDown);
            this.DataInPictureBox.MouseEnter += new System.EventHandler(this.DataInPictureBox_MouseEnter);
            this.DataInPictureBox.MouseLeave += new System.EventHandler(this.DataInPictureBox_MouseLeave);
            this.DataInPictureBox.MouseUp += new System.Windows.Forms.MouseEventHandler(this.DataInPictureBox_MouseUp);
            // 
            // TrnTimer
            // 
            this.TrnTimer.Tick += new System.EventHandler(this.TrnTimer_Tick);
            // 
            // PaintDlayTimer
            // 
            this.PaintDlayTimer.Interval = 10;
            this.PaintDlayTimer.Tick += new System.EventHandler(this.PaintDlayTimer_Tick);
            // 
            // TopMostClearTimer
            // 
            this.TopMostClearTimer.Interval = 1000;
            this.TopMostClearTimer.Tick += new System.EventHandler(this.TopMostClearTimer_Tick);
            // 
            // PtMomentTimer
            // 
            this.PtMomentTimer.Interval = 3000;
            this.PtMomentTimer.Tick += new System.EventHandler(this.PtMomentTimer_Tick);
            // 
            // RunPanel
            // 
            this.RunPanel.BackColor = System.Drawing.SystemColors.Control;
            this.RunPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.RunPanel.Controls.Add(this.RunPictureBox);
            this.RunPanel.Location = new System.Drawing.Point(790, 4);
            this.RunPanel.Name = "RunPanel";
            this.RunPanel.Size = new System.Drawing.Size(34, 28);
            this.RunPanel.TabIndex = 28;
            // 
            // RunPictureBox
            // 
            this.RunPictureBox.Image = global::PltSim.Properties.Resources.AutoSim_Stp1;
            this.RunPictureBox.Location = new System.Drawing.Point(4, 2);
            this.RunPictureBox.Name = "RunPictureBox";
            this.RunPictureBox.Size = new System.Drawing.Size(24, 24);
            this.RunPictureBox.TabIndex = 27;
            this.RunPictureBox.TabStop = false;
            // 
            // AdrChgButton
            // 
            this.AdrChgButton.Location = new System.Drawing.Point(65, 2);
            this.AdrChgButton.Name = "AdrChgButton";
            this.AdrChgButton.Size = new System.Drawing.Size(60, 30);
            this.AdrChgButton.TabIndex = 29;
            this.AdrChgButton.Text = "アドレス";
            this.AdrChgButton.UseVisualStyleBackColor = true;
            this.AdrChgButton.Click += new System.EventHandler(this.AdrChgButton_Click);
            // 
            // SizeTimer
            // 
            this.SizeTimer.Interval = 500;
            this.SizeTimer.Tick += new System.EventHandler(this.SizeTimer_Tick);
            // 
            // PlantForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.ClientSize = new System.Drawing.Size(1018, 585);
            this.Controls.Add(this.AdrChgButton);
            this.Controls.Add(this.RunPanel);
            this.Controls.Add(this.DataInPictureBox);
            this.Controls.Add(this.DataOutPictureBox);
            this.Controls.Add(this.BitInPictureBox);
            this.Controls.Add(this.BitOutPictureBox);
            this.Controls.Add(this.DownButton);
            this.Controls.Add(this.UpButton);
            this.Controls.Add(this.SetButton);
            this.Controls.Add(this.DataInGridView);
            this.Controls.Add(this.DataOutGridView);
            this.Controls.Add(this.BitInGridView);
            this.Controls.Add(this.PlantNameLabel);
            this.Controls.Add(this.BitOutGridView);
            this.Controls.Add(this.TitlePictureBox);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximumSize = new System.Drawing.Size(1034, 1600);
            this.MinimumSize = new System.Drawing.Size(500, 300);
            this.Name = "PlantForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "PlantForm";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.PlantForm_FormClosed);
            this.Load += new System.EventHandler(this.PlantForm_Load);
            this.Shown += new System.EventHandler(this.PlantForm_Shown);
            this.ResizeEnd += new System.EventHandler(this.PlantForm_ResizeEnd);
            this.SizeChanged += new System.EventHandler(this.PlantForm_SizeChanged);
            this.Resize += new System.EventHandler(this.PlantForm_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.BitOutGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BitInGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DataOutGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DataInGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TitlePictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BitOutPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BitInPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DataOutPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DataInPictureBox)).EndInit();
            this.RunPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.RunPictureBox)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridView BitOutGridView;
        private System.Windows.Forms.Label PlantNameLabel;
        private System.Windows.Forms.PictureBox TitlePictureBox;
        private System.Windows.Forms.DataGridView BitInGridView;
        private System.Windows.Forms.Timer ColorBarTimer;
        private System.Windows.Forms.DataGridView DataOutGridView;
        private System.Windows.Forms.DataGridView DataInGridView;
        private System.Windows.Forms.Button SetButton;
        private System.Windows.Forms.Button UpButton;
        private System.Windows.Forms.Button DownButton;
        private System.Windows.Forms.PictureBox BitOutPictureBox;
        private System.Windows.Forms.PictureBox BitInPictureBox;
        private System.Windows.Forms.PictureBox DataOutPictureBox;
        private System.Windows.Forms.PictureBox DataInPictureBox;
        private System.Windows.Forms.Timer TrnTimer;
        private System.Windows.Forms.Timer PaintDlayTimer;
        private System.Windows.Forms.Timer TopMostClearTimer;
        private System.Windows.Forms.Timer PtMomentTimer;
        private System.Windows.Forms.Panel RunPanel;
        private System.Windows.Forms.PictureBox RunPictureBox;
        private System.Windows.Forms.Button AdrChgButton;
        private System.Windows.Forms.Timer SizeTimer;
    }
}
