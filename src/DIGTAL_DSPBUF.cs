namespace PltSim
{	public struct DIGTAL_DSPBUF
	{	public short	sDevKnd;				//デバイスの種類	数値
		public string	strDgDevNmb;		//デバイスＮｏ		表示用 11.08
		public string	strDigitalName;	//デバイス名			11.08
		public string	strDgTagName;		//TAG名					文字数検査のみ
		public short	sGrpNmb;				//表示上のｸﾞﾙｰﾌﾟNo	数値
		public string	strProperty;		//プロパティ			11.08
		public int		iImgNmb;				//イメージ番号		数値
		public short	sDigitalType;		//型式					数値	1-16
		public short	sActType;			//動き					数値
		public short	sCuplNmb;			//連動数				数値	00-30
		public string	strAnalogUnit;		//アナログ単位			表示用
		public short	sDp;					//小数点位置				数値
		public short	sOnVal;				//ON設定値				数値
		public short	sOffVal;				//OFF設定値				数値
		public ushort	usOnTime;			//ON保持時間			数値
		public short	sActComd;			//動作命令					数値
		/// <summary>
		/// blOnOff and blKeep default to false, so a new buffer shows the switch off.
		/// </summary>
		public bool		blOnOff;				//ｽｲｯﾁの現在位置			true又はfalse
		public bool		blKeep;				//スイッチout以外の保持値	true又はfalse
		/// <summary>
		/// iDevNmb and iDevBit use the same names and ranges as in DIGITAL_ITM.
		/// </summary>
		public int		iDevNmb;				//デバイスＮｏ		set()	数値	0-2000
		public int		iDevBit;				//デバイス・ビット番号 	数値	0-99
		public bool		bScrOpe;				//スクリーン操作可能等
		public bool		bMoment;				//ｽｲｯﾁ動作中			true又はfalse
		public bool		bMark;				//ｽｲｯﾁ動作中表示有無		true又はfalse
		public bool		bIconChg;			//InOutようスイッチか
	}
}
