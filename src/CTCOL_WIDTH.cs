/*
 * Column widths for a table, one enum member per column name.
 */
namespace PltSim
{	public enum CTCOL_WIDTH
	{	SIMBOL = 50,
		NAME  = 180,
		NAME_ANG = 130,
		GRP  = 83,
		ADRS  = 70,
		COND  = 50,
		UNIT = 50,
		MARK = 50,
		ON_VAL  = 120,
		OFF_VAL = 120,
		OUT_TIME = 100,
		SEQNMB = 100,
		VRT_SRL = 20
	}

}
