namespace PltSim
{
	/// <summary>
	/// Tank curve as saved in sCurveType (TANK_PARAM numbers).
	/// </summary>
	public enum CURVE_TYPE
	{
		LINE	= (int)TANK_PARAM.LINE,			// 直線近似
		FOLD	= (int)TANK_PARAM.FOLD			// 折れ線近似
	}
}
