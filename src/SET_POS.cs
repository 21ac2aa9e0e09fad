namespace PltSim
{
	/// <summary>
	/// Where a device picked in CtrlCentPaletteForm goes (its cSetPos); which form opened the
	/// palette tells DMEM and DOBTAN apart.
	/// </summary>
	public enum SET_POS
	{
		ASW		= 'A',				// シフトレジスタ Ａ／スイッチ
		BSW		= 'B',				// シフトレジスタ Ｂ／スイッチ
		CPUT	= 'C',				// シフトレジスタ 出力
		DMEM	= 'D',				// シフトレジスタ 排出機
		DOBTAN	= 'D',				// タンク 入出力デバイス
		SSWTAN	= 'S'				// タンク スイッチ・センサー
	}
}
