namespace PltSim
{
    partial class SettingForm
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
        /// デザイナ サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SettingForm));
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.MogiDousaButton = new System.Windows.Forms.Button();
            this.Seigyo_Button = new System.Windows.Forms.Button();
            this.LogSetButton = new System.Windows.Forms.Button();
            this.Kyotu_EditButton = new System.Windows.Forms.Button();
            this.IoEditButton = new System.Windows.Forms.Button();
            this.GrpEdtButton = new System.Windows.Forms.Button();
            this.SizeTimer = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.label1.ForeColor = System.Drawing.SystemColors.Window;
            this.label1.Location = new System.Drawing.Point(209, 35);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(188, 30);
            this.label1.TabIndex = 19;
            this.label1.Text = "PLCへの入力、出力を設定します。";
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.label2.ForeColor = System.Drawing.SystemColors.Window;
            this.label2.Location = new System.Drawing.Point(209, 66);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(188, 15);
            this.label2.TabIndex = 21;
            this.label2.Text = "模擬する機械、プラントなどの";
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.label3.ForeColor = System.Drawing.SystemColors.Window;
            this.label3.Location = new System.Drawing.Point(209, 80);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(188, 15);
            this.label3.TabIndex = 22;
            this.label3.Text = "動作を設定します。";
            // 
            // MogiDousaButton
            // 
            this.MogiDousaButton.BackColor = System.Drawing.SystemColors.Control;
            this.MogiDousaButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.PeachPuff;
            this.MogiDousaButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.MogiDousaButton.Image = global::PltSim.Properties.Resources.Auto_Mnt;
            this.MogiDousaButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.MogiDousaButton.Location = new System.Drawing.Point(3, 66);
            this.MogiDousaButton.Name = "MogiDousaButton";
            this.MogiDousaButton.Size = new System.Drawing.Size(200, 30);
            this.MogiDousaButton.TabIndex = 20;
            this.MogiDousaButton.Text = "\u3000\u3000\u3000\u3000模擬動作設定";
            this.MogiDousaButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.MogiDousaButton.UseVisualStyleBackColor = false;
            this.MogiDousaButton.Click += new System.EventHandler(this.MogiDousaButton_Click);
            // 
            // Seigyo_Button
            // 
            this.Seigyo_Button.BackColor = System.Drawing.SystemColors.Control;
            this.Seigyo_Button.FlatAppearance.MouseOverBackColor = System.Drawing.Color.PeachPuff;
            this.Seigyo_Button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Seigyo_Button.Image = global::PltSim.Properties.Resources.CtrlObj;
            this.Seigyo_Button.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Seigyo_Button.Location = new System.Drawing.Point(3, 145);
            this.Seigyo_Button.Name = "Seigyo_Button";
            this.Seigyo_Button.Size = new System.Drawing.Size(200, 30);
            this.Seigyo_Button.TabIndex = 18;
            this.Seigyo_Button.Text = "\u3000\u3000\u3000\u3000制御ブロック";
            this.Seigyo_Button.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Seigyo_Button.UseVisualStyleBackColor = false;
            this.Seigyo_Button.Click += new System.EventHandler(this.Seigyo_Button_Click);
            // 
            // LogSetButton
            // 
            this.LogSetButton.BackColor = System.Drawing.SystemColors.Control;
            this.LogSetButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.PeachPuff;
            this.LogSetButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.LogSetButton.Image = global::PltSim.Properties.Resources.LogSet;
            this.LogSetButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.LogSetButton.Location = new System.Drawing.Point(3, 176);
            this.LogSetButton.Name = "LogSetButton";
            this.LogSetButton.Size = new System.Drawing.Size(200, 30);
            this.LogSetButton.TabIndex = 17;
            this.LogSetButton.Text = "\u3000\u3000\u3000\u3000ロギング設定・読出";
            this.LogSetButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.LogSetButton.UseVisualStyleBackColor = false;
            this.LogSetButton.Click += new System.EventHandler(this.LogSetButton_Click);
            // 
            // Kyotu_EditButton
            // 
            this.Kyotu_EditButton.BackColor = System.Drawing.SystemColors.Control;
            this.Kyotu_EditButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.PeachPuff;
            this.Kyotu_EditButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Kyotu_EditButton.Image = global::PltSim.Properties.Resources.MacroSet;
            this.Kyotu_EditButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Kyotu_EditButton.Location = new System.Drawing.Point(3, 114);
            this.Kyotu_EditButton.Name = "Kyotu_EditButton";
            this.Kyotu_EditButton.Size = new System.Drawing.Size(200, 30);
            this.Kyotu_EditButton.TabIndex = 16;
            this.Kyotu_EditButton.Text = "\u3000\u3000\u3000\u3000動作マクロの設定";
            this.Kyotu_EditButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Kyotu_EditButton.UseVisualStyleBackColor = false;
            this.Kyotu_EditButton.Visible = false;
            this.Kyotu_EditButton.Click += new System.EventHandler(this.Kyotu_EditButton_Click);
            // 
            // IoEditButton
            // 
            this.IoEditButton.BackColor = System.Drawing.SystemColors.Control;
            this.IoEditButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.PeachPuff;
            this.IoEditButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.IoEditButton.Image = global::PltSim.Properties.Resources.InOut;
            this.IoEditButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.IoEditButton.Location = new System.Drawing.Point(3, 35);
            this.IoEditButton.Name = "IoEditButton";
            this.IoEditButton.Size = new System.Drawing.Size(200, 30);
            this.IoEditButton.TabIndex = 15;
            this.IoEditButton.Text = "\u3000\u3000\u3000\u3000入出力編集";
            this.IoEditButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.IoEditButton.UseVisualStyleBackColor = false;
            this.IoEditButton.Click += new System.EventHandler(this.IoEditButton_Click);
            // 
            // GrpEdtButton
            // 
            this.GrpEdtButton.BackColor = System.Drawing.SystemColors.Control;
            this.GrpEdtButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.PeachPuff;
            this.GrpEdtButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.GrpEdtButton.Image = global::PltSim.Properties.Resources.GrpEdit;
            this.GrpEdtButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.GrpEdtButton.Location = new System.Drawing.Point(3, 4);
            this.GrpEdtButton.Name = "GrpEdtButton";
            this.GrpEdtButton.Size = new System.Drawing.Size(200, 30);
            this.GrpEdtButton.TabIndex = 14;
            this.GrpEdtButton.Text = "\u3000\u3000\u3000\u3000グループ名編集";
            this.GrpEdtButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.GrpEdtButton.UseVisualStyleBackColor = false;
            this.GrpEdtButton.Click += new System.EventHandler(this.GrpEdtButton_Click);
            // 
            // SizeTimer
            // 
            this.SizeTimer.Interval = 500;
            this.SizeTimer.Tick += new System.EventHandler(this.SizeTimer_Tick);
            // 
            // SettingForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.ClientSize = new System.Drawing.Size(424, 270);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.MogiDousaButton);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.Seigyo_Button);
            this.Controls.Add(this.LogSetButton);
            this.Controls.Add(this.Kyotu_EditButton);
            this.Controls.Add(this.IoEditButton);
            this.Controls.Add(this.GrpEdtButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SettingForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "SettingForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SettingForm_FormClosing);
            this.Shown += new System.EventHandler(this.SettingForm_Shown);
            this.SizeChanged += new System.EventHandler(this.SettingForm_SizeChanged);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button GrpEdtButton;
        private System.Windows.Forms.Button IoEditButton;
        private System.Windows.Forms.Button Kyotu_EditButton;
        private System.Windows.Forms.Button LogSetButton;
        private System.Windows.Forms.Button Seigyo_Button;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button MogiDousaButton;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Timer SizeTimer;
    }
}
