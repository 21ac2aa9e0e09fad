/*
 * Widths for an icon list: its column and the VRT_SRL entry.
 */
namespace PltSim
{
    public enum ICON_LIST_WID
    {
        ICON_COL = 100,
        VRT_SRL = 20
    }
}
