/*
 * A small always-on-top dialog takes a device address, checks its format with
 * CComFunc.JudDevNmbSimple, and passes it to Mogi_ActDefForm.SearchDevice. Each button press
 * searches again, and when SearchDevice returns false the dialog reports that the search is
 * finished and closes. Every close notifies Mogi_ActDefForm through SerchFormCloseCatch, and a 500
 * ms timer follows the main window's minimized state.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace PltSim
{
	public class SerchForm : System.Windows.Forms.Form
	{
		Mogi_ActDefForm	MogiActSerch;
		CComFunc		ComFuncSerch;
		private System.Windows.Forms.TextBox SearchTextBox;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button SearchButton;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Timer SizeTimer;

		public SerchForm(Mogi_ActDefForm mogiact,CComFunc comfunc)
		{
			MogiActSerch = mogiact;
			ComFuncSerch = comfunc;
			InitializeComponent();
			// In run mode 0 the designer title is replaced; in other modes it stays as designed.
			if(CDataBase.iRunModeFlg == 0)
			{
				this.Text = "検索";
			}
		}
		private void SerchForm_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			// Runs on every close, whether it comes from the button path or from the user.
			MogiActSerch.SerchFormCloseCatch();
			SizeTimer.Enabled = false;
		}
		private void SearchButton_Click(object sender, System.EventArgs e)
		{
			string StrSearch;
			StrSearch = SearchTextBox.Text;
			//入力がなかったとき
			if(StrSearch == "" || StrSearch == null)
			{
				System.Windows.Forms.MessageBox.Show("検索デバイスを設定してください。",
					"エラー", MessageBoxButtons.OK,MessageBoxIcon.Stop);
				return;
			}
			//デバイスアドレスではない文字列のとき
			if(!ComFuncSerch.JudDevNmbSimple(StrSearch))
			{
				System.Windows.Forms.MessageBox.Show("デバイスの表現が正しくありません。",
					"エラー", MessageBoxButtons.OK,MessageBoxIcon.Stop);
				return;
			}
			//検索を実施し、偽を返してきた時
			if(!(MogiActSerch.SearchDevice(StrSearch)))
			{
				System.Windows.Forms.MessageBox.Show("全て検索しました。",
					"確認", MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
				Close();
			}
		}

		//----------最小化・戻す処理-----------
		private void SerchForm_Shown(object sender, System.EventArgs e)
		{
			SizeTimer.Enabled = true;
		}
		private void SizeTimer_Tick(object sender, System.EventArgs e)
		{
			// Minimizes while CComFunc.bMainMini is set and returns to Normal once it clears.
			if(CComFunc.bMainMini == true)
			{
				if(WindowState !=  FormWindowState.Minimized)
				{
					WindowState = FormWindowState.Minimized;
					return;
				}
			}
			else if(WindowState ==  FormWindowState.Minimized)
			{
				WindowState = FormWindowState.Normal;
			}
		}

		//-------------------strat up-----------------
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
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SerchForm));
			this.SearchTextBox = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.SearchButton = new System.Windows.Forms.Button();
			this.SizeTimer = new System.Windows.Forms.Timer(this.components);
			this.SuspendLayout();
			// 
			// SearchTextBox
			// 
			this.SearchTextBox.Location = new System.Drawing.Point(78, 49);
			this.SearchTextBox.Name = "SearchTextBox";
			this.SearchTextBox.Size = new System.Drawing.Size(96, 19);
			this.SearchTextBox.TabIndex = 0;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(12, 24);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(238, 12);
			this.label1.TabIndex = 1;
			this.label1.Text = "検索するアドレス(デバイスNo.)を設定してください。";
			// 
			// SearchButton
			// 
			this.SearchButton.Location = new System.Drawing.Point(95, 77);
			this.SearchButton.Name = "SearchButton";
			this.SearchButton.Size = new System.Drawing.Size(60, 30);
			this.SearchButton.TabIndex = 2;
			this.SearchButton.Text = "検索";
			this.SearchButton.UseVisualStyleBackColor = true;
			this.SearchButton.Click += new System.EventHandler(this.SearchButton_Click);
			// 
			// SizeTimer
			// 
			this.SizeTimer.Interval = 500;
			this.SizeTimer.Tick += new System.EventHandler(this.SizeTimer_Tick);
			// 
			// SerchForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(261, 130);
			this.Controls.Add(this.SearchButton);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.SearchTextBox);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SerchForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "SerchForm";
			this.TopMost = true;
			this.Shown += new System.EventHandler(this.SerchForm_Shown);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SerchForm_FormClosing);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion


	}
}
