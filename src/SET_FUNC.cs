namespace PltSim
{
	/// <summary>
	/// Rows of the timer group in CDataBase.SysFuncGrp[0, x] (the order of Data\SysFunc.csv that
	/// ActPaletteForm also relies on).
	/// </summary>
	public enum SET_FUNC
	{
		TIM_TM		= 2,			// 内部リレー入力
		UCN_OUT		= 3,			// 内部リレー出力
		LIN_IO_IN	= 4,			// 内部メモリー入力
		LIN_OUT		= 5				// 内部メモリー出力
	}
}
