/*
 * Palette screen indices, numbered 0 to 6 by implicit increment from BIT_IN.
 */
namespace PltSim
{
	public enum PALETT_SCR
	{	BIT_IN = 0,
		BIT_OUT ,
		DATA_IN ,
		DATA_OUT ,
		SYSDEV ,
		MACRO ,
		BLOCK 
	}
}
