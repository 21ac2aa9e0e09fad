using System;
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
    }
}
