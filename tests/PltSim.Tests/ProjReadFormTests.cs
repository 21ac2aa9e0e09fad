using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace PltSim.Tests
{
    public class ProjReadFormTests
    {
        // A new project (as 新規プロジェクト作成 makes it) in a folder of its own.
        static string NewProj(MainForm main, string name)
        {
            PROJ_INFO proj;
            proj.strProjName = name;
            proj.strProjFoldPath = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
            main.NewProjRrgs(proj, 'N');
            return proj.strProjFoldPath;
        }

        // A project saved by the program's own writers, then another made, is picked from the list
        // and read: its title, group name, I/O definitions and environment come back.
        [Fact]
        public void PickedProjectIsReadBack()
        {
            // 読み込み refuses while other windows are open: those other tests left are put away.
            foreach (Form f in new System.Collections.ArrayList(Application.OpenForms)) {
                f.Dispose();
            }
            MainForm main = new MainForm();
            CComFunc comfunc = TestPlant.Get<CComFunc>(main, "ComFunc");
            string strAdmin = comfunc.strDataFldPath + @"\Data\ProjAdmin.csv";
            byte[] byAdmin = File.ReadAllBytes(strAdmin);
            string saved = NewProj(main, "ReadBack"), other = null;
            try {
                CComFunc.EnvSet.iComiType = 0;      // オムロン CJ over LAN (a new project's is serial), which opens no port
                comfunc.EnvSetFileWrite2();
                GroupNameForm grp = new GroupNameForm(null, main, comfunc);
                TestPlant.Get<TextBox>(grp, "GroupTextBox1").Text = "Line1";
                TestPlant.Call(grp, "GroupNameFileWrite");
                grp.Dispose();
                IoDefMenuForm menu = new IoDefMenuForm(null, comfunc, main);
                menu.Show();
                TestPlant.Get<Button>(menu, "BitInButton").PerformClick();
                BitIn_DefForm edit = TestPlant.Get<BitIn_DefForm>(menu, "IoDefEdit");
                edit.DigitalInputBuf[0] = new DIGTAL_DSPBUF { sDevKnd = 1, strDgDevNmb = "10.00", strDigitalName = "Sig0", sGrpNmb = 1, strProperty = "PB", sDigitalType = 1 };
                Assert.True(edit.BitInDefSaveExe());
                edit.Dispose();
                menu.Dispose();
                other = NewProj(main, "Other");                      // clears what was read

                ProjReadForm read = new ProjReadForm(main, comfunc);
                read.Show();
                TestPlant.Call(read, "ProjListDataGridViewEx_CellClick", null, new DataGridViewCellEventArgs(0, 1));
                TestPlant.Answer(() => TestPlant.Get<Button>(read, "ReadButton").PerformClick());

                Assert.Contains("ReadBack", main.Text);
                Assert.Equal("Line1", CDataBase.strPlantGrpName[0]);
                Assert.Equal(1, CDataBase.iDgtInDevQty[0]);
                Assert.Equal("Sig0", CDataBase.DgtIn_Def[0, 0].strDigitalName);
                Assert.Equal(0, CComFunc.EnvSet.iComiType);
            }
            finally {
                File.WriteAllBytes(strAdmin, byAdmin);     // the machine's project list as it was
                main.Dispose();
                Directory.Delete(saved, true);
                if (other != null) {
                    Directory.Delete(other, true);
                }
            }
        }

        // A name typed into the name box, with no project picked from the list or read from a
        // folder, is refused with a warning and nothing is registered.
        [Fact]
        public void TypedNameWithoutAProjectIsRefused()
        {
            foreach (Form f in new System.Collections.ArrayList(Application.OpenForms)) {
                f.Dispose();
            }
            MainForm main = new MainForm();
            CComFunc comfunc = TestPlant.Get<CComFunc>(main, "ComFunc");
            string strAdmin = comfunc.strDataFldPath + @"\Data\ProjAdmin.csv";
            byte[] byAdmin = File.ReadAllBytes(strAdmin);
            try {
                ProjReadForm read = new ProjReadForm(main, comfunc);
                read.Show();
                TestPlant.Get<TextBox>(read, "ProjNameTextBox").Text = "ReadBack";
                Assert.Equal("読み込むプロジェクトを選択してください。", TestPlant.Answer(() => TestPlant.Get<Button>(read, "ReadButton").PerformClick()));
                Assert.Equal(byAdmin, File.ReadAllBytes(strAdmin));
            }
            finally {
                File.WriteAllBytes(strAdmin, byAdmin);     // the machine's project list as it was
                main.Dispose();
            }
        }
    }
}
