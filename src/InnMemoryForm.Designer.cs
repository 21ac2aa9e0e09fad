namespace PltSim
{
    partial class InnMemoryForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InnMemoryForm));
            this.InnerDevPictureBox = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.InnMemSetButton = new System.Windows.Forms.Button();
            this.InnMemCancelButton = new System.Windows.Forms.Button();
            this.InnMemoryDataGridView = new System.Windows.Forms.DataGridView();
            this.SizeTimer = new System.Windows.Forms.Timer(this.components);
            this.label2 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.InnerDevPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.InnMemoryDataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // InnerDevPictureBox
            // 
            this.InnerDevPictureBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.InnerDevPictureBox.Location = new System.Drawing.Point(399, 22);
            this.InnerDevPictureBox.Name = "InnerDevPictureBox";
            this.InnerDevPictureBox.Size = new System.Drawing.Size(32, 32);
            this.InnerDevPictureBox.TabIndex = 1;
            this.InnerDevPictureBox.TabStop = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label1.Location = new System.Drawing.Point(402, 7);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(29, 12);
            this.label1.TabIndex = 2;
            this.label1.Text = "記号";
            // 
            // InnMemSetButton
            // 
            this.InnMemSetButton.Location = new System.Drawing.Point(387, 380);
            this.InnMemSetButton.Name = "InnMemSetButton";
            this.InnMemSetButton.Size = new System.Drawing.Size(60, 30);
            this.InnMemSetButton.TabIndex = 3;
            this.InnMemSetButton.Text = "設定";
            this.InnMemSetButton.UseVisualStyleBackColor = true;
            this.InnMemSetButton.Click += new System.EventHandler(this.InnMemSetButton_Click);
            // 
            // InnMemCancelButton
            // 
            this.InnMemCancelButton.Location = new System.Drawing.Point(387, 410);
            this.InnMemCancelButton.Name = "InnMemCancelButton";
            this.InnMemCancelButton.Size = new System.Drawing.Size(60, 30);
            this.InnMemCancelButton.TabIndex = 4;
            this.InnMemCancelButton.Text = "閉じる";
            this.InnMemCancelButton.UseVisualStyleBackColor = true;
            this.InnMemCancelButton.Click += new System.EventHandler(this.InnMemCancelButton_Click);
            // 
            // InnMemoryDataGridView
            // 
            this.InnMemoryDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.InnMemoryDataGridView.Location = new System.Drawing.Point(3, 33);
            this.InnMemoryDataGridView.Name = "InnMemoryDataGridView";
            this.InnMemoryDataGridView.RowTemplate.Height = 21;
            this.InnMemoryDataGridView.Size = new System.Drawing.Size(380, 441);
            this.InnMemoryDataGridView.TabIndex = 5;
            this.InnMemoryDataGridView.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.InnMemoryDataGridView_CellClick);
            this.InnMemoryDataGridView.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.InnMemoryDataGridView_CellEndEdit);
            this.InnMemoryDataGridView.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.InnMemoryDataGridView_CellEnter);
            // 
            // SizeTimer
            // 
            this.SizeTimer.Interval = 500;
            this.SizeTimer.Tick += new System.EventHandler(this.SizeTimer_Tick);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 11);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(175, 12);
            this.label2.TabIndex = 6;
            this.label2.Text = "「名称」を入力して使用してください。";
            // 
            // InnMemoryForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(452, 478);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.InnMemoryDataGridView);
            this.Controls.Add(this.InnMemCancelButton);
            this.Controls.Add(this.InnMemSetButton);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.InnerDevPictureBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "InnMemoryForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "InnMemoryForm";
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.InnMemoryForm_FormClosing);
            this.Shown += new System.EventHandler(this.InnMemoryForm_Shown);
            this.SizeChanged += new System.EventHandler(this.InnMemoryForm_SizeChanged);
            ((System.ComponentModel.ISupportInitialize)(this.InnerDevPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.InnMemoryDataGridView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.PictureBox InnerDevPictureBox;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button InnMemSetButton;
        private System.Windows.Forms.Button InnMemCancelButton;
        private System.Windows.Forms.DataGridView InnMemoryDataGridView;
        private System.Windows.Forms.Timer SizeTimer;
        private System.Windows.Forms.Label label2;
    }
}
