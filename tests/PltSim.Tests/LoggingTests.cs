using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace PltSim.Tests
{
	public class LoggingTests
	{
		const BindingFlags ANY = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

		static object Field(object o, string name) { return o.GetType().GetField(name, ANY).GetValue(o); }

		// One logging run of CLogging as the main window's ロギング button and timer drive it; returns the log file's lines.
		static string[] LogRun(MainForm main, ushort usVal)
		{
			CLogging logging = (CLogging)Field(main, "LoggingMain");
			((CAutoSim)Field(main, "AutoSim")).usInMemorySim[1, 3] = usVal;
			logging.LoggingOnOff();
			logging.LoggingMain();
			logging.LoggingOnOff();
			logging.LoggingMain();
			return File.ReadAllLines(Path.Combine(CDataBase.LoggingDef.strSaveFolder, CDataBase.LoggingDef.strLogFileName));
		}

		static MainForm NewMain(string strDir)
		{
			MainForm main = new MainForm();
			((CComFunc)Field(main, "ComFunc")).strProjDirCom = strDir;
			return main;
		}

		[Fact]
		public void SavedSettingIsWhatCLoggingSamples()
		{
			string strDir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
			MainForm main = NewMain(strDir);
			LogSetForm logset = new LogSetForm(null, (CComFunc)Field(main, "ComFunc"), main);
			logset.Show();
			DIGTAL_DSPBUF item = new DIGTAL_DSPBUF();
			item.sDevKnd = 9; item.iDevNmb = 3; item.iDevBit = 99; item.strDgDevNmb = "IM03";
			logset.LogItmSet(item);
			((NumericUpDown)Field(logset, "PitchNumericUpDown")).Value = 1;
			((TextBox)Field(logset, "FolderTextBox")).Text = strDir;
			((TextBox)Field(logset, "FileNameTextBox")).Text = "log.csv";
			Assert.True((bool)typeof(LogSetForm).GetMethod("LogSetSave", ANY).Invoke(logset, null));
			logset.Close();

			// As on opening the project: the setting comes from LoggingSet.csv.
			CDataBase.LoggingDef.iLogPitch = 0;
			((CComFunc)Field(main, "ComFunc")).LoggingSetFileRead();
			string[] strLines = LogRun(main, 1234);
			Assert.Equal("9,3,99", strLines[1]);
			Assert.Equal("1", strLines[201]);
			Assert.StartsWith("1234,0,", strLines[203].Substring(strLines[203].IndexOf(',') + 1));
		}

		[Fact]
		public void LogDspFormShowsLogWrittenByCLogging()
		{
			string strDir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
			MainForm main = NewMain(strDir);
			Array.Clear(CDataBase.LoggingDef.LogDev, 0, 200);
			CDataBase.LoggingDef.LogDev[0].sDevKind = 9;
			CDataBase.LoggingDef.LogDev[0].iDevNmb = 3;
			CDataBase.LoggingDef.LogDev[0].iDevBit = 99;
			CDataBase.LoggingDef.iLogPitch = 1;
			CDataBase.LoggingDef.bLoggingCtrl = false;
			CDataBase.LoggingDef.strSaveFolder = strDir;
			CDataBase.LoggingDef.strLogFileName = "dsp.csv";
			LogRun(main, 1234);

			LogDspForm logdsp = new LogDspForm((CComFunc)Field(main, "ComFunc"));
			logdsp.Show();
			Assert.True(logdsp.LoggingDspInit(Path.Combine(strDir, "dsp.csv")));
			DataGridView grid = (DataGridView)Field(logdsp, "LogDspDataGridViewExR");
			Assert.Equal("1234", grid[0, 0].Value);
			logdsp.Close();
		}
	}
}
