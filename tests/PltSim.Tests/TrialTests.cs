using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace PltSim.Tests
{
    // The trial's record, kept by MainForm in the registry (its key under HKCU) and by CComFunc in
    // ProjInfo.dat: the licence ID in ヘルプ, the 60-day rule at start and the exit time saved by 終了.
    public class TrialTests
    {
        const string KEY = @"Software\Mirinia";

        static string Reg(string name)
        {
            return (string)Registry.CurrentUser.OpenSubKey(KEY).GetValue(name);
        }

        static string InfoFile(CComFunc com)
        {
            return com.strDataFldPath + @"\Data\ProjInfo.dat";
        }

        // Writes the start date and the last exit time into both records, as ReadRegistry and
        // SysFinTimeSave write them (registry values, then CComFunc.ProjInfoFileSave).
        static void Write(CComFunc com, string start, string time)
        {
            RegistryKey key = Registry.CurrentUser.CreateSubKey(KEY);
            key.SetValue("Start", start);
            key.SetValue("Time", time);
            key.Close();
            CDataBase.strStartBin = start;
            CDataBase.strFinTimeBin = time;
            com.ProjInfoFileSave();
        }

        // Runs act while a timer answers the windows it opens: FineForm gets the given button
        // pressed, and Mono's message boxes are closed. Returns the boxes' texts.
        static List<string> Answer(string button, Action act)
        {
            List<string> boxes = new List<string>();
            Timer timer = new Timer();
            timer.Interval = 200;
            timer.Tick += (s, e) => {
                foreach (Form f in Application.OpenForms) {
                    if (f.GetType().Name == "MessageBoxForm") {     // Mono's MessageBox window
                        boxes.Add(TestPlant.Get<string>(f, "msgbox_text"));
                        f.Close();
                        return;
                    }
                    if (f is FineForm && f.Visible) {
                        ((Button)f.Controls[button]).PerformClick();
                        return;
                    }
                }
            };
            timer.Start();
            act();
            timer.Stop();
            timer.Dispose();
            return boxes;
        }

        // Runs test with the trial's record as it is, and puts it back afterwards, so later
        // tests still start inside the trial.
        static void Keeping(Action<CComFunc> test)
        {
            MainForm main = new MainForm();
            CComFunc com = TestPlant.Get<CComFunc>(main, "ComFunc");
            string[] names = { "Mode", "Start", "Status", "Time" };
            string[] values = Array.ConvertAll(names, Reg);
            byte[] info = File.ReadAllBytes(InfoFile(com));
            try {
                test(com);
            }
            finally {
                RegistryKey key = Registry.CurrentUser.CreateSubKey(KEY);
                for (int i = 0; i < names.Length; i++) {
                    key.SetValue(names[i], values[i]);
                }
                key.Close();
                File.WriteAllBytes(InfoFile(com), info);
                main.Dispose();
            }
        }

        // ---- licence ----

        [Fact]
        public void WrongIdIsRefusedAndLeavesTheTrialRecord()
        {
            MainForm main = new MainForm();
            CComFunc com = TestPlant.Get<CComFunc>(main, "ComFunc");
            string mode = Reg("Mode");
            byte[] info = File.ReadAllBytes(InfoFile(com));
            HelpForm help = new HelpForm(main);
            help.Show();
            foreach (string box in new[] { "IdTextBox1", "IdTextBox2", "IdTextBox3" }) {
                help.Controls.Find(box, true)[0].Text = "abc";
            }

            List<string> boxes = Answer(null, () => ((Button)help.Controls.Find("IdSetButton", true)[0]).PerformClick());

            Assert.Equal(new[] { "IDが間違っています。" }, boxes);
            Assert.Equal(mode, Reg("Mode"));
            Assert.Equal(info, File.ReadAllBytes(InfoFile(com)));
            help.Close();
            main.Dispose();
        }

        // ---- the 60-day rule at start ----

        [Fact]
        public void ProjectButtonIsLockedMoreThanSixtyDaysAfterTheStart()
        {
            Keeping(com => {
                MainForm main = null;
                Write(com, DateTime.Now.AddDays(-60).ToString("yyyy/MM/dd"), CDataBase.strFinTime);
                Assert.Empty(Answer(null, () => main = new MainForm()));
                Assert.True(TestPlant.Get<Button>(main, "FileButton").Enabled);
                main.Dispose();

                Write(com, DateTime.Now.AddDays(-61).ToString("yyyy/MM/dd"), CDataBase.strFinTime);
                List<string> boxes = Answer(null, () => main = new MainForm());
                Assert.False(TestPlant.Get<Button>(main, "FileButton").Enabled);
                Assert.Single(boxes);
                Assert.StartsWith("６０日以上経過していますので", boxes[0]);
                Assert.Equal("1", Reg("Status"));       // kept as over, whatever the start says later
                main.Dispose();
            });
        }

        // ---- exit ----

        [Fact]
        public void ExitNoKeepsTheProgramAndYesSavesTheExitTimeForTheNextStart()
        {
            Keeping(com => {
                string yesterday = DateTime.Now.AddDays(-1).ToString("yyyy/MM/dd HH:mm");
                Write(com, CDataBase.strStart, yesterday);
                MainForm main = new MainForm();
                FormClosingEventArgs no = new FormClosingEventArgs(CloseReason.UserClosing, false);
                Answer("NoButton", () => TestPlant.Call(main, "MainForm_FormClosing", main, no));
                Assert.True(no.Cancel);
                Assert.Equal(yesterday, Reg("Time"));

                FormClosingEventArgs yes = new FormClosingEventArgs(CloseReason.UserClosing, false);
                Answer("YesButton", () => TestPlant.Call(main, "MainForm_FormClosing", main, yes));
                Assert.False(yes.Cancel);
                Assert.NotEqual(yesterday, Reg("Time"));
                main.Dispose();

                // The next start reads the same time from both records and lets the project button be.
                Assert.Empty(Answer(null, () => main = new MainForm()));
                Assert.Equal(Reg("Time"), CDataBase.strFinTimeBin);
                Assert.True(TestPlant.Get<Button>(main, "FileButton").Enabled);
                main.Dispose();
            });
        }
    }
}
