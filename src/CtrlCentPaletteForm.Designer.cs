namespace PltSim
{
    partial class CtrlCentPaletteForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CtrlCentPaletteForm));
            this.DataOutButton = new System.Windows.Forms.Button();
            this.DataInButton = new System.Windows.Forms.Button();
            this.BitOutButton = new System.Windows.Forms.Button();
            this.BitInButton = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.SysDevButton = new System.Windows.Forms.Button();
            this.InOutPanel = new System.Windows.Forms.Panel();
            this.CcIoListDataGridViewEx = new PltSim.DataGridViewEx();
            this.GroupButton8 = new System.Windows.Forms.Button();
            this.GroupButton7 = new System.Windows.Forms.Button();
            this.GroupButton6 = new System.Windows.Forms.Button();
            this.GroupButton5 = new System.Windows.Forms.Button();
            this.GroupButton4 = new System.Windows.Forms.Button();
            this.GroupButton3 = new System.Windows.Forms.Button();
            this.GroupButton2 = new System.Windows.Forms.Button();
            this.GroupButton1 = new System.Windows.Forms.Button();
            this.SysTemPanel = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.UpDwonButton = new System.Windows.Forms.Button();
            this.SystemDataGridViewEx = new PltSim.DataGridViewEx();
            this.LogicButton = new System.Windows.Forms.Button();
            this.ArithButton = new System.Windows.Forms.Button();
            this.TimerButton = new System.Windows.Forms.Button();
            this.SizeTimer = new System.Windows.Forms.Timer(this.components);
            this.InOutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CcIoListDataGridViewEx)).BeginInit();
            this.SysTemPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SystemDataGridViewEx)).BeginInit();
            this.SuspendLayout();
            // 
            // DataOutButton
            // 
            this.DataOutButton.BackColor = System.Drawing.SystemColors.Control;
            this.DataOutButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.PeachPuff;
            this.DataOutButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.DataOutButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.DataOutButton.Location = new System.Drawing.Point(222, 1);
            this.DataOutButton.Name = "DataOutButton";
            this.DataOutButton.Size = new System.Drawing.Size(74, 28);
            this.DataOutButton.TabIndex = 25;
            this.DataOutButton.Text = "数値出力";
            this.DataOutButton.UseVisualStyleBackColor = false;
            this.DataOutButton.Click += new System.EventHandler(this.DataOutButton_Click);
            // 
            // DataInButton
            // 
            this.DataInButton.BackColor = System.Drawing.SystemColors.Control;
            this.DataInButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.PeachPuff;
            this.DataInButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.DataInButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.DataInButton.Location = new System.Drawing.Point(149, 1);
            this.DataInButton.Name = "DataInButton";
            this.DataInButton.Size = new System.Drawing.Size(73, 28);
            this.DataInButton.TabIndex = 24;
            this.DataInButton.Text = "数値入力";
            this.DataInButton.UseVisualStyleBackColor = false;
            this.DataInButton.Click += new System.EventHandler(this.DataInButton_Click);
            // 
            // BitOutButton
            // 
            this.BitOutButton.BackColor = System.Drawing.SystemColors.Control;
            this.BitOutButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.PeachPuff;
            this.BitOutButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BitOutButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BitOutButton.Location = new System.Drawing.Point(75, 1);
            this.BitOutButton.Name = "BitOutButton";
            this.BitOutButton.Size = new System.Drawing.Size(74, 28);
            this.BitOutButton.TabIndex = 23;
            this.BitOutButton.Text = "接点出力";
            this.BitOutButton.UseVisualStyleBackColor = false;
            this.BitOutButton.Click += new System.EventHandler(this.BitOutButton_Click);
            // 
            // BitInButton
            // 
            this.BitInButton.BackColor = System.Drawing.SystemColors.Control;
            this.BitInButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.PeachPuff;
            this.BitInButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BitInButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BitInButton.Location = new System.Drawing.Point(2, 1);
            this.BitInButton.Name = "BitInButton";
            this.BitInButton.Size = new System.Drawing.Size(73, 28);
            this.BitInButton.TabIndex = 22;
            this.BitInButton.Text = "接点入力";
            this.BitInButton.UseVisualStyleBackColor = false;
            this.BitInButton.Click += new System.EventHandler(this.BitInButton_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.ControlDark;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Location = new System.Drawing.Point(369, 1);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(222, 28);
            this.panel1.TabIndex = 26;
            // 
            // SysDevButton
            // 
            this.SysDevButton.BackColor = System.Drawing.SystemColors.Control;
            this.SysDevButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.PeachPuff;
            this.SysDevButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.SysDevButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.SysDevButton.Location = new System.Drawing.Point(296, 1);
            this.SysDevButton.Name = "SysDevButton";
            this.SysDevButton.Size = new System.Drawing.Size(73, 28);
            this.SysDevButton.TabIndex = 43;
            this.SysDevButton.Text = "システム";
            this.SysDevButton.UseVisualStyleBackColor = false;
            this.SysDevButton.Click += new System.EventHandler(this.SysDevButton_Click);
            // 
            // InOutPanel
            // 
            this.InOutPanel.Controls.Add(this.CcIoListDataGridViewEx);
            this.InOutPanel.Controls.Add(this.GroupButton8);
            this.InOutPanel.Controls.Add(this.GroupButton7);
            this.InOutPanel.Controls.Add(this.GroupButton6);
            this.InOutPanel.Controls.Add(this.GroupButton5);
            this.InOutPanel.Controls.Add(this.GroupButton4);
            this.InOutPanel.Controls.Add(this.GroupButton3);
            this.InOutPanel.Controls.Add(this.GroupButton2);
            this.InOutPanel.Controls.Add(this.GroupButton1);
            this.InOutPanel.Location = new System.Drawing.Point(0, 50);
            this.InOutPanel.Name = "InOutPanel";
            this.InOutPanel.Size = new System.Drawing.Size(594, 393);
            this.InOutPanel.TabIndex = 44;
            // 
            // CcIoListDataGridViewEx
            // 
            this.CcIoListDataGridViewEx.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.CcIoListDataGridViewEx.Location = new System.Drawing.Point(3, 58);
            this.CcIoListDataGridViewEx.Name = "CcIoListDataGridViewEx";
            this.CcIoListDataGridViewEx.RowTemplate.Height = 21;
            this.CcIoListDataGridViewEx.Size = new System.Drawing.Size(586, 319);
            this.CcIoListDataGridViewEx.TabIndex = 45;
            this.CcIoListDataGridViewEx.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.CcIoListDataGridViewEx_CellDoubleClick);
            // 
            // GroupButton8
            // 
            this.GroupButton8.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.GroupButton8.FlatAppearance.MouseOverBackColor = System.Drawing.Color.PeachPuff;
            this.GroupButton8.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.GroupButton8.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.GroupButton8.Location = new System.Drawing.Point(443, 29);
            this.GroupButton8.Name = "GroupButton8";
            this.GroupButton8.Size = new System.Drawing.Size(147, 28);
            this.GroupButton8.TabIndex = 44;
            this.GroupButton8.Text = "グループ８";
            this.GroupButton8.UseVisualStyleBackColor = false;
            this.GroupButton8.Click += new System.EventHandler(this.GroupButton8_Click);
            // 
            // GroupButton7
            // 
            this.GroupButton7.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.GroupButton7.FlatAppearance.MouseOverBackColor = System.Drawing.Color.PeachPuff;
            this.GroupButton7.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.GroupButton7.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.GroupButton7.Location = new System.Drawing.Point(296, 29);
            this.GroupButton7.Name = "GroupButton7";
            this.GroupButton7.Size = new System.Drawing.Size(147, 28);
            this.GroupButton7.TabIndex = 43;
            this.GroupButton7.Text = "グループ７";
            this.GroupButton7.UseVisualStyleBackColor = false;
            this.GroupButton7.Click += new System.EventHandler(this.GroupButton7_Click);
            // 
            // GroupButton6
            // 
            this.GroupButton6.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.GroupButton6.FlatAppearance.MouseOverBackColor = System.Drawing.Color.PeachPuff;
            this.GroupButton6.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.GroupButton6.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.GroupButton6.Location = new System.Drawing.Point(149, 29);
            this.GroupButton6.Name = "GroupButton6";
            this.GroupButton6.Size = new System.Drawing.Size(147, 28);
            this.GroupButton6.TabIndex = 42;
            this.GroupButton6.Text = "グループ６";
            this.GroupButton6.UseVisualStyleBackColor = false;
            this.GroupButton6.Click += new System.EventHandler(this.GroupButton6_Click);
            // 
            // GroupButton5
            // 
            this.GroupButton5.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.GroupButton5.FlatAppearance.MouseOverBackColor = System.Drawing.Color.PeachPuff;
            this.GroupButton5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.GroupButton5.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.GroupButton5.Location = new System.Drawing.Point(2, 29);
            this.GroupButton5.Name = "GroupButton5";
            this.GroupButton5.Size = new System.Drawing.Size(147, 28);
            this.GroupButton5.TabIndex = 41;
            this.GroupButton5.Text = "グループ５";
            this.GroupButton5.UseVisualStyleBackColor = false;
            this.GroupButton5.Click += new System.EventHandler(this.GroupButton5_Click);
            // 
            // GroupButton4
            // 
            this.GroupButton4.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.GroupButton4.FlatAppearance.MouseOverBackColor = System.Drawing.Color.PeachPuff;
            this.GroupButton4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.GroupButton4.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.GroupButton4.Location = new System.Drawing.Point(443, 1);
            this.GroupButton4.Name = "GroupButton4";
            this.GroupButton4.Size = new System.Drawing.Size(147, 28);
            this.GroupButton4.TabIndex = 40;
            this.GroupButton4.Text = "グループ４";
            this.GroupButton4.UseVisualStyleBackColor = false;
            this.GroupButton4.Click += new System.EventHandler(this.GroupButton4_Click);
            // 
            // GroupButton3
            // 
            this.GroupButton3.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.GroupButton3.FlatAppearance.MouseOverBackColor = System.Drawing.Color.PeachPuff;
            this.GroupButton3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.GroupButton3.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.GroupButton3.Location = new System.Drawing.Point(296, 1);
            this.GroupButton3.Name = "GroupButton3";
            this.GroupButton3.Size = new System.Drawing.Size(147, 28);
            this.GroupButton3.TabIndex = 39;
            this.GroupButton3.Text = "グループ３";
            this.GroupButton3.UseVisualStyleBackColor = false;
            this.GroupButton3.Click += new System.EventHandler(this.GroupButton3_Click);
            // 
            // GroupButton2
            // 
            this.GroupButton2.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.GroupButton2.FlatAppearance.MouseOverBackColor = System.Drawing.Color.PeachPuff;
            this.GroupButton2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.GroupButton2.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.GroupButton2.Location = new System.Drawing.Point(149, 1);
            this.GroupButton2.Name = "GroupButton2";
            this.GroupButton2.Size = new System.Drawing.Size(147, 28);
            this.GroupButton2.TabIndex = 38;
            this.GroupButton2.Text = "グループ２";
            this.GroupButton2.UseVisualStyleBackColor = false;
            this.GroupButton2.Click += new System.EventHandler(this.GroupButton2_Click);
            // 
            // GroupButton1
            // 
            this.GroupButton1.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.GroupButton1.FlatAppearance.MouseOverBackColor = System.Drawing.Color.PeachPuff;
            this.GroupButton1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.GroupButton1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.GroupButton1.Location = new System.Drawing.Point(2, 1);
            this.GroupButton1.Name = "GroupButton1";
            this.GroupButton1.Size = new System.Drawing.Size(147, 28);
            this.GroupButton1.TabIndex = 37;
            this.GroupButton1.Text = "グループ１";
            this.GroupButton1.UseVisualStyleBackColor = false;
            this.GroupButton1.Click += new System.EventHandler(this.GroupButton1_Click);
            // 
            // SysTemPanel
            // 
            this.SysTemPanel.Controls.Add(this.panel2);
            this.SysTemPanel.Controls.Add(this.UpDwonButton);
            this.SysTemPanel.Controls.Add(this.SystemDataGridViewEx);
            this.SysTemPanel.Controls.Add(this.LogicButton);
            this.SysTemPanel.Controls.Add(this.ArithButton);
            this.SysTemPanel.Controls.Add(this.TimerButton);
            this.SysTemPanel.Location = new System.Drawing.Point(0, 130);
            this.SysTemPanel.Name = "SysTemPanel";
            this.SysTemPanel.Size = new System.Drawing.Size(594, 393);
            this.SysTemPanel.TabIndex = 45;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.SystemColors.ControlDark;
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Location = new System.Drawing.Point(150, 1);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(440, 28);
            this.panel2.TabIndex = 32;
            // 
            // UpDwonButton
            // 
            this.UpDwonButton.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.UpDwonButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.PeachPuff;
            this.UpDwonButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.UpDwonButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.UpDwonButton.Location = new System.Drawing.Point(443, 1);
            this.UpDwonButton.Name = "UpDwonButton";
            this.UpDwonButton.Size = new System.Drawing.Size(147, 28);
            this.UpDwonButton.TabIndex = 31;
            this.UpDwonButton.Text = "増減要素";
            this.UpDwonButton.UseVisualStyleBackColor = false;
            // 
            // SystemDataGridViewEx
            // 
            this.SystemDataGridViewEx.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.SystemDataGridViewEx.Location = new System.Drawing.Point(3, 31);
            this.SystemDataGridViewEx.Name = "SystemDataGridViewEx";
            this.SystemDataGridViewEx.RowTemplate.Height = 21;
            this.SystemDataGridViewEx.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.SystemDataGridViewEx.Size = new System.Drawing.Size(586, 319);
            this.SystemDataGridViewEx.TabIndex = 30;
            this.SystemDataGridViewEx.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.SystemDataGridViewEx_CellDoubleClick);
            // 
            // LogicButton
            // 
            this.LogicButton.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.LogicButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.PeachPuff;
            this.LogicButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.LogicButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.LogicButton.Location = new System.Drawing.Point(296, 1);
            this.LogicButton.Name = "LogicButton";
            this.LogicButton.Size = new System.Drawing.Size(147, 28);
            this.LogicButton.TabIndex = 28;
            this.LogicButton.Text = "論理演算";
            this.LogicButton.UseVisualStyleBackColor = false;
            // 
            // ArithButton
            // 
            this.ArithButton.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.ArithButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.PeachPuff;
            this.ArithButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ArithButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ArithButton.Location = new System.Drawing.Point(149, 1);
            this.ArithButton.Name = "ArithButton";
            this.ArithButton.Size = new System.Drawing.Size(147, 28);
            this.ArithButton.TabIndex = 27;
            this.ArithButton.Text = "算術演算";
            this.ArithButton.UseVisualStyleBackColor = false;
            // 
            // TimerButton
            // 
            this.TimerButton.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.TimerButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.PeachPuff;
            this.TimerButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.TimerButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.TimerButton.Location = new System.Drawing.Point(2, 1);
            this.TimerButton.Name = "TimerButton";
            this.TimerButton.Size = new System.Drawing.Size(147, 28);
            this.TimerButton.TabIndex = 26;
            this.TimerButton.Text = "時限・内部メモリ";
            this.TimerButton.UseVisualStyleBackColor = false;
            this.TimerButton.Click += new System.EventHandler(this.TimerButton_Click);
            // 
            // SizeTimer
            // 
            this.SizeTimer.Interval = 500;
            this.SizeTimer.Tick += new System.EventHandler(this.SizeTimer_Tick);
            // 
            // CtrlCentPaletteForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.ClientSize = new System.Drawing.Size(594, 418);
            this.Controls.Add(this.SysTemPanel);
            this.Controls.Add(this.InOutPanel);
            this.Controls.Add(this.SysDevButton);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.DataOutButton);
            this.Controls.Add(this.DataInButton);
            this.Controls.Add(this.BitOutButton);
            this.Controls.Add(this.BitInButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CtrlCentPaletteForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "CtrlCentPaletteForm";
            this.TopMost = true;
            this.SizeChanged += new System.EventHandler(this.CtrlCentPaletteForm_SizeChanged);
            this.Shown += new System.EventHandler(this.CtrlCentPaletteForm_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CtrlCentPaletteForm_FormClosing);
            this.InOutPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.CcIoListDataGridViewEx)).EndInit();
            this.SysTemPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SystemDataGridViewEx)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button DataOutButton;
        private System.Windows.Forms.Button DataInButton;
        private System.Windows.Forms.Button BitOutButton;
        private System.Windows.Forms.Button BitInButton;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button SysDevButton;
        private System.Windows.Forms.Panel InOutPanel;
        private System.Windows.Forms.Button GroupButton8;
        private System.Windows.Forms.Button GroupButton7;
        private System.Windows.Forms.Button GroupButton6;
        private System.Windows.Forms.Button GroupButton5;
        private System.Windows.Forms.Button GroupButton4;
        private System.Windows.Forms.Button GroupButton3;
        private System.Windows.Forms.Button GroupButton2;
        private System.Windows.Forms.Button GroupButton1;
        private DataGridViewEx CcIoListDataGridViewEx;
        private System.Windows.Forms.Panel SysTemPanel;
        private System.Windows.Forms.Button UpDwonButton;
        private DataGridViewEx SystemDataGridViewEx;
        private System.Windows.Forms.Button LogicButton;
        private System.Windows.Forms.Button ArithButton;
        private System.Windows.Forms.Button TimerButton;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Timer SizeTimer;
    }
}
