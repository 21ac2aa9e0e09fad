using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace PltSim.Tests
{
	// Action pages (模擬動作): the cells the editor stores, ActDef01.csv through the program's own
	// writer and reader, and the automatic simulation that runs them.
	public class ActionPageTests
	{
		// A cell as the editor stores it: elements in odd columns, links and AND/OR pieces in even ones.
		static void Put(ACT_DATA_SIM page, int row, int col, CCommDef.ACT_COMD cmd, params int[] ope)
		{
			ACT_DATA_EMT[] emt = page.ActDataLine[row].ActDataEmt;
			emt[col].iCol = col;
			emt[col].iRow = row;
			emt[col].iActImage = 100;
			emt[col].sKind = (short)(col % 2 == 1 ? 1 : 2);
			emt[col].sActComd = (short)cmd;
			Array.Copy(ope, emt[col].iActOpeData, ope.Length);
		}

		// The test plant with page 1 empty and in use.
		static MainForm NewMain(out CComFunc com)
		{
			MainForm main = TestPlant.Make();
			com = TestPlant.Get<CComFunc>(main, "ComFunc");
			com.strProjDirCom = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
			com.ActDefBufAllClear(ref CDataBase.MainActDataSim, 200);
			CDataBase.MainActDataSim[0].bDef = true;
			main.bPlcComiErr = true;		// no PLC: the simulation works on the local image
			return main;
		}

		// One scan of the automatic simulation (the start button, then the timer tick) with the
		// X0 word as given; returns the Y0 word.
		static ushort Scan(MainForm main, ushort usX, bool bStart)
		{
			CAutoSim autosim = TestPlant.Get<CAutoSim>(main, "AutoSim");
			if (bStart)
			{
				autosim.bAutoSimDataRead = true;
				autosim.bRunStopReq = true;
			}
			TestPlant.Get<CPlcImg>(main, "PlcImg").usPlcMemory[0, 0] = usX;
			autosim.AutoSimExe();
			return autosim.usPlcMemorySim[1, 0];
		}

		[Fact]
		public void PageReadsBackAsSaved()
		{
			CComFunc com;
			NewMain(out com);
			ACT_DATA_SIM page = CDataBase.MainActDataSim[0];
			Put(page, 0, 1, CCommDef.ACT_COMD.CMD_IN, 1, 0, 3, 1, 3);
			Put(page, 0, 2, CCommDef.ACT_COMD.CMD_LINKHORI);
			Put(page, 0, 3, CCommDef.ACT_COMD.CMD_TIMER, 120, 0, 1, 0, 0, 0);
			Put(page, 0, 4, CCommDef.ACT_COMD.CMD_LINKHORI);
			Put(page, 0, 5, CCommDef.ACT_COMD.CMD_OUT, 2, 0, 1, 1, 2);
			Put(page, 1, 1, CCommDef.ACT_COMD.CMD_IN, 1, 0, 4, 0, 3);
			Put(page, 1, 2, CCommDef.ACT_COMD.CMD_LINKHORI);
			Put(page, 1, 3, CCommDef.ACT_COMD.CMD_LINEUPDOWN, 4, 100, 99, 0, 10, 0, 50, 1);
			page.ActDataLine[1].ActDataEmt[3].dConstA = 2.5;

			com.ActDefFileMakeSave(0);		// 適用 in the editor writes ActDef01.csv
			com.ActDefFileRead();			// opening the project reads it back

			ACT_DATA_SIM read = CDataBase.MainActDataSim[0];
			Assert.True(read.bDef);
			foreach (int[] rc in new int[][] { new[] { 0, 1 }, new[] { 0, 2 }, new[] { 0, 3 }, new[] { 0, 5 }, new[] { 1, 3 } })
			{
				ACT_DATA_EMT want = page.ActDataLine[rc[0]].ActDataEmt[rc[1]];
				ACT_DATA_EMT got = read.ActDataLine[rc[0]].ActDataEmt[rc[1]];
				Assert.Equal(want.sActComd, got.sActComd);
				Assert.Equal(want.iActOpeData, got.iActOpeData);
				Assert.Equal(want.dConstA, got.dConstA);
			}
		}

		// A page filled to the last row, contacts and links in all 19 columns, is drawn as the
		// editor draws it on opening: all of it fits the display buffer or is left out, no crash.
		[Fact]
		public void FullPageIsDrawn()
		{
			CComFunc com;
			MainForm main = NewMain(out com);
			ACT_DATA_SIM page = CDataBase.MainActDataSim[0];
			for (int row = 0; row < 100; row++)
			{
				for (int col = 1; col < 20; col++)
				{
					Put(page, row, col, col % 2 == 1 ? CCommDef.ACT_COMD.CMD_IN : CCommDef.ACT_COMD.CMD_LINKHORI, 1, 0, 1, 1, 3);
				}
			}
			using (Bitmap bmp = new Bitmap(100, 100))
			using (Graphics g = Graphics.FromImage(bmp))
			{
				Assert.True(TestPlant.Get<CActPaint>(main, "ActPaintMain").MogiActViewPaint(g, 2150, 8525, page.ActDataLine, 1));
			}
			main.Dispose();
		}

		// Double-clicking a timer stored as 120 s opens its window with 120 in seconds, 2 in minutes.
		[Fact]
		public void TimerWindowShowsTheValueInItsUnit()
		{
			DelayTimerForm form = new DelayTimerForm(null, null, null, null);
			form.DelayTimerDsp((short)CCommDef.ACT_COMD.CMD_TIMER, new int[] { 120, 0, 0, 0, 0, 0 });
			Assert.Equal("120", form.Controls.Find("TimeValTextBox", true)[0].Text);
			form.DelayTimerDsp((short)CCommDef.ACT_COMD.CMD_TIMER, new int[] { 120, 0, 1, 0, 0, 0 });
			Assert.Equal("2", form.Controls.Find("TimeValTextBox", true)[0].Text);
			form.Dispose();
		}

		[Fact]
		public void InputTurnsOutputOnAndTimerDelays()
		{
			CComFunc com;
			MainForm main = NewMain(out com);
			ACT_DATA_SIM page = CDataBase.MainActDataSim[0];
			// X0.0 ─ Y0.0
			Put(page, 0, 1, CCommDef.ACT_COMD.CMD_IN, 1, 0, 0, 1, 3);
			Put(page, 0, 2, CCommDef.ACT_COMD.CMD_LINKHORI);
			Put(page, 0, 3, CCommDef.ACT_COMD.CMD_OUT, 2, 0, 0, 1, 3);
			// X0.1 ─ 1秒オンディレー ─ Y0.1
			Put(page, 1, 1, CCommDef.ACT_COMD.CMD_IN, 1, 0, 1, 1, 3);
			Put(page, 1, 2, CCommDef.ACT_COMD.CMD_LINKHORI);
			Put(page, 1, 3, CCommDef.ACT_COMD.CMD_TIMER, 1, 0, 0, 0, 0, 0);
			Put(page, 1, 4, CCommDef.ACT_COMD.CMD_LINKHORI);
			Put(page, 1, 5, CCommDef.ACT_COMD.CMD_OUT, 2, 0, 1, 1, 3);

			// Y is sent to the PLC once it changes, and with no PLC to take it the scans stop
			// there, so the page is run up to its first change.
			Assert.Equal(0x0000, Scan(main, 0x0002, true));
			Thread.Sleep(1100);
			Assert.Equal(0x0003, Scan(main, 0x0003, false));
		}

		// Internal relay IRn: on when bit 0 of its word is on.
		static bool IR(MainForm main, int n)
		{
			return (TestPlant.Get<CAutoSim>(main, "AutoSim").usInMemorySim[0, n] & 1) != 0;
		}

		[Fact]
		public void AndOrBlocksAndLineBreak()
		{
			CComFunc com;
			MainForm main = NewMain(out com);
			ACT_DATA_SIM page = CDataBase.MainActDataSim[0];
			// X0.0 ┬ OR ─ IR00
			// X0.1 ┘
			Put(page, 0, 1, CCommDef.ACT_COMD.CMD_IN, 1, 0, 0, 1, 3);
			Put(page, 0, 2, CCommDef.ACT_COMD.CMD_ORSTR, 1);
			Put(page, 0, 3, CCommDef.ACT_COMD.CMD_OUT, 8, 0, 99, 1, 3);
			Put(page, 1, 1, CCommDef.ACT_COMD.CMD_IN, 1, 0, 1, 1, 3);
			Put(page, 1, 2, CCommDef.ACT_COMD.CMD_ORSTR_D, 1);
			// X0.2 ┬ AND ─ IR01
			// X0.3 ┤
			// X0.4 ┘
			Put(page, 2, 1, CCommDef.ACT_COMD.CMD_IN, 1, 0, 2, 1, 3);
			Put(page, 2, 2, CCommDef.ACT_COMD.CMD_ANDSTR, 2);
			Put(page, 2, 3, CCommDef.ACT_COMD.CMD_OUT, 8, 1, 99, 1, 3);
			Put(page, 3, 1, CCommDef.ACT_COMD.CMD_IN, 1, 0, 3, 1, 3);
			Put(page, 3, 2, CCommDef.ACT_COMD.CMD_ANDSTR_I, 2);
			Put(page, 4, 1, CCommDef.ACT_COMD.CMD_IN, 1, 0, 4, 1, 3);
			Put(page, 4, 2, CCommDef.ACT_COMD.CMD_ANDSTR_D, 2);
			// X0.5 ─ 改行
			// ─ IR02
			Put(page, 5, 1, CCommDef.ACT_COMD.CMD_IN, 1, 0, 5, 1, 3);
			Put(page, 5, 2, CCommDef.ACT_COMD.CMD_LINKHORI);
			Put(page, 5, 3, CCommDef.ACT_COMD.CMD_LOOPFINISH);
			Put(page, 6, 1, CCommDef.ACT_COMD.CMD_OUT, 8, 2, 99, 1, 3);
			// X0.6 ─ X0.7 ─ IR03
			Put(page, 7, 1, CCommDef.ACT_COMD.CMD_IN, 1, 0, 6, 1, 3);
			Put(page, 7, 2, CCommDef.ACT_COMD.CMD_LINKHORI);
			Put(page, 7, 3, CCommDef.ACT_COMD.CMD_IN, 1, 0, 7, 1, 3);
			Put(page, 7, 4, CCommDef.ACT_COMD.CMD_LINKHORI);
			Put(page, 7, 5, CCommDef.ACT_COMD.CMD_OUT, 8, 3, 99, 1, 3);

			Scan(main, 0x0002, true);			// OR: the second row alone
			Assert.True(IR(main, 0));
			Scan(main, 0x000C, false);			// AND: the last row off
			Assert.False(IR(main, 0) || IR(main, 1));
			Scan(main, 0x001C, false);			// AND: every row on
			Assert.True(IR(main, 1));
			Assert.False(IR(main, 2));
			Scan(main, 0x0020, false);			// the output on the next row follows X0.5
			Assert.True(IR(main, 2));
			Assert.False(IR(main, 1));
			Scan(main, 0x0080, false);			// contacts in series: the first one off
			Assert.False(IR(main, 3));
			Scan(main, 0x00C0, false);			// both on
			Assert.True(IR(main, 3));
		}

		// リセット: its window closes after RESET_MSG_T ticks of the main sequence and the run goes on.
		[Fact]
		public void ResetClosesItsWindowAndTheRunGoesOn()
		{
			CComFunc com;
			MainForm main = NewMain(out com);
			CAutoSim autosim = TestPlant.Get<CAutoSim>(main, "AutoSim");
			Scan(main, 0, true);
			TestPlant.Call(main, "SimResetButton_Click", null, EventArgs.Empty);
			Scan(main, 0, false);				// the scan that carries the reset out
			CMainSeq seq = TestPlant.Get<CMainSeq>(main, "MainSeq");
			for (int i = 0; i < (int)SET_VAL.RESET_MSG_T; i++)
			{
				seq.MainSeqExe();
			}
			Assert.False(TestPlant.Get<ResetMsgForm>(main, "ResetMsgFormMain").Visible);
			Assert.True(autosim.bAutoSimExe);
			main.Dispose();
		}

		[Fact]
		public void ListShowsASavedPage()
		{
			CComFunc com;
			MainForm main = NewMain(out com);
			CDataBase.MainActDataSim[0].strSim_Name = "給水";
			Mogi_ListForm list = new Mogi_ListForm(null, null, com, null, TestPlant.Get<CAutoSim>(main, "AutoSim"), main);
			list.Show();
			list.Mogi_ListFormInit();		// as after 適用 in the editor
			DataGridViewEx grid = TestPlant.Get<DataGridViewEx>(list, "Mogi_GridViewEx");
			Assert.Equal("給水", grid[2, 0].Value);
			Assert.False(File.Exists(Path.Combine(com.strProjDirCom, "ActDef01.csv")));	// showing saves nothing
			main.Dispose();
		}

		// 動作マクロ設定一覧: an unused macro selected and deleted (削除, はい) loses its file, and
		// 新規 then opens the editor on the freed slot.
		[Fact]
		public void ADeletedMacrosSlotTakesANewOne()
		{
			CComFunc com;
			MainForm main = NewMain(out com);
			CDataBase.MacroDefData[0].bDef = true;
			CDataBase.MacroDefData[0].strSim_Name = "給水";
			com.MacroActDefFileMakeSave(0);
			ComActListForm list = new ComActListForm(null, TestPlant.Get<CActPaint>(main, "ActPaintMain"), com);
			list.Show();
			list.ComListFormInit();
			TestPlant.Call(list, "ComActGridViewEx_CellClick", null, new DataGridViewCellEventArgs(0, 0));
			TestPlant.Answer(() => TestPlant.Call(list, "DeleteButton_Click", null, EventArgs.Empty));
			Assert.Empty(Directory.GetFiles(com.strProjDirCom, "*.mcr"));
			TestPlant.Call(list, "NewEditButton_Click", null, EventArgs.Empty);
			ComActDefineForm editor = TestPlant.Get<ComActDefineForm>(list, "ComActDefnLt");
			Assert.Equal("", TestPlant.Get<TextBox>(editor, "ComActName_TextBox").Text);
			editor.Dispose();
			main.Dispose();
		}

		// 動作マクロ設定: a link cell right-clicked in the editor takes the command of the row picked
		// in the palette's logic list, AND開始 for row 1.
		[Fact]
		public void ALinkCellTakesTheLogicRowPickedInThePalette()
		{
			CComFunc com;
			MainForm main = NewMain(out com);
			ComActListForm list = new ComActListForm(null, TestPlant.Get<CActPaint>(main, "ActPaintMain"), com);
			list.Show();
			list.ComListFormInit();
			TestPlant.Call(list, "NewEditButton_Click", null, EventArgs.Empty);
			ComActDefineForm editor = TestPlant.Get<ComActDefineForm>(list, "ComActDefnLt");
			// Row 0's first link cell, as a left click on it selects it.
			foreach (var f in new[] { Tuple.Create("iSelRow", 0), Tuple.Create("iSelCol", 2), Tuple.Create("iSelectCellKind", 2) })
				typeof(ComActDefineForm).GetField(f.Item1, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(editor, f.Item2);
			TestPlant.Call(editor, "ComActPictureBox_MouseClick", null, new MouseEventArgs(MouseButtons.Right, 1, 0, 0, 0));
			MacroPaletterForm palette = TestPlant.Get<MacroPaletterForm>(editor, "ComActPaletDef");
			TestPlant.Call(palette, "SystemDataGridViewEx2_CellDoubleClick", null, new DataGridViewCellEventArgs(0, 1));
			Assert.Equal((short)ACT_COMMD.AND_ST, TestPlant.Get<ACT_DATA[]>(editor, "ComActData_Sub")[0].ActDataEmt[2].sActComd);
			editor.Dispose();
			main.Dispose();
		}
	}
}
