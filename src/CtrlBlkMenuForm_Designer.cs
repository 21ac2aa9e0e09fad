/*
 * Designer half of the menu form: it creates the title picture box with the create and cancel
 * buttons laid over it, the grid, and two timers, and it wires their events and the form's Load,
 * Shown, SizeChanged and FormClosing events to handlers in the main file.
 */
namespace PltSim
{
    partial class CtrlBlkMenuForm
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            // The components container owns both timers, so disposing it stops and releases them.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CtrlBlkMenuForm));
            this.DspTimer = new System.Windows.Forms.Timer(this.components);
            this.SetButton = new System.Windows.Forms.Button();
            this.MenuCancelButton = new System.Windows.Forms.Button();
            this.BlkMenu_PictureBox = new System.Windows.Forms.PictureBox();
            this.MenuDataGridViewEx = new PltSim.DataGridViewEx();
            this.SizeTimer = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.BlkMenu_PictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MenuDataGridViewEx)).BeginInit();
            this.SuspendLayout();
            // 
            // DspTimer
            // 
            this.DspTimer.Interval = 10;
            this.DspTimer.Tick += new System.EventHandler(this.DspTimer_Tick);
            // 
            // SetButton
            // 
            this.SetButton.Location = new System.Drawing.Point(0, 2);
            this.SetButton.Name = "SetButton";
            this.SetButton.Size = new System.Drawing.Size(65, 30);
            this.SetButton.TabIndex = 19;
            this.SetButton.Text = "作成";
            this.SetButton.UseVisualStyleBackColor = true;
            this.SetButton.Click += new System.EventHandler(this.SetButton_Click);
            // 
            // MenuCancelButton
            // 
            this.MenuCancelButton.Location = new System.Drawing.Point(64, 2);
            this.MenuCancelButton.Name = "MenuCancelButton";
            this.MenuCancelButton.Size = new System.Drawing.Size(65, 30);
            this.MenuCancelButton.TabIndex = 20;
            this.MenuCancelButton.Text = "キャンセル";
            this.MenuCancelButton.UseVisualStyleBackColor = true;
            // 
            // BlkMenu_PictureBox
            // 
            this.BlkMenu_PictureBox.Location = new System.Drawing.Point(0, 2);
            this.BlkMenu_PictureBox.Name = "BlkMenu_PictureBox";
            this.BlkMenu_PictureBox.Size = new System.Drawing.Size(891, 30);
            this.BlkMenu_PictureBox.TabIndex = 18;
            this.BlkMenu_PictureBox.TabStop = false;
            this.BlkMenu_PictureBox.Paint += new System.Windows.Forms.PaintEventHandler(this.BlkMenu_PictureBox_Paint);
            // 
            // MenuDataGridViewEx
            // 
            this.MenuDataGridViewEx.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.MenuDataGridViewEx.Location = new System.Drawing.Point(3, 34);
            this.MenuDataGridViewEx.Name = "MenuDataGridViewEx";
            this.MenuDataGridViewEx.RowTemplate.Height = 21;
            this.MenuDataGridViewEx.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.MenuDataGridViewEx.Size = new System.Drawing.Size(888, 159);
            this.MenuDataGridViewEx.TabIndex = 21;
            this.MenuDataGridViewEx.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.MenuDataGridViewEx_CellClick);
            this.MenuDataGridViewEx.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.MenuDataGridViewEx_CellMouseDoubleClick);
            // 
            // SizeTimer
            // 
            this.SizeTimer.Interval = 500;
            this.SizeTimer.Tick += new System.EventHandler(this.SizeTimer_Tick);
            // 
            // CtrlBlkMenuForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.ClientSize = new System.Drawing.Size(894, 268);
            this.Controls.Add(this.MenuDataGridViewEx);
            this.Controls.Add(this.MenuCancelButton);
            this.Controls.Add(this.SetButton);
            this.Controls.Add(this.BlkMenu_PictureBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CtrlBlkMenuForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "CtrlBlkMenuForm";
            this.Load += new System.EventHandler(this.CtrlBlkMenuForm_Load);
            this.SizeChanged += new System.EventHandler(this.CtrlBlkMenuForm_SizeChanged);
            this.Shown += new System.EventHandler(this.CtrlBlkMenuForm_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CtrlBlkMenuForm_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.BlkMenu_PictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MenuDataGridViewEx)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        private System.Windows.Forms.PictureBox BlkMenu_PictureBox;
        /// <summary>
        /// A 10 ms one-shot timer, started from the title box's Paint event, that draws the title
        /// strip.
        /// </summary>
        private System.Windows.Forms.Timer DspTimer;
        private System.Windows.Forms.Button SetButton;
        private System.Windows.Forms.Button MenuCancelButton;
        private DataGridViewEx MenuDataGridViewEx;
        /// <summary>
        /// A 500 ms timer that keeps this window's minimize state in step with CComFunc.bMainMini.
        /// </summary>
        private System.Windows.Forms.Timer SizeTimer;
    }
}
