/*
 * Column widths named KIND, TOP_ADR and END_ADR; both address columns equal 71.
 */
namespace PltSim
{
	public enum SIMAREA_WID
	{	KIND = 50,
		TOP_ADR = 71,
		END_ADR = 71
	}
}
