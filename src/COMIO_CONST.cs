/*
 * Integer constants, one per list field; NMB and ADRS share 70.
 */
namespace PltSim
{	public enum COMIO_LST : int
	{	NMB  = 70,
		SETUMEI = 170,
		ADRS  = 70,
		NAME  = 170,
		VRT_SRL = 20
	}

}
