/*
 * Edits and runs a 100-step schedule held by a CSchedulePrc. DispInit copies each step's hour,
 * minute and 50 set values, plus 50 D addresses, into local working arrays, and
 * ScheduleDataGridDsp shows them in two grids: a step/time grid and a 50-column grid whose frozen
 * row 0 holds the addresses. SaveButton_Click parses both grids back into the working arrays and
 * copies them to CSchedulePrc only when every cell parses, then writes the file. bEdit, set by a
 * grid click and cleared by a save, blocks starting and triggers the close prompt, while a timer
 * keeps the time grid scrolled in step with the address grid.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace PltSim
{
	public class ScheduleForm : System.Windows.Forms.Form
	{
		//-------------private variable-------------
		MainForm		MainFormSched;
		CComFunc		ComFuncSched;
		CSchedulePrc	SchedulePrg;
		/// <summary>
		/// Time grid column widths; GridInit sums 62+65+65 and adds 3 to get the grid width of 195.
		/// </summary>
		private const int NMB_COL_WIDTH  = 62;
		private const int HOUR_COL_WIDTH = 65;
		private const int MINIT_COL_WIDTH= 65;
		private const int ADR_COL_WIDTH  = 70;
		/// <summary>
		/// Working copy of the 100 steps; the constructor gives each step a 50-long usSh_SetData,
		/// one value per address column.
		/// </summary>
		SCHEDULE_DATA[]	ScheduleDataDsp;
		/// <summary>
		/// Working copy of the 50 addresses shown in row 0 of the address grid; 0xFFFF appears
		/// there as a blank cell.
		/// </summary>
		int[]			iSch_D_MemoryDsp;
		/// <summary>
		/// Set by any click on either grid, even when no value changes, and cleared only by a
		/// successful save.
		/// </summary>
		bool			bEdit;

		//-----------------formで使用する部品---------------
		private DataGridViewEx SchedTimeGridViewEx;
		private DataGridViewEx SchedAdrGridViewEx;
		private System.Windows.Forms.Button ActButton;
		private System.Windows.Forms.Button StopButton;
		private System.Windows.Forms.Button ResetButton;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Timer DspCtrlTimer;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button SaveButton;
		private System.Windows.Forms.Timer SizeTimer;

		//--------------------------------------------
		public ScheduleForm(MainForm mainform,CComFunc comfunc,CSchedulePrc scheduleprc)
		{
			MainFormSched = mainform;
			ComFuncSched = comfunc;
			SchedulePrg =scheduleprc;
			InitializeComponent();
			//スケジュールデータ初期化
			ScheduleDataDsp = new SCHEDULE_DATA[100];
			for(int i=0;i<100;i++)
			{
				ScheduleDataDsp[i].usSh_SetData = new ushort[50];
			}
			iSch_D_MemoryDsp = new int[50];

			//スケジュールコントロールに表示エリア先頭のアドレスを渡す。
			SchdlPointSet();
			//スケジュールフォームで、値が書き換わっているかのフラグ
			bEdit = false;
		}
		/// <summary>
		/// Registers this form with CSchedulePrc; FormClosing later passes null to the same call to
		/// clear the reference.
		/// </summary>
		private void SchdlPointSet()
		{
			SchedulePrg.SchdleFormAdrSet(this);
		}

		//-------------------------------------------
		private void ScheduleForm_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			// Answering No cancels the close and keeps every value; answering Yes falls through to
			// the teardown below.
			if(bEdit)
			{
				if(MessageBox.Show("編集データが失われます。よろしいですか？ ","確認" ,
					MessageBoxButtons.YesNo , MessageBoxIcon.Question) == 
					DialogResult.No)
				{
					e.Cancel = true;
					return;
				}
			}
			// Clears MainForm's display flag, stops both timers and drops the form reference held
			// by CSchedulePrc.
			MainFormSched.bSchedDsp= false;
			DspCtrlTimer.Enabled = false;
			SchedulePrg.SchdleFormAdrSet(null);
			SizeTimer.Enabled = false;
		}

		//---------------DSPﾃﾞｰﾀの用意----------------

		//スケジュールのgrid部品を初期化し、ﾃﾞｰﾀをスケジュールﾃｰﾌﾞﾙから取り込む
		public void DispInit()
		{
			// GridInit adds columns and rows each time it runs, so DispInit is expected to run
			// once per form instance.
			GridInit();
			for(int i=0;i<100;i++)
			{
				ScheduleDataDsp[i].usHour = SchedulePrg.ScheduleData[i].usHour;
				ScheduleDataDsp[i].usMinit = SchedulePrg.ScheduleData[i].usMinit;
				Array.Copy(SchedulePrg.ScheduleData[i].usSh_SetData,
					ScheduleDataDsp[i].usSh_SetData,50);
			}
			Array.Copy(SchedulePrg.iSch_D_Memory,iSch_D_MemoryDsp,50);
			ScheduleDataGridDsp();
			// Scroll tracking starts only once both grids are filled.
			DspCtrlTimer.Enabled = true;
		}
		//グリッド部品のカラム等の設定
		private void GridInit()
		{
			//スケジュールのタイムラインのカラム作成に必要な変数
			DataGridViewTextBoxColumn	SchedHeaderField;					

			int			i,j;	//a for文で使う変数

			//-------------タイムラインの初期化--------------
			//カラム追加
			SchedHeaderField = new DataGridViewTextBoxColumn();
			SchedHeaderField.HeaderText = "ステップ";
			SchedTimeGridViewEx.Columns.Add(SchedHeaderField);

			SchedHeaderField = new DataGridViewTextBoxColumn();
			SchedHeaderField.HeaderText = "時";
			SchedTimeGridViewEx.Columns.Add(SchedHeaderField);

			SchedHeaderField = new DataGridViewTextBoxColumn();
			SchedHeaderField.HeaderText = "分";
			SchedTimeGridViewEx.Columns.Add(SchedHeaderField);
			
			//他の設定
			SchedTimeGridViewEx.RowHeadersVisible = false;

			SchedTimeGridViewEx.Columns[0].Width = NMB_COL_WIDTH;
			SchedTimeGridViewEx.Columns[1].Width = HOUR_COL_WIDTH;
			SchedTimeGridViewEx.Columns[2].Width = MINIT_COL_WIDTH;

			SchedTimeGridViewEx.Width = NMB_COL_WIDTH + HOUR_COL_WIDTH + MINIT_COL_WIDTH + 3;

			i = SchedTimeGridViewEx.RowTemplate.Height;
			// 18 rows at the designer's 21-pixel row height is 378 pixels. ScrollBars is None, so
			// this grid scrolls only through Sch_ScrollControl.
			SchedTimeGridViewEx.Height = i * 18;
			
			SchedTimeGridViewEx.AllowUserToAddRows = true;		//最終行表示
			SchedTimeGridViewEx.AllowUserToResizeColumns = false;//カラム幅を変更不可にする
			SchedTimeGridViewEx.AllowUserToResizeRows = false;	//行の高さを変更不可にする

			foreach (DataGridViewColumn column in SchedTimeGridViewEx.Columns)
			{
				column.SortMode = DataGridViewColumnSortMode.NotSortable;
			}
			//編集禁止にする
			SchedTimeGridViewEx.Columns[0].ReadOnly = true;
			//セルの編集状態に移行中なのを解除
			SchedTimeGridViewEx.CurrentCell = null;

			//-------------アドレスのグリッドの初期化--------------
			//カラム追加
			for (i=0;i<50;i++)
			{
				SchedHeaderField = new DataGridViewTextBoxColumn();
				j = i + 1;
				SchedHeaderField.HeaderText = j.ToString();
				SchedAdrGridViewEx.Columns.Add(SchedHeaderField);
			}

			//他の設定
			SchedAdrGridViewEx.RowHeadersVisible = false;
			for (i=0;i<50;i++)
			{
				SchedAdrGridViewEx.Columns[i].Width = ADR_COL_WIDTH;
			}				
			// 510 pixels fits about 7 of the 50 columns (7×70 = 490), so this grid scrolls
			// horizontally.
			SchedAdrGridViewEx.Width = 510;

			i = SchedAdrGridViewEx.RowTemplate.Height;
			// 19 rows plus 18 pixels: 21×19+18 = 417.
			SchedAdrGridViewEx.Height = i * 19 + 20 -2;

			SchedAdrGridViewEx.AllowUserToAddRows = true;		//最終行表示
			SchedAdrGridViewEx.AllowUserToResizeColumns = false;//カラム幅を変更不可にする
			SchedAdrGridViewEx.AllowUserToResizeRows = false;	//行の高さを変更不可にする

			foreach (DataGridViewColumn column in SchedAdrGridViewEx.Columns)
			{
				column.SortMode = DataGridViewColumnSortMode.NotSortable;
			}
			//編集禁止にする
			SchedAdrGridViewEx.Rows[0].ReadOnly = true;	//0行目を編集不可
			//セルの編集状態に移行中なのを解除
			SchedAdrGridViewEx.CurrentCell = null;

			//------------------値の入力-------------------
			//初期データ表示
			//時間・分
			for(i=0;i<100;i++)
			{
				j = i + 1;
				// These are placeholder rows; ScheduleDataGridDsp clears them and refills them
				// with the actual values.
				SchedTimeGridViewEx.Rows.Add(	j.ToString(),
					"", "");
			}
			//アドレス
			//本当は下と一緒が良いがアドレス表示が消えるので、残念ながら
			for(i=0;i<101;i++)
			{
				// 101 rows: row 0 holds the addresses and rows 1 to 100 hold the steps, so step
				// i+1 sits at row i+1.
				SchedAdrGridViewEx.Rows.Add("");
			}
			// Freezing row 0 keeps the address row on screen while the step rows scroll beneath
			// it.
			SchedAdrGridViewEx.Rows[0].Frozen = true;	//1行目の下にラインがはいります。
			for(i=0;i<50;i++)
			{
				SchedAdrGridViewEx.Rows[0].Cells[i].Style.BackColor = Color.LightGray;
			}
		}

		//時刻表示を追いかけさせる
		private void DspCtrlTimer_Tick(object sender, System.EventArgs e)
		{
			Sch_ScrollControl();
		}
		private void Sch_ScrollControl()
		{
			int YLine;
			//今表示しているデータグリッドの一番上の行をYLineに読み込む
			YLine = SchedAdrGridViewEx.FirstDisplayedScrollingRowIndex;
			//１つ上の行からスクロールさせるようにするため
			if(YLine > 0)
			{
				// Address row n holds step n, and time row n-1 also holds step n, so stepping back
				// one row aligns the two grids. For example, address row 10 at the top gives time
				// row 9, which is step 10.
				YLine--;
			}
			//どうやっても１つ以上戻ってしまう現象が直らないから。。
			if(YLine > 83)
			{
				// Capping the top row at 83 with 18 rows visible leaves rows 83 to 100 on screen
				// at the bottom.
				YLine = 83;
			}
			//YLine0が先頭だが、SchedTimeGridViewで先頭の実ﾃﾞｰﾀは[1]
			//１つ上からｽｸﾛｰﾙさせる
			SchedTimeGridViewEx.FirstDisplayedScrollingRowIndex = YLine;
		}

		//スケジュールの内容をグリッド部品に表示
		private void ScheduleDataGridDsp()
		{
			int				i,j;

			// Removes GridInit's placeholder rows; because AllowUserToAddRows is true, the new-row
			// line stays at the end.
			SchedTimeGridViewEx.Rows.Clear();
			for(i=0;i<100;i++)
			{
				//カラム表示元のﾃﾞｰﾀをStringに変換
				string	StepNo ="";
				string	StringHour ="";
				string	StringMinit ="";
				StepNo = (i+1).ToString();
				// An hour above 23 or a minute above 59, including the 65535 stored for a blank
				// cell, is shown as an empty cell.
				if(ScheduleDataDsp[i].usHour <= 23)	//最大値は23なので
					StringHour = ScheduleDataDsp[i].usHour.ToString();
					
				if(ScheduleDataDsp[i].usMinit <= 59)	//最大値は59なので
					StringMinit = ScheduleDataDsp[i].usMinit.ToString();
				SchedTimeGridViewEx.Rows.Add(StepNo,StringHour,StringMinit);
			}
			SchedTimeGridViewEx.CurrentCell = null;

			for(i=0;i<50;i++)
			{
				string StrAdr;
				// 0xFFFF is 65535, the value a save stores for a blank cell, so blank cells
				// round-trip as blank.
				if(iSch_D_MemoryDsp[i] == 0xFFFF)
				{
					StrAdr = "";
				}
				else
				{
					StrAdr = iSch_D_MemoryDsp[i].ToString();
				}
				SchedAdrGridViewEx[i,0].Value= StrAdr;
			}

			for(i=0;i<100;i++)
			{
				for(j=0;j<50;j++)
				{
					string	StrData;
					if(ScheduleDataDsp[i].usSh_SetData[j] == 0xFFFF)
					{
						StrData = "";
					}
					else
					{
						StrData = ScheduleDataDsp[i].usSh_SetData[j].ToString();
					}
					// Step i goes to row i+1 because row 0 holds the addresses; value j sits under
					// address j.
					SchedAdrGridViewEx[j,i+1].Value= StrData;
				}
			}
			SchedAdrGridViewEx.CurrentCell = null;
		}

		//-----------------それぞれのボタンのクリック
		//保存ボタンで、グリッドの変更をフォームへ
		private void SaveButton_Click(object sender, System.EventArgs e)
		{
			int				i,j;
			string			sWrite;

			// Parsing writes only to the working arrays. A bad cell leaves CSchedulePrc untouched,
			// although the working arrays keep whatever parsed before the bad cell.
			try
			{
			//時刻データ
			for(i=0;i<100;i++)
			{
				sWrite = SchedTimeGridViewEx[1,i].Value.ToString();
				// Empty, one-space and two-space cells become 65535; any other text must parse as
				// 0..65535, so "70000" throws OverflowException and "a" throws FormatException.
				if(sWrite != "" && sWrite != null && sWrite !=" " && sWrite !="  " )
				{
					// Hours above 23 are accepted and saved here, but ScheduleDataGridDsp would
					// display them blank.
					ScheduleDataDsp[i].usHour = System.Convert.ToUInt16(sWrite);
				}
				else
				{
					ScheduleDataDsp[i].usHour = 65535;
				}
				
				sWrite = SchedTimeGridViewEx[2,i].Value.ToString();
				if(sWrite != "" && sWrite != null && sWrite !=" " && sWrite !="  ")
				{
					ScheduleDataDsp[i].usMinit = System.Convert.ToUInt16(sWrite);
				}
				else
				{
					ScheduleDataDsp[i].usMinit = 65535;
				}
			}

			//本体のデータ
			for(i=0;i<100;i++)
			{
				for(j=0;j<50;j++)
				{
					sWrite = SchedAdrGridViewEx[j,i+1].Value.ToString();
					if(sWrite != "" && sWrite != null && sWrite !=" " && sWrite !="  ")
					{
						ScheduleDataDsp[i].usSh_SetData[j]  = 
							System.Convert.ToUInt16(sWrite);
					}
					else
					{
						ScheduleDataDsp[i].usSh_SetData[j] = 65535;
					}
				}
			}
			//アドレス
			for(i=0;i<50;i++)
			{
				sWrite = SchedAdrGridViewEx[i,0].Value.ToString();
					//Object型からstringにする
				if(sWrite != "" && sWrite != null && sWrite !=" " && sWrite !="  ")
				{
					// Parsing as UInt16 keeps the int array within 0..65535.
					iSch_D_MemoryDsp[i] = 
						System.Convert.ToUInt16(sWrite);
				}
				else
				{
					iSch_D_MemoryDsp[i] = 65535;
				}
			}
			}
			catch(Exception ex)
			{
				// Only parse errors get the message box; any other exception propagates unchanged.
				if(!(ex is FormatException) && !(ex is OverflowException))
				{
					throw;
				}
				MessageBox.Show("0から65535までの整数を入力してください。","エラー",
					MessageBoxButtons.OK,MessageBoxIcon.Stop);
				return;
			}
			//コピーする
			for(i=0;i<100;i++)
			{
				SchedulePrg.ScheduleData[i].usHour
					= ScheduleDataDsp[i].usHour;
				SchedulePrg.ScheduleData[i].usMinit
					= ScheduleDataDsp[i].usMinit;
				Array.Copy(ScheduleDataDsp[i].usSh_SetData,
					SchedulePrg.ScheduleData[i].usSh_SetData,50);
			}
			Array.Copy(iSch_D_MemoryDsp,SchedulePrg.iSch_D_Memory,50);

			// The file is written only after the copy, so it matches the data that was just
			// accepted.
			SchedulePrg.ScheduleData_FileWrite();
			bEdit = false;

			MessageBox.Show("保存しました。","情報",
				MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
		}

		//動作ボタンで、今のステップから動作開始
		private void ActButton_Click(object sender, System.EventArgs e)
		{
			// Any grid click since the last save blocks starting.
			if(bEdit == true)
			{
				MessageBox.Show("保存してから、開始してください。","エラー",
					MessageBoxButtons.OK,MessageBoxIcon.Stop);
				return;
			}

			// Pressing start while already running changes nothing. Otherwise the current step is
			// marked red, and -1 means there is no earlier mark to clear.
			if(SchedulePrg.bSchdlRun == false)
			{
				SchedulePrg.bSchdlRun = true;
				ActButton.BackColor = Color.Orange;
				GridStepDsp(SchedulePrg.iScheduleStep,-1);
			}
			SchedAdrGridViewEx.CurrentCell = null;
			SchedTimeGridViewEx.CurrentCell = null;
		}
		//停止ボタンで、今のステップで仮停止
		private void StopButton_Click(object sender, System.EventArgs e)
		{
			if(SchedulePrg.bSchdlRun == true)
			{
				SchedulePrg.bSchdlRun = false;
				ActButton.BackColor = Color.LightGray;
			}
		}

		//実行中ステップの表示を更新する
		public void GridStepDsp(int iDspStep,int iDelStep)
		{
			//表示を消すとき
			if(iDelStep > 0)
			{
				// Steps are 1-based: step n is time row n-1, and 0 or negative is skipped. For
				// example, GridStepDsp(5,4) turns row 3 white and row 4 red.
				SchedTimeGridViewEx.Rows[iDelStep-1].Cells[0].Style.BackColor
					= Color.White;
			}
			//表示するとき
			if(iDspStep > 0)
			{
				SchedTimeGridViewEx.Rows[iDspStep-1].Cells[0].Style.BackColor
					= Color.Red;
			}
		}
		//リセットボタンで、ステップを０に戻す
		private void ResetButton_Click(object sender, System.EventArgs e)
		{
			if(SchedulePrg.bSchdlRun == true)
			{
				MessageBox.Show("停止中でないとリセットできません。","情報",
					MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
				return;
			}
			//ステップクリア
			SchedulePrg.iScheduleStep = 0;
			// Step 0 draws no red mark; iNextStep is passed as the step to turn white.
			GridStepDsp(SchedulePrg.iScheduleStep,SchedulePrg.iNextStep);
		}

		//グリッドがクリックされたとき、何か値が入っていてもいなくても
		//バツにしてもいい気がした
		private void SchedTimeGridViewEx_Click(object sender, System.EventArgs e)
		{
			// Any click counts as an edit, whether or not a value changed.
			bEdit = true;
		}
		private void SchedAdrGridViewEx_Click(object sender, System.EventArgs e)
		{
			bEdit = true;
		}

		//----------最小化・戻す処理-----------
		private void ScheduleForm_Shown(object sender, System.EventArgs e)
		{
			SizeTimer.Enabled = true;
		}
		private void SizeTimer_Tick(object sender, System.EventArgs e)
		{
			// Every 500 ms the form follows CComFunc.bMainMini: it minimizes while the flag is set
			// and returns to Normal once the flag clears.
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
		//---------------------------------------------------------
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
			this.ActButton = new System.Windows.Forms.Button();
			this.StopButton = new System.Windows.Forms.Button();
			this.ResetButton = new System.Windows.Forms.Button();
			this.DspCtrlTimer = new System.Windows.Forms.Timer(this.components);
			this.panel1 = new System.Windows.Forms.Panel();
			this.label1 = new System.Windows.Forms.Label();
			this.SaveButton = new System.Windows.Forms.Button();
			this.SchedAdrGridViewEx = new PltSim.DataGridViewEx();
			this.SchedTimeGridViewEx = new PltSim.DataGridViewEx();
			this.SizeTimer = new System.Windows.Forms.Timer(this.components);
			((System.ComponentModel.ISupportInitialize)(this.SchedAdrGridViewEx)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.SchedTimeGridViewEx)).BeginInit();
			this.SuspendLayout();
			// 
			// ActButton
			// 
			this.ActButton.BackColor = System.Drawing.Color.LightGray;
			this.ActButton.Location = new System.Drawing.Point(12, 12);
			this.ActButton.Name = "ActButton";
			this.ActButton.Size = new System.Drawing.Size(64, 41);
			this.ActButton.TabIndex = 3;
			this.ActButton.Text = "動作";
			this.ActButton.UseVisualStyleBackColor = false;
			this.ActButton.Click += new System.EventHandler(this.ActButton_Click);
			// 
			// StopButton
			// 
			this.StopButton.BackColor = System.Drawing.Color.LightGray;
			this.StopButton.Location = new System.Drawing.Point(79, 12);
			this.StopButton.Name = "StopButton";
			this.StopButton.Size = new System.Drawing.Size(64, 41);
			this.StopButton.TabIndex = 4;
			this.StopButton.Text = "停止";
			this.StopButton.UseVisualStyleBackColor = false;
			this.StopButton.Click += new System.EventHandler(this.StopButton_Click);
			// 
			// ResetButton
			// 
			this.ResetButton.BackColor = System.Drawing.Color.LightGray;
			this.ResetButton.Location = new System.Drawing.Point(145, 12);
			this.ResetButton.Name = "ResetButton";
			this.ResetButton.Size = new System.Drawing.Size(64, 41);
			this.ResetButton.TabIndex = 5;
			this.ResetButton.Text = "リセット";
			this.ResetButton.UseVisualStyleBackColor = false;
			this.ResetButton.Click += new System.EventHandler(this.ResetButton_Click);
			// 
			// DspCtrlTimer
			// 
			this.DspCtrlTimer.Tick += new System.EventHandler(this.DspCtrlTimer_Tick);
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.Color.LightGray;
			this.panel1.Location = new System.Drawing.Point(212, 12);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(100, 18);
			this.panel1.TabIndex = 6;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(319, 18);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(244, 12);
			this.label1.TabIndex = 7;
			this.label1.Text = "灰色の背景色のセルは、デバイスＤのアドレスです。";
			// 
			// SaveButton
			// 
			this.SaveButton.Location = new System.Drawing.Point(624, 4);
			this.SaveButton.Name = "SaveButton";
			this.SaveButton.Size = new System.Drawing.Size(99, 28);
			this.SaveButton.TabIndex = 8;
			this.SaveButton.Text = "保存";
			this.SaveButton.UseVisualStyleBackColor = true;
			this.SaveButton.Click += new System.EventHandler(this.SaveButton_Click);
			// 
			// SchedAdrGridViewEx
			// 
			this.SchedAdrGridViewEx.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.SchedAdrGridViewEx.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.SchedAdrGridViewEx.Location = new System.Drawing.Point(211, 35);
			this.SchedAdrGridViewEx.Name = "SchedAdrGridViewEx";
			this.SchedAdrGridViewEx.RowTemplate.Height = 21;
			this.SchedAdrGridViewEx.Size = new System.Drawing.Size(511, 418);
			this.SchedAdrGridViewEx.TabIndex = 1;
			this.SchedAdrGridViewEx.Click += new System.EventHandler(this.SchedAdrGridViewEx_Click);
			// 
			// SchedTimeGridViewEx
			// 
			this.SchedTimeGridViewEx.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
			this.SchedTimeGridViewEx.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.SchedTimeGridViewEx.Location = new System.Drawing.Point(13, 57);
			this.SchedTimeGridViewEx.Name = "SchedTimeGridViewEx";
			this.SchedTimeGridViewEx.RowTemplate.Height = 21;
			this.SchedTimeGridViewEx.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.SchedTimeGridViewEx.Size = new System.Drawing.Size(195, 378);
			this.SchedTimeGridViewEx.TabIndex = 0;
			this.SchedTimeGridViewEx.Click += new System.EventHandler(this.SchedTimeGridViewEx_Click);
			// 
			// SizeTimer
			// 
			this.SizeTimer.Interval = 500;
			this.SizeTimer.Tick += new System.EventHandler(this.SizeTimer_Tick);
			// 
			// ScheduleForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.ControlDark;
			this.ClientSize = new System.Drawing.Size(733, 464);
			this.Controls.Add(this.SaveButton);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.ResetButton);
			this.Controls.Add(this.StopButton);
			this.Controls.Add(this.ActButton);
			this.Controls.Add(this.SchedAdrGridViewEx);
			this.Controls.Add(this.SchedTimeGridViewEx);
			this.Name = "ScheduleForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "スケジュール";
			this.Shown += new System.EventHandler(this.ScheduleForm_Shown);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ScheduleForm_FormClosing);
			((System.ComponentModel.ISupportInitialize)(this.SchedAdrGridViewEx)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.SchedTimeGridViewEx)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion


	}
}
