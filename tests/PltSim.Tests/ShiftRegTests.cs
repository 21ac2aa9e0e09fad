using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace PltSim.Tests
{
    public class ShiftRegTests : IDisposable
    {
        readonly string dir = Path.Combine(Path.GetTempPath(), "SftReg" + Guid.NewGuid().ToString("N"));
        readonly MainForm main = TestPlant.Make();
        readonly CComFunc com;
        readonly CAutoSim sim;

        public ShiftRegTests()
        {
            com = TestPlant.Get<CComFunc>(main, "ComFunc");
            sim = TestPlant.Get<CAutoSim>(main, "AutoSim");
            com.strProjDirCom = Directory.CreateDirectory(dir).FullName;
            // The plant's bit inputs in group 1 become X0.1, X0.2 and X0.3.
            CDataBase.iDgtInDevQty[0] = 3;
            CDataBase.DgtInDefAreaSet();
            for (int i = 0; i < 3; i++)
                CDataBase.DgtIn_Def[0, i] = new DIGITAL_ITM { sDevKnd = 1, strDgDevNmb = "X00" + (i + 1), strDigitalName = "在荷", sGrpNmb = 1, iImgNmb = 18, iDevBit = i + 1 };
            CDataBase.GroupPart();
        }

        public void Dispose()
        {
            main.Dispose();
            Directory.Delete(dir, true);
        }

        // Right-clicks a cell of the device table and double-clicks a row of the palette it opens.
        static void Pick(ShiftRegForm form, int col, int row, int paletteRow)
        {
            TestPlant.Call(form, "DevDataGridViewEx_CellMouseClick", null,
                new DataGridViewCellMouseEventArgs(col, row, 0, 0, new MouseEventArgs(MouseButtons.Right, 1, 0, 0, 0)));
            TestPlant.Call(TestPlant.Get<CtrlCentPaletteForm>(form, "CcPaletSftReg"), "CcIoListDataGridViewEx_CellDoubleClick", null, new DataGridViewCellEventArgs(0, paletteRow));
        }

        // A new block set on the form (2 shifts in 8 s; entry Y0.3, positions 1 and 2 X0.1 and
        // X0.2, at position 3 the side-out switch X0.3, the data D100 and the ejector Y0.3), then
        // the database emptied and the project's block files read again. Returns the block as saved.
        SFTREG_EMT SaveOnFormAndRead()
        {
            ShiftRegForm form = new ShiftRegForm(null, null, null, com, sim);
            form.Show();
            form.SftReg_DspInit();
            form.Controls.Find("SftRegCtrlTextBox", true)[0].Text = "搬送ライン1";
            form.Controls.Find("SetsumeiTextBox", true)[0].Text = "仕分け";
            form.Controls.Find("ShiftQtyTextBox", true)[0].Text = "2";
            form.Controls.Find("MoveTimeTextBox", true)[0].Text = "8";
            ((TabControl)form.Controls.Find("SftReg_TabControl", true)[0]).SelectedIndex = 1;
            Pick(form, 1, 0, 0);
            Pick(form, 1, 1, 0);
            Pick(form, 1, 2, 1);
            Pick(form, 2, 3, 2);
            Pick(form, 3, 3, 0);
            Pick(form, 4, 3, 0);
            TestPlant.Call(form, "SetButton_Click", null, EventArgs.Empty);
            Assert.True(form.IsDisposed);
            Assert.True(sim.bSftRegRead);

            SFTREG_EMT saved = CDataBase.SftRegEmt[0];
            CDataBase.SftRegEmt.Clear();
            CDataBase.iSftRegCtrNmb = 0;
            com.CtrlBlckFileReadMain();
            return saved;
        }

        static string[] Devs(SFTREG_EMT e)
        {
            return new[] { e.Ari_SwDev, e.Haisytsu_SwDev, e.PutDataOutDev, e.OutMechaDev }
                .SelectMany(l => l.Select(d => d.sDevKind + "," + d.strDevNmb + "," + d.iDevNmb + "," + d.iDevBit)).ToArray();
        }

        [Fact]
        public void BlockSavedOnTheFormReadsBackEqual()
        {
            SFTREG_EMT saved = SaveOnFormAndRead();

            SFTREG_EMT read = CDataBase.SftRegEmt[0];
            Assert.Equal(new object[] { (short)2, (short)1, (short)1, "搬送ライン1", "仕分け", 2, 8, 104 },
                new object[] { read.sCtrlBlkType, read.sBlkSeqNmb, read.sCtrlNmbInBlck, read.strCtrlBlkName, read.strCtrlExplant, read.iShiftQty, read.iMoveTime, read.iImgNmb });
            Assert.Equal(new[] { "Y003", "X001", "X002", "X003", "D100", "Y003" },
                new[] { read.Ari_SwDev[0].strDevNmb, read.Ari_SwDev[1].strDevNmb, read.Ari_SwDev[2].strDevNmb,
                        read.Haisytsu_SwDev[2].strDevNmb, read.PutDataOutDev[3].strDevNmb, read.OutMechaDev[2].strDevNmb });
            Assert.Equal(Devs(saved), Devs(read));
            Assert.Equal("SftRegCtrl01.csv", CDataBase.CtrlAdmin[0].strCtrlBlkFile);
        }

        [Fact]
        public void ShiftRegEmtMovesThePartAsTheSavedBlockSays()
        {
            SaveOnFormAndRead();
            CShiftRegEmt run = TestPlant.Get<CShiftRegEmt>(sim, "SftRegEmtSim");
            run.SftRegDataReadProc();
            ACT_DATA_EMT blk = new ACT_DATA_EMT { iUseMacroNmb = 2, iMacroLinkDev = 1 };
            DateTime t = DateTime.Today;
            Action<int> at = s => { sim.dtNowTime = t.AddSeconds(s); run.SftRegCtrlBlckExe(blk); };

            // One shift takes 8 s / 2 = 4 s: the position's switch is on from 1/4 to 3/4 of it.
            at(0);
            sim.usPlcMemorySim[1, 0] |= 0x0008;          // the entry Y0.3 on puts a part in
            foreach (int s in new[] { 0, 1, 3, 4, 5 })
                at(s);
            Assert.Equal(0x0002, sim.usPlcMemorySim[0, 0]);  // at position 1: X0.1 only
            foreach (int s in new[] { 7, 8, 9 })
                at(s);
            Assert.Equal(0x0004, sim.usPlcMemorySim[0, 0]);  // moved on to position 2: X0.2
        }

        // With D100 also as the entry data, a part put in while D100 = 7 shows 7 at position 3;
        // the next shift, with no part behind it, shows 0 there.
        [Fact]
        public void APartsDataIsNotCarriedIntoTheEmptyPositionsBehindIt()
        {
            SaveOnFormAndRead();
            CDataBase.SftRegEmt[0].PutDataOutDev[0] = CDataBase.SftRegEmt[0].PutDataOutDev[3];
            CShiftRegEmt run = TestPlant.Get<CShiftRegEmt>(sim, "SftRegEmtSim");
            run.SftRegDataReadProc();
            ACT_DATA_EMT blk = new ACT_DATA_EMT { iUseMacroNmb = 2, iMacroLinkDev = 1 };
            DateTime t = DateTime.Today;
            Action<int> at = s => { sim.dtNowTime = t.AddSeconds(s); run.SftRegCtrlBlckExe(blk); };

            at(0);
            sim.usPlcMemorySim[3, 0] = 7;
            sim.usPlcMemorySim[1, 0] |= 0x0008;          // a pulse on the entry Y0.3 puts a part in
            at(0);
            sim.usPlcMemorySim[1, 0] &= 0xFFF7;
            for (int s = 1; s <= 12; s++)
                at(s);
            Assert.Equal(7, sim.usPlcMemorySim[3, 0]);      // three shifts: at position 3
            for (int s = 13; s <= 16; s++)
                at(s);
            Assert.Equal(0, sim.usPlcMemorySim[3, 0]);
        }
    }
}
