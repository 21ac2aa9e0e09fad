namespace PltSim
{
	/// <summary>
	/// Tank base action as saved in sBaseAct; CTankEmt runs the block by the TANK_PARAM numbers.
	/// </summary>
	public enum BASE_ACT
	{
		UP				= (int)TANK_PARAM.UP,			// 増加
		DWN				= (int)TANK_PARAM.DOWN,			// 減少
		UPDWN			= (int)TANK_PARAM.UP_DOWN,		// 増減
		USER_FUNCTION	= (int)TANK_PARAM.DATA_FILE		// 外部データファイル
	}
}
