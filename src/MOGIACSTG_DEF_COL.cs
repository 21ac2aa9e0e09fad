/*
 * Column widths for the MOGIACT list, ending with the VRT_SRL entry.
 */
namespace PltSim
{	public enum MOGIACT_WID
	{	NMB = 50,
		MUKOU = 50,
		NAME = 250,
		SETUMEI = 415,
		VRT_SRL = 20
	}

}
