namespace PltSim
{
     partial class CtrlCentForm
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
        #region Windows フォーム デザイナで生成されたコード

         /// <summary>
         /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
         /// コード エディタで変更しないでください。
         /// </summary>
         private void InitializeComponent()
         {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CtrlCentForm));
            this.BitOutGridView_C = new System.Windows.Forms.DataGridView();
            this.BitInGridView_C = new System.Windows.Forms.DataGridView();
            this.DataOutGridView_C = new System.Windows.Forms.DataGridView();
            this.DataInGridView_C = new System.Windows.Forms.DataGridView();
            this.SetButton = new System.Windows.Forms.Button();
            this.ColorBarTimerC = new System.Windows.Forms.Timer(this.components);
            this.PaintDelayTimerC = new System.Windows.Forms.Timer(this.components);
            this.TrnTimerC = new System.Windows.Forms.Timer(this.components);
            this.TopMostClearTimer = new System.Windows.Forms.Timer(this.components);
            this.DownButton_C = new System.Windows.Forms.Button();
            this.UpButton_C = new System.Windows.Forms.Button();
            this.DataInPictureBox_C = new System.Windows.Forms.PictureBox();
            this.DataOutPictureBox_C = new System.Windows.Forms.PictureBox();
            this.BitInPictureBox_C = new System.Windows.Forms.PictureBox();
            this.BitOutPictureBox_C = new System.Windows.Forms.PictureBox();
            this.TitlePictureBox_C = new System.Windows.Forms.PictureBox();
            this.DeleteButton = new System.Windows.Forms.Button();
            this.MomentTimer = new System.Windows.Forms.Timer(this.components);
            this.RunPanel = new System.Windows.Forms.Panel();
            this.RunPictureBox = new System.Windows.Forms.PictureBox();
            this.AdrChgButton = new System.Windows.Forms.Button();
            this.SizeTimer = new System.Windows.Forms.Timer(this.components);
            this.label1 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.BitOutGridView_C)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BitInGridView_C)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DataOutGridView_C)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DataInGridView_C)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DataInPictureBox_C)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DataOutPictureBox_C)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BitInPictureBox_C)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BitOutPictureBox_C)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TitlePictureBox_C)).BeginInit();
            this.RunPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RunPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // BitOutGridView_C
            // 
            this.BitOutGridView_C.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.BitOutGridView_C.Location = new System.Drawing.Point(7, 84);
            this.BitOutGridView_C.Name = "BitOutGridView_C";
            this.BitOutGridView_C.RowTemplate.Height = 21;
            this.BitOutGridView_C.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.BitOutGridView_C.Size = new System.Drawing.Size(500, 252);
            this.BitOutGridView_C.TabIndex = 5;
            this.BitOutGridView_C.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.BitOutGridView_C_CellMouseClick);
            this.BitOutGridView_C.MouseClick += new System.Windows.Forms.MouseEventHandler(this.BitOutGridView_C_MouseClick);
            // 
            // BitInGridView_C
            // 
            this.BitInGridView_C.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.BitInGridView_C.Location = new System.Drawing.Point(511, 84);
            this.BitInGridView_C.Name = "BitInGridView_C";
            this.BitInGridView_C.RowTemplate.Height = 21;
            this.BitInGridView_C.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.BitInGridView_C.Size = new System.Drawing.Size(500, 252);
            this.BitInGridView_C.TabIndex = 7;
            this.BitInGridView_C.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.BitInGridView_C_CellDoubleClick);
            this.BitInGridView_C.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.BitInGridView_C_CellMouseClick);
            this.BitInGridView_C.MouseClick += new System.Windows.Forms.MouseEventHandler(this.BitInGridView_C_MouseClick);
            // 
            // DataOutGridView_C
            // 
            this.DataOutGridView_C.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DataOutGridView_C.Location = new System.Drawing.Point(7, 354);
            this.DataOutGridView_C.Name = "DataOutGridView_C";
            this.DataOutGridView_C.RowTemplate.Height = 21;
            this.DataOutGridView_C.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.DataOutGridView_C.Size = new System.Drawing.Size(500, 252);
            this.DataOutGridView_C.TabIndex = 8;
            this.DataOutGridView_C.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.DataOutGridView_C_CellMouseClick);
            this.DataOutGridView_C.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DataOutGridView_C_MouseClick);
            // 
            // DataInGridView_C
            // 
            this.DataInGridView_C.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DataInGridView_C.Location = new System.Drawing.Point(511, 354);
            this.DataInGridView_C.Name = "DataInGridView_C";
            this.DataInGridView_C.RowTemplate.Height = 21;
            this.DataInGridView_C.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.DataInGridView_C.Size = new System.Drawing.Size(500, 252);
            this.DataInGridView_C.TabIndex = 9;
            this.DataInGridView_C.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.DataInGridView_C_CellEndEdit);
            this.DataInGridView_C.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.DataInGridView_C_CellMouseClick);
            this.DataInGridView_C.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DataInGridView_C_MouseClick);
            // 
            // SetButton
            // 
            this.SetButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.SetButton.Image = global::PltSim.Properties.Resources.OpePb2;
            this.SetButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.SetButton.Location = new System.Drawing.Point(832, 1);
            this.SetButton.Name = "SetButton";
            this.SetButton.Size = new System.Drawing.Size(180, 30);
            this.SetButton.TabIndex = 24;
            this.SetButton.Text = "操作設定";
            this.SetButton.UseVisualStyleBackColor = true;
            this.SetButton.Click += new System.EventHandler(this.SetButton_Click);
            // 
            // ColorBarTimerC
            // 
            this.ColorBarTimerC.Interval = 10;
            this.ColorBarTimerC.Tick += new System.EventHandler(this.ColorBarTimerC_Tick);
            // 
            // PaintDelayTimerC
            // 
            this.PaintDelayTimerC.Interval = 10;
            this.PaintDelayTimerC.Tick += new System.EventHandler(this.PaintDelayTimerC_Tick);
            // 
            // TrnTimerC
            // 
            this.TrnTimerC.Tick += new System.EventHandler(this.TrnTimerC_Tick);
            // 
            // TopMostClearTimer
            // 
            this.TopMostClearTimer.Interval = 1000;
            this.TopMostClearTimer.Tick += new System.EventHandler(this.TopMostClearTimer_Tick);
            // 
            // DownButton_C
            // 
            this.DownButton_C.Image = global::PltSim.Properties.Resources.DwnArrow;
            this.DownButton_C.Location = new System.Drawing.Point(29, 1);
            this.DownButton_C.Name = "DownButton_C";
            this.DownButton_C.Size = new System.Drawing.Size(30, 30);
            this.DownButton_C.TabIndex = 22;
            this.DownButton_C.UseVisualStyleBackColor = true;
            this.DownButton_C.Click += new System.EventHandler(this.DownButton_C_Click);
            this.DownButton_C.MouseDown += new System.Windows.Forms.MouseEventHandler(this.DownButton_C_MouseDown);
            this.DownButton_C.MouseUp += new System.Windows.Forms.MouseEventHandler(this.DownButton_C_MouseUp);
            // 
            // UpButton_C
            // 
            this.UpButton_C.Image = global::PltSim.Properties.Resources.UpArrow;
            this.UpButton_C.Location = new System.Drawing.Point(0, 1);
            this.UpButton_C.Name = "UpButton_C";
            this.UpButton_C.Size = new System.Drawing.Size(30, 30);
            this.UpButton_C.TabIndex = 21;
            this.UpButton_C.UseVisualStyleBackColor = true;
            this.UpButton_C.Click += new System.EventHandler(this.UpButton_C_Click);
            this.UpButton_C.MouseDown += new System.Windows.Forms.MouseEventHandler(this.UpButton_C_MouseDown);
            this.UpButton_C.MouseUp += new System.Windows.Forms.MouseEventHandler(this.UpButton_C_MouseUp);
            // 
            // DataInPictureBox_C
            // 
            this.DataInPictureBox_C.Cursor = System.Windows.Forms.Cursors.HSplit;
            this.DataInPictureBox_C.Location = new System.Drawing.Point(511, 336);
            this.DataInPictureBox_C.Name = "DataInPictureBox_C";
            this.DataInPictureBox_C.Size = new System.Drawing.Size(502, 18);
            this.DataInPictureBox_C.TabIndex = 20;
            this.DataInPictureBox_C.TabStop = false;
            this.DataInPictureBox_C.Click += new System.EventHandler(this.DataInPictureBox_C_Click);
            this.DataInPictureBox_C.Paint += new System.Windows.Forms.PaintEventHandler(this.DataInPictureBox_C_Paint);
            this.DataInPictureBox_C.MouseDown += new System.Windows.Forms.MouseEventHandler(this.DataInPictureBox_C_MouseDown);
            this.DataInPictureBox_C.MouseEnter += new System.EventHandler(this.DataInPictureBox_C_MouseEnter);
            this.DataInPictureBox_C.MouseLeave += new System.EventHandler(this.DataInPictureBox_C_MouseLeave);
            this.DataInPictureBox_C.MouseUp += new System.Windows.Forms.MouseEventHandler(this.DataInPictureBox_C_MouseUp);
            // 
            // DataOutPictureBox_C
            // 
            this.DataOutPictureBox_C.Cursor = System.Windows.Forms.Cursors.HSplit;
            this.DataOutPictureBox_C.Location = new System.Drawing.Point(7, 336);
            this.DataOutPictureBox_C.Name = "DataOutPictureBox_C";
            this.DataOutPictureBox_C.Size = new System.Drawing.Size(502, 18);
            this.DataOutPictureBox_C.TabIndex = 19;
            this.DataOutPictureBox_C.TabStop = false;
            this.DataOutPictureBox_C.Click += new System.EventHandler(this.DataOutPictureBox_C_Click);
            this.DataOutPictureBox_C.Paint += new System.Windows.Forms.PaintEventHandler(this.DataOutPictureBox_C_Paint);
            this.DataOutPictureBox_C.MouseDown += new System.Windows.Forms.MouseEventHandler(this.DataOutPictureBox_C_MouseDown);
            this.DataOutPictureBox_C.MouseEnter += new System.EventHandler(this.DataOutPictureBox_C_MouseEnter);
            this.DataOutPictureBox_C.MouseLeave += new System.EventHandler(this.DataOutPictureBox_C_MouseLeave);
            this.DataOutPictureBox_C.MouseUp += new System.Windows.Forms.MouseEventHandler(this.DataOutPictureBox_C_MouseUp);
            // 
            // BitInPictureBox_C
            // 
            this.BitInPictureBox_C.Location = new System.Drawing.Point(511, 66);
            this.BitInPictureBox_C.Name = "BitInPictureBox_C";
            this.BitInPictureBox_C.Size = new System.Drawing.Size(502, 18);
            this.BitInPictureBox_C.TabIndex = 18;
            this.BitInPictureBox_C.TabStop = false;
            this.BitInPictureBox_C.Paint += new System.Windows.Forms.PaintEventHandler(this.BitInPictureBox_C_Paint);
            // 
            // BitOutPictureBox_C
            // 
            this.BitOutPictureBox_C.Location = new System.Drawing.Point(7, 66);
            this.BitOutPictureBox_C.Name = "BitOutPictureBox_C";
            this.BitOutPictureBox_C.Size = new System.Drawing.Size(502, 18);
            this.BitOutPictureBox_C.TabIndex = 17;
            this.BitOutPictureBox_C.TabStop = false;
            this.BitOutPictureBox_C.Paint += new System.Windows.Forms.PaintEventHandler(this.BitOutPictureBox_C_Paint);
            // 
            // TitlePictureBox_C
            // 
            this.TitlePictureBox_C.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.TitlePictureBox_C.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.TitlePictureBox_C.Location = new System.Drawing.Point(0, 0);
            this.TitlePictureBox_C.Name = "TitlePictureBox_C";
            this.TitlePictureBox_C.Size = new System.Drawing.Size(1025, 35);
            this.TitlePictureBox_C.TabIndex = 4;
            this.TitlePictureBox_C.TabStop = false;
            this.TitlePictureBox_C.Paint += new System.Windows.Forms.PaintEventHandler(this.TitlePictureBox_C_Paint);
            // 
            // DeleteButton
            // 
            this.DeleteButton.Location = new System.Drawing.Point(58, 1);
            this.DeleteButton.Name = "DeleteButton";
            this.DeleteButton.Size = new System.Drawing.Size(60, 30);
            this.DeleteButton.TabIndex = 25;
            this.DeleteButton.Text = "削除";
            this.DeleteButton.UseVisualStyleBackColor = true;
            this.DeleteButton.Click += new System.EventHandler(this.DeleteButton_Click);
            // 
            // MomentTimer
            // 
            this.MomentTimer.Interval = 3000;
            this.MomentTimer.Tick += new System.EventHandler(this.MomentTimer_Tick);
            // 
            // RunPanel
            // 
            this.RunPanel.BackColor = System.Drawing.SystemColors.Control;
            this.RunPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.RunPanel.Controls.Add(this.RunPictureBox);
            this.RunPanel.Location = new System.Drawing.Point(790, 3);
            this.RunPanel.Name = "RunPanel";
            this.RunPanel.Size = new System.Drawing.Size(34, 28);
            this.RunPanel.TabIndex = 27;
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
            this.AdrChgButton.Location = new System.Drawing.Point(117, 1);
            this.AdrChgButton.Name = "AdrChgButton";
            this.AdrChgButton.Size = new System.Drawing.Size(60, 30);
            this.AdrChgButton.TabIndex = 30;
            this.AdrChgButton.Text = "アドレス";
            this.AdrChgButton.UseVisualStyleBackColor = true;
            this.AdrChgButton.Click += new System.EventHandler(this.AdrChgButton_Click);
            // 
            // SizeTimer
            // 
            this.SizeTimer.Interval = 500;
            this.SizeTimer.Tick += new System.EventHandler(this.SizeTimer_Tick);
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.BackColor = System.Drawing.SystemColors.Control;
            this.label1.Location = new System.Drawing.Point(7, 37);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(1004, 26);
            this.label1.TabIndex = 31;
            this.label1.Text = "  各欄の上、右クリックで候補一覧表示。　ダブルクリックで順次下方向に追加設定。　挿入は目的行選択で、その" +
                "上に挿入されます。";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // CtrlCentForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.ClientSize = new System.Drawing.Size(1018, 615);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.AdrChgButton);
            this.Controls.Add(this.RunPanel);
            this.Controls.Add(this.DeleteButton);
            this.Controls.Add(this.SetButton);
            this.Controls.Add(this.DownButton_C);
            this.Controls.Add(this.UpButton_C);
            this.Controls.Add(this.DataInPictureBox_C);
            this.Controls.Add(this.DataOutPictureBox_C);
            this.Controls.Add(this.BitInPictureBox_C);
            this.Controls.Add(this.BitOutPictureBox_C);
            this.Controls.Add(this.DataInGridView_C);
            this.Controls.Add(this.DataOutGridView_C);
            this.Controls.Add(this.BitInGridView_C);
            this.Controls.Add(this.BitOutGridView_C);
            this.Controls.Add(this.TitlePictureBox_C);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximumSize = new System.Drawing.Size(1034, 1600);
            this.MinimumSize = new System.Drawing.Size(500, 300);
            this.Name = "CtrlCentForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "CtrlCentForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CtrlCentForm_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.CtrlCentForm_FormClosed);
            this.Load += new System.EventHandler(this.CtrlCentForm_Load);
            this.Shown += new System.EventHandler(this.CtrlCentForm_Shown);
            this.ResizeEnd += new System.EventHandler(this.CtrlCentForm_ResizeEnd);
            this.SizeChanged += new System.EventHandler(this.CtrlCentForm_SizeChanged);
            ((System.ComponentModel.ISupportInitialize)(this.BitOutGridView_C)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BitInGridView_C)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DataOutGridView_C)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DataInGridView_C)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DataInPictureBox_C)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DataOutPictureBox_C)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BitInPictureBox_C)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BitOutPictureBox_C)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TitlePictureBox_C)).EndInit();
            this.RunPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.RunPictureBox)).EndInit();
            this.ResumeLayout(false);

         }
 
         #endregion
         private System.Windows.Forms.PictureBox TitlePictureBox_C;
         private System.Windows.Forms.DataGridView BitOutGridView_C;
         private System.Windows.Forms.DataGridView BitInGridView_C;
         private System.Windows.Forms.DataGridView DataOutGridView_C;
         private System.Windows.Forms.DataGridView DataInGridView_C;
         private System.Windows.Forms.PictureBox BitOutPictureBox_C;
         private System.Windows.Forms.PictureBox BitInPictureBox_C;
         private System.Windows.Forms.PictureBox DataOutPictureBox_C;
         private System.Windows.Forms.PictureBox DataInPictureBox_C;
         private System.Windows.Forms.Button UpButton_C;
         private System.Windows.Forms.Button DownButton_C;
         private System.Windows.Forms.Button SetButton;
         private System.Windows.Forms.Timer ColorBarTimerC;
         private System.Windows.Forms.Timer PaintDelayTimerC;
         private System.Windows.Forms.Timer TrnTimerC;
         private System.Windows.Forms.Timer TopMostClearTimer;
         private System.Windows.Forms.Button DeleteButton;
         private System.Windows.Forms.Timer MomentTimer;
         private System.Windows.Forms.Panel RunPanel;
         private System.Windows.Forms.PictureBox RunPictureBox;
        private System.Windows.Forms.Button AdrChgButton;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Timer SizeTimer;
    }
}
