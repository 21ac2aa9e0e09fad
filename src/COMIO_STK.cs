namespace PltSim
{
	public struct COMI_CMND
	{
		public int	iComiComnd;			//Comiテスト命令コード PLC型式ごと
		public int	iComiOpe;				//強制・安全モードの別
	}

	public struct COMI_DEF
	{
		public short	sDevKnd;				//デバイスの種類
		public int		iStartDevAdr;		//開始アドレス
		public int		iEndDevAdr;			//終了アドレス
		public short	sAccessType;		//アクセス種別
	}

	/// <summary>
	/// One value to write to one device address, with the bit number and access type kept
	/// alongside.
	/// </summary>
	public struct WRT_DEV
	{
		public short	sDevKnd;				//デバイスの種類
		public int		iDevAdr;				//デバイスアドレス
		public int		iDevBit;				//ビット番号
		public ushort	usVal;				//書込み値
		public short	sAcceType;			//アクセス種別
	}
}
