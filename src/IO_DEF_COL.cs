/*
 * Column width constants; NAME_PLT onward form a separate group of values.
 */
namespace PltSim
{	public enum IODEF_COL
	{	ADRS = 70,
		NAME  = 253,
		TAG  = 70,
		GRP  = 80,
		SIMBOL = 50,
		PROPTY  = 240,
		VRT_SRL = 20,
		
		NAME_PLT  = 190,
		PROPTY_PLT  = 189,
		EXPLANA  = 346,
	    USE = 50
	}
}
