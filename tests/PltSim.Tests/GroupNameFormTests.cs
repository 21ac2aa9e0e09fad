using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace PltSim.Tests
{
    public class GroupNameFormTests
    {
        // Opens グループ名編集 as the settings menu does, for a project folder of its own, types
        // the names and presses 設定, answering the message box it shows.
        static void SaveNames(MainForm main, CComFunc comfunc, params string[] names)
        {
            main.strProjDir = comfunc.strProjDirCom = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "Grp" + Guid.NewGuid().ToString("N"))).FullName;
            GroupNameForm grp = new GroupNameForm(null, main, comfunc);
            grp.Show();
            grp.GroupDspInit();
            for (int i = 0; i < 8; i++) {
                TestPlant.Get<TextBox>(grp, "GroupTextBox" + (i + 1)).Text = i < names.Length ? names[i] : "";
            }
            TestPlant.Answer(() => TestPlant.Call(grp, "GroupSetButton_Click", null, EventArgs.Empty));
            grp.Dispose();
        }

        // Names saved are in GroupName.csv, and the main window's next display enables their buttons.
        [Fact]
        public void SavedNamesAreInTheFileAndEnableTheGroupButtons()
        {
            MainForm main = new MainForm();
            CComFunc comfunc = TestPlant.Get<CComFunc>(main, "ComFunc");
            try {
                main.bGroupDspReq = false;
                SaveNames(main, comfunc, "タンク", "ポンプ");
                comfunc.GrpNameFileRead();
                Assert.Equal("ポンプ", CDataBase.strPlantGrpName[1]);
                Assert.Equal("", CDataBase.strPlantGrpName[2]);

                Assert.True(main.bGroupDspReq);
                TestPlant.Call(TestPlant.Get<CMainSeq>(main, "MainSeq"), "DisplayProc");
                Assert.True(TestPlant.Get<Button>(main, "PlantButton2").Enabled);
                Assert.False(TestPlant.Get<Button>(main, "PlantButton3").Enabled);
            }
            finally {
                main.Dispose();
                Directory.Delete(comfunc.strProjDirCom, true);
            }
        }

        // A blank name above a filled one is refused and nothing is written.
        [Fact]
        public void BlankAboveAFilledNameIsRefused()
        {
            MainForm main = new MainForm();
            CComFunc comfunc = TestPlant.Get<CComFunc>(main, "ComFunc");
            try {
                SaveNames(main, comfunc, "", "ポンプ");
                Assert.False(File.Exists(comfunc.strProjDirCom + @"\GroupName.csv"));
            }
            finally {
                main.Dispose();
                Directory.Delete(comfunc.strProjDirCom, true);
            }
        }

        // A name with a comma is refused, and the group keeps the name it had.
        [Fact]
        public void NameWithACommaIsRefusedAndTheOldNameStays()
        {
            MainForm main = new MainForm();
            CComFunc comfunc = TestPlant.Get<CComFunc>(main, "ComFunc");
            try {
                CDataBase.strPlantGrpName[0] = "タンク";
                SaveNames(main, comfunc, "タンク,ポンプ");
                Assert.Equal("タンク", CDataBase.strPlantGrpName[0]);
            }
            finally {
                main.Dispose();
                Directory.Delete(comfunc.strProjDirCom, true);
            }
        }
    }
}
