namespace PltSim
{
    partial class EnviSetForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EnviSetForm));
            this.EnviSetTabControl = new System.Windows.Forms.TabControl();
            this.SetTabPage = new System.Windows.Forms.TabPage();
            this.ActCanButton = new System.Windows.Forms.Button();
            this.ActSetButton = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.SimStartCheckBox = new System.Windows.Forms.CheckBox();
            this.PlcTabPage = new System.Windows.Forms.TabPage();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.Kisyu_GroupBox = new System.Windows.Forms.GroupBox();
            this.Kisyu_ComboBox = new System.Windows.Forms.ComboBox();
            this.MekerGroupBox = new System.Windows.Forms.GroupBox();
            this.MITSUBISHI_Rbutton = new System.Windows.Forms.RadioButton();
            this.KEYENCE_Rbutton = new System.Windows.Forms.RadioButton();
            this.OMRON_Rbutton = new System.Windows.Forms.RadioButton();
            this.PlcCancelButton = new System.Windows.Forms.Button();
            this.PlcSetButton = new System.Windows.Forms.Button();
            this.ComTabPage = new System.Windows.Forms.TabPage();
            this.ComiGroupBox3 = new System.Windows.Forms.GroupBox();
            this.NoteLabel4 = new System.Windows.Forms.Label();
            this.NoteLabel3 = new System.Windows.Forms.Label();
            this.NoteLabel2 = new System.Windows.Forms.Label();
            this.NoteLabel1 = new System.Windows.Forms.Label();
            this.LanPmTextBox4 = new System.Windows.Forms.TextBox();
            this.LanPmTextBox3 = new System.Windows.Forms.TextBox();
            this.LanPmTextBox2 = new System.Windows.Forms.TextBox();
            this.LanPmTextBox1 = new System.Windows.Forms.TextBox();
            this.PortNmbTextBox = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.IpTextBox4 = new System.Windows.Forms.TextBox();
            this.IpTextBox3 = new System.Windows.Forms.TextBox();
            this.IpTextBox2 = new System.Windows.Forms.TextBox();
            this.IpTextBox1 = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.LanLabel4 = new System.Windows.Forms.Label();
            this.LanLabel3 = new System.Windows.Forms.Label();
            this.LanLabel2 = new System.Windows.Forms.Label();
            this.LanLabel1 = new System.Windows.Forms.Label();
            this.ComiGroupBox2 = new System.Windows.Forms.GroupBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.BpsComboBox = new System.Windows.Forms.ComboBox();
            this.ComPortComboBox = new System.Windows.Forms.ComboBox();
            this.ComiGroupBox1 = new System.Windows.Forms.GroupBox();
            this.RsRadioButton = new System.Windows.Forms.RadioButton();
            this.LanRadioButton = new System.Windows.Forms.RadioButton();
            this.ComCancelButton = new System.Windows.Forms.Button();
            this.ComSetButton = new System.Windows.Forms.Button();
            this.SizeTimer = new System.Windows.Forms.Timer(this.components);
            this.DspInitTimer = new System.Windows.Forms.Timer(this.components);
            this.OutAreaGridViewEx = new DataGridViewEx();
            this.InAreaGridViewEx = new DataGridViewEx();
            this.EnviSetTabControl.SuspendLayout();
            this.SetTabPage.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.PlcTabPage.SuspendLayout();
            this.Kisyu_GroupBox.SuspendLayout();
            this.MekerGroupBox.SuspendLayout();
            this.ComTabPage.SuspendLayout();
            this.ComiGroupBox3.SuspendLayout();
            this.ComiGroupBox2.SuspendLayout();
            this.ComiGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.OutAreaGridViewEx)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.InAreaGridViewEx)).BeginInit();
            this.SuspendLayout();
            // 
            // EnviSetTabControl
            // 
            this.EnviSetTabControl.Controls.Add(this.SetTabPage);
            this.EnviSetTabControl.Controls.Add(this.PlcTabPage);
            this.EnviSetTabControl.Controls.Add(this.ComTabPage);
            this.EnviSetTabControl.Location = new System.Drawing.Point(1, 1);
            this.EnviSetTabControl.Name = "EnviSetTabControl";
            this.EnviSetTabControl.SelectedIndex = 0;
            this.EnviSetTabControl.Size = new System.Drawing.Size(795, 568);
            this.EnviSetTabControl.TabIndex = 0;
            this.EnviSetTabControl.Selected += new System.Windows.Forms.TabControlEventHandler(this.EnviSetTabControl_Selected);
            // 
            // SetTabPage
            // 
            this.SetTabPage.Controls.Add(this.ActCanButton);
            this.SetTabPage.Controls.Add(this.ActSetButton);
            this.SetTabPage.Controls.Add(this.groupBox1);
            this.SetTabPage.Location = new System.Drawing.Point(4, 22);
            this.SetTabPage.Name = "SetTabPage";
            this.SetTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.SetTabPage.Size = new System.Drawing.Size(787, 542);
            this.SetTabPage.TabIndex = 2;
            this.SetTabPage.Text = "動作設定";
            this.SetTabPage.UseVisualStyleBackColor = true;
            this.SetTabPage.Click += new System.EventHandler(this.SetTabPage_Click);
            // 
            // ActCanButton
            // 
            this.ActCanButton.Location = new System.Drawing.Point(695, 500);
            this.ActCanButton.Name = "ActCanButton";
            this.ActCanButton.Size = new System.Drawing.Size(70, 30);
            this.ActCanButton.TabIndex = 3;
            this.ActCanButton.Text = "キャンセル";
            this.ActCanButton.UseVisualStyleBackColor = true;
            this.ActCanButton.Click += new System.EventHandler(this.ActCanButton_Click);
            // 
            // ActSetButton
            // 
            this.ActSetButton.Location = new System.Drawing.Point(625, 500);
            this.ActSetButton.Name = "ActSetButton";
            this.ActSetButton.Size = new System.Drawing.Size(70, 30);
            this.ActSetButton.TabIndex = 2;
            this.ActSetButton.Text = "設定";
            this.ActSetButton.UseVisualStyleBackColor = true;
            this.ActSetButton.Click += new System.EventHandler(this.ActSetButton_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.SimStartCheckBox);
            this.groupBox1.Location = new System.Drawing.Point(32, 34);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(351, 136);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            // 
            // SimStartCheckBox
            // 
            this.SimStartCheckBox.AutoSize = true;
            this.SimStartCheckBox.Location = new System.Drawing.Point(24, 29);
            this.SimStartCheckBox.Name = "SimStartCheckBox";
            this.SimStartCheckBox.Size = new System.Drawing.Size(288, 16);
            this.SimStartCheckBox.TabIndex = 1;
            this.SimStartCheckBox.Text = "プロジェクトの読み込みと同時に、模擬動作を実行する。";
            this.SimStartCheckBox.UseVisualStyleBackColor = true;
            this.SimStartCheckBox.Click += new System.EventHandler(this.SimStartCheckBox_Click);
            // 
            // PlcTabPage
            // 
            this.PlcTabPage.BackColor = System.Drawing.Color.Transparent;
            this.PlcTabPage.Controls.Add(this.label4);
            this.PlcTabPage.Controls.Add(this.label3);
            this.PlcTabPage.Controls.Add(this.Kisyu_GroupBox);
            this.PlcTabPage.Controls.Add(this.MekerGroupBox);
            this.PlcTabPage.Controls.Add(this.PlcCancelButton);
            this.PlcTabPage.Controls.Add(this.PlcSetButton);
            this.PlcTabPage.Controls.Add(this.OutAreaGridViewEx);
            this.PlcTabPage.Controls.Add(this.InAreaGridViewEx);
            this.PlcTabPage.Location = new System.Drawing.Point(4, 22);
            this.PlcTabPage.Name = "PlcTabPage";
            this.PlcTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.PlcTabPage.Size = new System.Drawing.Size(787, 542);
            this.PlcTabPage.TabIndex = 0;
            this.PlcTabPage.Text = "PLC";
            this.PlcTabPage.UseVisualStyleBackColor = true;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 343);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(178, 12);
            this.label4.TabIndex = 7;
            this.label4.Text = "出力\u3000\u3000(PLCの出力アドレスの範囲)";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 142);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(178, 12);
            this.label3.TabIndex = 6;
            this.label3.Text = "入力\u3000\u3000(PLCの入力アドレスの範囲)";
            // 
            // Kisyu_GroupBox
            // 
            this.Kisyu_GroupBox.Controls.Add(this.Kisyu_ComboBox);
            this.Kisyu_GroupBox.Location = new System.Drawing.Point(211, 21);
            this.Kisyu_GroupBox.Name = "Kisyu_GroupBox";
            this.Kisyu_GroupBox.Size = new System.Drawing.Size(277, 113);
            this.Kisyu_GroupBox.TabIndex = 3;
            this.Kisyu_GroupBox.TabStop = false;
            this.Kisyu_GroupBox.Text = "機種";
            // 
            // Kisyu_ComboBox
            // 
            this.Kisyu_ComboBox.FormattingEnabled = true;
            this.Kisyu_ComboBox.Location = new System.Drawing.Point(49, 52);
            this.Kisyu_ComboBox.Name = "Kisyu_ComboBox";
            this.Kisyu_ComboBox.Size = new System.Drawing.Size(178, 20);
            this.Kisyu_ComboBox.TabIndex = 0;
            this.Kisyu_ComboBox.TextChanged += new System.EventHandler(this.Kisyu_ComboBox_TextChanged);
            this.Kisyu_ComboBox.SelectedIndexChanged += new System.EventHandler(this.Kisyu_ComboBox_TextChanged);
            this.Kisyu_ComboBox.Click += new System.EventHandler(this.Kisyu_ComboBox_Click);
            // 
            // MekerGroupBox
            // 
            this.MekerGroupBox.Controls.Add(this.MITSUBISHI_Rbutton);
            this.MekerGroupBox.Controls.Add(this.KEYENCE_Rbutton);
            this.MekerGroupBox.Controls.Add(this.OMRON_Rbutton);
            this.MekerGroupBox.Location = new System.Drawing.Point(25, 21);
            this.MekerGroupBox.Name = "MekerGroupBox";
            this.MekerGroupBox.Size = new System.Drawing.Size(157, 113);
            this.MekerGroupBox.TabIndex = 2;
            this.MekerGroupBox.TabStop = false;
            this.MekerGroupBox.Text = "メーカー";
            // 
            // MITSUBISHI_Rbutton
            // 
            this.MITSUBISHI_Rbutton.AutoSize = true;
            this.MITSUBISHI_Rbutton.Location = new System.Drawing.Point(26, 52);
            this.MITSUBISHI_Rbutton.Name = "MITSUBISHI_Rbutton";
            this.MITSUBISHI_Rbutton.Size = new System.Drawing.Size(47, 16);
            this.MITSUBISHI_Rbutton.TabIndex = 2;
            this.MITSUBISHI_Rbutton.TabStop = true;
            this.MITSUBISHI_Rbutton.Text = "三菱";
            this.MITSUBISHI_Rbutton.UseVisualStyleBackColor = true;
            this.MITSUBISHI_Rbutton.Click += new System.EventHandler(this.MITSUBISHI_Rbutton_Click);
            // 
            // KEYENCE_Rbutton
            // 
            this.KEYENCE_Rbutton.AutoSize = true;
            this.KEYENCE_Rbutton.Location = new System.Drawing.Point(26, 83);
            this.KEYENCE_Rbutton.Name = "KEYENCE_Rbutton";
            this.KEYENCE_Rbutton.Size = new System.Drawing.Size(70, 16);
            this.KEYENCE_Rbutton.TabIndex = 1;
            this.KEYENCE_Rbutton.TabStop = true;
            this.KEYENCE_Rbutton.Text = "キーエンス";
            this.KEYENCE_Rbutton.UseVisualStyleBackColor = true;
            this.KEYENCE_Rbutton.Visible = false;
            this.KEYENCE_Rbutton.Click += new System.EventHandler(this.KEYENCE_Rbutton_Click);
            // 
            // OMRON_Rbutton
            // 
            this.OMRON_Rbutton.AutoSize = true;
            this.OMRON_Rbutton.Location = new System.Drawing.Point(26, 21);
            this.OMRON_Rbutton.Name = "OMRON_Rbutton";
            this.OMRON_Rbutton.Size = new System.Drawing.Size(60, 16);
            this.OMRON_Rbutton.TabIndex = 0;
            this.OMRON_Rbutton.TabStop = true;
            this.OMRON_Rbutton.Text = "オムロン";
            this.OMRON_Rbutton.UseVisualStyleBackColor = true;
            this.OMRON_Rbutton.Click += new System.EventHandler(this.OMRON_Rbutton_Click);
            // 
            // PlcCancelButton
            // 
            this.PlcCancelButton.Location = new System.Drawing.Point(703, 104);
            this.PlcCancelButton.Name = "PlcCancelButton";
            this.PlcCancelButton.Size = new System.Drawing.Size(70, 30);
            this.PlcCancelButton.TabIndex = 1;
            this.PlcCancelButton.Text = "キャンセル";
            this.PlcCancelButton.UseVisualStyleBackColor = true;
            this.PlcCancelButton.Click += new System.EventHandler(this.PlcCancelButton_Click);
            // 
            // PlcSetButton
            // 
            this.PlcSetButton.Location = new System.Drawing.Point(633, 104);
            this.PlcSetButton.Name = "PlcSetButton";
            this.PlcSetButton.Size = new System.Drawing.Size(70, 30);
            this.PlcSetButton.TabIndex = 0;
            this.PlcSetButton.Text = "設定";
            this.PlcSetButton.UseVisualStyleBackColor = true;
            this.PlcSetButton.Click += new System.EventHandler(this.PlcSetButton_Click);
            // 
            // ComTabPage
            // 
            this.ComTabPage.BackColor = System.Drawing.Color.Transparent;
            this.ComTabPage.Controls.Add(this.ComiGroupBox3);
            this.ComTabPage.Controls.Add(this.ComiGroupBox2);
            this.ComTabPage.Controls.Add(this.ComiGroupBox1);
            this.ComTabPage.Controls.Add(this.ComCancelButton);
            this.ComTabPage.Controls.Add(this.ComSetButton);
            this.ComTabPage.Location = new System.Drawing.Point(4, 22);
            this.ComTabPage.Name = "ComTabPage";
            this.ComTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.ComTabPage.Size = new System.Drawing.Size(787, 542);
            this.ComTabPage.TabIndex = 1;
            this.ComTabPage.Text = "通信";
            this.ComTabPage.UseVisualStyleBackColor = true;
            // 
            // ComiGroupBox3
            // 
            this.ComiGroupBox3.Controls.Add(this.NoteLabel4);
            this.ComiGroupBox3.Controls.Add(this.NoteLabel3);
            this.ComiGroupBox3.Controls.Add(this.NoteLabel2);
            this.ComiGroupBox3.Controls.Add(this.NoteLabel1);
            this.ComiGroupBox3.Controls.Add(this.LanPmTextBox4);
            this.ComiGroupBox3.Controls.Add(this.LanPmTextBox3);
            this.ComiGroupBox3.Controls.Add(this.LanPmTextBox2);
            this.ComiGroupBox3.Controls.Add(this.LanPmTextBox1);
            this.ComiGroupBox3.Controls.Add(this.PortNmbTextBox);
            this.ComiGroupBox3.Controls.Add(this.label15);
            this.ComiGroupBox3.Controls.Add(this.label14);
            this.ComiGroupBox3.Controls.Add(this.label13);
            this.ComiGroupBox3.Controls.Add(this.IpTextBox4);
            this.ComiGroupBox3.Controls.Add(this.IpTextBox3);
            this.ComiGroupBox3.Controls.Add(this.IpTextBox2);
            this.ComiGroupBox3.Controls.Add(this.IpTextBox1);
            this.ComiGroupBox3.Controls.Add(this.label12);
            this.ComiGroupBox3.Controls.Add(this.label11);
            this.ComiGroupBox3.Controls.Add(this.LanLabel4);
            this.ComiGroupBox3.Controls.Add(this.LanLabel3);
            this.ComiGroupBox3.Controls.Add(this.LanLabel2);
            this.ComiGroupBox3.Controls.Add(this.LanLabel1);
            this.ComiGroupBox3.Location = new System.Drawing.Point(25, 234);
            this.ComiGroupBox3.Name = "ComiGroupBox3";
            this.ComiGroupBox3.Size = new System.Drawing.Size(507, 295);
            this.ComiGroupBox3.TabIndex = 6;
            this.ComiGroupBox3.TabStop = false;
            this.ComiGroupBox3.Text = "詳細";
            // 
            // NoteLabel4
            // 
            this.NoteLabel4.AutoSize = true;
            this.NoteLabel4.Location = new System.Drawing.Point(36, 272);
            this.NoteLabel4.Name = "NoteLabel4";
            this.NoteLabel4.Size = new System.Drawing.Size(62, 12);
            this.NoteLabel4.TabIndex = 21;
            this.NoteLabel4.Text = "NoteLabel4";
            // 
            // NoteLabel3
            // 
            this.NoteLabel3.AutoSize = true;
            this.NoteLabel3.Location = new System.Drawing.Point(36, 247);
            this.NoteLabel3.Name = "NoteLabel3";
            this.NoteLabel3.Size = new System.Drawing.Size(62, 12);
            this.NoteLabel3.TabIndex = 20;
            this.NoteLabel3.Text = "NoteLabel3";
            // 
            // NoteLabel2
            // 
            this.NoteLabel2.AutoSize = true;
            this.NoteLabel2.Location = new System.Drawing.Point(36, 222);
            this.NoteLabel2.Name = "NoteLabel2";
            this.NoteLabel2.Size = new System.Drawing.Size(62, 12);
            this.NoteLabel2.TabIndex = 19;
            this.NoteLabel2.Text = "NoteLabel2";
            // 
            // NoteLabel1
            // 
            this.NoteLabel1.AutoSize = true;
            this.NoteLabel1.Location = new System.Drawing.Point(36, 197);
            this.NoteLabel1.Name = "NoteLabel1";
            this.NoteLabel1.Size = new System.Drawing.Size(62, 12);
            this.NoteLabel1.TabIndex = 18;
            this.NoteLabel1.Text = "NoteLabel1";
            // 
            // LanPmTextBox4
            // 
            this.LanPmTextBox4.Location = new System.Drawing.Point(300, 156);
            this.LanPmTextBox4.Name = "LanPmTextBox4";
            this.LanPmTextBox4.Size = new System.Drawing.Size(42, 19);
            this.LanPmTextBox4.TabIndex = 17;
            // 
            // LanPmTextBox3
            // 
            this.LanPmTextBox3.Location = new System.Drawing.Point(300, 131);
            this.LanPmTextBox3.Name = "LanPmTextBox3";
            this.LanPmTextBox3.Size = new System.Drawing.Size(42, 19);
            this.LanPmTextBox3.TabIndex = 16;
            // 
            // LanPmTextBox2
            // 
            this.LanPmTextBox2.Location = new System.Drawing.Point(300, 106);
            this.LanPmTextBox2.Name = "LanPmTextBox2";
            this.LanPmTextBox2.Size = new System.Drawing.Size(42, 19);
            this.LanPmTextBox2.TabIndex = 15;
            // 
            // LanPmTextBox1
            // 
            this.LanPmTextBox1.Location = new System.Drawing.Point(300, 81);
            this.LanPmTextBox1.Name = "LanPmTextBox1";
            this.LanPmTextBox1.Size = new System.Drawing.Size(42, 19);
            this.LanPmTextBox1.TabIndex = 14;
            // 
            // PortNmbTextBox
            // 
            this.PortNmbTextBox.Location = new System.Drawing.Point(114, 50);
            this.PortNmbTextBox.MaxLength = 5;
            this.PortNmbTextBox.Name = "PortNmbTextBox";
            this.PortNmbTextBox.Size = new System.Drawing.Size(71, 19);
            this.PortNmbTextBox.TabIndex = 13;
            this.PortNmbTextBox.Click += new System.EventHandler(this.PortNmbTextBox_Click);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label15.Location = new System.Drawing.Point(231, 29);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(16, 16);
            this.label15.TabIndex = 12;
            this.label15.Text = "・";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label14.Location = new System.Drawing.Point(187, 29);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(16, 16);
            this.label14.TabIndex = 11;
            this.label14.Text = "・";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label13.Location = new System.Drawing.Point(143, 29);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(16, 16);
            this.label13.TabIndex = 10;
            this.label13.Text = "・";
            // 
            // IpTextBox4
            // 
            this.IpTextBox4.Location = new System.Drawing.Point(247, 21);
            this.IpTextBox4.MaxLength = 3;
            this.IpTextBox4.Name = "IpTextBox4";
            this.IpTextBox4.Size = new System.Drawing.Size(26, 19);
            this.IpTextBox4.TabIndex = 9;
            this.IpTextBox4.Click += new System.EventHandler(this.IpTextBox4_Click);
            // 
            // IpTextBox3
            // 
            this.IpTextBox3.Location = new System.Drawing.Point(203, 21);
            this.IpTextBox3.MaxLength = 3;
            this.IpTextBox3.Name = "IpTextBox3";
            this.IpTextBox3.Size = new System.Drawing.Size(26, 19);
            this.IpTextBox3.TabIndex = 8;
            this.IpTextBox3.Click += new System.EventHandler(this.IpTextBox3_Click);
            // 
            // IpTextBox2
            // 
            this.IpTextBox2.Location = new System.Drawing.Point(159, 21);
            this.IpTextBox2.MaxLength = 3;
            this.IpTextBox2.Name = "IpTextBox2";
            this.IpTextBox2.Size = new System.Drawing.Size(26, 19);
            this.IpTextBox2.TabIndex = 7;
            this.IpTextBox2.Click += new System.EventHandler(this.IpTextBox2_Click);
            // 
            // IpTextBox1
            // 
            this.IpTextBox1.Location = new System.Drawing.Point(115, 21);
            this.IpTextBox1.MaxLength = 3;
            this.IpTextBox1.Name = "IpTextBox1";
            this.IpTextBox1.Size = new System.Drawing.Size(26, 19);
            this.IpTextBox1.TabIndex = 6;
            this.IpTextBox1.Click += new System.EventHandler(this.IpTextBox1_Click);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(36, 54);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(57, 12);
            this.label12.TabIndex = 5;
            this.label12.Text = "ポート番号";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(77, 24);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(15, 12);
            this.label11.TabIndex = 4;
            this.label11.Text = "IP";
            // 
            // LanLabel4
            // 
            this.LanLabel4.AutoSize = true;
            this.LanLabel4.Location = new System.Drawing.Point(36, 159);
            this.LanLabel4.Name = "LanLabel4";
            this.LanLabel4.Size = new System.Drawing.Size(56, 12);
            this.LanLabel4.TabIndex = 3;
            this.LanLabel4.Text = "LanLabel4";
            // 
            // LanLabel3
            // 
            this.LanLabel3.AutoSize = true;
            this.LanLabel3.Location = new System.Drawing.Point(36, 134);
            this.LanLabel3.Name = "LanLabel3";
            this.LanLabel3.Size = new System.Drawing.Size(56, 12);
            this.LanLabel3.TabIndex = 2;
            this.LanLabel3.Text = "LanLabel3";
            // 
            // LanLabel2
            // 
            this.LanLabel2.AutoSize = true;
            this.LanLabel2.Location = new System.Drawing.Point(36, 109);
            this.LanLabel2.Name = "LanLabel2";
            this.LanLabel2.Size = new System.Drawing.Size(56, 12);
            this.LanLabel2.TabIndex = 1;
            this.LanLabel2.Text = "LanLabel2";
            // 
            // LanLabel1
            // 
            this.LanLabel1.AutoSize = true;
            this.LanLabel1.Location = new System.Drawing.Point(36, 84);
            this.LanLabel1.Name = "LanLabel1";
            this.LanLabel1.Size = new System.Drawing.Size(56, 12);
            this.LanLabel1.TabIndex = 0;
            this.LanLabel1.Text = "LanLabel1";
            // 
            // ComiGroupBox2
            // 
            this.ComiGroupBox2.Controls.Add(this.label10);
            this.ComiGroupBox2.Controls.Add(this.label9);
            this.ComiGroupBox2.Controls.Add(this.label8);
            this.ComiGroupBox2.Controls.Add(this.label7);
            this.ComiGroupBox2.Controls.Add(this.label6);
            this.ComiGroupBox2.Controls.Add(this.label5);
            this.ComiGroupBox2.Controls.Add(this.label2);
            this.ComiGroupBox2.Controls.Add(this.label1);
            this.ComiGroupBox2.Controls.Add(this.BpsComboBox);
            this.ComiGroupBox2.Controls.Add(this.ComPortComboBox);
            this.ComiGroupBox2.Location = new System.Drawing.Point(222, 21);
            this.ComiGroupBox2.Name = "ComiGroupBox2";
            this.ComiGroupBox2.Size = new System.Drawing.Size(310, 202);
            this.ComiGroupBox2.TabIndex = 5;
            this.ComiGroupBox2.TabStop = false;
            this.ComiGroupBox2.Text = "詳細";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(117, 163);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(36, 12);
            this.label10.TabIndex = 9;
            this.label10.Text = "１ビット";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(117, 135);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(62, 12);
            this.label9.TabIndex = 8;
            this.label9.Text = "偶数パリティ";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(36, 163);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(61, 12);
            this.label8.TabIndex = 7;
            this.label8.Text = "ストップビット";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(56, 135);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(38, 12);
            this.label7.TabIndex = 6;
            this.label7.Text = "パリティ";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(117, 107);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(36, 12);
            this.label6.TabIndex = 5;
            this.label6.Text = "７ビット";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(50, 107);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(45, 12);
            this.label5.TabIndex = 4;
            this.label5.Text = "データ長";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(42, 64);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(52, 12);
            this.label2.TabIndex = 3;
            this.label2.Text = "ボーレート";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(61, 33);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(33, 12);
            this.label1.TabIndex = 2;
            this.label1.Text = "ポート";
            // 
            // BpsComboBox
            // 
            this.BpsComboBox.FormattingEnabled = true;
            this.BpsComboBox.Items.AddRange(new object[] {
            "9600",
            "14400",
            "19200",
            "38400",
            "57600"});
            this.BpsComboBox.Location = new System.Drawing.Point(115, 62);
            this.BpsComboBox.Name = "BpsComboBox";
            this.BpsComboBox.Size = new System.Drawing.Size(94, 20);
            this.BpsComboBox.TabIndex = 1;
            this.BpsComboBox.Click += new System.EventHandler(this.BpsComboBox_Click);
            // 
            // ComPortComboBox
            // 
            this.ComPortComboBox.FormattingEnabled = true;
            this.ComPortComboBox.Location = new System.Drawing.Point(115, 30);
            this.ComPortComboBox.Name = "ComPortComboBox";
            this.ComPortComboBox.Size = new System.Drawing.Size(94, 20);
            this.ComPortComboBox.TabIndex = 0;
            this.ComPortComboBox.Click += new System.EventHandler(this.ComPortComboBox_Click);
            // 
            // ComiGroupBox1
            // 
            this.ComiGroupBox1.Controls.Add(this.RsRadioButton);
            this.ComiGroupBox1.Controls.Add(this.LanRadioButton);
            this.ComiGroupBox1.Location = new System.Drawing.Point(25, 21);
            this.ComiGroupBox1.Name = "ComiGroupBox1";
            this.ComiGroupBox1.Size = new System.Drawing.Size(157, 107);
            this.ComiGroupBox1.TabIndex = 4;
            this.ComiGroupBox1.TabStop = false;
            this.ComiGroupBox1.Text = "種類";
            // 
            // RsRadioButton
            // 
            this.RsRadioButton.AutoSize = true;
            this.RsRadioButton.Location = new System.Drawing.Point(25, 62);
            this.RsRadioButton.Name = "RsRadioButton";
            this.RsRadioButton.Size = new System.Drawing.Size(64, 16);
            this.RsRadioButton.TabIndex = 1;
            this.RsRadioButton.TabStop = true;
            this.RsRadioButton.Text = "RS232C";
            this.RsRadioButton.UseVisualStyleBackColor = true;
            this.RsRadioButton.Click += new System.EventHandler(this.RsRadioButton_Click);
            // 
            // LanRadioButton
            // 
            this.LanRadioButton.AutoSize = true;
            this.LanRadioButton.Location = new System.Drawing.Point(25, 31);
            this.LanRadioButton.Name = "LanRadioButton";
            this.LanRadioButton.Size = new System.Drawing.Size(66, 16);
            this.LanRadioButton.TabIndex = 0;
            this.LanRadioButton.TabStop = true;
            this.LanRadioButton.Text = "Ethernet";
            this.LanRadioButton.UseVisualStyleBackColor = true;
            this.LanRadioButton.Click += new System.EventHandler(this.LanRadioButton_Click);
            // 
            // ComCancelButton
            // 
            this.ComCancelButton.Location = new System.Drawing.Point(695, 499);
            this.ComCancelButton.Name = "ComCancelButton";
            this.ComCancelButton.Size = new System.Drawing.Size(70, 30);
            this.ComCancelButton.TabIndex = 3;
            this.ComCancelButton.Text = "キャンセル";
            this.ComCancelButton.UseVisualStyleBackColor = true;
            this.ComCancelButton.Click += new System.EventHandler(this.ComCancelButton_Click);
            // 
            // ComSetButton
            // 
            this.ComSetButton.Location = new System.Drawing.Point(625, 500);
            this.ComSetButton.Name = "ComSetButton";
            this.ComSetButton.Size = new System.Drawing.Size(70, 30);
            this.ComSetButton.TabIndex = 2;
            this.ComSetButton.Text = "設定";
            this.ComSetButton.UseVisualStyleBackColor = true;
            this.ComSetButton.Click += new System.EventHandler(this.ComSetButton_Click);
            // 
            // SizeTimer
            // 
            this.SizeTimer.Interval = 500;
            this.SizeTimer.Tick += new System.EventHandler(this.SizeTimer_Tick);
            // 
            // DspInitTimer
            // 
            this.DspInitTimer.Tick += new System.EventHandler(this.DspInitTimer_Tick);
            // 
            // OutAreaGridViewEx
            // 
            this.OutAreaGridViewEx.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.OutAreaGridViewEx.Location = new System.Drawing.Point(13, 358);
            this.OutAreaGridViewEx.Name = "OutAreaGridViewEx";
            this.OutAreaGridViewEx.RowTemplate.Height = 21;
            this.OutAreaGridViewEx.ScrollBars = System.Windows.Forms.ScrollBars.Horizontal;
            this.OutAreaGridViewEx.Size = new System.Drawing.Size(760, 168);
            this.OutAreaGridViewEx.TabIndex = 5;
            // 
            // InAreaGridViewEx
            // 
            this.InAreaGridViewEx.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.InAreaGridViewEx.Location = new System.Drawing.Point(13, 156);
            this.InAreaGridViewEx.Name = "InAreaGridViewEx";
            this.InAreaGridViewEx.RowTemplate.Height = 21;
            this.InAreaGridViewEx.ScrollBars = System.Windows.Forms.ScrollBars.Horizontal;
            this.InAreaGridViewEx.Size = new System.Drawing.Size(760, 168);
            this.InAreaGridViewEx.TabIndex = 4;
            // 
            // EnviSetForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(794, 568);
            this.Controls.Add(this.EnviSetTabControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EnviSetForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "EnviSetForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.EnviSetForm_FormClosing);
            this.Load += new System.EventHandler(this.EnviSetForm_Load);
            this.Shown += new System.EventHandler(this.EnviSetForm_Shown);
            this.SizeChanged += new System.EventHandler(this.EnviSetForm_SizeChanged);
            this.EnviSetTabControl.ResumeLayout(false);
            this.SetTabPage.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.PlcTabPage.ResumeLayout(false);
            this.PlcTabPage.PerformLayout();
            this.Kisyu_GroupBox.ResumeLayout(false);
            this.MekerGroupBox.ResumeLayout(false);
            this.MekerGroupBox.PerformLayout();
            this.ComTabPage.ResumeLayout(false);
            this.ComiGroupBox3.ResumeLayout(false);
            this.ComiGroupBox3.PerformLayout();
            this.ComiGroupBox2.ResumeLayout(false);
            this.ComiGroupBox2.PerformLayout();
            this.ComiGroupBox1.ResumeLayout(false);
            this.ComiGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.OutAreaGridViewEx)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.InAreaGridViewEx)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.TabControl EnviSetTabControl;
        private System.Windows.Forms.TabPage PlcTabPage;
        private System.Windows.Forms.TabPage ComTabPage;
        private System.Windows.Forms.Button PlcSetButton;
        private System.Windows.Forms.Button PlcCancelButton;
        private System.Windows.Forms.GroupBox MekerGroupBox;
        private System.Windows.Forms.RadioButton MITSUBISHI_Rbutton;
        private System.Windows.Forms.RadioButton KEYENCE_Rbutton;
        private System.Windows.Forms.RadioButton OMRON_Rbutton;
        private System.Windows.Forms.GroupBox Kisyu_GroupBox;
        private System.Windows.Forms.ComboBox Kisyu_ComboBox;
        private DataGridViewEx InAreaGridViewEx;
        private System.Windows.Forms.Button ComCancelButton;
        private System.Windows.Forms.Button ComSetButton;
        private System.Windows.Forms.GroupBox ComiGroupBox1;
        private System.Windows.Forms.RadioButton RsRadioButton;
        private System.Windows.Forms.RadioButton LanRadioButton;
        private System.Windows.Forms.GroupBox ComiGroupBox2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox BpsComboBox;
        private System.Windows.Forms.ComboBox ComPortComboBox;
        private System.Windows.Forms.Label label2;
        private DataGridViewEx OutAreaGridViewEx;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.GroupBox ComiGroupBox3;
        private System.Windows.Forms.Label LanLabel4;
        private System.Windows.Forms.Label LanLabel3;
        private System.Windows.Forms.Label LanLabel2;
        private System.Windows.Forms.Label LanLabel1;
        private System.Windows.Forms.TextBox IpTextBox4;
        private System.Windows.Forms.TextBox IpTextBox3;
        private System.Windows.Forms.TextBox IpTextBox2;
        private System.Windows.Forms.TextBox IpTextBox1;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox PortNmbTextBox;
        private System.Windows.Forms.TabPage SetTabPage;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox SimStartCheckBox;
        private System.Windows.Forms.Button ActCanButton;
        private System.Windows.Forms.Button ActSetButton;
        private System.Windows.Forms.TextBox LanPmTextBox4;
        private System.Windows.Forms.TextBox LanPmTextBox3;
        private System.Windows.Forms.TextBox LanPmTextBox2;
        private System.Windows.Forms.TextBox LanPmTextBox1;
        private System.Windows.Forms.Label NoteLabel4;
        private System.Windows.Forms.Label NoteLabel3;
        private System.Windows.Forms.Label NoteLabel2;
        private System.Windows.Forms.Label NoteLabel1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Timer SizeTimer;
        private System.Windows.Forms.Timer DspInitTimer;
    }
}
