using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace PltSim
{
    partial class MacroPaletterForm
    {
        private ComActDefineForm ComActDefPalt;
        private DelayTimerForm DelayTimeMcPalet;
        private ImmedValueForm ImmedValPaletMc;

        private const Int32 CPANEL_LOCT_X = 0;

        private const Int32 CPANEL_LOCT_Y = 27;

        private const Int32 LIST_HPICH = 21;

        private const Int32 PAENL_Y1 = 33;

        private const Int32 ONOFF_BOX_Y1 = 10;

        private Int32 iFuncGrp;

        private Button[] ScrnBtnAry;

        private Button[] SysFuncBtnAry;

        private Int32 iDspScreen;
        private DIGTAL_DSPBUF[] MacroIoDspBuff;
        private DIGTAL_DSPBUF[] FuncDspBuff;
        //
        private Int32 iSelectRow;
        private Int32 iFuncSelectRow;
        //
        private Int32 iEditMacroNmb3;
        private Boolean bEdit;
        //
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button SysDevButton;
        private System.Windows.Forms.Button DataOutButton;
        private System.Windows.Forms.Button DataInButton;
        private System.Windows.Forms.Button BitOutButton;
        private System.Windows.Forms.Button BitInButton;
        private System.Windows.Forms.Panel ComIoPanel;
        private System.Windows.Forms.Panel ComSysPanel;
	//
	private DataGridViewEx MacroIoDataGridViewEx;
	private DataGridViewEx SystemDataGridViewEx2;
	//
        private System.Windows.Forms.Button UpDwonButton;
        private System.Windows.Forms.Button LogicButton;
        private System.Windows.Forms.Button ArithButton;
        private System.Windows.Forms.Button TimerButton;
        private System.Windows.Forms.Button CommentSetButton;
        private System.Windows.Forms.Button McPaletCloseButton;
        private System.Windows.Forms.GroupBox OnOffGroupBox;
        private System.Windows.Forms.RadioButton OffRadioButton;
        private System.Windows.Forms.RadioButton OnRadioButton;
        private System.Windows.Forms.CheckBox KeepCheckBox;
        private System.Windows.Forms.Button Setumei_SetButton;
        private System.Windows.Forms.Panel OnOffPanel;
        private System.Windows.Forms.Timer SizeTimer;
        //
        public MacroPaletterForm(ComActDefineForm comactdef) {
            //
            ComActDefPalt = comactdef;
            //
            InitializeComponent();
            //
            ScrnBtnAry = new System.Windows.Forms.Button[8];
            ScrnBtnAry[0] = BitInButton;
            ScrnBtnAry[1] = BitOutButton;
            ScrnBtnAry[2] = DataInButton;
            ScrnBtnAry[3] = DataOutButton;
            ScrnBtnAry[4] = SysDevButton;
            //
            SysFuncBtnAry = new System.Windows.Forms.Button[4];
            SysFuncBtnAry[0] = TimerButton;
            SysFuncBtnAry[1] = ArithButton;
            SysFuncBtnAry[2] = LogicButton;
            SysFuncBtnAry[3] = UpDwonButton;

            McroIoGridInit();

            MacroIoDspBuff = new DIGTAL_DSPBUF[ONOFF_BOX_Y1];

            iSelectRow = -1;

            FuncDspBuff = new DIGTAL_DSPBUF[30];

            ComIoPanel.Location = new System.Drawing.Point(CPANEL_LOCT_X, CPANEL_LOCT_Y);

            ComSysPanel.Location = new System.Drawing.Point(CPANEL_LOCT_X, CPANEL_LOCT_Y);

            iEditMacroNmb3 = -1;
            bEdit = false;

            if (CDataBase.iRunModeFlg == 0)
            {
                Text = "動作マクロの設定";
            }
        }
        //
        //  Form クラスの Dispose メソッドをオーバーライドし、
        //  デザイナが作成したコンポーネントのリストに後処理を実行します。
        //
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            //
            base.Dispose(disposing);
        }

        //
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MacroPaletterForm));
            this.panel1 = new System.Windows.Forms.Panel();
            this.SysDevButton = new System.Windows.Forms.Button();
            this.DataOutButton = new System.Windows.Forms.Button();
            this.DataInButton = new System.Windows.Forms.Button();
            this.BitOutButton = new System.Windows.Forms.Button();
            this.BitInButton = new System.Windows.Forms.Button();
            this.ComIoPanel = new System.Windows.Forms.Panel();
            this.OnOffPanel = new System.Windows.Forms.Panel();
            this.Setumei_SetButton = new System.Windows.Forms.Button();
            this.OnOffGroupBox = new System.Windows.Forms.GroupBox();
            this.OffRadioButton = new System.Windows.Forms.RadioButton();
            this.KeepCheckBox = new System.Windows.Forms.CheckBox();
            this.OnRadioButton = new System.Windows.Forms.RadioButton();
            this.McPaletCloseButton = new System.Windows.Forms.Button();
            this.CommentSetButton = new System.Windows.Forms.Button();
            this.MacroIoDataGridViewEx = new PltSim.DataGridViewEx();
            this.ComSysPanel = new System.Windows.Forms.Panel();
            this.UpDwonButton = new System.Windows.Forms.Button();
            this.LogicButton = new System.Windows.Forms.Button();
            this.ArithButton = new System.Windows.Forms.Button();
            this.TimerButton = new System.Windows.Forms.Button();
            this.SystemDataGridViewEx2 = new PltSim.DataGridViewEx();
            this.SizeTimer = new System.Windows.Forms.Timer(this.components);
            this.ComIoPanel.SuspendLayout();
            this.OnOffGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MacroIoDataGridViewEx)).BeginInit();
            this.ComSysPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SystemDataGridViewEx2)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.ControlDark;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Location = new System.Drawing.Point(369, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(224, 28);
            this.panel1.TabIndex = 31;
            // 
            // SysDevButton
            // 
            this.SysDevButton.BackColor = System.Drawing.SystemColors.Control;
            this.SysDevButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.PeachPuff;
            this.SysDevButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.SysDevButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.SysDevButton.Location = new System.Drawing.Point(295, 0);
            this.SysDevButton.Name = "SysDevButton";
            this.SysDevButton.Size = new System.Drawing.Size(73, 28);
            this.SysDevButton.TabIndex = 30;
            this.SysDevButton.Text = "システム";
            this.SysDevButton.UseVisualStyleBackColor = false;
            this.SysDevButton.Click += new System.EventHandler(this.SysDevButton_Click);
            // 
            // DataOutButton
            // 
            this.DataOutButton.BackColor = System.Drawing.SystemColors.Control;
            this.DataOutButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.PeachPuff;
            this.DataOutButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.DataOutButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.DataOutButton.Location = new System.Drawing.Point(221, 0);
            this.DataOutButton.Name = "DataOutButton";
            this.DataOutButton.Size = new System.Drawing.Size(74, 28);
            this.DataOutButton.TabIndex = 29;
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
            this.DataInButton.Location = new System.Drawing.Point(148, 0);
            this.DataInButton.Name = "DataInButton";
            this.DataInButton.Size = new System.Drawing.Size(73, 28);
            this.DataInButton.TabIndex = 28;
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
            this.BitOutButton.Location = new System.Drawing.Point(74, 0);
            this.BitOutButton.Name = "BitOutButton";
            this.BitOutButton.Size = new System.Drawing.Size(74, 28);
            this.BitOutButton.TabIndex = 27;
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
            this.BitInButton.Location = new System.Drawing.Point(1, 0);
            this.BitInButton.Name = "BitInButton";
            this.BitInButton.Size = new System.Drawing.Size(73, 28);
            this.BitInButton.TabIndex = 26;
            this.BitInButton.Text = "接点入力";
            this.BitInButton.UseVisualStyleBackColor = false;
            this.BitInButton.Click += new System.EventHandler(this.BitInButton_Click);
            // 
            // ComIoPanel
            // 
            this.ComIoPanel.Controls.Add(this.OnOffPanel);
            this.ComIoPanel.Controls.Add(this.Setumei_SetButton);
            this.ComIoPanel.Controls.Add(this.OnOffGroupBox);
            this.ComIoPanel.Controls.Add(this.McPaletCloseButton);
            this.ComIoPanel.Controls.Add(this.CommentSetButton);
            this.ComIoPanel.Controls.Add(this.MacroIoDataGridViewEx);
            this.ComIoPanel.Location = new System.Drawing.Point(7, 34);
            this.ComIoPanel.Name = "ComIoPanel";
            this.ComIoPanel.Size = new System.Drawing.Size(594, 393);
            this.ComIoPanel.TabIndex = 32;
            // 
            // OnOffPanel
            // 
            this.OnOffPanel.BackColor = System.Drawing.SystemColors.Control;
            this.OnOffPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.OnOffPanel.Location = new System.Drawing.Point(252, 33);
            this.OnOffPanel.Name = "OnOffPanel";
            this.OnOffPanel.Size = new System.Drawing.Size(35, 5);
            this.OnOffPanel.TabIndex = 40;
            // 
            // Setumei_SetButton
            // 
            this.Setumei_SetButton.Location = new System.Drawing.Point(34, 267);
            this.Setumei_SetButton.Name = "Setumei_SetButton";
            this.Setumei_SetButton.Size = new System.Drawing.Size(70, 30);
            this.Setumei_SetButton.TabIndex = 39;
            this.Setumei_SetButton.Text = "説明設定";
            this.Setumei_SetButton.UseVisualStyleBackColor = true;
            this.Setumei_SetButton.Click += new System.EventHandler(this.Setumei_SetButton_Click);
            // 
            // OnOffGroupBox
            // 
            this.OnOffGroupBox.Controls.Add(this.OffRadioButton);
            this.OnOffGroupBox.Controls.Add(this.KeepCheckBox);
            this.OnOffGroupBox.Controls.Add(this.OnRadioButton);
            this.OnOffGroupBox.ForeColor = System.Drawing.Color.White;
            this.OnOffGroupBox.Location = new System.Drawing.Point(294, 10);
            this.OnOffGroupBox.Name = "OnOffGroupBox";
            this.OnOffGroupBox.Size = new System.Drawing.Size(173, 112);
            this.OnOffGroupBox.TabIndex = 37;
            this.OnOffGroupBox.TabStop = false;
            this.OnOffGroupBox.Text = "ON/OFF";
            // 
            // OffRadioButton
            // 
            this.OffRadioButton.AutoSize = true;
            this.OffRadioButton.Location = new System.Drawing.Point(18, 69);
            this.OffRadioButton.Name = "OffRadioButton";
            this.OffRadioButton.Size = new System.Drawing.Size(45, 16);
            this.OffRadioButton.TabIndex = 1;
            this.OffRadioButton.TabStop = true;
            this.OffRadioButton.Text = "OFF";
            this.OffRadioButton.UseVisualStyleBackColor = true;
            // 
            // KeepCheckBox
            // 
            this.KeepCheckBox.AutoSize = true;
            this.KeepCheckBox.ForeColor = System.Drawing.Color.White;
            this.KeepCheckBox.Location = new System.Drawing.Point(99, 34);
            this.KeepCheckBox.Name = "KeepCheckBox";
            this.KeepCheckBox.Size = new System.Drawing.Size(48, 16);
            this.KeepCheckBox.TabIndex = 38;
            this.KeepCheckBox.Text = "保持";
            this.KeepCheckBox.UseVisualStyleBackColor = true;
            // 
            // OnRadioButton
            // 
            this.OnRadioButton.AutoSize = true;
            this.OnRadioButton.Location = new System.Drawing.Point(18, 34);
            this.OnRadioButton.Name = "OnRadioButton";
            this.OnRadioButton.Size = new System.Drawing.Size(39, 16);
            this.OnRadioButton.TabIndex = 0;
            this.OnRadioButton.TabStop = true;
            this.OnRadioButton.Text = "ON";
            this.OnRadioButton.UseVisualStyleBackColor = true;
            // 
            // McPaletCloseButton
            // 
            this.McPaletCloseButton.Location = new System.Drawing.Point(174, 267);
            this.McPaletCloseButton.Name = "McPaletCloseButton";
            this.McPaletCloseButton.Size = new System.Drawing.Size(70, 30);
            this.McPaletCloseButton.TabIndex = 36;
            this.McPaletCloseButton.Text = "キャンセル";
            this.McPaletCloseButton.UseVisualStyleBackColor = true;
            this.McPaletCloseButton.Click += new System.EventHandler(this.McPaletCloseButton_Click);
            // 
            // CommentSetButton
            // 
            this.CommentSetButton.ForeColor = System.Drawing.SystemColors.ControlText;
            this.CommentSetButton.Location = new System.Drawing.Point(104, 267);
            this.CommentSetButton.Name = "CommentSetButton";
            this.CommentSetButton.Size = new System.Drawing.Size(70, 30);
            this.CommentSetButton.TabIndex = 35;
            this.CommentSetButton.Text = "動作設定";
            this.CommentSetButton.UseVisualStyleBackColor = true;
            this.CommentSetButton.Click += new System.EventHandler(this.CommentSetButton_Click);
            // 
            // MacroIoDataGridViewEx
            // 
            this.MacroIoDataGridViewEx.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.MacroIoDataGridViewEx.Location = new System.Drawing.Point(5, 5);
            this.MacroIoDataGridViewEx.Name = "MacroIoDataGridViewEx";
            this.MacroIoDataGridViewEx.RowTemplate.Height = 21;
            this.MacroIoDataGridViewEx.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.MacroIoDataGridViewEx.Size = new System.Drawing.Size(241, 231);
            this.MacroIoDataGridViewEx.TabIndex = 34;
            this.MacroIoDataGridViewEx.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.MacroIoDataGridViewEx_CellDoubleClick);
            this.MacroIoDataGridViewEx.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.MacroIoDataGridViewEx_CellEndEdit);
            this.MacroIoDataGridViewEx.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.MacroIoDataGridViewEx_CellClick);
            // 
            // ComSysPanel
            // 
            this.ComSysPanel.Controls.Add(this.UpDwonButton);
            this.ComSysPanel.Controls.Add(this.LogicButton);
            this.ComSysPanel.Controls.Add(this.ArithButton);
            this.ComSysPanel.Controls.Add(this.TimerButton);
            this.ComSysPanel.Controls.Add(this.SystemDataGridViewEx2);
            this.ComSysPanel.Location = new System.Drawing.Point(4, 381);
            this.ComSysPanel.Name = "ComSysPanel";
            this.ComSysPanel.Size = new System.Drawing.Size(594, 393);
            this.ComSysPanel.TabIndex = 33;
            // 
            // UpDwonButton
            // 
            this.UpDwonButton.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.UpDwonButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.PeachPuff;
            this.UpDwonButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.UpDwonButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.UpDwonButton.Location = new System.Drawing.Point(445, 1);
            this.UpDwonButton.Name = "UpDwonButton";
            this.UpDwonButton.Size = new System.Drawing.Size(147, 28);
            this.UpDwonButton.TabIndex = 35;
            this.UpDwonButton.UseVisualStyleBackColor = false;
            this.UpDwonButton.Click += new System.EventHandler(this.UpDwonButton_Click);
            // 
            // LogicButton
            // 
            this.LogicButton.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.LogicButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.PeachPuff;
            this.LogicButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.LogicButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.LogicButton.Location = new System.Drawing.Point(297, 1);
            this.LogicButton.Name = "LogicButton";
            this.LogicButton.Size = new System.Drawing.Size(147, 28);
            this.LogicButton.TabIndex = 34;
            this.LogicButton.Text = "論理演算";
            this.LogicButton.UseVisualStyleBackColor = false;
            this.LogicButton.Click += new System.EventHandler(this.LogicButton_Click);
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
            this.ArithButton.TabIndex = 33;
            this.ArithButton.Text = "算術演算";
            this.ArithButton.UseVisualStyleBackColor = false;
            this.ArithButton.Click += new System.EventHandler(this.ArithButton_Click);
            // 
            // TimerButton
            // 
            this.TimerButton.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.TimerButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.PeachPuff;
            this.TimerButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.TimerButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.TimerButton.Location = new System.Drawing.Point(1, 1);
            this.TimerButton.Name = "TimerButton";
            this.TimerButton.Size = new System.Drawing.Size(147, 28);
            this.TimerButton.TabIndex = 32;
            this.TimerButton.Text = "時限・値設定";
            this.TimerButton.UseVisualStyleBackColor = false;
            this.TimerButton.Click += new System.EventHandler(this.TimerButton_Click);
            // 
            // SystemDataGridViewEx2
            // 
            this.SystemDataGridViewEx2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.SystemDataGridViewEx2.Location = new System.Drawing.Point(3, 31);
            this.SystemDataGridViewEx2.Name = "SystemDataGridViewEx2";
            this.SystemDataGridViewEx2.RowTemplate.Height = 21;
            this.SystemDataGridViewEx2.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.SystemDataGridViewEx2.Size = new System.Drawing.Size(588, 243);
            this.SystemDataGridViewEx2.TabIndex = 0;
            this.SystemDataGridViewEx2.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.SystemDataGridViewEx2_CellDoubleClick);
            // 
            // SizeTimer
            // 
            this.SizeTimer.Interval = 500;
            this.SizeTimer.Tick += new System.EventHandler(this.SizeTimer_Tick);
            // 
            // MacroPaletterForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.ClientSize = new System.Drawing.Size(594, 418);
            this.Controls.Add(this.ComSysPanel);
            this.Controls.Add(this.ComIoPanel);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.SysDevButton);
            this.Controls.Add(this.DataOutButton);
            this.Controls.Add(this.DataInButton);
            this.Controls.Add(this.BitOutButton);
            this.Controls.Add(this.BitInButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MacroPaletterForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "MacroPaletterForm";
            this.TopMost = true;
            this.SizeChanged += new System.EventHandler(this.MacroPaletterForm_SizeChanged);
            this.Shown += new System.EventHandler(this.MacroPaletterForm_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MacroPaletterForm_FormClosing);
            this.ComIoPanel.ResumeLayout(false);
            this.OnOffGroupBox.ResumeLayout(false);
            this.OnOffGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MacroIoDataGridViewEx)).EndInit();
            this.ComSysPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SystemDataGridViewEx2)).EndInit();
            this.ResumeLayout(false);

        }

    }
}
