using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace PltSim.Tests
{
    public class CtrlCentPaletteFormTests
    {
        [Fact]
        public void TankPicksLandInTheFieldTheirSetPosNames()
        {
            MainForm main = TestPlant.Make();
            Tank_CtrlForm tank = new Tank_CtrlForm(null, null, null, TestPlant.Get<CComFunc>(main, "ComFunc"), null, TestPlant.Get<CAutoSim>(main, "AutoSim"));
            tank.Show();
            tank.Tank_DspInit();
            DataGridView switches = (DataGridView)tank.Controls.Find("SwitchDataGridViewEx", true)[0];

            // 'S' (right click on the switch list): the sensor X0.1 joins the switch list.
            TestPlant.Call(tank, "SwitchDataGridViewEx_MouseClick", null, new MouseEventArgs(MouseButtons.Right, 1, 0, 0, 0));
            TestPlant.Call(TestPlant.Get<CtrlCentPaletteForm>(tank, "CcPaletTank"), "CcIoListDataGridViewEx_CellDoubleClick", null, new DataGridViewCellEventArgs(0, 0));
            Assert.Equal("X001", switches[3, 0].Value);
            Assert.Equal("", tank.Controls.Find("OutAdrLabel", true)[0].Text);

            // 'D' (output reference): D100 becomes the output and the switch list stays as it was.
            TestPlant.Call(tank, "RefButton4_Click", null, EventArgs.Empty);
            TestPlant.Call(TestPlant.Get<CtrlCentPaletteForm>(tank, "CcPaletTank"), "CcIoListDataGridViewEx_CellDoubleClick", null, new DataGridViewCellEventArgs(0, 0));
            Assert.Equal("D100", tank.Controls.Find("OutAdrLabel", true)[0].Text);
            Assert.Equal(1, switches.Rows.Count);
            tank.Close();
            main.Dispose();
        }

        // 集中 操作・監視 as the main window's button opens it, after the project's CtrlCentFile.csv
        // is read (or, with none, the lists are made empty) as at the program's start; a right
        // click on a grid opens the palette for that grid, and a double-click picks its first row.
        static CtrlCentForm Open(MainForm main)
        {
            TestPlant.Get<CComFunc>(main, "ComFunc").CtlCentFileRead();
            TestPlant.Call(main, "CenterButton_Click", null, EventArgs.Empty);
            return TestPlant.Get<CtrlCentForm>(main, "CtrCentMain");
        }

        static void Pick(CtrlCentForm cc, string grid)
        {
            TestPlant.Call(cc, grid + "_MouseClick", null, new MouseEventArgs(MouseButtons.Right, 1, 0, 0, 0));
            TestPlant.Call(TestPlant.Get<CtrlCentPaletteForm>(cc, "CtrlPalett"), "CcIoListDataGridViewEx_CellDoubleClick", null, new DataGridViewCellEventArgs(0, 0));
        }

        [Fact]
        public void CentreItemsAreSavedOnCloseAndReadBack()
        {
            MainForm main = TestPlant.Make();
            CComFunc com = TestPlant.Get<CComFunc>(main, "ComFunc");
            com.strProjDirCom = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
            try {
                CtrlCentForm cc = Open(main);
                Pick(cc, "BitInGridView_C");                  // X0.1
                Pick(cc, "DataInGridView_C");                 // D100
                cc.Close();
                Assert.Equal("&1\n&2\n1,0,1\n&3\n&4\n4,100,99\n", File.ReadAllText(Path.Combine(com.strProjDirCom, "CtrlCentFile.csv")));

                cc = Open(main);
                Assert.Equal("X001", TestPlant.Get<DataGridView>(cc, "BitInGridView_C")[3, 0].Value);
                Assert.Equal("D100", TestPlant.Get<DataGridView>(cc, "DataInGridView_C")[3, 0].Value);
                cc.Close();
            }
            finally {
                main.Dispose();
                Directory.Delete(com.strProjDirCom, true);
            }
        }

        [Fact]
        public void AnItemPickedTwiceIsRefusedWithAMessage()
        {
            MainForm main = TestPlant.Make();
            CtrlCentForm cc = Open(main);
            Pick(cc, "BitInGridView_C");
            Assert.NotNull(TestPlant.Answer(() => TestPlant.Call(TestPlant.Get<CtrlCentPaletteForm>(cc, "CtrlPalett"), "CcIoListDataGridViewEx_CellDoubleClick", null, new DataGridViewCellEventArgs(0, 0))));
            Assert.Equal(1, TestPlant.Get<DataGridView>(cc, "BitInGridView_C").Rows.Count);
            cc.Dispose();               // put away without saving the list
            main.Dispose();
        }

        // A click on the header of each grid's mark column, and a double-click on the header of
        // the bit inputs' state column, do nothing.
        [Fact]
        public void HeaderClicksOnTheMarkAndStateColumnsDoNothing()
        {
            MainForm main = TestPlant.Make();
            CtrlCentForm cc = Open(main);
            MouseEventArgs left = new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0);
            TestPlant.Call(cc, "BitOutGridView_C_CellMouseClick", null, new DataGridViewCellMouseEventArgs(5, -1, 0, 0, left));
            TestPlant.Call(cc, "BitInGridView_C_CellMouseClick", null, new DataGridViewCellMouseEventArgs(5, -1, 0, 0, left));
            TestPlant.Call(cc, "DataOutGridView_C_CellMouseClick", null, new DataGridViewCellMouseEventArgs(6, -1, 0, 0, left));
            TestPlant.Call(cc, "DataInGridView_C_CellMouseClick", null, new DataGridViewCellMouseEventArgs(6, -1, 0, 0, left));
            TestPlant.Call(cc, "BitInGridView_C_CellDoubleClick", null, new DataGridViewCellEventArgs(4, -1));
            cc.Dispose();
            main.Dispose();
        }
    }
}
