/*
 * Project-info constants. STATUS and COLUM share 0x11, and ITM_N gives four items.
 */
namespace PltSim
{
	public enum	PROJINFO
	{		MODE=0,
			STATUS=0x11,
			START=0x22,
			TIME=0x33,
			ITM_N=4,			//項目の数
			COLUM=0x11		//1行の高さ
	}
}
