namespace PltSim
{
	/// <summary>
	/// Input action kind stored in sActType; ACT_TYPE holds the same numbers.
	/// </summary>
	public enum E_ActType
	{
		One_Shot	= (int)ACT_TYPE.MOMENT		// 瞬時動作型
	}
}
