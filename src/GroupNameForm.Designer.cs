namespace PltSim
{
    partial class GroupNameForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GroupNameForm));
            this.label1 = new System.Windows.Forms.Label();
            this.GroupTextBox1 = new System.Windows.Forms.TextBox();
            this.GroupTextBox2 = new System.Windows.Forms.TextBox();
            this.GroupTextBox3 = new System.Windows.Forms.TextBox();
            this.GroupTextBox4 = new System.Windows.Forms.TextBox();
            this.GroupTextBox5 = new System.Windows.Forms.TextBox();
            this.GroupTextBox6 = new System.Windows.Forms.TextBox();
            this.GroupTextBox7 = new System.Windows.Forms.TextBox();
            this.GroupTextBox8 = new System.Windows.Forms.TextBox();
            this.GroupSetButton = new System.Windows.Forms.Button();
            this.GroupCancelButton = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.SizeTimer = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.SystemColors.Window;
            this.label1.Location = new System.Drawing.Point(5, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(63, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "グループ名１";
            // 
            // GroupTextBox1
            // 
            this.GroupTextBox1.Location = new System.Drawing.Point(83, 8);
            this.GroupTextBox1.MaxLength = 20;
            this.GroupTextBox1.Name = "GroupTextBox1";
            this.GroupTextBox1.Size = new System.Drawing.Size(140, 19);
            this.GroupTextBox1.TabIndex = 1;
            this.GroupTextBox1.Text = "12345678901234567890";
            // 
            // GroupTextBox2
            // 
            this.GroupTextBox2.Location = new System.Drawing.Point(83, 33);
            this.GroupTextBox2.MaxLength = 16;
            this.GroupTextBox2.Name = "GroupTextBox2";
            this.GroupTextBox2.Size = new System.Drawing.Size(140, 19);
            this.GroupTextBox2.TabIndex = 2;
            this.GroupTextBox2.Text = "1234567890123456";
            // 
            // GroupTextBox3
            // 
            this.GroupTextBox3.Location = new System.Drawing.Point(83, 58);
            this.GroupTextBox3.MaxLength = 16;
            this.GroupTextBox3.Name = "GroupTextBox3";
            this.GroupTextBox3.Size = new System.Drawing.Size(140, 19);
            this.GroupTextBox3.TabIndex = 3;
            this.GroupTextBox3.Text = "1234567890123456";
            // 
            // GroupTextBox4
            // 
            this.GroupTextBox4.Location = new System.Drawing.Point(83, 83);
            this.GroupTextBox4.MaxLength = 16;
            this.GroupTextBox4.Name = "GroupTextBox4";
            this.GroupTextBox4.Size = new System.Drawing.Size(140, 19);
            this.GroupTextBox4.TabIndex = 4;
            this.GroupTextBox4.Text = "1234567890123456";
            // 
            // GroupTextBox5
            // 
            this.GroupTextBox5.Location = new System.Drawing.Point(83, 122);
            this.GroupTextBox5.MaxLength = 16;
            this.GroupTextBox5.Name = "GroupTextBox5";
            this.GroupTextBox5.Size = new System.Drawing.Size(140, 19);
            this.GroupTextBox5.TabIndex = 5;
            this.GroupTextBox5.Text = "1234567890123456";
            // 
            // GroupTextBox6
            // 
            this.GroupTextBox6.Location = new System.Drawing.Point(83, 147);
            this.GroupTextBox6.MaxLength = 16;
            this.GroupTextBox6.Name = "GroupTextBox6";
            this.GroupTextBox6.Size = new System.Drawing.Size(140, 19);
            this.GroupTextBox6.TabIndex = 6;
            this.GroupTextBox6.Text = "1234567890123456";
            // 
            // GroupTextBox7
            // 
            this.GroupTextBox7.Location = new System.Drawing.Point(83, 172);
            this.GroupTextBox7.MaxLength = 16;
            this.GroupTextBox7.Name = "GroupTextBox7";
            this.GroupTextBox7.Size = new System.Drawing.Size(140, 19);
            this.GroupTextBox7.TabIndex = 7;
            this.GroupTextBox7.Text = "1234567890123456";
            // 
            // GroupTextBox8
            // 
            this.GroupTextBox8.Location = new System.Drawing.Point(83, 197);
            this.GroupTextBox8.MaxLength = 16;
            this.GroupTextBox8.Name = "GroupTextBox8";
            this.GroupTextBox8.Size = new System.Drawing.Size(140, 19);
            this.GroupTextBox8.TabIndex = 8;
            this.GroupTextBox8.Text = "1234567890123456";
            // 
            // GroupSetButton
            // 
            this.GroupSetButton.Location = new System.Drawing.Point(40, 240);
            this.GroupSetButton.Name = "GroupSetButton";
            this.GroupSetButton.Size = new System.Drawing.Size(70, 30);
            this.GroupSetButton.TabIndex = 9;
            this.GroupSetButton.Text = "設定";
            this.GroupSetButton.UseVisualStyleBackColor = true;
            this.GroupSetButton.Click += new System.EventHandler(this.GroupSetButton_Click);
            // 
            // GroupCancelButton
            // 
            this.GroupCancelButton.Location = new System.Drawing.Point(116, 240);
            this.GroupCancelButton.Name = "GroupCancelButton";
            this.GroupCancelButton.Size = new System.Drawing.Size(70, 30);
            this.GroupCancelButton.TabIndex = 10;
            this.GroupCancelButton.Text = "キャンセル";
            this.GroupCancelButton.UseVisualStyleBackColor = true;
            this.GroupCancelButton.Click += new System.EventHandler(this.GroupCancelButton_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.SystemColors.Window;
            this.label2.Location = new System.Drawing.Point(5, 40);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(63, 12);
            this.label2.TabIndex = 11;
            this.label2.Text = "グループ名２";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.SystemColors.Window;
            this.label3.Location = new System.Drawing.Point(5, 65);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(63, 12);
            this.label3.TabIndex = 12;
            this.label3.Text = "グループ名３";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.SystemColors.Window;
            this.label4.Location = new System.Drawing.Point(5, 90);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(63, 12);
            this.label4.TabIndex = 13;
            this.label4.Text = "グループ名４";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.ForeColor = System.Drawing.SystemColors.Window;
            this.label5.Location = new System.Drawing.Point(5, 129);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(63, 12);
            this.label5.TabIndex = 14;
            this.label5.Text = "グループ名５";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.ForeColor = System.Drawing.SystemColors.Window;
            this.label6.Location = new System.Drawing.Point(5, 154);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(63, 12);
            this.label6.TabIndex = 15;
            this.label6.Text = "グループ名６";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.ForeColor = System.Drawing.SystemColors.Window;
            this.label7.Location = new System.Drawing.Point(5, 179);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(63, 12);
            this.label7.TabIndex = 16;
            this.label7.Text = "グループ名７";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.ForeColor = System.Drawing.SystemColors.Window;
            this.label8.Location = new System.Drawing.Point(5, 204);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(63, 12);
            this.label8.TabIndex = 17;
            this.label8.Text = "グループ名８";
            // 
            // SizeTimer
            // 
            this.SizeTimer.Interval = 500;
            this.SizeTimer.Tick += new System.EventHandler(this.SizeTimer_Tick);
            // 
            // GroupNameForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.ClientSize = new System.Drawing.Size(236, 280);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.GroupCancelButton);
            this.Controls.Add(this.GroupSetButton);
            this.Controls.Add(this.GroupTextBox8);
            this.Controls.Add(this.GroupTextBox7);
            this.Controls.Add(this.GroupTextBox6);
            this.Controls.Add(this.GroupTextBox5);
            this.Controls.Add(this.GroupTextBox4);
            this.Controls.Add(this.GroupTextBox3);
            this.Controls.Add(this.GroupTextBox2);
            this.Controls.Add(this.GroupTextBox1);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "GroupNameForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "GroupNameForm";
            this.SizeChanged += new System.EventHandler(this.GroupNameForm_SizeChanged);
            this.Shown += new System.EventHandler(this.GroupNameForm_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.GroupNameForm_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox GroupTextBox1;
        private System.Windows.Forms.TextBox GroupTextBox2;
        private System.Windows.Forms.TextBox GroupTextBox3;
        private System.Windows.Forms.TextBox GroupTextBox4;
        private System.Windows.Forms.TextBox GroupTextBox5;
        private System.Windows.Forms.TextBox GroupTextBox6;
        private System.Windows.Forms.TextBox GroupTextBox7;
        private System.Windows.Forms.TextBox GroupTextBox8;
        private System.Windows.Forms.Button GroupSetButton;
        private System.Windows.Forms.Button GroupCancelButton;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Timer SizeTimer;
    }
}
