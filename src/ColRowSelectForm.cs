/*
 * Shows a small borderless, topmost popup that asks whether a row or a column should be inserted
 * or deleted in an owner form, then closes. The constructor stores up to two owner forms and a
 * mode character, and each button click forwards to the matching insert or delete method on
 * whichever owner is set. The close button also clears a display flag on one owner type.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace PltSim
{
	public class ColRowSelectForm : System.Windows.Forms.Form
	{
        private Mogi_ActDefForm MogiActCR;
        private ComActDefineForm ComActCR;
        /// <summary>
        /// Holds the mode from the constructor: 'I' selects insert, and any other character selects
        /// delete in both the row and column handlers.
        /// </summary>
        private char cInsDel;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button RowButton;
        private System.Windows.Forms.Button ColButton;
        private System.Windows.Forms.Button CloseButton;

        // 作業工程表画面
        public ColRowSelectForm(Mogi_ActDefForm mogiact, ComActDefineForm comact, char cMode)
        {
            MogiActCR = mogiact;
            ComActCR = comact;

            InitializeComponent();

            cInsDel = cMode;
        }

        private void ColRowSelectForm_Load(object sender, System.EventArgs e)
        {
            // These values match the 61x92 ClientSize. With no border, the three 60x30 buttons
            // stacked at y=1, 31 and 61 fill the form.
            this.Width = 61;
            this.Height = 92;

        }

        private void ColButton_Click(object sender, System.EventArgs e)
        {
            // MogiActCR is checked first, so when both owners are given, only it is acted on. If
            // both are null, the click just closes the form.
            if (MogiActCR != null)
            {
                if (cInsDel == 'I')
                {
                    MogiActCR.ColInsProc();
                }
                else
                {
                    MogiActCR.ColDelProc();
                }
            }
            else if (ComActCR != null)
            {
                if (cInsDel == 'I')
                {
                    ComActCR.McColInsProc();
                }
                else
                {
                    ComActCR.McColDelProc();
                }
            }
            Close();
        }

        private void RowButton_Click(object sender, System.EventArgs e)
        {
            if (MogiActCR != null)
            {
                if (cInsDel == 'I')
                {
                    MogiActCR.RowInsProc();
                }
                else
                {
                    MogiActCR.RowDelProc();
                }
            }
            else if (ComActCR != null)
            {
                if (cInsDel == 'I')
                {
                    ComActCR.McRowInsProc();
                }
                else
                {
                    ComActCR.McRowDelProc();
                }
            }
            Close();
        }

        private void CloseButton_Click(object sender, System.EventArgs e)
        {
        if (MogiActCR != null)
        {
            // Only this button resets the Mogi owner's flag; the row and column handlers close
            // without changing it.
            MogiActCR.bColRowSelectDsp = false;
        }
        Close();
        }

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows フォーム デザイナで生成されたコード
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.RowButton = new System.Windows.Forms.Button();
			this.ColButton = new System.Windows.Forms.Button();
			this.CloseButton = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// RowButton
			// 
			this.RowButton.Location = new System.Drawing.Point(0, 1);
			this.RowButton.Name = "RowButton";
			this.RowButton.Size = new System.Drawing.Size(60, 30);
			this.RowButton.TabIndex = 0;
			this.RowButton.Text = "行";
			this.RowButton.UseVisualStyleBackColor = true;
			this.RowButton.Click += new System.EventHandler(this.RowButton_Click);
			// 
			// ColButton
			// 
			this.ColButton.Location = new System.Drawing.Point(0, 31);
			this.ColButton.Name = "ColButton";
			this.ColButton.Size = new System.Drawing.Size(60, 30);
			this.ColButton.TabIndex = 1;
			this.ColButton.Text = "列";
			this.ColButton.UseVisualStyleBackColor = true;
			this.ColButton.Click += new System.EventHandler(this.ColButton_Click);
			// 
			// CloseButton
			// 
			this.CloseButton.Font = new System.Drawing.Font("MS UI Gothic", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.CloseButton.Location = new System.Drawing.Point(0, 61);
			this.CloseButton.Name = "CloseButton";
			this.CloseButton.Size = new System.Drawing.Size(60, 30);
			this.CloseButton.TabIndex = 2;
			this.CloseButton.Text = "×";
			this.CloseButton.UseVisualStyleBackColor = true;
			this.CloseButton.Click += new System.EventHandler(this.CloseButton_Click);
			// 
			// ColRowSelectForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.ControlDarkDark;
			this.ClientSize = new System.Drawing.Size(61, 92);
			this.Controls.Add(this.CloseButton);
			this.Controls.Add(this.ColButton);
			this.Controls.Add(this.RowButton);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ColRowSelectForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "ColRowSelectForm";
			this.TopMost = true;
			this.Load += new System.EventHandler(this.ColRowSelectForm_Load);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
