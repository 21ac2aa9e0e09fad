namespace PltSim
{
	/// <summary>
	/// Screens of CtrlCentPaletteForm, in the order of its screen buttons (PALETT_SCR numbers).
	/// </summary>
	public enum TYPE_KND
	{
		CT_BTI_IN	= (int)PALETT_SCR.BIT_IN,		// 接点入力
		CT_BTI_OUT	= (int)PALETT_SCR.BIT_OUT,		// 接点出力
		CT_DTI_IN	= (int)PALETT_SCR.DATA_IN,		// 数値入力
		CT_DTI_OUT	= (int)PALETT_SCR.DATA_OUT,		// 数値出力
		CT_SYSTEM	= (int)PALETT_SCR.SYSDEV		// システム
	}
}
