namespace PltSim
{
	// 表示ロジック（未到達は DEV_CND.NONE、eOnOff.On と重ならない）
	public enum eLogic
	{
		None	= (int)DEV_CND.NONE
	}
}
