namespace PltSim
{
    partial class DataInPrptyForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DataInPrptyForm));
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.GeneTabPage = new System.Windows.Forms.TabPage();
            this.label12 = new System.Windows.Forms.Label();
            this.Min_Label = new System.Windows.Forms.Label();
            this.Max_Label = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.MinValTextBox = new System.Windows.Forms.TextBox();
            this.MaxValTextBox = new System.Windows.Forms.TextBox();
            this.DpPosComboBox = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.UnitTextBox = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.BcdRadioButton = new System.Windows.Forms.RadioButton();
            this.BinRadioButton = new System.Windows.Forms.RadioButton();
            this.GeneCancelButton = new System.Windows.Forms.Button();
            this.GeneSetbutton = new System.Windows.Forms.Button();
            this.ScaleTabPage = new System.Windows.Forms.TabPage();
            this.UnitTextBoxSub = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.ScalCancelButton = new System.Windows.Forms.Button();
            this.ScalSetButton = new System.Windows.Forms.Button();
            this.Y2_TextBox = new System.Windows.Forms.TextBox();
            this.Y1_TextBox = new System.Windows.Forms.TextBox();
            this.X2_TextBox = new System.Windows.Forms.TextBox();
            this.X1_TextBox = new System.Windows.Forms.TextBox();
            this.ScalePictureBox = new System.Windows.Forms.PictureBox();
            this.IconTabPage = new System.Windows.Forms.TabPage();
            this.DataInIcon_DataGridViewEx = new DataGridViewEx();
            this.DataIcon_PictureBox = new System.Windows.Forms.PictureBox();
            this.IconCancelButton = new System.Windows.Forms.Button();
            this.IconSetButton = new System.Windows.Forms.Button();
            this.SizeTimer = new System.Windows.Forms.Timer(this.components);
            this.tabControl1.SuspendLayout();
            this.GeneTabPage.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.ScaleTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ScalePictureBox)).BeginInit();
            this.IconTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DataInIcon_DataGridViewEx)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DataIcon_PictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.GeneTabPage);
            this.tabControl1.Controls.Add(this.ScaleTabPage);
            this.tabControl1.Controls.Add(this.IconTabPage);
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(593, 415);
            this.tabControl1.TabIndex = 0;
            // 
            // GeneTabPage
            // 
            this.GeneTabPage.Controls.Add(this.label12);
            this.GeneTabPage.Controls.Add(this.Min_Label);
            this.GeneTabPage.Controls.Add(this.Max_Label);
            this.GeneTabPage.Controls.Add(this.label5);
            this.GeneTabPage.Controls.Add(this.MinValTextBox);
            this.GeneTabPage.Controls.Add(this.MaxValTextBox);
            this.GeneTabPage.Controls.Add(this.DpPosComboBox);
            this.GeneTabPage.Controls.Add(this.label4);
            this.GeneTabPage.Controls.Add(this.label3);
            this.GeneTabPage.Controls.Add(this.label2);
            this.GeneTabPage.Controls.Add(this.UnitTextBox);
            this.GeneTabPage.Controls.Add(this.label1);
            this.GeneTabPage.Controls.Add(this.groupBox1);
            this.GeneTabPage.Controls.Add(this.GeneCancelButton);
            this.GeneTabPage.Controls.Add(this.GeneSetbutton);
            this.GeneTabPage.Location = new System.Drawing.Point(4, 22);
            this.GeneTabPage.Name = "GeneTabPage";
            this.GeneTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.GeneTabPage.Size = new System.Drawing.Size(585, 389);
            this.GeneTabPage.TabIndex = 0;
            this.GeneTabPage.Text = "全般";
            this.GeneTabPage.UseVisualStyleBackColor = true;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(27, 242);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(153, 12);
            this.label12.TabIndex = 37;
            this.label12.Text = "上記単位での最大値と最小値";
            // 
            // Min_Label
            // 
            this.Min_Label.AutoSize = true;
            this.Min_Label.Location = new System.Drawing.Point(181, 306);
            this.Min_Label.Name = "Min_Label";
            this.Min_Label.Size = new System.Drawing.Size(287, 12);
            this.Min_Label.TabIndex = 22;
            this.Min_Label.Text = "(例\u3000少数桁数0の時は、-32768\u30002の時は、-327.68 以上 )";
            // 
            // Max_Label
            // 
            this.Max_Label.AutoSize = true;
            this.Max_Label.Location = new System.Drawing.Point(181, 274);
            this.Max_Label.Name = "Max_Label";
            this.Max_Label.Size = new System.Drawing.Size(275, 12);
            this.Max_Label.TabIndex = 21;
            this.Max_Label.Text = "(例\u3000少数桁数0の時は、32767\u30001の時は、3276.7\u3000以下)";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(191, 145);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(115, 12);
            this.label5.TabIndex = 18;
            this.label5.Text = "(℃ mm A など自由に)";
            // 
            // MinValTextBox
            // 
            this.MinValTextBox.Location = new System.Drawing.Point(76, 303);
            this.MinValTextBox.Name = "MinValTextBox";
            this.MinValTextBox.Size = new System.Drawing.Size(99, 19);
            this.MinValTextBox.TabIndex = 17;
            this.MinValTextBox.Click += new System.EventHandler(this.MinValTextBox_Click);
            // 
            // MaxValTextBox
            // 
            this.MaxValTextBox.Location = new System.Drawing.Point(76, 271);
            this.MaxValTextBox.Name = "MaxValTextBox";
            this.MaxValTextBox.Size = new System.Drawing.Size(99, 19);
            this.MaxValTextBox.TabIndex = 16;
            this.MaxValTextBox.Click += new System.EventHandler(this.MaxValTextBox_Click);
            // 
            // DpPosComboBox
            // 
            this.DpPosComboBox.FormattingEnabled = true;
            this.DpPosComboBox.Items.AddRange(new object[] {
            "なし",
            "×0.1",
            "×0.01",
            "×0.001",
            "×0.0001",
            "×0.00001"});
            this.DpPosComboBox.Location = new System.Drawing.Point(86, 172);
            this.DpPosComboBox.Name = "DpPosComboBox";
            this.DpPosComboBox.Size = new System.Drawing.Size(88, 20);
            this.DpPosComboBox.TabIndex = 15;
            this.DpPosComboBox.Click += new System.EventHandler(this.DpPosComboBox_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(27, 178);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(41, 12);
            this.label4.TabIndex = 14;
            this.label4.Text = "小数点";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(27, 306);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(41, 12);
            this.label3.TabIndex = 13;
            this.label3.Text = "最小値";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(27, 274);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(41, 12);
            this.label2.TabIndex = 12;
            this.label2.Text = "最大値";
            // 
            // UnitTextBox
            // 
            this.UnitTextBox.Location = new System.Drawing.Point(62, 142);
            this.UnitTextBox.Name = "UnitTextBox";
            this.UnitTextBox.Size = new System.Drawing.Size(112, 19);
            this.UnitTextBox.TabIndex = 11;
            this.UnitTextBox.Click += new System.EventHandler(this.UnitTextBox_Click);
            this.UnitTextBox.TextChanged += new System.EventHandler(this.UnitTextBox_TextChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(27, 145);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(29, 12);
            this.label1.TabIndex = 10;
            this.label1.Text = "単位";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.BcdRadioButton);
            this.groupBox1.Controls.Add(this.BinRadioButton);
            this.groupBox1.Location = new System.Drawing.Point(30, 7);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(173, 110);
            this.groupBox1.TabIndex = 9;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "PLC入力ユニットのデータ形式";
            // 
            // BcdRadioButton
            // 
            this.BcdRadioButton.AutoSize = true;
            this.BcdRadioButton.Location = new System.Drawing.Point(15, 65);
            this.BcdRadioButton.Name = "BcdRadioButton";
            this.BcdRadioButton.Size = new System.Drawing.Size(47, 16);
            this.BcdRadioButton.TabIndex = 1;
            this.BcdRadioButton.Text = "BCD";
            this.BcdRadioButton.UseVisualStyleBackColor = true;
            this.BcdRadioButton.Click += new System.EventHandler(this.BcdRadioButton_Click);
            // 
            // BinRadioButton
            // 
            this.BinRadioButton.AutoSize = true;
            this.BinRadioButton.Checked = true;
            this.BinRadioButton.Location = new System.Drawing.Point(15, 34);
            this.BinRadioButton.Name = "BinRadioButton";
            this.BinRadioButton.Size = new System.Drawing.Size(125, 16);
            this.BinRadioButton.TabIndex = 0;
            this.BinRadioButton.TabStop = true;
            this.BinRadioButton.Text = "バイナリー(BCD以外)";
            this.BinRadioButton.UseVisualStyleBackColor = true;
            this.BinRadioButton.Click += new System.EventHandler(this.BinRadioButton_Click);
            // 
            // GeneCancelButton
            // 
            this.GeneCancelButton.Location = new System.Drawing.Point(509, 345);
            this.GeneCancelButton.Name = "GeneCancelButton";
            this.GeneCancelButton.Size = new System.Drawing.Size(60, 30);
            this.GeneCancelButton.TabIndex = 8;
            this.GeneCancelButton.Text = "キャンセル";
            this.GeneCancelButton.UseVisualStyleBackColor = true;
            this.GeneCancelButton.Click += new System.EventHandler(this.GeneCancelButton_Click);
            // 
            // GeneSetbutton
            // 
            this.GeneSetbutton.Location = new System.Drawing.Point(443, 345);
            this.GeneSetbutton.Name = "GeneSetbutton";
            this.GeneSetbutton.Size = new System.Drawing.Size(60, 30);
            this.GeneSetbutton.TabIndex = 7;
            this.GeneSetbutton.Text = "設定";
            this.GeneSetbutton.UseVisualStyleBackColor = true;
            this.GeneSetbutton.Click += new System.EventHandler(this.GeneSetbutton_Click);
            // 
            // ScaleTabPage
            // 
            this.ScaleTabPage.Controls.Add(this.UnitTextBoxSub);
            this.ScaleTabPage.Controls.Add(this.label13);
            this.ScaleTabPage.Controls.Add(this.label11);
            this.ScaleTabPage.Controls.Add(this.label10);
            this.ScaleTabPage.Controls.Add(this.ScalCancelButton);
            this.ScaleTabPage.Controls.Add(this.ScalSetButton);
            this.ScaleTabPage.Controls.Add(this.Y2_TextBox);
            this.ScaleTabPage.Controls.Add(this.Y1_TextBox);
            this.ScaleTabPage.Controls.Add(this.X2_TextBox);
            this.ScaleTabPage.Controls.Add(this.X1_TextBox);
            this.ScaleTabPage.Controls.Add(this.ScalePictureBox);
            this.ScaleTabPage.Location = new System.Drawing.Point(4, 22);
            this.ScaleTabPage.Name = "ScaleTabPage";
            this.ScaleTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.ScaleTabPage.Size = new System.Drawing.Size(585, 389);
            this.ScaleTabPage.TabIndex = 2;
            this.ScaleTabPage.Text = "スケーリング";
            this.ScaleTabPage.UseVisualStyleBackColor = true;
            // 
            // UnitTextBoxSub
            // 
            this.UnitTextBoxSub.Location = new System.Drawing.Point(385, 240);
            this.UnitTextBoxSub.Name = "UnitTextBoxSub";
            this.UnitTextBoxSub.ReadOnly = true;
            this.UnitTextBoxSub.Size = new System.Drawing.Size(112, 19);
            this.UnitTextBoxSub.TabIndex = 14;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(231, 289);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(134, 12);
            this.label13.TabIndex = 13;
            this.label13.Text = "(温度などの値、小数点含)";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(49, 96);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(145, 12);
            this.label11.TabIndex = 12;
            this.label11.Text = "Y\u3000PLC入力ユニットの出力値";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(263, 270);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(66, 12);
            this.label10.TabIndex = 11;
            this.label10.Text = "X\u3000入力の値";
            // 
            // ScalCancelButton
            // 
            this.ScalCancelButton.Location = new System.Drawing.Point(509, 345);
            this.ScalCancelButton.Name = "ScalCancelButton";
            this.ScalCancelButton.Size = new System.Drawing.Size(60, 30);
            this.ScalCancelButton.TabIndex = 10;
            this.ScalCancelButton.Text = "キャンセル";
            this.ScalCancelButton.UseVisualStyleBackColor = true;
            this.ScalCancelButton.Click += new System.EventHandler(this.ScalCancelButton_Click);
            // 
            // ScalSetButton
            // 
            this.ScalSetButton.Location = new System.Drawing.Point(443, 345);
            this.ScalSetButton.Name = "ScalSetButton";
            this.ScalSetButton.Size = new System.Drawing.Size(60, 30);
            this.ScalSetButton.TabIndex = 9;
            this.ScalSetButton.Text = "設定";
            this.ScalSetButton.UseVisualStyleBackColor = true;
            this.ScalSetButton.Click += new System.EventHandler(this.ScalSetButton_Click);
            // 
            // Y2_TextBox
            // 
            this.Y2_TextBox.Location = new System.Drawing.Point(133, 121);
            this.Y2_TextBox.Name = "Y2_TextBox";
            this.Y2_TextBox.Size = new System.Drawing.Size(61, 19);
            this.Y2_TextBox.TabIndex = 6;
            this.Y2_TextBox.Click += new System.EventHandler(this.Y2_TextBox_Click);
            // 
            // Y1_TextBox
            // 
            this.Y1_TextBox.Location = new System.Drawing.Point(133, 172);
            this.Y1_TextBox.Name = "Y1_TextBox";
            this.Y1_TextBox.Size = new System.Drawing.Size(61, 19);
            this.Y1_TextBox.TabIndex = 5;
            this.Y1_TextBox.Click += new System.EventHandler(this.Y1_TextBox_Click);
            // 
            // X2_TextBox
            // 
            this.X2_TextBox.Location = new System.Drawing.Point(318, 240);
            this.X2_TextBox.Name = "X2_TextBox";
            this.X2_TextBox.Size = new System.Drawing.Size(61, 19);
            this.X2_TextBox.TabIndex = 4;
            this.X2_TextBox.Click += new System.EventHandler(this.X2_TextBox_Click);
            // 
            // X1_TextBox
            // 
            this.X1_TextBox.Location = new System.Drawing.Point(213, 240);
            this.X1_TextBox.Name = "X1_TextBox";
            this.X1_TextBox.Size = new System.Drawing.Size(61, 19);
            this.X1_TextBox.TabIndex = 2;
            this.X1_TextBox.Click += new System.EventHandler(this.X1_TextBox_Click);
            // 
            // ScalePictureBox
            // 
            this.ScalePictureBox.Image = global::PltSim.Properties.Resources.ScalePic;
            this.ScalePictureBox.Location = new System.Drawing.Point(200, 64);
            this.ScalePictureBox.Name = "ScalePictureBox";
            this.ScalePictureBox.Size = new System.Drawing.Size(220, 170);
            this.ScalePictureBox.TabIndex = 0;
            this.ScalePictureBox.TabStop = false;
            // 
            // IconTabPage
            // 
            this.IconTabPage.Controls.Add(this.DataInIcon_DataGridViewEx);
            this.IconTabPage.Controls.Add(this.DataIcon_PictureBox);
            this.IconTabPage.Controls.Add(this.IconCancelButton);
            this.IconTabPage.Controls.Add(this.IconSetButton);
            this.IconTabPage.Location = new System.Drawing.Point(4, 22);
            this.IconTabPage.Name = "IconTabPage";
            this.IconTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.IconTabPage.Size = new System.Drawing.Size(585, 389);
            this.IconTabPage.TabIndex = 1;
            this.IconTabPage.Text = "アイコン";
            this.IconTabPage.UseVisualStyleBackColor = true;
            // 
            // DataInIcon_DataGridViewEx
            // 
            this.DataInIcon_DataGridViewEx.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DataInIcon_DataGridViewEx.Location = new System.Drawing.Point(109, 27);
            this.DataInIcon_DataGridViewEx.Name = "DataInIcon_DataGridViewEx";
            this.DataInIcon_DataGridViewEx.RowTemplate.Height = 21;
            this.DataInIcon_DataGridViewEx.Size = new System.Drawing.Size(103, 336);
            this.DataInIcon_DataGridViewEx.TabIndex = 12;
            this.DataInIcon_DataGridViewEx.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.DataInIcon_DataGridViewEx_CellMouseClick);
            this.DataInIcon_DataGridViewEx.Click += new System.EventHandler(this.DataInIcon_DataGridViewEx_Click);
            // 
            // DataIcon_PictureBox
            // 
            this.DataIcon_PictureBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.DataIcon_PictureBox.Location = new System.Drawing.Point(44, 43);
            this.DataIcon_PictureBox.Name = "DataIcon_PictureBox";
            this.DataIcon_PictureBox.Size = new System.Drawing.Size(32, 32);
            this.DataIcon_PictureBox.TabIndex = 11;
            this.DataIcon_PictureBox.TabStop = false;
            // 
            // IconCancelButton
            // 
            this.IconCancelButton.Location = new System.Drawing.Point(509, 345);
            this.IconCancelButton.Name = "IconCancelButton";
            this.IconCancelButton.Size = new System.Drawing.Size(60, 30);
            this.IconCancelButton.TabIndex = 10;
            this.IconCancelButton.Text = "キャンセル";
            this.IconCancelButton.UseVisualStyleBackColor = true;
            this.IconCancelButton.Click += new System.EventHandler(this.IconCancelButton_Click);
            // 
            // IconSetButton
            // 
            this.IconSetButton.Location = new System.Drawing.Point(443, 345);
            this.IconSetButton.Name = "IconSetButton";
            this.IconSetButton.Size = new System.Drawing.Size(60, 30);
            this.IconSetButton.TabIndex = 9;
            this.IconSetButton.Text = "設定";
            this.IconSetButton.UseVisualStyleBackColor = true;
            this.IconSetButton.Click += new System.EventHandler(this.IconSetButton_Click);
            // 
            // SizeTimer
            // 
            this.SizeTimer.Interval = 500;
            this.SizeTimer.Tick += new System.EventHandler(this.SizeTimer_Tick);
            // 
            // DataInPrptyForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.ClientSize = new System.Drawing.Size(594, 418);
            this.Controls.Add(this.tabControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DataInPrptyForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "DataInPrptyForm";
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DataInPrptyForm_FormClosing);
            this.Shown += new System.EventHandler(this.DataInPrptyForm_Shown);
            this.SizeChanged += new System.EventHandler(this.DataInPrptyForm_SizeChanged);
            this.tabControl1.ResumeLayout(false);
            this.GeneTabPage.ResumeLayout(false);
            this.GeneTabPage.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ScaleTabPage.ResumeLayout(false);
            this.ScaleTabPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ScalePictureBox)).EndInit();
            this.IconTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DataInIcon_DataGridViewEx)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DataIcon_PictureBox)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage GeneTabPage;
        private System.Windows.Forms.TabPage IconTabPage;
        private System.Windows.Forms.Button GeneCancelButton;
        private System.Windows.Forms.Button GeneSetbutton;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton BcdRadioButton;
        private System.Windows.Forms.RadioButton BinRadioButton;
        private System.Windows.Forms.TextBox UnitTextBox;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox DpPosComboBox;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox MinValTextBox;
        private System.Windows.Forms.TextBox MaxValTextBox;
        private System.Windows.Forms.Label Min_Label;
        private System.Windows.Forms.Label Max_Label;
        private System.Windows.Forms.TabPage ScaleTabPage;
        private System.Windows.Forms.TextBox X1_TextBox;
        private System.Windows.Forms.PictureBox ScalePictureBox;
        private System.Windows.Forms.Button ScalCancelButton;
        private System.Windows.Forms.Button ScalSetButton;
        private System.Windows.Forms.TextBox Y2_TextBox;
        private System.Windows.Forms.TextBox Y1_TextBox;
        private System.Windows.Forms.TextBox X2_TextBox;
        private System.Windows.Forms.Button IconCancelButton;
        private System.Windows.Forms.Button IconSetButton;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private DataGridViewEx DataInIcon_DataGridViewEx;
        private System.Windows.Forms.PictureBox DataIcon_PictureBox;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox UnitTextBoxSub;
        private System.Windows.Forms.Timer SizeTimer;
    }
}
