namespace PltSim
{
	/// <summary>
	/// Mitsubishi device kinds as stored in sDevKnd (CComFunc.GetDevTopChar): the first six are
	/// rows of the PLC image; SIM is the simulator's own inner relay.
	/// </summary>
	public enum E_Dev
	{
		MD_X	= 1,						// X（入力）
		MD_Y	= 2,						// Y（出力）
		MD_M	= 3,						// M（補助リレー）
		MD_D	= 4,						// D（データレジスタ）
		MD_L	= 5,						// リンクリレー（ビット）
		MD_R	= 6,						// リンクレジスタ（ワード）
		SIM		= (int)DEVICE.INN_DEV_BIT	// 内部リレー
	}
}
