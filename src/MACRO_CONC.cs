/*
 * Value types describing macro instances. Each MACRO_DEV_EMT carries arrays that map macro-local
 * device addresses to the real devices they are assigned to, plus per-instance memory cells with
 * timing fields. MACRO_DSP_BUF joins the local identity, names and real target into one row, and
 * MACRO_USE_SET records which macro an instance uses.
 */
using System;

namespace PltSim
{
	public struct MACRO_DEV
	{	public short	sDevKnd;				//デバイスの種類
		public int		iDevNmb;				//デバイスNo
		public int		iDevBit;				//ビット番号
		public short	sKindReal;				//割付先デバイスの種類
		public int		iDevNmbReal;			//割付先デバイスNo
		public int		iDevBitReal;			//割付先ビット番号
	}

	public struct MACRO_DEVINFO
	{	public short	sDevKnd;
		public int		iDevNmb;
		public int		iDevBit;
		public string	strIoName;				//入出力名
		public string	strExplant;				//説明
	}

	public struct MACRO_DEV_EMT
	{	public bool			bNewData;
		public string		strInstanceName;	//インスタンス名
		public MACRO_DEV[]	OutDev;
		public MACRO_DEV[]	InDev;
		/// <summary>
		/// Array fields are references, so copies of this struct share the same arrays, and a new
		/// struct leaves them null.
		/// </summary>
		public MACRO_MEM[]	DataDev;
	}

	public struct MACRO_DSP_BUF
	{	public short	sDevKnd;
		public int		iDevNmb;
		public int		iDevBit;
		public string	strIoName;
		public string	strExplant;
		public string	strDevNmbReal;
		public string	strIoNameReal;
		public short	sDevKndReal;
		public int		iDevNmbReal;
		public int		iDevBitReal;
	}

	public struct MACRO_MEM
	{	public int		iMemoData;
		public int		iOnOff;
		public int		iTimerOut;
		public DateTime	dtStartTime;
		public TimeSpan	tSpanPass;
	}

	public struct MACRO_USE_SET
	{	public string	strInstanceName;
		public int		iMacroImg;
		public int		iUseMacroNmb;
		public int		iMacroLinkDev;
	}
}
