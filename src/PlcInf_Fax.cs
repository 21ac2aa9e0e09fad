/*
 * PLC maker codes, with NO_BRAND at zero, and per-maker model indices that also start at zero.
 */
using System.Windows.Forms;

namespace PltSim
{
	public enum PLC_INFO
	{		NO_BRAND = 0,			//ここまでは通常機能
			OMRON = 1,
			MITSUBISHI = 2,
			KEYENCE = 3 
	}

	public enum OM_PLC_TYPE
	{
		CJ_CS=0
	}
	public enum MT_PLC_TYPE
	{ 
		QnU=0,
		FX5U=1,
		FX=2
	}
	
}
