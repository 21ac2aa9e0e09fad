using Xunit;

namespace PltSim.Tests
{
    public class StartTests
    {
        [Fact]
        public void MainFormStartsFromTheShippedFoldersWithEveryPaletteEntry()
        {
            MainForm main = new MainForm();

            // Every row that ActPaletteForm's double-click offers, per group (timer, arithmetic,
            // logic, up/down), has an entry and its image is loaded from Pic/.
            int[] rows = { 10, 4, 14, 4 };
            for (int g = 0; g < 4; g++)
            {
                for (int r = 0; r < rows[g]; r++)
                {
                    Assert.NotEqual(0, CDataBase.SysFuncGrp[g, r].iFuncImge);
                    Assert.NotNull(CDataBase.ActImageList[CDataBase.SysFuncGrp[g, r].iFuncImge]);
                }
            }
            main.Dispose();
        }
    }
}
