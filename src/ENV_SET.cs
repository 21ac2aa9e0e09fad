namespace PltSim
{	public struct ENV_SET
	{	public int		iPlcMaker;				//PLCメーカー
		public int		iTypeNmb;				//型式
		/// <summary>
		/// These arrays are null in a new struct and must be allocated before indexing.
		/// </summary>
		public int[,]	iInDevTop;				//入力デバイス先頭
		public int[,]	iInDevEnd;				//入力デバイス末尾
		public int[,]	iOutDevTop;				//出力デバイス先頭
		public int[,]	iOutDevEnd;				//出力デバイス末尾
		public int		iComiType;				//通信種類
		public int		iComPort;				//ポート
		public int		iBps;					//通信速度
		public string	strIpAdr;				//IPアドレス
		public int[]	iMitsuLanPalam;			//LANパラメータ
		public int[]	iOmronLanPalam;			//LANパラメータ
		public int		iSimStMode;				//シミュレーション開始モード
	}
}
