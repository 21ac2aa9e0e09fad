namespace PltSim
{	public struct DIGITAL_ITM
	{	public short	sDevKnd;				//デバイスの種類	数値
		/// <summary>
		/// The first ten fields, plus iDevNmb and iDevBit, match DIGTAL_DSPBUF by name and type.
		/// </summary>
		public string	strDgDevNmb;		//デバイスＮｏ		表示用 11.08
		public string	strDigitalName;	//デバイス名			11.08
		public string	strDgTagName;		//TAG名					文字数検査のみ
		public short	sGrpNmb;				//表示上のｸﾞﾙｰﾌﾟNo	数値
		public string	strProperty;		//プロパティ			11.08
		public int		iImgNmb;				//イメージ番号		数値
		public short	sDigitalType;		//型式					数値	1-16
		public short	sActType;			//動き					数値
		public short	sCuplNmb;			//連動数				数値	00-30
		public int		iYob1;				//予約																0
		public int		iYob2;				//予約																0
		public int		iYob3;				//予約																0
		public int		iYob4;				//予約																0
		public int		iYob5;				//予約																0
		public int		iDevNmb;				//デバイスＮｏ		set()	数値	0-2000
		public int		iDevBit;				//デバイス・ビット番号 	数値	0-99
		public ushort	usBitPat;			//ビット有効パターン	数値	0-99 CfXの型0パターンと同じ
	}
}
