/*
 * Names the two ON/OFF results, valued as DEV_CND's, so casts between them keep their meaning.
 */
namespace PltSim
{
	// 演算結果のON/OFF（DEV_CND と同じ）
	public enum eOnOff
	{
		Off		= (int)DEV_CND.OFF,
		On		= (int)DEV_CND.ON
	}
}
