using Xunit;

namespace PltSim.Tests
{
    public class CPlcImgTests
    {
        [Fact]
        public void MitsubishiBitAndWordBlocksFillTheImage()
        {
            MainForm main = TestPlant.Make();
            CPlcImg plc = TestPlant.Get<CPlcImg>(main, "PlcImg");

            // Replies to BR (X0-X1: one character per bit, 8 bits a word) and WR (D100-D101: four
            // hex digits a word), each after STX, station and PLC number.
            plc.Mitsu_MemSet_Fx(new COMI_DEF { sDevKnd = (short)E_Dev.MD_X, iStartDevAdr = 0, iEndDevAdr = 1, sAccessType = 1 },
                                ("\x02" + "00FF" + "10000001" + "01000000").ToCharArray(), 5);
            plc.Mitsu_MemSet_Fx(new COMI_DEF { sDevKnd = (short)E_Dev.MD_D, iStartDevAdr = 100, iEndDevAdr = 101, sAccessType = 2 },
                                ("\x02" + "00FF" + "1234" + "ABCD").ToCharArray(), 5);

            Assert.Equal(0x81, plc.usPlcMemory[0, 0]);
            Assert.Equal(0x02, plc.usPlcMemory[0, 1]);
            Assert.Equal(0x1234, plc.usPlcMemory[3, 0]);
            Assert.Equal(0xABCD, plc.usPlcMemory[3, 1]);
            main.Dispose();
        }
    }
}
