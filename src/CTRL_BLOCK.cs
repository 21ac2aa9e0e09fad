using System;

namespace PltSim
{
	/// <summary>
	/// NO_DEF is zero, so a default-initialized block type means no block defined.
	/// </summary>
	public enum CTRL_BLCK_EMT
	{	NO_DEF=0,
		TANK=1,
		SFT_REG=2,
		TRNS=3,
		UD_CNT=4
	}

	public struct CTRLBLK_INOUT_DEV
	{	public short	sDevKind;			//デバイスの種類
		/// <summary>
		/// The display text and the numeric iDevNmb describe the same device and must be kept in
		/// step.
		/// </summary>
		public string	strDevNmb;			//デバイスNo 表示用
		public int		iDevNmb;				//デバイスNo
		public int		iDevBit;				//ビット番号
		public double	dConstA;				//換算係数A
		public double	dConstB;				//換算係数B
		public char		cInOut;				//入出力の別
		public short	sAnalogType;		//アナログ種別
		public short	sDp;					//小数点位置
	}

	/// <summary>
	/// sCtrlBlkType holds a CTRL_BLCK_EMT value stored as short.
	/// </summary>
	public struct CTRL_ADMIN
	{	public short	sCtrlBlkType;		//制御ブロック種別
		public short	sCtrlNmbInBlck;		//ブロック内番号
		public string	strCtrlBlkFile;		//制御ブロックファイル
	}

	public struct CTRL_BLK_DEV
	{	public short	sDevKind;			//デバイスの種類
		public string	strDevNmb;			//デバイスNo
		public short	sOnVal;				//ON設定値
		public short	sOffVal;				//OFF設定値
		public ushort	usOnTime;			//ON保持時間
		public DateTime	dtSwStartTime;		//スイッチ開始時刻
		public short	sBefOut;				//前回出力
		public short	sDoInhi;				//禁止
	}

	public struct CTRL_LIST
	{	public string	strCtrlBlkName;		//制御ブロック名
		public string	strCtrlExplant;		//説明
		public string	strBaseName;		//元の名称
		public int		iImgNmb;				//イメージ番号
		public short	sCtrlBlkType;		//制御ブロック種別
		public short	sCtrlNmbInBlck;		//ブロック内番号
	}
}
