namespace PltSim
{
	/// <summary>
	/// Kinds of contact input as BitInPrptyForm stores them in sDigitalType.
	/// </summary>
	public enum E_DigitalType
	{
		Dev		= 0,			// その他
		TenKey	= 1				// 押しボタン
	}
}
