using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace PltSim.Tests
{
	public class IoDefMenuFormTests
	{
		const BindingFlags ANY = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

		static object Field(object o, string name) { return o.GetType().GetField(name, ANY).GetValue(o); }

		static void Invoke(object o, string name, params object[] args) { o.GetType().GetMethod(name, ANY).Invoke(o, args); }

		// A new project (as 新規プロジェクト作成 makes it) with an environment and a group name written by the
		// program's own writers; returns its 入出力編集 menu.
		static IoDefMenuForm OpenMenu(out MainForm main)
		{
			PROJ_INFO proj;
			proj.strProjName = "IoDef";
			proj.strProjFoldPath = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
			main = new MainForm();
			CComFunc comfunc = (CComFunc)Field(main, "ComFunc");
			string strAdmin = comfunc.strDataFldPath + @"\Data\ProjAdmin.csv";
			byte[] byAdmin = File.ReadAllBytes(strAdmin);
			main.NewProjRrgs(proj, 'N');
			File.WriteAllBytes(strAdmin, byAdmin);		// the machine's project list stays as it was
			comfunc.EnvSetFileWrite2();
			GroupNameForm grp = new GroupNameForm(null, main, comfunc);
			((TextBox)Field(grp, "GroupTextBox1")).Text = "Line1";
			Invoke(grp, "GroupNameFileWrite");
			comfunc.GrpNameFileRead();
			IoDefMenuForm menu = new IoDefMenuForm(null, comfunc, main);
			menu.Show();
			return menu;
		}

		// Clicks a menu button and returns the editor it opened.
		static Form Click(IoDefMenuForm menu, string strButton)
		{
			((Button)Field(menu, strButton)).PerformClick();
			return (Form)Field(menu, "IoDefEdit");
		}

		// Saves rows in the editor behind strButton, closes it, reads the project again as on opening it and
		// reopens the editor from the menu.
		static T SaveAndReopen<T>(string strButton, Action<T> save) where T : Form
		{
			MainForm main;
			IoDefMenuForm menu = OpenMenu(out main);
			T edit = (T)Click(menu, strButton);
			Assert.False(((Button)Field(menu, "BitInButton")).Enabled);
			save(edit);
			edit.Close();
			Invoke(main, "ProjBuildFileRead");
			return (T)Click(menu, strButton);
		}

		static void Bits(DIGTAL_DSPBUF[] buf, int iQty, string strAdr)
		{
			for (int i = 0; i < iQty; i++)
			{
				buf[i].sDevKnd = 1; buf[i].strDgDevNmb = strAdr + i.ToString("00");
				buf[i].strDigitalName = "Sig" + i; buf[i].sGrpNmb = 1; buf[i].strProperty = "PB"; buf[i].sDigitalType = 1;
			}
		}

		static void Words(ANALOG_DSPBUF[] buf, int iQty, string strAdr)
		{
			for (int i = 0; i < iQty; i++)
			{
				buf[i].sDevKnd = 1; buf[i].strAngDevNmb = strAdr + i;
				buf[i].strAnalogName = "Val" + i; buf[i].sGrpNmb = 1; buf[i].strProperty = "BIN"; buf[i].sAnalogType = 4;
			}
		}

		[Fact]
		public void BitInRowsAreReadBack()
		{
			BitIn_DefForm edit = SaveAndReopen<BitIn_DefForm>("BitInButton", f => { Bits(f.DigitalInputBuf, 3, "10."); Assert.True(f.BitInDefSaveExe()); });
			Assert.Equal("10.02", edit.DigitalInputBuf[2].strDgDevNmb);
			Assert.Equal("Sig2", edit.DigitalInputBuf[2].strDigitalName);
		}

		[Fact]
		public void BitOutRowsAreReadBack()
		{
			BitOutDefForm edit = SaveAndReopen<BitOutDefForm>("BitOutButton", f => { Bits(f.DigitalOutputBuf, 3, "100."); Assert.True(f.BitOutDefSaveExe()); });
			Assert.Equal("100.02", edit.DigitalOutputBuf[2].strDgDevNmb);
			Assert.Equal("Sig2", edit.DigitalOutputBuf[2].strDigitalName);
		}

		[Fact]
		public void DataInRowsAreReadBack()
		{
			DataIn_DefForm edit = SaveAndReopen<DataIn_DefForm>("DataInButton", f => { Words(f.AnalogInputBuf, 3, "20"); Assert.True(f.DataInDefSaveExe()); });
			Assert.Equal("202", edit.AnalogInputBuf[2].strAngDevNmb);
			Assert.Equal("Val2", edit.AnalogInputBuf[2].strAnalogName);
		}

		[Fact]
		public void DataOutRowsAreReadBack()
		{
			DataOutDefForm edit = SaveAndReopen<DataOutDefForm>("DataOutButton", f => { Words(f.AnalogOutputBuf, 3, "30"); Assert.True(f.DataOutDefSaveExe()); });
			Assert.Equal("302", edit.AnalogOutputBuf[2].strAngDevNmb);
			Assert.Equal("Val2", edit.AnalogOutputBuf[2].strAnalogName);
		}

		// Opens 数値入力 from the menu and types strAdr into the address cell of the grid's first row, which is
		// its empty last row unless bRow adds a row first; the edit is still open.
		static DataGridView TypeAddress(out DataIn_DefForm edit, string strAdr, bool bRow)
		{
			MainForm main;
			edit = (DataIn_DefForm)Click(OpenMenu(out main), "DataInButton");
			DataGridView grid = (DataGridView)Field(edit, "DataIn_GridViewEx");
			if (bRow) { grid.Rows.Add(); }
			grid.CurrentCell = grid[0, 0];
			grid.BeginEdit(false);
			grid.EditingControl.Text = strAdr;
			return grid;
		}

		// An address typed into the grid's empty last row, where a user starts the list, reaches the row.
		[Fact]
		public void AddressTypedIntoTheNewRowReachesTheRow()
		{
			DataIn_DefForm edit;
			TypeAddress(out edit, "20", false).EndEdit();
			Application.DoEvents();
			Assert.Equal("20", edit.AnalogInputBuf[0].strAngDevNmb);
		}

		// A wrong address typed into a row is refused with a message box and cleared, and the grid goes on.
		[Fact]
		public void WrongAddressIsRefusedAndTheEditorGoesOn()
		{
			DataIn_DefForm edit;
			DataGridView grid = TypeAddress(out edit, "D5", true);
			Timer timer = new Timer { Interval = 200 };
			timer.Tick += (s, e) => { foreach (Form m in Application.OpenForms) { if (m.Modal) { timer.Stop(); m.Close(); break; } } };
			timer.Start();
			grid.EndEdit();
			for (int i = 0; i < 100 && timer.Enabled; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(20); }
			Assert.False(timer.Enabled);		// the message box was shown and answered
			Assert.Equal("", grid[0, 0].Value);
		}

		[Theory]
		[InlineData("InnRlyButton")]
		[InlineData("InnMemoButton")]
		public void InnerRowsAreReadBack(string strButton)
		{
			InnMemoryForm edit = SaveAndReopen<InnMemoryForm>(strButton, f =>
			{
				((INNER_DEV_ITM[])Field(f, "InnerDevDspBuff"))[3].strInnDevName = "Pump";
				// 設定 saves and closes with a message box, which Mono shows as a modal form of its own: answer it.
				Timer timer = new Timer { Interval = 200 };
				timer.Tick += (s, e) => { foreach (Form m in Application.OpenForms) { if (m.Modal) { timer.Stop(); m.Close(); break; } } };
				timer.Start();
				Invoke(f, "InnMemSetButton_Click", null, EventArgs.Empty);
			});
			Assert.Equal("Pump", ((INNER_DEV_ITM[])Field(edit, "InnerDevDspBuff"))[3].strInnDevName);
		}

		// Presses the editor's 保存 button, whose check must refuse the rows with its message.
		static void Refused(Form edit, string strClick)
		{
			Assert.Equal("属性が設定されていません。", TestPlant.Answer(() => Invoke(edit, strClick, null, EventArgs.Empty)));
		}

		// A row that never got an attribute holds null: each editor refuses it and writes nothing.
		[Fact]
		public void RowWithoutAttributeIsRefused()
		{
			Assert.Null(SaveAndReopen<BitIn_DefForm>("BitInButton", f => { Bits(f.DigitalInputBuf, 1, "10."); f.DigitalInputBuf[0].strProperty = null; Refused(f, "BitInSaveButton_Click"); }).DigitalInputBuf[0].strDgDevNmb);
			Assert.Null(SaveAndReopen<BitOutDefForm>("BitOutButton", f => { Bits(f.DigitalOutputBuf, 1, "100."); f.DigitalOutputBuf[0].strProperty = null; Refused(f, "BitOutSaveButton_Click"); }).DigitalOutputBuf[0].strDgDevNmb);
			Assert.Null(SaveAndReopen<DataIn_DefForm>("DataInButton", f => { Words(f.AnalogInputBuf, 1, "20"); f.AnalogInputBuf[0].strProperty = null; Refused(f, "Save_Button_Click"); }).AnalogInputBuf[0].strAngDevNmb);
			Assert.Null(SaveAndReopen<DataOutDefForm>("DataOutButton", f => { Words(f.AnalogOutputBuf, 1, "30"); f.AnalogOutputBuf[0].strProperty = null; Refused(f, "Save_Button_Click"); }).AnalogOutputBuf[0].strAngDevNmb);
		}

		[Fact]
		public void TrialRefusesTheFiftyFirstRow()
		{
			BitIn_DefForm edit = SaveAndReopen<BitIn_DefForm>("BitInButton", f => { Bits(f.DigitalInputBuf, 51, "1"); Assert.False(f.BitInDefSaveExe()); });
			Assert.Null(edit.DigitalInputBuf[0].strDgDevNmb);
		}

		// Enter pressed in 数値出力's grid before any cell is picked, as the editor opens, does nothing.
		[Fact]
		public void EnterBeforeAnyCellIsPickedDoesNothing()
		{
			MainForm main;
			DataOutDefForm edit = (DataOutDefForm)Click(OpenMenu(out main), "DataOutButton");
			Assert.Null(((DataGridView)Field(edit, "DataOutGridViewEx")).CurrentCell);
			Invoke(edit, "DataOutGridViewEx_KeyDown", null, new KeyEventArgs(Keys.Return));
		}

		// 貼り付け in 数値入力 with the first row's cell picked by the keyboard (no click) asks for its address.
		[Fact]
		public void PasteOnACellPickedByKeyboardUsesThatRow()
		{
			MainForm main;
			DataIn_DefForm edit = (DataIn_DefForm)Click(OpenMenu(out main), "DataInButton");
			DataGridView grid = (DataGridView)Field(edit, "DataIn_GridViewEx");
			grid.CurrentCell = grid[0, 0];
			Assert.Equal("先頭アドレスを設定してください。", TestPlant.Answer(() => Invoke(edit, "CopyButton_Click", null, EventArgs.Empty)));
		}

		// After an edit the kind is changed with the keyboard (no click): a warning comes, the grid is reloaded
		// and saving writes none of IOC's rows under W.
		[Fact]
		public void KindChangedByKeyboardAfterAnEditReloads()
		{
			MainForm main;
			BitIn_DefForm edit = (BitIn_DefForm)Click(OpenMenu(out main), "BitInButton");
			Bits(edit.DigitalInputBuf, 3, "10.");
			Invoke(edit, "BitIn_GridViewEx_CellMouseClick", null, new DataGridViewCellMouseEventArgs(1, 0, 0, 0, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)));
			ComboBox kind = (ComboBox)Field(edit, "MemKindComboBox");
			kind.SelectedIndex = 1;
			// Windows then raises TextChanged; Mono's list combo does not, so it is raised here.
			string strWarn = TestPlant.Answer(() => Invoke(edit, "MemKindComboBox_TextChanged", kind, EventArgs.Empty));
			edit.BitInDefSaveExe();
			Assert.Equal(0, CDataBase.iDgtInDevQty[2]);		// W is kind 3
			Assert.StartsWith("編集したデータが失われます", strWarn);
		}
	}
}
