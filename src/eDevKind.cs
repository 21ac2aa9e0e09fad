namespace PltSim
{
	// シミュレーションのデバイス種別（DEVICE と同じ）
	public enum eDevKind
	{
		InnerDev	= (int)DEVICE.INN_DEV_BIT,	// 内部リレー（これより小さい種別はPLC）
		MacroIn		= (int)DEVICE.BIT_IN,		// マクロビット入力（これ以上はマクロ）
		MacroOut	= (int)DEVICE.BIT_OUT,		// マクロビット出力
		MacroGvIn	= (int)DEVICE.DATA_IN,		// マクロデータ入力
		MacroGvOut	= (int)DEVICE.DATA_OUT		// マクロデータ出力
	}
}
