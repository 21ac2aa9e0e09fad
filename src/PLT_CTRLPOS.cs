/*
 * Fixed positions for four grids and two labels. Each label sits 18 units above its row of grids.
 */
namespace PltSim
{
    public enum PLT_CTRLPOS
    {
        GRID_WIDTH = 500,
        GRID_LU_X = 6,
        GRID_LU_Y = 55,
        GRID_RU_X = 510,
        GRID_RU_Y = 55,
        GRID_LD_X = 6,
        GRID_LD_Y = 325,
        GRID_RD_X = 510,
        GRID_RD_Y = 325,
        BIT_LABEL_Y = 37,
        DATA_LABEL_Y = 307
    }
}
