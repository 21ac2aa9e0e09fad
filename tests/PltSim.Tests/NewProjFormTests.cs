using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace PltSim.Tests
{
    public class NewProjFormTests
    {
        // Fills the form and presses its 作成 button; returns whether a message box came up (and
        // was closed by a timer, as it would otherwise block).
        static bool Make(MainForm main, string name, string folder)
        {
            // 作成 refuses while other windows are open: those other tests left are put away.
            foreach (Form f in new System.Collections.ArrayList(Application.OpenForms)) {
                f.Dispose();
            }
            NewProjForm form = new NewProjForm(main);
            form.Show();
            form.Controls["ProjNameTextBox"].Text = name;
            form.Controls["ProjFoldTextBox"].Text = folder;
            bool boxShown = false;
            Timer timer = new Timer();
            timer.Interval = 200;
            timer.Tick += (s, e) => {
                foreach (Form f in Application.OpenForms) {
                    if (f.GetType().Name == "MessageBoxForm") {     // Mono's MessageBox window
                        boxShown = true;
                        f.Close();
                        return;
                    }
                }
            };
            timer.Start();
            ((Button)form.Controls["MakeButton"]).PerformClick();
            timer.Stop();
            form.Close();
            return boxShown;
        }

        static string AdminFile(MainForm main)
        {
            return TestPlant.Get<CComFunc>(main, "ComFunc").strDataFldPath + @"\Data\ProjAdmin.csv";
        }

        [Fact]
        public void MakeCreatesAndRegistersTheProjectWhichThenRuns()
        {
            string folder = Path.Combine(Path.GetTempPath(), "NewProj" + Guid.NewGuid().ToString("N"));
            MainForm main = new MainForm();
            byte[] before = File.Exists(AdminFile(main)) ? File.ReadAllBytes(AdminFile(main)) : null;
            try {
                Make(main, "新規テスト", folder);

                Assert.True(File.Exists(Path.Combine(folder, "Proj.mgi")));
                Assert.Contains("新規テスト\n" + folder + "\n", File.ReadAllText(AdminFile(main), System.Text.Encoding.GetEncoding("shift_jis")));
                Assert.Contains("新規テスト", main.Text);

                // 模擬自動 in the new project, with no page saved yet: the main sequence's set-up
                // timer builds the simulation's tables first, so the scans run.
                for (int i = 0; i < 5; i++) {
                    TestPlant.Get<CMainSeq>(main, "MainSeq").MainSeqExe();
                }
                main.bPlcComiErr = true;
                TestPlant.Call(main, "AutoSimButton_Click", null, EventArgs.Empty);
                CAutoSim autosim = TestPlant.Get<CAutoSim>(main, "AutoSim");
                autosim.AutoSimExe();
                autosim.AutoSimExe();
                Assert.True(autosim.bAutoSimExe);
            }
            finally {
                if (before != null) {
                    File.WriteAllBytes(AdminFile(main), before);     // the machine's project list as it was
                }
                main.Dispose();
                if (Directory.Exists(folder)) {
                    Directory.Delete(folder, true);
                }
            }
        }

        [Fact]
        public void EmptyNameIsRefusedAndWritesNothing()
        {
            string folder = Path.Combine(Path.GetTempPath(), "NewProj" + Guid.NewGuid().ToString("N"));
            MainForm main = new MainForm();
            string before = File.Exists(AdminFile(main)) ? File.ReadAllText(AdminFile(main)) : null;

            Assert.True(Make(main, "", folder));

            Assert.False(Directory.Exists(folder));
            Assert.Equal(before, File.Exists(AdminFile(main)) ? File.ReadAllText(AdminFile(main)) : null);
            main.Dispose();
        }

        // A new project is made: the macro devices keep their default definitions (S1 ..., U1 ...).
        [Fact]
        public void MakeKeepsTheDefaultMacroDevices()
        {
            string folder = Path.Combine(Path.GetTempPath(), "NewProj" + Guid.NewGuid().ToString("N"));
            MainForm main = new MainForm();
            byte[] before = File.ReadAllBytes(AdminFile(main));
            try {
                Make(main, "マクロ", folder);

                Assert.Equal("S1", CDataBase.McDgtIn_Def[0].strDgDevNmb);
                Assert.Equal("数値入力１", CDataBase.McAngIn_Def[0].strAnalogName);
            }
            finally {
                File.WriteAllBytes(AdminFile(main), before);     // the machine's project list as it was
                main.Dispose();
                Directory.Delete(folder, true);
            }
        }
    }
}
