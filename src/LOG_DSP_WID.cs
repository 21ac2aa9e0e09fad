/*
 * Widths that lay out the log display's columns and HOR_SRL.
 */
namespace PltSim
{
	public enum LOG_DSP_WID
	{	NAME = 180,
		UNIT = 50,
		ADDR = 50,
		TIMECOL = 50,
		HOR_SRL = 20
	}
}
