using System;
using System.Windows.Forms;
using Xunit;

namespace PltSim.Tests
{
    public class PlantFormTests
    {
        [Fact]
        public void ABitAndAValueSetOnThePanelAreQueuedAsOneWrite()
        {
            MainForm main = TestPlant.Make();
            CComFunc.bReStartReq = CComFunc.bComPortChg = false;
            TestPlant.Call(main, "PlantButton1_Click", null, EventArgs.Empty);
            PlantForm plant = TestPlant.Get<PlantForm>(main, "PlantForm1");

            // X0.1 switched on by a double-click on its state cell, 1234 typed into D100's cell.
            TestPlant.Call(plant, "BitInGridView_CellDoubleClick", null, new DataGridViewCellEventArgs(3, 0));
            DataGridView data = TestPlant.Get<DataGridView>(plant, "DataInGridView");
            data.CurrentCell = data[3, 0];
            data.BeginEdit(false);
            data.EditingControl.Text = "1234";
            data.EndEdit();
            TestPlant.Get<Button>(plant, "SetButton").PerformClick();

            // One tick of AutoSimTimer queues both words as one write, which the link takes next.
            TestPlant.Get<CAutoSim>(main, "AutoSim").AutoSimExe();
            CComnica com = TestPlant.Get<CComnica>(main, "Comnica");
            int iCmd, iOpe;
            WRT_DEV[] dev = new WRT_DEV[com.iWrtDevLen];
            Assert.True(com.ReadComiReq(out iCmd, out iOpe, ref dev));
            Assert.Equal(2, iCmd);
            Assert.Equal(new[] { "1,0,2", "4,100,1234" }, new[] { dev[0].sDevKnd + "," + dev[0].iDevAdr + "," + dev[0].usVal, dev[1].sDevKnd + "," + dev[1].iDevAdr + "," + dev[1].usVal });
            Assert.Equal(-1, dev[2].sDevKnd);
            plant.Close();
            main.Dispose();
        }

        // A write of iWrtDevLen words, the most one command carries, queued while nothing waits,
        // is taken by the link with all its words.
        [Fact]
        public void AWriteOfTheMostWordsIsTakenWhole()
        {
            MainForm main = TestPlant.Make();
            CComnica com = TestPlant.Get<CComnica>(main, "Comnica");
            WRT_DEV[] sent = new WRT_DEV[com.iWrtDevLen];
            for (int i = 0; i < sent.Length; i++)
                sent[i] = new WRT_DEV { sDevKnd = 4, iDevAdr = 100 + i, usVal = (ushort)i, sAcceType = 2 };
            com.ComiCmdRegs(2, 0, sent);
            int iCmd, iOpe;
            WRT_DEV[] dev = new WRT_DEV[com.iWrtDevLen];
            Assert.True(com.ReadComiReq(out iCmd, out iOpe, ref dev));
            Assert.Equal(2, iCmd);
            Assert.Equal(sent, dev);
            main.Dispose();
        }
    }
}
