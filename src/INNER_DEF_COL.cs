/*
 * Integer constants, one per column of an inner-device list.
 */
namespace PltSim
{	public enum INNER_DEF_COL
	{	ADRS = 70,
		NAME  = 140,
		UNIT  = 70,
		DP_PNT = 80,
		VRT_SRL = 20
	}

}
