/*
 * Tests the tank control block from its form through to the simulation. Each test builds the plant
 * of TestPlant.Make, points the project folder at a new temporary directory, and disposes both in
 * finally. Save fills a new block on the form, taking each device from the first row of the
 * palette that opens, and presses 設定. The block list form then deletes blocks, or CTankEmt reads
 * the saved data and runs the ramp against the simulated PLC memory while the test moves
 * sim.dtNowTime forward. Message boxes are answered through TestPlant.Answer so that the presses
 * don't wait on them.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace PltSim.Tests
{
    public class Tank_CtrlFormTests
    {
        // Presses a reference button of the tank form and double-clicks the first row of the
        // palette it opens.
        static void Pick(Tank_CtrlForm tank, string button)
        {
            TestPlant.Call(tank, button, null, EventArgs.Empty);
            // The palette is read from the form's field only after the button has been pressed,
            // since the press is what opens it.
            CtrlCentPaletteForm palette = TestPlant.Get<CtrlCentPaletteForm>(tank, "CcPaletTank");
            TestPlant.Call(palette, "CcIoListDataGridViewEx_CellDoubleClick", null, new DataGridViewCellEventArgs(0, 0));
        }

        // A new block set on the tank form and saved with 設定: 増加, 直線: input Y0.3, output
        // D100, 0 → 100 in 10 s.
        static void Save(CComFunc com, CAutoSim sim, string name)
        {
            Tank_CtrlForm tank = new Tank_CtrlForm(null, null, null, com, null, sim);
            tank.Show();
            tank.Tank_DspInit();
            tank.Controls.Find("TankCtrlTextBox", true)[0].Text = name;
            Pick(tank, "RefButton1_Click");
            Pick(tank, "RefButton4_Click");
            // The ramp's end point of 10 s and 100 gives a rate of 10 per second, which the
            // simulation test relies on.
            tank.Controls.Find("UpXTextBox3", true)[0].Text = "10";
            tank.Controls.Find("UpYTextBox3", true)[0].Text = "100";
            TestPlant.Call(tank, "SetButton1_Click", null, EventArgs.Empty);
        }

        // Selects a row of 制御ブロック一覧 and presses 削除, answering はい.
        static void Delete(CtrlBlkListForm list, int row)
        {
            // The row index counts the blocks as the list shows them at that moment, so the same
            // index can pick a different block after a deletion.
            TestPlant.Call(list, "CtrlBlkGridViewEx_CellClick", null, new DataGridViewCellEventArgs(0, row));
            TestPlant.Answer(() => TestPlant.Call(list, "DeleButton_Click", null, EventArgs.Empty));
        }

        // Three blocks; deleting the middle one keeps the others in CtrlAdmin.csv, and the last row
        // then deletes the last block, after which 既存編集 asks for a block.
        [Fact]
        public void DeletingABlockInTheMiddleKeepsTheOthers()
        {
            string dir = Path.Combine(Path.GetTempPath(), "Tank" + Guid.NewGuid().ToString("N"));
            MainForm main = TestPlant.Make();
            CComFunc com = TestPlant.Get<CComFunc>(main, "ComFunc");
            CAutoSim sim = TestPlant.Get<CAutoSim>(main, "AutoSim");
            com.strProjDirCom = Directory.CreateDirectory(dir).FullName;
            try {
                foreach (string name in new[] { "Tank1", "Tank2", "Tank3" }) {
                    Save(com, sim, name);
                }
                CtrlBlkListForm list = new CtrlBlkListForm(null, com, sim, main);
                list.Show();
                TestPlant.Call(list, "CtrlListDsp");
                // Row 1 of Tank1, Tank2 and Tank3 is Tank2; reading the files again shows that the
                // remaining blocks keep their numbers 1 and 3 and are not renumbered.
                Delete(list, 1);
                com.CtrlBlckFileReadMain();
                // Entries with sCtrlBlkType 0 are left out, so only blocks that are in use are
                // compared.
                Assert.Equal(new[] { 1, 3 }, CDataBase.CtrlAdmin.Where(a => a.sCtrlBlkType != 0).Select(a => (int)a.sCtrlNmbInBlck));
                // Two blocks remain, so row 1 is now Tank3, the last one; its file TankCtrl03.csv
                // must be gone afterwards.
                Delete(list, 1);
                Assert.Equal(new[] { 1 }, CDataBase.CtrlAdmin.Where(a => a.sCtrlBlkType != 0).Select(a => (int)a.sCtrlNmbInBlck));
                Assert.False(File.Exists(Path.Combine(dir, "TankCtrl03.csv")));
                // After a deletion no row is selected, so 既存編集 has no block to open.
                Assert.Equal("編集する制御ブロックを選択してください。", TestPlant.Answer(() => TestPlant.Call(list, "KizonButton_Click", null, EventArgs.Empty)));
            }
            finally {
                main.Dispose();
                Directory.Delete(dir, true);
            }
        }

        // A new block with the ramp's time (X) left empty: 設定 says so and saves nothing.
        [Fact]
        public void AnEmptyCurveTimeIsRefusedAndNothingIsSaved()
        {
            string dir = Path.Combine(Path.GetTempPath(), "Tank" + Guid.NewGuid().ToString("N"));
            MainForm main = TestPlant.Make();
            CComFunc com = TestPlant.Get<CComFunc>(main, "ComFunc");
            CAutoSim sim = TestPlant.Get<CAutoSim>(main, "AutoSim");
            com.strProjDirCom = Directory.CreateDirectory(dir).FullName;
            try {
                Tank_CtrlForm tank = new Tank_CtrlForm(null, null, null, com, null, sim);
                tank.Show();
                tank.Tank_DspInit();
                tank.Controls.Find("TankCtrlTextBox", true)[0].Text = "タンク1";
                Pick(tank, "RefButton1_Click");
                Pick(tank, "RefButton4_Click");
                tank.Controls.Find("UpXTextBox3", true)[0].Text = "";
                tank.Controls.Find("UpYTextBox3", true)[0].Text = "100";
                // The empty X box alone triggers the warning, because the Y box and both devices
                // are filled.
                Assert.Equal("数値を設定してください。", TestPlant.Answer(() => TestPlant.Call(tank, "SetButton1_Click", null, EventArgs.Empty)));
                // The read flag stays false and the directory stays empty, which together show
                // that nothing was written.
                Assert.False(sim.bTankDataRead);
                Assert.Empty(Directory.GetFiles(dir));
                // The form is closed here because a refused 設定 leaves it open.
                tank.Close();
            }
            finally {
                main.Dispose();
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void UpRampSetOnTheFormRaisesItsOutputInTheSimulation()
        {
            string dir = Path.Combine(Path.GetTempPath(), "Tank" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            MainForm main = TestPlant.Make();
            CComFunc com = TestPlant.Get<CComFunc>(main, "ComFunc");
            CAutoSim sim = TestPlant.Get<CAutoSim>(main, "AutoSim");
            com.strProjDirCom = dir;
            try {
                Save(com, sim, "タンク1");
                // Saving raises the flag that tells the simulation to read the tank data again.
                Assert.True(sim.bTankDataRead);

                CTankEmt run = TestPlant.Get<CTankEmt>(sim, "TankEmtSim");
                run.TankDataReadProc();
                ACT_DATA_EMT blk = new ACT_DATA_EMT { iUseMacroNmb = 1, iMacroLinkDev = 1 };
                DateTime t = DateTime.Now;
                sim.dtNowTime = t;
                // A first call with Y0.3 off gives the block a starting time before the input
                // turns on.
                run.TankCtrlBlckExe(blk);
                sim.usPlcMemorySim[1, 0] |= 0x0008;          // Y0.3 on starts the ramp
                sim.dtNowTime = t.AddSeconds(1);
                run.TankCtrlBlckExe(blk);
                // The ramp counts from the call that first sees Y0.3 on, at 1 s, so the output is
                // still 0; usPlcMemorySim[3, 0] is D100, the first word of the D area that
                // TestPlant.Make sets up.
                Assert.Equal(0, sim.usPlcMemorySim[3, 0]);
                sim.dtNowTime = t.AddSeconds(3);
                run.TankCtrlBlckExe(blk);

                Assert.Equal(20, sim.usPlcMemorySim[3, 0]);  // 2 s at 10/s
            }
            finally {
                main.Dispose();
                Directory.Delete(dir, true);
            }
        }
    }
}
