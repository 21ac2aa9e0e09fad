namespace PltSim
{
	/// <summary>
	/// Number of tank inputs as saved in sInputQty.
	/// </summary>
	public enum INPUT_QTY
	{
		ONE		= 1,				// 単入力
		TWO		= 2					// 2入力
	}
}
