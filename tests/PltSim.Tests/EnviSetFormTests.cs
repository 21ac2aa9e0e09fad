using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace PltSim.Tests
{
    public class EnviSetFormTests
    {
        // Opens 環境設定 from the main window for a project folder of its own, with the given
        // オムロン model and link type in EnvSet.
        static EnviSetForm Open(out MainForm main, out CComFunc comfunc, int iTypeNmb, int iComiType)
        {
            main = new MainForm();
            comfunc = TestPlant.Get<CComFunc>(main, "ComFunc");
            comfunc.strProjDirCom = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "Envi" + Guid.NewGuid().ToString("N"))).FullName;
            CComFunc.EnvSet.iPlcMaker = 1;
            CComFunc.EnvSet.iTypeNmb = iTypeNmb;
            CComFunc.EnvSet.iComiType = iComiType;
            TestPlant.Call(main, "EnviSetButton_Click", null, EventArgs.Empty);
            return TestPlant.Get<EnviSetForm>(main, "EnviSetMain");
        }

        // Presses 設定, answering the message box it shows, and reads EnvSet.csv back.
        static void Save(EnviSetForm form, CComFunc comfunc)
        {
            TestPlant.Answer(() => TestPlant.Call(form, "ComSetButton_Click", null, EventArgs.Empty));
            Array.Clear(CComFunc.EnvSet.iOmronLanPalam, 0, 7);     // what the reader's own clearing leaves
            CComFunc.EnvSet.strIpAdr = "";
            Assert.True(comfunc.EnvSetFileRead());
        }

        // The address and FINS node typed in are saved; the port left empty saves オムロン's 9600.
        [Fact]
        public void SettingsAreSavedAndAnEmptyPortSavesTheDefault()
        {
            MainForm main;
            CComFunc comfunc;
            EnviSetForm form = Open(out main, out comfunc, 0, 0);
            try {
                string[] ip = { "127", "0", "0", "1" };
                for (int i = 0; i < 4; i++) {
                    TestPlant.Get<TextBox>(form, "IpTextBox" + (i + 1)).Text = ip[i];
                }
                TestPlant.Get<TextBox>(form, "PortNmbTextBox").Text = "";
                TestPlant.Get<TextBox>(form, "LanPmTextBox2").Text = "5";
                Save(form, comfunc);

                Assert.Equal(0, CComFunc.EnvSet.iComiType);
                Assert.Equal("127.0.0.1", CComFunc.EnvSet.strIpAdr);
                Assert.Equal(9600, CComFunc.EnvSet.iOmronLanPalam[0]);
                Assert.Equal(5, CComFunc.EnvSet.iOmronLanPalam[2]);
            }
            finally {
                main.Dispose();
                Directory.Delete(comfunc.strProjDirCom, true);
            }
        }

        // With RS232C saved for CP1L/CP1H, picking CJ (Ethernet only) shows and saves Ethernet.
        [Fact]
        public void ModelPickSavesTheLinkTypeShown()
        {
            MainForm main;
            CComFunc comfunc;
            EnviSetForm form = Open(out main, out comfunc, 1, 1);
            try {
                Assert.True(TestPlant.Get<RadioButton>(form, "RsRadioButton").Checked);
                TestPlant.Get<ComboBox>(form, "Kisyu_ComboBox").SelectedIndex = 0;
                Assert.True(TestPlant.Get<RadioButton>(form, "LanRadioButton").Checked);
                Save(form, comfunc);

                Assert.Equal(0, CComFunc.EnvSet.iTypeNmb);
                Assert.Equal(0, CComFunc.EnvSet.iComiType);
            }
            finally {
                main.Dispose();
                Directory.Delete(comfunc.strProjDirCom, true);
            }
        }

        // A port mistyped as no number is saved as the empty box is: オムロン's 9600.
        [Fact]
        public void PortThatIsNoNumberSavesTheDefault()
        {
            MainForm main;
            CComFunc comfunc;
            EnviSetForm form = Open(out main, out comfunc, 0, 0);
            try {
                TestPlant.Get<TextBox>(form, "PortNmbTextBox").Text = "96OO";
                Save(form, comfunc);

                Assert.Equal(9600, CComFunc.EnvSet.iOmronLanPalam[0]);
            }
            finally {
                main.Dispose();
                Directory.Delete(comfunc.strProjDirCom, true);
            }
        }
    }
}
