using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace PltSim
{
    public class HelpForm : Form
    {
        private MainForm MainFormHelp;

        public HelpForm(MainForm mainform)
        {
            MainFormHelp = mainform;

            InitializeComponent();

            if (CDataBase.iRunModeFlg == 0)
            {
                this.Text = "ヘルプ";
            }



        }

        private void IdSetButton_Click(object sender, EventArgs e)
        {
            if (JudIdKeyWord(IdTextBox1.Text , IdTextBox2.Text , IdTextBox3.Text) == true)
            {
                VerLabel.Visible = false;

                MessageBox.Show("IDの登録が正常に行われました。本アプリケーションを再起動してください。", "登録",
                    MessageBoxButtons.OK, MessageBoxIcon.Information);

                IdSetButton.Visible = false; //設定ボタン

                IdTextBox1.ReadOnly = true; //ID入力欄
                IdTextBox2.ReadOnly = true; //ID入力欄
                IdTextBox3.ReadOnly = true; //ID入力欄

                MainFormHelp.SetNomalMode();

            }
            else
            {
                MessageBox.Show("IDが間違っています。", "エラー",
                MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        } 

        private bool JudIdKeyWord(string strId1, string strId2, string strId3)
        {

            //入力桁数が3でない場合

            if (strId1.Length != 3)
            {
                return false;
            }           
            if (strId2.Length != 3)
            {
                return false;
            }           
            if (strId3.Length != 3)
            {
                return false;
            }

            //入力文字が数字でない場合
            double result1;
            double result2;
            double result3;

            if (double.TryParse(strId1, System.Globalization.NumberStyles.Any,
               System.Globalization.NumberFormatInfo.InvariantInfo, out result1) == false)
            {
                return false;
            }
            if (double.TryParse(strId2, System.Globalization.NumberStyles.Any,
               System.Globalization.NumberFormatInfo.InvariantInfo, out result2) == false)
            {
                return false;
            }
            if (double.TryParse(strId3, System.Globalization.NumberStyles.Any,
               System.Globalization.NumberFormatInfo.InvariantInfo, out result3) == false)
            {
                return false;
            }

            //ID1と鍵番号1を暗号化して照合

            int temp_result = (int)result1 + CDataBase.iKeyNmb1;
            temp_result %= 1000;
            if (temp_result != (int)result2)
            {
                return false;
            }

            //ID2と鍵番号2を暗号化して照合

            temp_result = temp_result + CDataBase.iKeyNmb2;
            temp_result %= 1000;
            if (temp_result != (int)result3)
            {
                return false;
            }

            return true;
        }

        private void CloseButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void label4_Click(object sender, EventArgs e)
        {

        }

        private void HelpForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            SizeTimer.Enabled = false;
        }

        private void HelpForm_Shown(object sender, EventArgs e)
        {
            SizeTimer.Enabled = true;

            if (CDataBase.strUseMode == "71")
            {
                VerLabel.Visible = false;
                IdSetButton.Visible = false;

                IdTextBox1.Visible = false;
                IdTextBox2.Visible = false;
                IdTextBox3.Visible = false;
                ID_label.Visible = false;
                Hyphen1_label.Visible = false;
                Hyphen2_label.Visible = false;

                VerLabelMain.Location = new Point(209, 104);

                Yomogi_linkLabel.Text = "          お問い合わせ         ";
            }

        }

        private void SizeTimer_Tick(object sender, EventArgs e)
        {
            if (CComFunc.bMainMini == true)
            {
                if (this.WindowState != FormWindowState.Minimized)
                {
                    this.WindowState = FormWindowState.Minimized;
                }
            }
            else
            {
                if (this.WindowState == FormWindowState.Minimized)
                {
                    this.WindowState = FormWindowState.Normal;
                }
            }
        }

        private void HelpForm_SizeChanged(object sender, EventArgs e)
        {
            if (this.WindowState != FormWindowState.Minimized)
            {
                CComFunc.bMainMini = false;
            }

        }

        private void Yomogi_linkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Yomogi_linkLabel.LinkVisited = true;

            System.Diagnostics.Process.Start("https://www.vendor.example/product/index.html#moushikomi");

        }

        private void Yomogi_linkLabel2_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Yomogi_linkLabel2.LinkVisited = true;

            System.Diagnostics.Process.Start("https://www.vendor.example/product/");

        }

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HelpForm));
            this.ManualButton = new System.Windows.Forms.Button();
            this.CloseButton = new System.Windows.Forms.Button();
            this.VerLabel = new System.Windows.Forms.Label();
            this.ID_label = new System.Windows.Forms.Label();
            this.IdTextBox1 = new System.Windows.Forms.TextBox();
            this.IdSetButton = new System.Windows.Forms.Button();
            this.IdTextBox2 = new System.Windows.Forms.TextBox();
            this.IdTextBox3 = new System.Windows.Forms.TextBox();
            this.Hyphen1_label = new System.Windows.Forms.Label();
            this.Hyphen2_label = new System.Windows.Forms.Label();
            this.CorpNamePictureBox1 = new System.Windows.Forms.PictureBox();
            this.NamePictureBox = new System.Windows.Forms.PictureBox();
            this.VerLabelMain = new System.Windows.Forms.Label();
            this.SizeTimer = new System.Windows.Forms.Timer(this.components);
            this.Yomogi_linkLabel = new System.Windows.Forms.LinkLabel();
            this.Yomogi_linkLabel2 = new System.Windows.Forms.LinkLabel();
            ((System.ComponentModel.ISupportInitialize)(this.CorpNamePictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NamePictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // ManualButton
            // 
            this.ManualButton.Location = new System.Drawing.Point(411, 192);
            this.ManualButton.Name = "ManualButton";
            this.ManualButton.Size = new System.Drawing.Size(70, 30);
            this.ManualButton.TabIndex = 2;
            this.ManualButton.Text = "説明書";
            this.ManualButton.UseVisualStyleBackColor = true;
            this.ManualButton.Visible = false;
            // 
            // CloseButton
            // 
            this.CloseButton.Location = new System.Drawing.Point(411, 222);
            this.CloseButton.Name = "CloseButton";
            this.CloseButton.Size = new System.Drawing.Size(70, 30);
            this.CloseButton.TabIndex = 3;
            this.CloseButton.Text = "閉じる";
            this.CloseButton.UseVisualStyleBackColor = true;
            this.CloseButton.Click += new System.EventHandler(this.CloseButton_Click);
            // 
            // VerLabel
            // 
            this.VerLabel.AutoSize = true;
            this.VerLabel.Font = new System.Drawing.Font("MS UI Gothic", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.VerLabel.Location = new System.Drawing.Point(209, 104);
            this.VerLabel.Name = "VerLabel";
            this.VerLabel.Size = new System.Drawing.Size(85, 24);
            this.VerLabel.TabIndex = 4;
            this.VerLabel.Text = "試用版";
            // 
            // ID_label
            // 
            this.ID_label.AutoSize = true;
            this.ID_label.Location = new System.Drawing.Point(40, 143);
            this.ID_label.Name = "ID_label";
            this.ID_label.Size = new System.Drawing.Size(16, 12);
            this.ID_label.TabIndex = 5;
            this.ID_label.Text = "ID";
            // 
            // IdTextBox1
            // 
            this.IdTextBox1.Location = new System.Drawing.Point(72, 140);
            this.IdTextBox1.MaxLength = 3;
            this.IdTextBox1.Name = "IdTextBox1";
            this.IdTextBox1.Size = new System.Drawing.Size(39, 19);
            this.IdTextBox1.TabIndex = 6;
            // 
            // IdSetButton
            // 
            this.IdSetButton.Location = new System.Drawing.Point(254, 134);
            this.IdSetButton.Name = "IdSetButton";
            this.IdSetButton.Size = new System.Drawing.Size(70, 30);
            this.IdSetButton.TabIndex = 7;
            this.IdSetButton.Text = "ID設定";
            this.IdSetButton.UseVisualStyleBackColor = true;
            this.IdSetButton.Click += new System.EventHandler(this.IdSetButton_Click);
            // 
            // IdTextBox2
            // 
            this.IdTextBox2.Location = new System.Drawing.Point(132, 140);
            this.IdTextBox2.MaxLength = 3;
            this.IdTextBox2.Name = "IdTextBox2";
            this.IdTextBox2.Size = new System.Drawing.Size(39, 19);
            this.IdTextBox2.TabIndex = 8;
            // 
            // IdTextBox3
            // 
            this.IdTextBox3.Location = new System.Drawing.Point(192, 140);
            this.IdTextBox3.MaxLength = 3;
            this.IdTextBox3.Name = "IdTextBox3";
            this.IdTextBox3.Size = new System.Drawing.Size(39, 19);
            this.IdTextBox3.TabIndex = 9;
            // 
            // Hyphen1_label
            // 
            this.Hyphen1_label.AutoSize = true;
            this.Hyphen1_label.Location = new System.Drawing.Point(116, 143);
            this.Hyphen1_label.Name = "Hyphen1_label";
            this.Hyphen1_label.Size = new System.Drawing.Size(11, 12);
            this.Hyphen1_label.TabIndex = 10;
            this.Hyphen1_label.Text = "-";
            // 
            // Hyphen2_label
            // 
            this.Hyphen2_label.AutoSize = true;
            this.Hyphen2_label.Location = new System.Drawing.Point(176, 143);
            this.Hyphen2_label.Name = "Hyphen2_label";
            this.Hyphen2_label.Size = new System.Drawing.Size(11, 12);
            this.Hyphen2_label.TabIndex = 11;
            this.Hyphen2_label.Text = "-";
            // 
            // CorpNamePictureBox1
            // 
            this.CorpNamePictureBox1.Image = global::PltSim.Properties.Resources.YomogiLogo;
            this.CorpNamePictureBox1.Location = new System.Drawing.Point(134, 12);
            this.CorpNamePictureBox1.Name = "CorpNamePictureBox1";
            this.CorpNamePictureBox1.Size = new System.Drawing.Size(222, 86);
            this.CorpNamePictureBox1.TabIndex = 1;
            this.CorpNamePictureBox1.TabStop = false;
            // 
            // NamePictureBox
            // 
            this.NamePictureBox.Image = global::PltSim.Properties.Resources.FrontierLogo;
            this.NamePictureBox.Location = new System.Drawing.Point(12, 211);
            this.NamePictureBox.Name = "NamePictureBox";
            this.NamePictureBox.Size = new System.Drawing.Size(390, 41);
            this.NamePictureBox.TabIndex = 0;
            this.NamePictureBox.TabStop = false;
            // 
            // VerLabelMain
            // 
            this.VerLabelMain.AutoSize = true;
            this.VerLabelMain.Font = new System.Drawing.Font("MS UI Gothic", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.VerLabelMain.Location = new System.Drawing.Point(384, 142);
            this.VerLabelMain.Name = "VerLabelMain";
            this.VerLabelMain.Size = new System.Drawing.Size(104, 22);
            this.VerLabelMain.TabIndex = 12;
            this.VerLabelMain.Text = "Ver1.0.8c";
            this.VerLabelMain.Click += new System.EventHandler(this.label4_Click);
            // 
            // SizeTimer
            // 
            this.SizeTimer.Interval = 500;
            this.SizeTimer.Tick += new System.EventHandler(this.SizeTimer_Tick);
            // 
            // Yomogi_linkLabel
            // 
            this.Yomogi_linkLabel.AutoSize = true;
            this.Yomogi_linkLabel.Font = new System.Drawing.Font("MS UI Gothic", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Yomogi_linkLabel.Location = new System.Drawing.Point(95, 177);
            this.Yomogi_linkLabel.Name = "Yomogi_linkLabel";
            this.Yomogi_linkLabel.Size = new System.Drawing.Size(281, 22);
            this.Yomogi_linkLabel.TabIndex = 13;
            this.Yomogi_linkLabel.TabStop = true;
            this.Yomogi_linkLabel.Text = "購入お申し込み・お問い合わせ";
            this.Yomogi_linkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.Yomogi_linkLabel_LinkClicked);
            // 
            // Yomogi_linkLabel2
            // 
            this.Yomogi_linkLabel2.AutoSize = true;
            this.Yomogi_linkLabel2.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Yomogi_linkLabel2.Location = new System.Drawing.Point(115, 264);
            this.Yomogi_linkLabel2.Name = "Yomogi_linkLabel2";
            this.Yomogi_linkLabel2.Size = new System.Drawing.Size(220, 16);
            this.Yomogi_linkLabel2.TabIndex = 14;
            this.Yomogi_linkLabel2.TabStop = true;
            this.Yomogi_linkLabel2.Text = "https://www.vendor.example/product/";
            this.Yomogi_linkLabel2.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.Yomogi_linkLabel2_LinkClicked);
            // 
            // HelpForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(490, 298);
            this.Controls.Add(this.Yomogi_linkLabel2);
            this.Controls.Add(this.Yomogi_linkLabel);
            this.Controls.Add(this.VerLabelMain);
            this.Controls.Add(this.Hyphen2_label);
            this.Controls.Add(this.Hyphen1_label);
            this.Controls.Add(this.IdTextBox3);
            this.Controls.Add(this.IdTextBox2);
            this.Controls.Add(this.IdSetButton);
            this.Controls.Add(this.IdTextBox1);
            this.Controls.Add(this.ID_label);
            this.Controls.Add(this.VerLabel);
            this.Controls.Add(this.CloseButton);
            this.Controls.Add(this.ManualButton);
            this.Controls.Add(this.CorpNamePictureBox1);
            this.Controls.Add(this.NamePictureBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "HelpForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "HelpForm";
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.HelpForm_FormClosing);
            this.Shown += new System.EventHandler(this.HelpForm_Shown);
            this.SizeChanged += new System.EventHandler(this.HelpForm_SizeChanged);
            ((System.ComponentModel.ISupportInitialize)(this.CorpNamePictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NamePictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.PictureBox NamePictureBox;
        private System.Windows.Forms.PictureBox CorpNamePictureBox1;
        private System.Windows.Forms.Button ManualButton;
        private System.Windows.Forms.Button CloseButton;
        private System.Windows.Forms.Label VerLabel;
        private System.Windows.Forms.Label ID_label;
        private System.Windows.Forms.TextBox IdTextBox1;
        private System.Windows.Forms.Button IdSetButton;
        private System.Windows.Forms.TextBox IdTextBox2;
        private System.Windows.Forms.TextBox IdTextBox3;
        private System.Windows.Forms.Label Hyphen1_label;
        private System.Windows.Forms.Label Hyphen2_label;
        private System.Windows.Forms.Label VerLabelMain;
        private System.Windows.Forms.Timer SizeTimer;
        private System.Windows.Forms.LinkLabel Yomogi_linkLabel;
        private System.Windows.Forms.LinkLabel Yomogi_linkLabel2;
    }


}
