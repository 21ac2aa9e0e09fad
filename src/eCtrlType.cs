namespace PltSim
{
	// 制御ブロック種別（iUseMacroNmb、CTRL_BLCK_EMT と同じ）
	public enum eCtrlType
	{
		TANK	= (int)CTRL_BLCK_EMT.TANK,		// タンク
		SFT_3	= (int)CTRL_BLCK_EMT.SFT_REG		// シフトレジスタ
	}
}
