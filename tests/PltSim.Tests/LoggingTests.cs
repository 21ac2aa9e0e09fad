/*
 * Drives logging end to end through the real MainForm, starting each test in a fresh temporary
 * project folder. A device list is set either through LogSetForm and its palette or straight
 * through CComFunc. It is saved and read back, then CLogging samples it into a CSV log. The log is
 * checked line by line or opened in LogDspForm.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace PltSim.Tests
{
    public class LoggingTests
    {
        // One run as the main window's ロギング button and timer drive it, with X0.1 on and D100 = 1234.
        static string[] LogRun(MainForm main, string strLogFile)
        {
            CLogging logging = TestPlant.Get<CLogging>(main, "LoggingMain");
            CAutoSim autosim = TestPlant.Get<CAutoSim>(main, "AutoSim");
            // Word [0,0] gets bit 1 (value 0x0002) for X0.1 and word [3,0] gets D100's value, both
            // before logging is switched on.
            autosim.usPlcMemorySimLog[0, 0] = 0x0002;
            autosim.usPlcMemorySimLog[3, 0] = 1234;
            // The test relies on this order: on, sample, off, sample. The log file is read only
            // after the second LoggingMain, so it must exist by then.
            logging.LoggingOnOff();
            logging.LoggingMain();
            logging.LoggingOnOff();
            logging.LoggingMain();
            return File.ReadAllLines(strLogFile);
        }

        static string TempDir()
        {
            // The GUID name gives every test an empty folder of its own.
            return Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
        }

        [Fact]
        public void SavedSettingIsWhatCLoggingSamples()
        {
            MainForm main = TestPlant.Make();
            CComFunc comfunc = TestPlant.Get<CComFunc>(main, "ComFunc");
            comfunc.strProjDirCom = TempDir();
            LogSetForm logset = new LogSetForm(null, comfunc, main);
            logset.Show();
            // Items X0.1 and D100 picked in the palette, as 項目追加 opens it.
            TestPlant.Call(logset, "ItmAddButton_Click", null, EventArgs.Empty);
            CtrlCentPaletteForm palette = TestPlant.Get<CtrlCentPaletteForm>(logset, "CcPaletLog");
            // Row 0 is double-clicked both before and after DataInButton_Click. The log lines
            // below show that two different devices end up in the list.
            TestPlant.Call(palette, "CcIoListDataGridViewEx_CellDoubleClick", null, new DataGridViewCellEventArgs(0, 0));
            TestPlant.Call(palette, "DataInButton_Click", null, EventArgs.Empty);
            TestPlant.Call(palette, "CcIoListDataGridViewEx_CellDoubleClick", null, new DataGridViewCellEventArgs(0, 0));
            TestPlant.Get<TextBox>(logset, "PitchTextBox").Text = "1";
            TestPlant.Get<TextBox>(logset, "FolderTextBox").Text = comfunc.strProjDirCom;
            TestPlant.Get<TextBox>(logset, "FileNameTextBox").Text = "log.csv";
            Assert.True((bool)TestPlant.Call(logset, "LogSetSave"));
            logset.Close();
            // The first line of LoggingSet.csv is the first device as kind, number, bit, so X0.1
            // is 1,0,1.
            Assert.Equal("1,0,1", File.ReadAllLines(Path.Combine(comfunc.strProjDirCom, "LoggingSet.csv"))[0]);

            string[] strLines = LogRun(main, Path.Combine(comfunc.strProjDirCom, "log.csv"));
            Assert.Equal(new[] { "1,0,1", "4,100,99", "0,0,0" }, new[] { strLines[1], strLines[2], strLines[3] });
            Assert.Equal("1", strLines[201]);
            Assert.StartsWith("1,1234,0,", strLines[203].Substring(strLines[203].IndexOf(',') + 1));
            main.Dispose();
        }

        [Fact]
        public void LogDspFormShowsALogCLoggingWrote()
        {
            MainForm main = TestPlant.Make();
            CComFunc comfunc = TestPlant.Get<CComFunc>(main, "ComFunc");
            comfunc.strProjDirCom = TempDir();
            LOGGING_DEF LogDef = new LOGGING_DEF { LogDev = new CTRLBLK_INOUT_DEV[200], iLogPitch = 1, strSaveFolder = comfunc.strProjDirCom, strLogFileName = "dsp.csv" };
            LogDef.LogDev[0] = new CTRLBLK_INOUT_DEV { sDevKind = 1, iDevNmb = 0, iDevBit = 1 };
            LogDef.LogDev[1] = new CTRLBLK_INOUT_DEV { sDevKind = 4, iDevNmb = 100, iDevBit = 99 };
            comfunc.LoggingSetFileSave(LogDef);
            comfunc.LoggingSetFileRead();
            LogRun(main, Path.Combine(comfunc.strProjDirCom, "dsp.csv"));

            LogDspForm logdsp = new LogDspForm(comfunc);
            logdsp.Show();
            Assert.True(logdsp.LoggingDspInit(Path.Combine(comfunc.strProjDirCom, "dsp.csv")));
            DataGridView values = TestPlant.Get<DataGridView>(logdsp, "LogDspDataGridViewExR");
            // The indexer is [column, row]: row 0 shows X0.1 as ON and row 1 shows D100 as 1234.
            Assert.Equal("ON", values[0, 0].Value);
            Assert.Equal("1234", values[0, 1].Value);
            logdsp.Close();
            main.Dispose();
        }

        // A log saved before its first sample, the header alone, opens in the viewer.
        [Fact]
        public void LogDspFormOpensALogWithNoSamplesYet()
        {
            MainForm main = TestPlant.Make();
            CComFunc comfunc = TestPlant.Get<CComFunc>(main, "ComFunc");
            comfunc.strProjDirCom = TempDir();
            LOGGING_DEF LogDef = new LOGGING_DEF { LogDev = new CTRLBLK_INOUT_DEV[200], iLogPitch = 1, strSaveFolder = comfunc.strProjDirCom, strLogFileName = "head.csv" };
            LogDef.LogDev[0] = new CTRLBLK_INOUT_DEV { sDevKind = 4, iDevNmb = 100, iDevBit = 99 };
            comfunc.LoggingSetFileSave(LogDef);
            comfunc.LoggingSetFileRead();
            // No sample is taken first, so the file holds only the header, and LoggingDspInit must
            // still return true for it.
            TestPlant.Get<CLogging>(main, "LoggingMain").LoggingDataFileSave();

            LogDspForm logdsp = new LogDspForm(comfunc);
            logdsp.Show();
            Assert.True(logdsp.LoggingDspInit(Path.Combine(comfunc.strProjDirCom, "head.csv")));
            logdsp.Close();
            main.Dispose();
        }
    }
}
