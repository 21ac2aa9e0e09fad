namespace PltSim
{
	/// <summary>
	/// Single-input mode of an up/down tank as saved in sMode (TANK_PARAM numbers).
	/// </summary>
	public enum UP_DOWN_MODE
	{
		OnUp	= (int)TANK_PARAM.ON_UP,			// ONで増加
		OffUp	= (int)TANK_PARAM.OFF_UP			// OFFで増加
	}
}
