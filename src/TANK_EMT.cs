/*
 * Parameters and run-time state of one tank control block. The setup fields give up to two input
 * devices and one output device, a curve type with rising and falling point sets or a data file,
 * step times, and upper and lower levels. The remaining fields track the current step, the output
 * value as int and double, the current and previous inputs, start and last-processing times, run
 * flags, and paired A/B coefficients for the rising and falling directions.
 */
using System;

namespace PltSim
{
	/// <summary>
	/// NONE is 0, so an unset TANK_PARAM value reads as NONE.
	/// </summary>
	public enum TANK_PARAM
	{	NONE=0,
		UP=1,
		DOWN=2,
		UP_DOWN=3,
		ON_UP=4,
		OFF_UP=5,
		LINE=6,
		FOLD=7,
		DATA_FILE=8,
		KOGYO_TANI=9,
		DIGI_DATA=10
	}

	public struct TANK_EMT
	{	public short	sCtrlBlkType;			//制御ブロック種別
		public short	sBlkSeqNmb;				//ブロック連番
		public short	sCtrlNmbInBlck;			//ブロック内番号
		public string	strCtrlBlkName;			//制御ブロック名
		public string	strCtrlExplant;			//説明
		public short	sBaseAct;
		public short	sInputQty;
		public short	sMode;
		public short	sInDevKnd1;
		public int		iInDevNmb1;
		public int		iInDevBit1;
		public short	sInDevKnd2;
		public int		iInDevNmb2;
		public int		iInDevBit2;
		public short	sOutDevKnd;
		public int		iOutDevNmb;
		public int		iOutDevBit;
		public short	sCurveType;
		public string	strDataFileName;
		public short	sDataType;
		public short[]	sStepTime;
		public short	sUnit;
		public bool		bRepat;
		/// <summary>
		/// These point arrays, like the other array fields, are null until assigned, and copies of
		/// the struct share them.
		/// </summary>
		public int[]	iUpXData;
		public int[]	iUpYData;
		public int[]	iDwnXData;
		public int[]	iDwnYData;
		public int		iImgNmb;
		public int		iUpGrfTimeUnit;
		public int		iDwnGrfTimeUnit;
		public int		iUpperLevel;
		public int		iLowerLevel;
		public CTRL_BLK_DEV[]	SwitchDev;
		public short	sExeTime;
		public int[]	iVariData;
		public int		iDataQty;
		public int		iNowStep;
		public int		iPlaySetp;
		public int		iOutVal;
		public double	dOutVal;
		public short	sInput1;
		public short	sInput2;
		public short	sInputBef1;
		public short	sInputBef2;
		public DateTime	dtStartTime;
		public TimeSpan	tSpanPass;
		public DateTime	dtBefProcTime;
		public bool		bRun;
		public bool		bJustRun;
		public double	dUpA1;
		public double	dUpB1;
		public double	dUpA2;
		public double	dUpB2;
		public double	dDwnA1;
		public double	dDwnB1;
		public double	dDwnA2;
		public double	dDwnB2;
	}
}
