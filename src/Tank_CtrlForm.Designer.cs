namespace PltSim
{
    partial class Tank_CtrlForm
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) {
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Tank_CtrlForm));
            this.TankCtrlTextBox = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.Tank_TabControl = new System.Windows.Forms.TabControl();
            this.BaseSetTabPage = new System.Windows.Forms.TabPage();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.label16 = new System.Windows.Forms.Label();
            this.RefButton4 = new System.Windows.Forms.Button();
            this.OutNameLabel = new System.Windows.Forms.Label();
            this.OutAdrLabel = new System.Windows.Forms.Label();
            this.CancelButton1 = new System.Windows.Forms.Button();
            this.SetButton1 = new System.Windows.Forms.Button();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.OffUp_RadioButton = new System.Windows.Forms.RadioButton();
            this.OnUp_RadioButton = new System.Windows.Forms.RadioButton();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.OneInputRadioButton = new System.Windows.Forms.RadioButton();
            this.TwoInputRadioButton = new System.Windows.Forms.RadioButton();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.RefButton2 = new System.Windows.Forms.Button();
            this.InName2Label = new System.Windows.Forms.Label();
            this.InAdr2Label = new System.Windows.Forms.Label();
            this.DwnInLabel = new System.Windows.Forms.Label();
            this.RefButton1 = new System.Windows.Forms.Button();
            this.InName1Label = new System.Windows.Forms.Label();
            this.InAdr1Label = new System.Windows.Forms.Label();
            this.UpInLabel = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.DataFileRadioButton = new System.Windows.Forms.RadioButton();
            this.UpDwnRadioButton = new System.Windows.Forms.RadioButton();
            this.DwnRadioButton = new System.Windows.Forms.RadioButton();
            this.UpRadioButton = new System.Windows.Forms.RadioButton();
            this.Henka_TabPage = new System.Windows.Forms.TabPage();
            this.CancelButton2 = new System.Windows.Forms.Button();
            this.SetButton2 = new System.Windows.Forms.Button();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.StepTime1ComboBox = new System.Windows.Forms.ComboBox();
            this.RepatCheckBox = new System.Windows.Forms.CheckBox();
            this.UnitComboBox = new System.Windows.Forms.ComboBox();
            this.StepTime10ComboBox = new System.Windows.Forms.ComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.DigitalRadioButton = new System.Windows.Forms.RadioButton();
            this.UnitRadioButton = new System.Windows.Forms.RadioButton();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.FileNameDelButton = new System.Windows.Forms.Button();
            this.label17 = new System.Windows.Forms.Label();
            this.RefButton3 = new System.Windows.Forms.Button();
            this.label10 = new System.Windows.Forms.Label();
            this.DataFileNameLabel = new System.Windows.Forms.Label();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.FoldRadioButton = new System.Windows.Forms.RadioButton();
            this.LineRadioButton = new System.Windows.Forms.RadioButton();
            this.UpCurveTabPage = new System.Windows.Forms.TabPage();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.UpTimeUnitComboBox = new System.Windows.Forms.ComboBox();
            this.UpUnitDspLabel = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.CancelButton3 = new System.Windows.Forms.Button();
            this.SetButton3 = new System.Windows.Forms.Button();
            this.label13 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.UpperTextBox = new System.Windows.Forms.TextBox();
            this.UpXTextBox3 = new System.Windows.Forms.TextBox();
            this.UpXTextBox2 = new System.Windows.Forms.TextBox();
            this.UpXTextBox1 = new System.Windows.Forms.TextBox();
            this.UpYTextBox3 = new System.Windows.Forms.TextBox();
            this.UpYTextBox2 = new System.Windows.Forms.TextBox();
            this.UpYTextBox1 = new System.Windows.Forms.TextBox();
            this.UpCurvePictureBox = new System.Windows.Forms.PictureBox();
            this.DownCurveTabPage = new System.Windows.Forms.TabPage();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.DwnTimeUnitComboBox = new System.Windows.Forms.ComboBox();
            this.DwnUnitDspLabel = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.LowerTextBox = new System.Windows.Forms.TextBox();
            this.DwnXTextBox3 = new System.Windows.Forms.TextBox();
            this.DwnXTextBox2 = new System.Windows.Forms.TextBox();
            this.DwnXTextBox1 = new System.Windows.Forms.TextBox();
            this.DwnYTextBox3 = new System.Windows.Forms.TextBox();
            this.DwnYTextBox2 = new System.Windows.Forms.TextBox();
            this.DwnYTextBox1 = new System.Windows.Forms.TextBox();
            this.DwnCurvePictureBox = new System.Windows.Forms.PictureBox();
            this.CancelButton4 = new System.Windows.Forms.Button();
            this.SetButton4 = new System.Windows.Forms.Button();
            this.SwitchTabPage = new System.Windows.Forms.TabPage();
            this.label20 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.SwDeleteButton = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.OutNameLabel2 = new System.Windows.Forms.Label();
            this.OutAdrLabel2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.CancelButton6 = new System.Windows.Forms.Button();
            this.SetButton6 = new System.Windows.Forms.Button();
            this.SwitchDataGridViewEx = new DataGridViewEx();
            this.IconTabPage = new System.Windows.Forms.TabPage();
            this.CancelButton5 = new System.Windows.Forms.Button();
            this.SetButton5 = new System.Windows.Forms.Button();
            this.CtrlIcon_PictureBox = new System.Windows.Forms.PictureBox();
            this.CtrlIcon_DataGridViewEx = new DataGridViewEx();
            this.label2 = new System.Windows.Forms.Label();
            this.SetsumeiTextBox = new System.Windows.Forms.TextBox();
            this.DataFileOpenFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.SizeTimer = new System.Windows.Forms.Timer(this.components);
            this.ClearTimer = new System.Windows.Forms.Timer(this.components);
            this.label21 = new System.Windows.Forms.Label();
            this.Tank_TabControl.SuspendLayout();
            this.BaseSetTabPage.SuspendLayout();
            this.groupBox9.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.Henka_TabPage.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.UpCurveTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.UpCurvePictureBox)).BeginInit();
            this.DownCurveTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DwnCurvePictureBox)).BeginInit();
            this.SwitchTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SwitchDataGridViewEx)).BeginInit();
            this.IconTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CtrlIcon_PictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CtrlIcon_DataGridViewEx)).BeginInit();
            this.SuspendLayout();
            // 
            // TankCtrlTextBox
            // 
            this.TankCtrlTextBox.Location = new System.Drawing.Point(95, 8);
            this.TankCtrlTextBox.Name = "TankCtrlTextBox";
            this.TankCtrlTextBox.Size = new System.Drawing.Size(161, 19);
            this.TankCtrlTextBox.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 11);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(77, 12);
            this.label1.TabIndex = 1;
            this.label1.Text = "制御対象名称";
            // 
            // Tank_TabControl
            // 
            this.Tank_TabControl.Controls.Add(this.BaseSetTabPage);
            this.Tank_TabControl.Controls.Add(this.Henka_TabPage);
            this.Tank_TabControl.Controls.Add(this.UpCurveTabPage);
            this.Tank_TabControl.Controls.Add(this.DownCurveTabPage);
            this.Tank_TabControl.Controls.Add(this.SwitchTabPage);
            this.Tank_TabControl.Controls.Add(this.IconTabPage);
            this.Tank_TabControl.Location = new System.Drawing.Point(5, 36);
            this.Tank_TabControl.Name = "Tank_TabControl";
            this.Tank_TabControl.SelectedIndex = 0;
            this.Tank_TabControl.Size = new System.Drawing.Size(784, 528);
            this.Tank_TabControl.TabIndex = 2;
            this.Tank_TabControl.SelectedIndexChanged += new System.EventHandler(this.Tank_TabControl_SelectedIndexChanged);
            // 
            // BaseSetTabPage
            // 
            this.BaseSetTabPage.Controls.Add(this.groupBox9);
            this.BaseSetTabPage.Controls.Add(this.CancelButton1);
            this.BaseSetTabPage.Controls.Add(this.SetButton1);
            this.BaseSetTabPage.Controls.Add(this.groupBox4);
            this.BaseSetTabPage.Controls.Add(this.groupBox3);
            this.BaseSetTabPage.Controls.Add(this.groupBox2);
            this.BaseSetTabPage.Controls.Add(this.groupBox1);
            this.BaseSetTabPage.Location = new System.Drawing.Point(4, 22);
            this.BaseSetTabPage.Name = "BaseSetTabPage";
            this.BaseSetTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.BaseSetTabPage.Size = new System.Drawing.Size(776, 502);
            this.BaseSetTabPage.TabIndex = 0;
            this.BaseSetTabPage.Text = "基本設定";
            this.BaseSetTabPage.UseVisualStyleBackColor = true;
            // 
            // groupBox9
            // 
            this.groupBox9.Controls.Add(this.label16);
            this.groupBox9.Controls.Add(this.RefButton4);
            this.groupBox9.Controls.Add(this.OutNameLabel);
            this.groupBox9.Controls.Add(this.OutAdrLabel);
            this.groupBox9.Location = new System.Drawing.Point(19, 405);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new System.Drawing.Size(476, 70);
            this.groupBox9.TabIndex = 14;
            this.groupBox9.TabStop = false;
            this.groupBox9.Text = "模擬からの出力信号(PLC入力)";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(42, 34);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(29, 12);
            this.label16.TabIndex = 9;
            this.label16.Text = "出力";
            // 
            // RefButton4
            // 
            this.RefButton4.Location = new System.Drawing.Point(341, 30);
            this.RefButton4.Name = "RefButton4";
            this.RefButton4.Size = new System.Drawing.Size(58, 20);
            this.RefButton4.TabIndex = 8;
            this.RefButton4.Text = "参照";
            this.RefButton4.UseVisualStyleBackColor = true;
            this.RefButton4.Click += new System.EventHandler(this.RefButton4_Click);
            // 
            // OutNameLabel
            // 
            this.OutNameLabel.BackColor = System.Drawing.Color.White;
            this.OutNameLabel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.OutNameLabel.Location = new System.Drawing.Point(161, 30);
            this.OutNameLabel.Name = "OutNameLabel";
            this.OutNameLabel.Size = new System.Drawing.Size(174, 20);
            this.OutNameLabel.TabIndex = 7;
            this.OutNameLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // OutAdrLabel
            // 
            this.OutAdrLabel.BackColor = System.Drawing.Color.White;
            this.OutAdrLabel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.OutAdrLabel.Location = new System.Drawing.Point(96, 30);
            this.OutAdrLabel.Name = "OutAdrLabel";
            this.OutAdrLabel.Size = new System.Drawing.Size(59, 20);
            this.OutAdrLabel.TabIndex = 6;
            this.OutAdrLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // CancelButton1
            // 
            this.CancelButton1.Location = new System.Drawing.Point(693, 459);
            this.CancelButton1.Name = "CancelButton1";
            this.CancelButton1.Size = new System.Drawing.Size(70, 30);
            this.CancelButton1.TabIndex = 10;
            this.CancelButton1.Text = "キャンセル";
            this.CancelButton1.UseVisualStyleBackColor = true;
            this.CancelButton1.Click += new System.EventHandler(this.CancelButton1_Click);
            // 
            // SetButton1
            // 
            this.SetButton1.Location = new System.Drawing.Point(622, 459);
            this.SetButton1.Name = "SetButton1";
            this.SetButton1.Size = new System.Drawing.Size(70, 30);
            this.SetButton1.TabIndex = 9;
            this.SetButton1.Text = "設定";
            this.SetButton1.UseVisualStyleBackColor = true;
            this.SetButton1.Click += new System.EventHandler(this.SetButton1_Click);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.OffUp_RadioButton);
            this.groupBox4.Controls.Add(this.OnUp_RadioButton);
            this.groupBox4.Location = new System.Drawing.Point(19, 199);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(350, 70);
            this.groupBox4.TabIndex = 3;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "増加減少が同一入力の時";
            // 
            // OffUp_RadioButton
            // 
            this.OffUp_RadioButton.AutoSize = true;
            this.OffUp_RadioButton.Location = new System.Drawing.Point(178, 31);
            this.OffUp_RadioButton.Name = "OffUp_RadioButton";
            this.OffUp_RadioButton.Size = new System.Drawing.Size(137, 16);
            this.OffUp_RadioButton.TabIndex = 1;
            this.OffUp_RadioButton.TabStop = true;
            this.OffUp_RadioButton.Text = "OFFで増加、ONで減少";
            this.OffUp_RadioButton.UseVisualStyleBackColor = true;
            // 
            // OnUp_RadioButton
            // 
            this.OnUp_RadioButton.AutoSize = true;
            this.OnUp_RadioButton.Location = new System.Drawing.Point(17, 31);
            this.OnUp_RadioButton.Name = "OnUp_RadioButton";
            this.OnUp_RadioButton.Size = new System.Drawing.Size(137, 16);
            this.OnUp_RadioButton.TabIndex = 0;
            this.OnUp_RadioButton.TabStop = true;
            this.OnUp_RadioButton.Text = "ONで増加、OFFで減少";
            this.OnUp_RadioButton.UseVisualStyleBackColor = true;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.OneInputRadioButton);
            this.groupBox3.Controls.Add(this.TwoInputRadioButton);
            this.groupBox3.Location = new System.Drawing.Point(19, 111);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(350, 70);
            this.groupBox3.TabIndex = 2;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "増加、減少両方存在する場合";
            // 
            // OneInputRadioButton
            // 
            this.OneInputRadioButton.AutoSize = true;
            this.OneInputRadioButton.Location = new System.Drawing.Point(149, 31);
            this.OneInputRadioButton.Name = "OneInputRadioButton";
            this.OneInputRadioButton.Size = new System.Drawing.Size(119, 16);
            this.OneInputRadioButton.TabIndex = 1;
            this.OneInputRadioButton.TabStop = true;
            this.OneInputRadioButton.Text = "増加減少同一入力";
            this.OneInputRadioButton.UseVisualStyleBackColor = true;
            this.OneInputRadioButton.Click += new System.EventHandler(this.OneInputRadioButton_Click);
            // 
            // TwoInputRadioButton
            // 
            this.TwoInputRadioButton.AutoSize = true;
            this.TwoInputRadioButton.Location = new System.Drawing.Point(15, 31);
            this.TwoInputRadioButton.Name = "TwoInputRadioButton";
            this.TwoInputRadioButton.Size = new System.Drawing.Size(107, 16);
            this.TwoInputRadioButton.TabIndex = 0;
            this.TwoInputRadioButton.TabStop = true;
            this.TwoInputRadioButton.Text = "増加減少別入力";
            this.TwoInputRadioButton.UseVisualStyleBackColor = true;
            this.TwoInputRadioButton.Click += new System.EventHandler(this.TwoInputRadioButton_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.RefButton2);
            this.groupBox2.Controls.Add(this.InName2Label);
            this.groupBox2.Controls.Add(this.InAdr2Label);
            this.groupBox2.Controls.Add(this.DwnInLabel);
            this.groupBox2.Controls.Add(this.RefButton1);
            this.groupBox2.Controls.Add(this.InName1Label);
            this.groupBox2.Controls.Add(this.InAdr1Label);
            this.groupBox2.Controls.Add(this.UpInLabel);
            this.groupBox2.Location = new System.Drawing.Point(19, 287);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(476, 100);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "模擬への入力信号(PLC出力)";
            // 
            // RefButton2
            // 
            this.RefButton2.Location = new System.Drawing.Point(341, 58);
            this.RefButton2.Name = "RefButton2";
            this.RefButton2.Size = new System.Drawing.Size(58, 20);
            this.RefButton2.TabIndex = 9;
            this.RefButton2.Text = "参照";
            this.RefButton2.UseVisualStyleBackColor = true;
            this.RefButton2.Click += new System.EventHandler(this.RefButton2_Click);
            // 
            // InName2Label
            // 
            this.InName2Label.BackColor = System.Drawing.Color.White;
            this.InName2Label.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.InName2Label.Location = new System.Drawing.Point(161, 58);
            this.InName2Label.Name = "InName2Label";
            this.InName2Label.Size = new System.Drawing.Size(174, 20);
            this.InName2Label.TabIndex = 8;
            this.InName2Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // InAdr2Label
            // 
            this.InAdr2Label.BackColor = System.Drawing.Color.White;
            this.InAdr2Label.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.InAdr2Label.Location = new System.Drawing.Point(97, 58);
            this.InAdr2Label.Name = "InAdr2Label";
            this.InAdr2Label.Size = new System.Drawing.Size(59, 20);
            this.InAdr2Label.TabIndex = 7;
            this.InAdr2Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // DwnInLabel
            // 
            this.DwnInLabel.AutoSize = true;
            this.DwnInLabel.Location = new System.Drawing.Point(38, 62);
            this.DwnInLabel.Name = "DwnInLabel";
            this.DwnInLabel.Size = new System.Drawing.Size(53, 12);
            this.DwnInLabel.TabIndex = 6;
            this.DwnInLabel.Text = "減少入力";
            // 
            // RefButton1
            // 
            this.RefButton1.Location = new System.Drawing.Point(341, 27);
            this.RefButton1.Name = "RefButton1";
            this.RefButton1.Size = new System.Drawing.Size(58, 20);
            this.RefButton1.TabIndex = 5;
            this.RefButton1.Text = "参照";
            this.RefButton1.UseVisualStyleBackColor = true;
            this.RefButton1.Click += new System.EventHandler(this.RefButton1_Click);
            // 
            // InName1Label
            // 
            this.InName1Label.BackColor = System.Drawing.Color.White;
            this.InName1Label.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.InName1Label.Location = new System.Drawing.Point(161, 27);
            this.InName1Label.Name = "InName1Label";
            this.InName1Label.Size = new System.Drawing.Size(174, 20);
            this.InName1Label.TabIndex = 4;
            this.InName1Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // InAdr1Label
            // 
            this.InAdr1Label.BackColor = System.Drawing.Color.White;
            this.InAdr1Label.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.InAdr1Label.Location = new System.Drawing.Point(97, 27);
            this.InAdr1Label.Name = "InAdr1Label";
            this.InAdr1Label.Size = new System.Drawing.Size(59, 20);
            this.InAdr1Label.TabIndex = 3;
            this.InAdr1Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // UpInLabel
            // 
            this.UpInLabel.AutoSize = true;
            this.UpInLabel.Location = new System.Drawing.Point(42, 35);
            this.UpInLabel.Name = "UpInLabel";
            this.UpInLabel.Size = new System.Drawing.Size(29, 12);
            this.UpInLabel.TabIndex = 2;
            this.UpInLabel.Text = "入力";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.DataFileRadioButton);
            this.groupBox1.Controls.Add(this.UpDwnRadioButton);
            this.groupBox1.Controls.Add(this.DwnRadioButton);
            this.groupBox1.Controls.Add(this.UpRadioButton);
            this.groupBox1.Location = new System.Drawing.Point(19, 23);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(476, 70);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "基本動作";
            // 
            // DataFileRadioButton
            // 
            this.DataFileRadioButton.AutoSize = true;
            this.DataFileRadioButton.Location = new System.Drawing.Point(341, 31);
            this.DataFileRadioButton.Name = "DataFileRadioButton";
            this.DataFileRadioButton.Size = new System.Drawing.Size(109, 16);
            this.DataFileRadioButton.TabIndex = 3;
            this.DataFileRadioButton.TabStop = true;
            this.DataFileRadioButton.Text = "外部データファイル";
            this.DataFileRadioButton.UseVisualStyleBackColor = true;
            this.DataFileRadioButton.Click += new System.EventHandler(this.DataFileRadioButton_Click);
            // 
            // UpDwnRadioButton
            // 
            this.UpDwnRadioButton.AutoSize = true;
            this.UpDwnRadioButton.Location = new System.Drawing.Point(186, 31);
            this.UpDwnRadioButton.Name = "UpDwnRadioButton";
            this.UpDwnRadioButton.Size = new System.Drawing.Size(127, 16);
            this.UpDwnRadioButton.TabIndex = 2;
            this.UpDwnRadioButton.TabStop = true;
            this.UpDwnRadioButton.Text = "増加、減少両方存在";
            this.UpDwnRadioButton.UseVisualStyleBackColor = true;
            this.UpDwnRadioButton.Click += new System.EventHandler(this.UpDwnRadioButton_Click);
            // 
            // DwnRadioButton
            // 
            this.DwnRadioButton.AutoSize = true;
            this.DwnRadioButton.Location = new System.Drawing.Point(109, 31);
            this.DwnRadioButton.Name = "DwnRadioButton";
            this.DwnRadioButton.Size = new System.Drawing.Size(47, 16);
            this.DwnRadioButton.TabIndex = 1;
            this.DwnRadioButton.TabStop = true;
            this.DwnRadioButton.Text = "減少";
            this.DwnRadioButton.UseVisualStyleBackColor = true;
            this.DwnRadioButton.Click += new System.EventHandler(this.DwnRadioButton_Click);
            // 
            // UpRadioButton
            // 
            this.UpRadioButton.AutoSize = true;
            this.UpRadioButton.Location = new System.Drawing.Point(24, 31);
            this.UpRadioButton.Name = "UpRadioButton";
            this.UpRadioButton.Size = new System.Drawing.Size(47, 16);
            this.UpRadioButton.TabIndex = 0;
            this.UpRadioButton.TabStop = true;
            this.UpRadioButton.Text = "増加";
            this.UpRadioButton.UseVisualStyleBackColor = true;
            this.UpRadioButton.Click += new System.EventHandler(this.UpRadioButton_Click);
            // 
            // Henka_TabPage
            // 
            this.Henka_TabPage.Controls.Add(this.CancelButton2);
            this.Henka_TabPage.Controls.Add(this.SetButton2);
            this.Henka_TabPage.Controls.Add(this.groupBox8);
            this.Henka_TabPage.Controls.Add(this.groupBox7);
            this.Henka_TabPage.Controls.Add(this.groupBox6);
            this.Henka_TabPage.Controls.Add(this.groupBox5);
            this.Henka_TabPage.Location = new System.Drawing.Point(4, 22);
            this.Henka_TabPage.Name = "Henka_TabPage";
            this.Henka_TabPage.Padding = new System.Windows.Forms.Padding(3);
            this.Henka_TabPage.Size = new System.Drawing.Size(776, 502);
            this.Henka_TabPage.TabIndex = 1;
            this.Henka_TabPage.Text = "変化パターン";
            this.Henka_TabPage.UseVisualStyleBackColor = true;
            // 
            // CancelButton2
            // 
            this.CancelButton2.Location = new System.Drawing.Point(693, 459);
            this.CancelButton2.Name = "CancelButton2";
            this.CancelButton2.Size = new System.Drawing.Size(70, 30);
            this.CancelButton2.TabIndex = 12;
            this.CancelButton2.Text = "キャンセル";
            this.CancelButton2.UseVisualStyleBackColor = true;
            this.CancelButton2.Click += new System.EventHandler(this.CancelButton2_Click);
            // 
            // SetButton2
            // 
            this.SetButton2.Location = new System.Drawing.Point(622, 459);
            this.SetButton2.Name = "SetButton2";
            this.SetButton2.Size = new System.Drawing.Size(70, 30);
            this.SetButton2.TabIndex = 11;
            this.SetButton2.Text = "設定";
            this.SetButton2.UseVisualStyleBackColor = true;
            this.SetButton2.Click += new System.EventHandler(this.SetButton2_Click);
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.StepTime1ComboBox);
            this.groupBox8.Controls.Add(this.RepatCheckBox);
            this.groupBox8.Controls.Add(this.UnitComboBox);
            this.groupBox8.Controls.Add(this.StepTime10ComboBox);
            this.groupBox8.Controls.Add(this.label11);
            this.groupBox8.Location = new System.Drawing.Point(19, 344);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(733, 88);
            this.groupBox8.TabIndex = 3;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "外部データファイル再生方法";
            // 
            // StepTime1ComboBox
            // 
            this.StepTime1ComboBox.FormattingEnabled = true;
            this.StepTime1ComboBox.Items.AddRange(new object[] {
            "０",
            "１",
            "２",
            "３",
            "４",
            "５",
            "７",
            "８",
            "９"});
            this.StepTime1ComboBox.Location = new System.Drawing.Point(161, 35);
            this.StepTime1ComboBox.Name = "StepTime1ComboBox";
            this.StepTime1ComboBox.Size = new System.Drawing.Size(46, 20);
            this.StepTime1ComboBox.TabIndex = 4;
            // 
            // RepatCheckBox
            // 
            this.RepatCheckBox.AutoSize = true;
            this.RepatCheckBox.Location = new System.Drawing.Point(328, 40);
            this.RepatCheckBox.Name = "RepatCheckBox";
            this.RepatCheckBox.Size = new System.Drawing.Size(183, 16);
            this.RepatCheckBox.TabIndex = 3;
            this.RepatCheckBox.Text = "入力信号ON中は、繰り返し再生";
            this.RepatCheckBox.UseVisualStyleBackColor = true;
            // 
            // UnitComboBox
            // 
            this.UnitComboBox.FormattingEnabled = true;
            this.UnitComboBox.Items.AddRange(new object[] {
            "秒",
            "分",
            "時"});
            this.UnitComboBox.Location = new System.Drawing.Point(216, 35);
            this.UnitComboBox.Name = "UnitComboBox";
            this.UnitComboBox.Size = new System.Drawing.Size(46, 20);
            this.UnitComboBox.TabIndex = 2;
            // 
            // StepTime10ComboBox
            // 
            this.StepTime10ComboBox.FormattingEnabled = true;
            this.StepTime10ComboBox.Items.AddRange(new object[] {
            "０",
            "１",
            "２",
            "３",
            "４",
            "５"});
            this.StepTime10ComboBox.Location = new System.Drawing.Point(112, 35);
            this.StepTime10ComboBox.Name = "StepTime10ComboBox";
            this.StepTime10ComboBox.Size = new System.Drawing.Size(46, 20);
            this.StepTime10ComboBox.TabIndex = 1;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(25, 40);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(81, 12);
            this.label11.TabIndex = 0;
            this.label11.Text = "１ステップの時間";
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.DigitalRadioButton);
            this.groupBox7.Controls.Add(this.UnitRadioButton);
            this.groupBox7.Location = new System.Drawing.Point(19, 237);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(222, 88);
            this.groupBox7.TabIndex = 2;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "外部データファイル内容";
            // 
            // DigitalRadioButton
            // 
            this.DigitalRadioButton.AutoSize = true;
            this.DigitalRadioButton.Location = new System.Drawing.Point(25, 51);
            this.DigitalRadioButton.Name = "DigitalRadioButton";
            this.DigitalRadioButton.Size = new System.Drawing.Size(185, 16);
            this.DigitalRadioButton.TabIndex = 1;
            this.DigitalRadioButton.TabStop = true;
            this.DigitalRadioButton.Text = "ディジタルデータ(PLC内部バイナリ)";
            this.DigitalRadioButton.UseVisualStyleBackColor = true;
            // 
            // UnitRadioButton
            // 
            this.UnitRadioButton.AutoSize = true;
            this.UnitRadioButton.Location = new System.Drawing.Point(25, 29);
            this.UnitRadioButton.Name = "UnitRadioButton";
            this.UnitRadioButton.Size = new System.Drawing.Size(71, 16);
            this.UnitRadioButton.TabIndex = 0;
            this.UnitRadioButton.TabStop = true;
            this.UnitRadioButton.Text = "工業単位";
            this.UnitRadioButton.UseVisualStyleBackColor = true;
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.FileNameDelButton);
            this.groupBox6.Controls.Add(this.label17);
            this.groupBox6.Controls.Add(this.RefButton3);
            this.groupBox6.Controls.Add(this.label10);
            this.groupBox6.Controls.Add(this.DataFileNameLabel);
            this.groupBox6.Location = new System.Drawing.Point(19, 123);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(733, 96);
            this.groupBox6.TabIndex = 1;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "外部データファイル";
            // 
            // FileNameDelButton
            // 
            this.FileNameDelButton.Location = new System.Drawing.Point(635, 54);
            this.FileNameDelButton.Name = "FileNameDelButton";
            this.FileNameDelButton.Size = new System.Drawing.Size(70, 30);
            this.FileNameDelButton.TabIndex = 19;
            this.FileNameDelButton.Text = "削除";
            this.FileNameDelButton.UseVisualStyleBackColor = true;
            this.FileNameDelButton.Click += new System.EventHandler(this.FileNameDelButton_Click);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Font = new System.Drawing.Font("MS UI Gothic", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label17.Location = new System.Drawing.Point(134, 66);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(202, 14);
            this.label17.TabIndex = 18;
            this.label17.Text = "入力ONのたびに、最初に戻ります。";
            // 
            // RefButton3
            // 
            this.RefButton3.Location = new System.Drawing.Point(564, 54);
            this.RefButton3.Name = "RefButton3";
            this.RefButton3.Size = new System.Drawing.Size(70, 30);
            this.RefButton3.TabIndex = 7;
            this.RefButton3.Text = "参照";
            this.RefButton3.UseVisualStyleBackColor = true;
            this.RefButton3.Click += new System.EventHandler(this.RefButton3_Click);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(16, 31);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(113, 12);
            this.label10.TabIndex = 6;
            this.label10.Text = "データファイル名(*.csv)";
            // 
            // DataFileNameLabel
            // 
            this.DataFileNameLabel.BackColor = System.Drawing.Color.White;
            this.DataFileNameLabel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.DataFileNameLabel.Location = new System.Drawing.Point(135, 29);
            this.DataFileNameLabel.Name = "DataFileNameLabel";
            this.DataFileNameLabel.Size = new System.Drawing.Size(571, 20);
            this.DataFileNameLabel.TabIndex = 5;
            this.DataFileNameLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.FoldRadioButton);
            this.groupBox5.Controls.Add(this.LineRadioButton);
            this.groupBox5.Location = new System.Drawing.Point(19, 35);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(500, 70);
            this.groupBox5.TabIndex = 0;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "変化カーブ";
            // 
            // FoldRadioButton
            // 
            this.FoldRadioButton.AutoSize = true;
            this.FoldRadioButton.Location = new System.Drawing.Point(126, 31);
            this.FoldRadioButton.Name = "FoldRadioButton";
            this.FoldRadioButton.Size = new System.Drawing.Size(82, 16);
            this.FoldRadioButton.TabIndex = 1;
            this.FoldRadioButton.TabStop = true;
            this.FoldRadioButton.Text = "折れ線近似";
            this.FoldRadioButton.UseVisualStyleBackColor = true;
            this.FoldRadioButton.Click += new System.EventHandler(this.FoldRadioButton_Click);
            // 
            // LineRadioButton
            // 
            this.LineRadioButton.AutoSize = true;
            this.LineRadioButton.Location = new System.Drawing.Point(24, 31);
            this.LineRadioButton.Name = "LineRadioButton";
            this.LineRadioButton.Size = new System.Drawing.Size(71, 16);
            this.LineRadioButton.TabIndex = 0;
            this.LineRadioButton.TabStop = true;
            this.LineRadioButton.Text = "直線比例";
            this.LineRadioButton.UseVisualStyleBackColor = true;
            this.LineRadioButton.Click += new System.EventHandler(this.LineRadioButton_Click);
            // 
            // UpCurveTabPage
            // 
            this.UpCurveTabPage.Controls.Add(this.label6);
            this.UpCurveTabPage.Controls.Add(this.label5);
            this.UpCurveTabPage.Controls.Add(this.UpTimeUnitComboBox);
            this.UpCurveTabPage.Controls.Add(this.UpUnitDspLabel);
            this.UpCurveTabPage.Controls.Add(this.label14);
            this.UpCurveTabPage.Controls.Add(this.CancelButton3);
            this.UpCurveTabPage.Controls.Add(this.SetButton3);
            this.UpCurveTabPage.Controls.Add(this.label13);
            this.UpCurveTabPage.Controls.Add(this.label12);
            this.UpCurveTabPage.Controls.Add(this.UpperTextBox);
            this.UpCurveTabPage.Controls.Add(this.UpXTextBox3);
            this.UpCurveTabPage.Controls.Add(this.UpXTextBox2);
            this.UpCurveTabPage.Controls.Add(this.UpXTextBox1);
            this.UpCurveTabPage.Controls.Add(this.UpYTextBox3);
            this.UpCurveTabPage.Controls.Add(this.UpYTextBox2);
            this.UpCurveTabPage.Controls.Add(this.UpYTextBox1);
            this.UpCurveTabPage.Controls.Add(this.UpCurvePictureBox);
            this.UpCurveTabPage.Location = new System.Drawing.Point(4, 22);
            this.UpCurveTabPage.Name = "UpCurveTabPage";
            this.UpCurveTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.UpCurveTabPage.Size = new System.Drawing.Size(776, 502);
            this.UpCurveTabPage.TabIndex = 2;
            this.UpCurveTabPage.Text = "増加変化カーブ";
            this.UpCurveTabPage.UseVisualStyleBackColor = true;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("MS UI Gothic", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label6.Location = new System.Drawing.Point(169, 447);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(202, 14);
            this.label6.TabIndex = 17;
            this.label6.Text = "入力ONのたびに、最初に戻ります。";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("MS UI Gothic", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label5.Location = new System.Drawing.Point(169, 424);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(360, 14);
            this.label5.TabIndex = 16;
            this.label5.Text = "入力ONからの時間に対する相対的な変化を定義するものです。";
            // 
            // UpTimeUnitComboBox
            // 
            this.UpTimeUnitComboBox.FormattingEnabled = true;
            this.UpTimeUnitComboBox.Items.AddRange(new object[] {
            "秒",
            "分",
            "時"});
            this.UpTimeUnitComboBox.Location = new System.Drawing.Point(497, 368);
            this.UpTimeUnitComboBox.Name = "UpTimeUnitComboBox";
            this.UpTimeUnitComboBox.Size = new System.Drawing.Size(46, 20);
            this.UpTimeUnitComboBox.TabIndex = 15;
            // 
            // UpUnitDspLabel
            // 
            this.UpUnitDspLabel.BackColor = System.Drawing.SystemColors.ControlLight;
            this.UpUnitDspLabel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.UpUnitDspLabel.Location = new System.Drawing.Point(126, 127);
            this.UpUnitDspLabel.Name = "UpUnitDspLabel";
            this.UpUnitDspLabel.Size = new System.Drawing.Size(59, 20);
            this.UpUnitDspLabel.TabIndex = 14;
            this.UpUnitDspLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(443, 131);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(29, 12);
            this.label14.TabIndex = 13;
            this.label14.Text = "上限";
            // 
            // CancelButton3
            // 
            this.CancelButton3.Location = new System.Drawing.Point(693, 459);
            this.CancelButton3.Name = "CancelButton3";
            this.CancelButton3.Size = new System.Drawing.Size(70, 30);
            this.CancelButton3.TabIndex = 12;
            this.CancelButton3.Text = "キャンセル";
            this.CancelButton3.UseVisualStyleBackColor = true;
            this.CancelButton3.Click += new System.EventHandler(this.CancelButton3_Click);
            // 
            // SetButton3
            // 
            this.SetButton3.Location = new System.Drawing.Point(622, 459);
            this.SetButton3.Name = "SetButton3";
            this.SetButton3.Size = new System.Drawing.Size(70, 30);
            this.SetButton3.TabIndex = 11;
            this.SetButton3.Text = "設定";
            this.SetButton3.UseVisualStyleBackColor = true;
            this.SetButton3.Click += new System.EventHandler(this.SetButton3_Click);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(176, 106);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(70, 12);
            this.label13.TabIndex = 9;
            this.label13.Text = "PLCへの入力";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(543, 352);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(29, 12);
            this.label12.TabIndex = 8;
            this.label12.Text = "時間";
            // 
            // UpperTextBox
            // 
            this.UpperTextBox.Location = new System.Drawing.Point(483, 124);
            this.UpperTextBox.MaxLength = 5;
            this.UpperTextBox.Name = "UpperTextBox";
            this.UpperTextBox.Size = new System.Drawing.Size(48, 19);
            this.UpperTextBox.TabIndex = 7;
            this.UpperTextBox.Text = "65535";
            this.UpperTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // UpXTextBox3
            // 
            this.UpXTextBox3.Location = new System.Drawing.Point(424, 368);
            this.UpXTextBox3.MaxLength = 5;
            this.UpXTextBox3.Name = "UpXTextBox3";
            this.UpXTextBox3.Size = new System.Drawing.Size(48, 19);
            this.UpXTextBox3.TabIndex = 6;
            this.UpXTextBox3.Text = "65535";
            this.UpXTextBox3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // UpXTextBox2
            // 
            this.UpXTextBox2.Location = new System.Drawing.Point(304, 368);
            this.UpXTextBox2.MaxLength = 5;
            this.UpXTextBox2.Name = "UpXTextBox2";
            this.UpXTextBox2.Size = new System.Drawing.Size(48, 19);
            this.UpXTextBox2.TabIndex = 5;
            this.UpXTextBox2.Text = "65535";
            this.UpXTextBox2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // UpXTextBox1
            // 
            this.UpXTextBox1.Location = new System.Drawing.Point(174, 368);
            this.UpXTextBox1.MaxLength = 5;
            this.UpXTextBox1.Name = "UpXTextBox1";
            this.UpXTextBox1.Size = new System.Drawing.Size(48, 19);
            this.UpXTextBox1.TabIndex = 4;
            this.UpXTextBox1.Text = "65535";
            this.UpXTextBox1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // UpYTextBox3
            // 
            this.UpYTextBox3.Location = new System.Drawing.Point(137, 156);
            this.UpYTextBox3.MaxLength = 5;
            this.UpYTextBox3.Name = "UpYTextBox3";
            this.UpYTextBox3.Size = new System.Drawing.Size(48, 19);
            this.UpYTextBox3.TabIndex = 3;
            this.UpYTextBox3.Text = "65535";
            this.UpYTextBox3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // UpYTextBox2
            // 
            this.UpYTextBox2.Location = new System.Drawing.Point(137, 208);
            this.UpYTextBox2.MaxLength = 5;
            this.UpYTextBox2.Name = "UpYTextBox2";
            this.UpYTextBox2.Size = new System.Drawing.Size(48, 19);
            this.UpYTextBox2.TabIndex = 2;
            this.UpYTextBox2.Text = "65535";
            this.UpYTextBox2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // UpYTextBox1
            // 
            this.UpYTextBox1.Location = new System.Drawing.Point(137, 317);
            this.UpYTextBox1.MaxLength = 5;
            this.UpYTextBox1.Name = "UpYTextBox1";
            this.UpYTextBox1.Size = new System.Drawing.Size(48, 19);
            this.UpYTextBox1.TabIndex = 1;
            this.UpYTextBox1.Text = "65535";
            this.UpYTextBox1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // UpCurvePictureBox
            // 
            this.UpCurvePictureBox.InitialImage = null;
            this.UpCurvePictureBox.Location = new System.Drawing.Point(169, 102);
            this.UpCurvePictureBox.Name = "UpCurvePictureBox";
            this.UpCurvePictureBox.Size = new System.Drawing.Size(410, 280);
            this.UpCurvePictureBox.TabIndex = 0;
            this.UpCurvePictureBox.TabStop = false;
            // 
            // DownCurveTabPage
            // 
            this.DownCurveTabPage.Controls.Add(this.label7);
            this.DownCurveTabPage.Controls.Add(this.label8);
            this.DownCurveTabPage.Controls.Add(this.DwnTimeUnitComboBox);
            this.DownCurveTabPage.Controls.Add(this.DwnUnitDspLabel);
            this.DownCurveTabPage.Controls.Add(this.label9);
            this.DownCurveTabPage.Controls.Add(this.label15);
            this.DownCurveTabPage.Controls.Add(this.label18);
            this.DownCurveTabPage.Controls.Add(this.LowerTextBox);
            this.DownCurveTabPage.Controls.Add(this.DwnXTextBox3);
            this.DownCurveTabPage.Controls.Add(this.DwnXTextBox2);
            this.DownCurveTabPage.Controls.Add(this.DwnXTextBox1);
            this.DownCurveTabPage.Controls.Add(this.DwnYTextBox3);
            this.DownCurveTabPage.Controls.Add(this.DwnYTextBox2);
            this.DownCurveTabPage.Controls.Add(this.DwnYTextBox1);
            this.DownCurveTabPage.Controls.Add(this.DwnCurvePictureBox);
            this.DownCurveTabPage.Controls.Add(this.CancelButton4);
            this.DownCurveTabPage.Controls.Add(this.SetButton4);
            this.DownCurveTabPage.Location = new System.Drawing.Point(4, 22);
            this.DownCurveTabPage.Name = "DownCurveTabPage";
            this.DownCurveTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.DownCurveTabPage.Size = new System.Drawing.Size(776, 502);
            this.DownCurveTabPage.TabIndex = 3;
            this.DownCurveTabPage.Text = "減少変化カーブ";
            this.DownCurveTabPage.UseVisualStyleBackColor = true;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("MS UI Gothic", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label7.Location = new System.Drawing.Point(169, 447);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(202, 14);
            this.label7.TabIndex = 28;
            this.label7.Text = "入力ONのたびに、最初に戻ります。";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("MS UI Gothic", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label8.Location = new System.Drawing.Point(169, 424);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(360, 14);
            this.label8.TabIndex = 27;
            this.label8.Text = "入力ONからの時間に対する相対的な変化を定義するものです。";
            // 
            // DwnTimeUnitComboBox
            // 
            this.DwnTimeUnitComboBox.FormattingEnabled = true;
            this.DwnTimeUnitComboBox.Items.AddRange(new object[] {
            "秒",
            "分",
            "時"});
            this.DwnTimeUnitComboBox.Location = new System.Drawing.Point(497, 368);
            this.DwnTimeUnitComboBox.Name = "DwnTimeUnitComboBox";
            this.DwnTimeUnitComboBox.Size = new System.Drawing.Size(46, 20);
            this.DwnTimeUnitComboBox.TabIndex = 26;
            // 
            // DwnUnitDspLabel
            // 
            this.DwnUnitDspLabel.BackColor = System.Drawing.SystemColors.ControlLight;
            this.DwnUnitDspLabel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.DwnUnitDspLabel.Location = new System.Drawing.Point(126, 127);
            this.DwnUnitDspLabel.Name = "DwnUnitDspLabel";
            this.DwnUnitDspLabel.Size = new System.Drawing.Size(59, 20);
            this.DwnUnitDspLabel.TabIndex = 25;
            this.DwnUnitDspLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(478, 305);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(29, 12);
            this.label9.TabIndex = 24;
            this.label9.Text = "下限";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(176, 106);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(70, 12);
            this.label15.TabIndex = 23;
            this.label15.Text = "PLCへの入力";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(543, 352);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(29, 12);
            this.label18.TabIndex = 22;
            this.label18.Text = "時間";
            // 
            // LowerTextBox
            // 
            this.LowerTextBox.Location = new System.Drawing.Point(513, 300);
            this.LowerTextBox.MaxLength = 5;
            this.LowerTextBox.Name = "LowerTextBox";
            this.LowerTextBox.Size = new System.Drawing.Size(48, 19);
            this.LowerTextBox.TabIndex = 21;
            this.LowerTextBox.Text = "65535";
            this.LowerTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // DwnXTextBox3
            // 
            this.DwnXTextBox3.Location = new System.Drawing.Point(433, 368);
            this.DwnXTextBox3.MaxLength = 5;
            this.DwnXTextBox3.Name = "DwnXTextBox3";
            this.DwnXTextBox3.Size = new System.Drawing.Size(48, 19);
            this.DwnXTextBox3.TabIndex = 20;
            this.DwnXTextBox3.Text = "65535";
            this.DwnXTextBox3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // DwnXTextBox2
            // 
            this.DwnXTextBox2.Location = new System.Drawing.Point(304, 368);
            this.DwnXTextBox2.MaxLength = 5;
            this.DwnXTextBox2.Name = "DwnXTextBox2";
            this.DwnXTextBox2.Size = new System.Drawing.Size(48, 19);
            this.DwnXTextBox2.TabIndex = 19;
            this.DwnXTextBox2.Text = "65535";
            this.DwnXTextBox2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // DwnXTextBox1
            // 
            this.DwnXTextBox1.Location = new System.Drawing.Point(174, 368);
            this.DwnXTextBox1.MaxLength = 5;
            this.DwnXTextBox1.Name = "DwnXTextBox1";
            this.DwnXTextBox1.Size = new System.Drawing.Size(48, 19);
            this.DwnXTextBox1.TabIndex = 18;
            this.DwnXTextBox1.Text = "65535";
            this.DwnXTextBox1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // DwnYTextBox3
            // 
            this.DwnYTextBox3.Location = new System.Drawing.Point(137, 161);
            this.DwnYTextBox3.MaxLength = 5;
            this.DwnYTextBox3.Name = "DwnYTextBox3";
            this.DwnYTextBox3.Size = new System.Drawing.Size(48, 19);
            this.DwnYTextBox3.TabIndex = 17;
            this.DwnYTextBox3.Text = "65535";
            this.DwnYTextBox3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // DwnYTextBox2
            // 
            this.DwnYTextBox2.Location = new System.Drawing.Point(137, 198);
            this.DwnYTextBox2.MaxLength = 5;
            this.DwnYTextBox2.Name = "DwnYTextBox2";
            this.DwnYTextBox2.Size = new System.Drawing.Size(48, 19);
            this.DwnYTextBox2.TabIndex = 16;
            this.DwnYTextBox2.Text = "65535";
            this.DwnYTextBox2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // DwnYTextBox1
            // 
            this.DwnYTextBox1.Location = new System.Drawing.Point(137, 317);
            this.DwnYTextBox1.MaxLength = 5;
            this.DwnYTextBox1.Name = "DwnYTextBox1";
            this.DwnYTextBox1.Size = new System.Drawing.Size(48, 19);
            this.DwnYTextBox1.TabIndex = 15;
            this.DwnYTextBox1.Text = "65535";
            this.DwnYTextBox1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // DwnCurvePictureBox
            // 
            this.DwnCurvePictureBox.InitialImage = null;
            this.DwnCurvePictureBox.Location = new System.Drawing.Point(169, 102);
            this.DwnCurvePictureBox.Name = "DwnCurvePictureBox";
            this.DwnCurvePictureBox.Size = new System.Drawing.Size(410, 280);
            this.DwnCurvePictureBox.TabIndex = 14;
            this.DwnCurvePictureBox.TabStop = false;
            // 
            // CancelButton4
            // 
            this.CancelButton4.Location = new System.Drawing.Point(691, 459);
            this.CancelButton4.Name = "CancelButton4";
            this.CancelButton4.Size = new System.Drawing.Size(70, 30);
            this.CancelButton4.TabIndex = 12;
            this.CancelButton4.Text = "キャンセル";
            this.CancelButton4.UseVisualStyleBackColor = true;
            this.CancelButton4.Click += new System.EventHandler(this.CancelButton4_Click);
            // 
            // SetButton4
            // 
            this.SetButton4.Location = new System.Drawing.Point(622, 459);
            this.SetButton4.Name = "SetButton4";
            this.SetButton4.Size = new System.Drawing.Size(70, 30);
            this.SetButton4.TabIndex = 11;
            this.SetButton4.Text = "設定";
            this.SetButton4.UseVisualStyleBackColor = true;
            this.SetButton4.Click += new System.EventHandler(this.SetButton4_Click);
            // 
            // SwitchTabPage
            // 
            this.SwitchTabPage.Controls.Add(this.label21);
            this.SwitchTabPage.Controls.Add(this.label20);
            this.SwitchTabPage.Controls.Add(this.label19);
            this.SwitchTabPage.Controls.Add(this.SwDeleteButton);
            this.SwitchTabPage.Controls.Add(this.label4);
            this.SwitchTabPage.Controls.Add(this.OutNameLabel2);
            this.SwitchTabPage.Controls.Add(this.OutAdrLabel2);
            this.SwitchTabPage.Controls.Add(this.label3);
            this.SwitchTabPage.Controls.Add(this.CancelButton6);
            this.SwitchTabPage.Controls.Add(this.SetButton6);
            this.SwitchTabPage.Controls.Add(this.SwitchDataGridViewEx);
            this.SwitchTabPage.Location = new System.Drawing.Point(4, 22);
            this.SwitchTabPage.Name = "SwitchTabPage";
            this.SwitchTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.SwitchTabPage.Size = new System.Drawing.Size(776, 502);
            this.SwitchTabPage.TabIndex = 5;
            this.SwitchTabPage.Text = "センサー・スイッチ";
            this.SwitchTabPage.UseVisualStyleBackColor = true;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(60, 93);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(372, 12);
            this.label20.TabIndex = 22;
            this.label20.Text = "「ONになる値(増加中)」と異なる値にすると、増加中にOFFになる値となります。";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(48, 78);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(466, 12);
            this.label19.TabIndex = 21;
            this.label19.Text = "※「OFFになる値」は、「ONになる値(増加中)」と同じ値にすると、減少中にOFFになる値となります。";
            // 
            // SwDeleteButton
            // 
            this.SwDeleteButton.Location = new System.Drawing.Point(619, 74);
            this.SwDeleteButton.Name = "SwDeleteButton";
            this.SwDeleteButton.Size = new System.Drawing.Size(140, 30);
            this.SwDeleteButton.TabIndex = 20;
            this.SwDeleteButton.Text = "ｾﾝｻｰ削除";
            this.SwDeleteButton.UseVisualStyleBackColor = true;
            this.SwDeleteButton.Click += new System.EventHandler(this.SwDeleteButton_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(326, 26);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(240, 12);
            this.label4.TabIndex = 19;
            this.label4.Text = "の値に対して、ON/OFFするスイッチを設定します。";
            // 
            // OutNameLabel2
            // 
            this.OutNameLabel2.BackColor = System.Drawing.Color.White;
            this.OutNameLabel2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.OutNameLabel2.Location = new System.Drawing.Point(148, 22);
            this.OutNameLabel2.Name = "OutNameLabel2";
            this.OutNameLabel2.Size = new System.Drawing.Size(174, 20);
            this.OutNameLabel2.TabIndex = 18;
            this.OutNameLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // OutAdrLabel2
            // 
            this.OutAdrLabel2.BackColor = System.Drawing.Color.White;
            this.OutAdrLabel2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.OutAdrLabel2.Location = new System.Drawing.Point(83, 22);
            this.OutAdrLabel2.Name = "OutAdrLabel2";
            this.OutAdrLabel2.Size = new System.Drawing.Size(59, 20);
            this.OutAdrLabel2.TabIndex = 17;
            this.OutAdrLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(48, 26);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(29, 12);
            this.label3.TabIndex = 16;
            this.label3.Text = "出力";
            // 
            // CancelButton6
            // 
            this.CancelButton6.Location = new System.Drawing.Point(691, 459);
            this.CancelButton6.Name = "CancelButton6";
            this.CancelButton6.Size = new System.Drawing.Size(70, 30);
            this.CancelButton6.TabIndex = 14;
            this.CancelButton6.Text = "キャンセル";
            this.CancelButton6.UseVisualStyleBackColor = true;
            this.CancelButton6.Click += new System.EventHandler(this.CancelButton6_Click);
            // 
            // SetButton6
            // 
            this.SetButton6.Location = new System.Drawing.Point(622, 459);
            this.SetButton6.Name = "SetButton6";
            this.SetButton6.Size = new System.Drawing.Size(70, 30);
            this.SetButton6.TabIndex = 13;
            this.SetButton6.Text = "設定";
            this.SetButton6.UseVisualStyleBackColor = true;
            this.SetButton6.Click += new System.EventHandler(this.SetButton6_Click);
            // 
            // SwitchDataGridViewEx
            // 
            this.SwitchDataGridViewEx.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.SwitchDataGridViewEx.Location = new System.Drawing.Point(16, 113);
            this.SwitchDataGridViewEx.Name = "SwitchDataGridViewEx";
            this.SwitchDataGridViewEx.RowTemplate.Height = 21;
            this.SwitchDataGridViewEx.Size = new System.Drawing.Size(743, 315);
            this.SwitchDataGridViewEx.TabIndex = 15;
            this.SwitchDataGridViewEx.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.SwitchDataGridViewEx_CellEndEdit);
            this.SwitchDataGridViewEx.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.SwitchDataGridViewEx_CellMouseClick);
            this.SwitchDataGridViewEx.MouseClick += new System.Windows.Forms.MouseEventHandler(this.SwitchDataGridViewEx_MouseClick);
            // 
            // IconTabPage
            // 
            this.IconTabPage.Controls.Add(this.CancelButton5);
            this.IconTabPage.Controls.Add(this.SetButton5);
            this.IconTabPage.Controls.Add(this.CtrlIcon_PictureBox);
            this.IconTabPage.Controls.Add(this.CtrlIcon_DataGridViewEx);
            this.IconTabPage.Location = new System.Drawing.Point(4, 22);
            this.IconTabPage.Name = "IconTabPage";
            this.IconTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.IconTabPage.Size = new System.Drawing.Size(776, 502);
            this.IconTabPage.TabIndex = 4;
            this.IconTabPage.Text = "アイコン";
            this.IconTabPage.UseVisualStyleBackColor = true;
            // 
            // CancelButton5
            // 
            this.CancelButton5.Location = new System.Drawing.Point(692, 459);
            this.CancelButton5.Name = "CancelButton5";
            this.CancelButton5.Size = new System.Drawing.Size(70, 30);
            this.CancelButton5.TabIndex = 14;
            this.CancelButton5.Text = "キャンセル";
            this.CancelButton5.UseVisualStyleBackColor = true;
            this.CancelButton5.Click += new System.EventHandler(this.CancelButton5_Click);
            // 
            // SetButton5
            // 
            this.SetButton5.Location = new System.Drawing.Point(622, 459);
            this.SetButton5.Name = "SetButton5";
            this.SetButton5.Size = new System.Drawing.Size(70, 30);
            this.SetButton5.TabIndex = 13;
            this.SetButton5.Text = "設定";
            this.SetButton5.UseVisualStyleBackColor = true;
            this.SetButton5.Click += new System.EventHandler(this.SetButton5_Click);
            // 
            // CtrlIcon_PictureBox
            // 
            this.CtrlIcon_PictureBox.BackColor = System.Drawing.Color.White;
            this.CtrlIcon_PictureBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.CtrlIcon_PictureBox.Location = new System.Drawing.Point(29, 34);
            this.CtrlIcon_PictureBox.Name = "CtrlIcon_PictureBox";
            this.CtrlIcon_PictureBox.Size = new System.Drawing.Size(32, 32);
            this.CtrlIcon_PictureBox.TabIndex = 2;
            this.CtrlIcon_PictureBox.TabStop = false;
            // 
            // CtrlIcon_DataGridViewEx
            // 
            this.CtrlIcon_DataGridViewEx.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.CtrlIcon_DataGridViewEx.Location = new System.Drawing.Point(104, 34);
            this.CtrlIcon_DataGridViewEx.Name = "CtrlIcon_DataGridViewEx";
            this.CtrlIcon_DataGridViewEx.RowTemplate.Height = 21;
            this.CtrlIcon_DataGridViewEx.Size = new System.Drawing.Size(103, 336);
            this.CtrlIcon_DataGridViewEx.TabIndex = 3;
            this.CtrlIcon_DataGridViewEx.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.CtrlIcon_DataGridViewEx_CellMouseClick);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(286, 11);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(29, 12);
            this.label2.TabIndex = 3;
            this.label2.Text = "説明";
            // 
            // SetsumeiTextBox
            // 
            this.SetsumeiTextBox.Location = new System.Drawing.Point(321, 8);
            this.SetsumeiTextBox.Name = "SetsumeiTextBox";
            this.SetsumeiTextBox.Size = new System.Drawing.Size(360, 19);
            this.SetsumeiTextBox.TabIndex = 4;
            // 
            // SizeTimer
            // 
            this.SizeTimer.Interval = 500;
            this.SizeTimer.Tick += new System.EventHandler(this.SizeTimer_Tick);
            // 
            // ClearTimer
            // 
            this.ClearTimer.Interval = 300;
            this.ClearTimer.Tick += new System.EventHandler(this.ClearTimer_Tick);
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(48, 62);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(252, 12);
            this.label21.TabIndex = 23;
            this.label21.Text = "※表内を右クリックでセンサーを追加、設定できます。";
            // 
            // Tank_CtrlForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(794, 568);
            this.Controls.Add(this.SetsumeiTextBox);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.Tank_TabControl);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.TankCtrlTextBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Tank_CtrlForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Tank_CtrlForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Tank_CtrlForm_FormClosing);
            this.Shown += new System.EventHandler(this.Tank_CtrlForm_Shown);
            this.SizeChanged += new System.EventHandler(this.Tank_CtrlForm_SizeChanged);
            this.Tank_TabControl.ResumeLayout(false);
            this.BaseSetTabPage.ResumeLayout(false);
            this.groupBox9.ResumeLayout(false);
            this.groupBox9.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.Henka_TabPage.ResumeLayout(false);
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.UpCurveTabPage.ResumeLayout(false);
            this.UpCurveTabPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.UpCurvePictureBox)).EndInit();
            this.DownCurveTabPage.ResumeLayout(false);
            this.DownCurveTabPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DwnCurvePictureBox)).EndInit();
            this.SwitchTabPage.ResumeLayout(false);
            this.SwitchTabPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SwitchDataGridViewEx)).EndInit();
            this.IconTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.CtrlIcon_PictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CtrlIcon_DataGridViewEx)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TextBox TankCtrlTextBox;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TabControl Tank_TabControl;
        private System.Windows.Forms.TabPage BaseSetTabPage;
        private System.Windows.Forms.TabPage Henka_TabPage;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton DwnRadioButton;
        private System.Windows.Forms.RadioButton UpRadioButton;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label UpInLabel;
        private System.Windows.Forms.RadioButton UpDwnRadioButton;
        private System.Windows.Forms.Button RefButton1;
        private System.Windows.Forms.Label InName1Label;
        private System.Windows.Forms.Label InAdr1Label;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.RadioButton OneInputRadioButton;
        private System.Windows.Forms.RadioButton TwoInputRadioButton;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.RadioButton OffUp_RadioButton;
        private System.Windows.Forms.RadioButton OnUp_RadioButton;
        private System.Windows.Forms.Button RefButton2;
        private System.Windows.Forms.Label InName2Label;
        private System.Windows.Forms.Label InAdr2Label;
        private System.Windows.Forms.Label DwnInLabel;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.RadioButton FoldRadioButton;
        private System.Windows.Forms.RadioButton LineRadioButton;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.RadioButton UnitRadioButton;
        private System.Windows.Forms.Button RefButton3;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label DataFileNameLabel;
        private System.Windows.Forms.RadioButton DigitalRadioButton;
        private System.Windows.Forms.TabPage UpCurveTabPage;
        private System.Windows.Forms.GroupBox groupBox8;
        private System.Windows.Forms.ComboBox UnitComboBox;
        private System.Windows.Forms.ComboBox StepTime10ComboBox;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.CheckBox RepatCheckBox;
        private System.Windows.Forms.PictureBox UpCurvePictureBox;
        private System.Windows.Forms.TabPage DownCurveTabPage;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox UpperTextBox;
        private System.Windows.Forms.TextBox UpXTextBox3;
        private System.Windows.Forms.TextBox UpXTextBox2;
        private System.Windows.Forms.TextBox UpXTextBox1;
        private System.Windows.Forms.TextBox UpYTextBox3;
        private System.Windows.Forms.TextBox UpYTextBox2;
        private System.Windows.Forms.TextBox UpYTextBox1;
        private System.Windows.Forms.Button SetButton1;
        private System.Windows.Forms.Button CancelButton1;
        private System.Windows.Forms.Button CancelButton2;
        private System.Windows.Forms.Button SetButton2;
        private System.Windows.Forms.Button CancelButton3;
        private System.Windows.Forms.Button SetButton3;
        private System.Windows.Forms.Button CancelButton4;
        private System.Windows.Forms.Button SetButton4;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.ComboBox StepTime1ComboBox;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox SetsumeiTextBox;
        private System.Windows.Forms.RadioButton DataFileRadioButton;
        private System.Windows.Forms.GroupBox groupBox9;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Button RefButton4;
        private System.Windows.Forms.Label OutNameLabel;
        private System.Windows.Forms.Label OutAdrLabel;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.TextBox LowerTextBox;
        private System.Windows.Forms.TextBox DwnXTextBox3;
        private System.Windows.Forms.TextBox DwnXTextBox2;
        private System.Windows.Forms.TextBox DwnXTextBox1;
        private System.Windows.Forms.TextBox DwnYTextBox3;
        private System.Windows.Forms.TextBox DwnYTextBox2;
        private System.Windows.Forms.TextBox DwnYTextBox1;
        private System.Windows.Forms.PictureBox DwnCurvePictureBox;
        private System.Windows.Forms.Label UpUnitDspLabel;
        private System.Windows.Forms.Label DwnUnitDspLabel;
        private System.Windows.Forms.ComboBox UpTimeUnitComboBox;
        private System.Windows.Forms.ComboBox DwnTimeUnitComboBox;
        private System.Windows.Forms.TabPage IconTabPage;
        private System.Windows.Forms.PictureBox CtrlIcon_PictureBox;
        private DataGridViewEx CtrlIcon_DataGridViewEx;
        private System.Windows.Forms.Button CancelButton5;
        private System.Windows.Forms.Button SetButton5;
        private System.Windows.Forms.TabPage SwitchTabPage;
        private System.Windows.Forms.Button CancelButton6;
        private System.Windows.Forms.Button SetButton6;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label OutNameLabel2;
        private System.Windows.Forms.Label OutAdrLabel2;
        private System.Windows.Forms.Label label3;
        private DataGridViewEx SwitchDataGridViewEx;
        private System.Windows.Forms.OpenFileDialog DataFileOpenFileDialog;
        private System.Windows.Forms.Timer SizeTimer;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Button SwDeleteButton;
        private System.Windows.Forms.Button FileNameDelButton;
        private System.Windows.Forms.Timer ClearTimer;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label21;
    }
}
