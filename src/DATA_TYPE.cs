namespace PltSim
{
	/// <summary>
	/// Kind of the tank's external data as saved in sDataType (TANK_PARAM numbers).
	/// </summary>
	public enum DATA_TYPE
	{
		UNIT	= (int)TANK_PARAM.KOGYO_TANI,	// 工業単位
		DIGITAL	= (int)TANK_PARAM.DIGI_DATA		// BIN値
	}
}
