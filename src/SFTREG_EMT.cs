/*
 * State for one shift-register control block. It holds identifying fields shared with CTRL_LIST,
 * setup values such as shift count and move time, four device arrays, and run-time fields such as
 * the stage and the previous run time.
 */
using System;

namespace PltSim
{	public struct SFTREG_EMT
	{	public short	sCtrlBlkType;			//制御ブロック種別
		public short	sBlkSeqNmb;				//ブロック連番
		public short	sCtrlNmbInBlck;			//ブロック内番号
		public string	strCtrlBlkName;			//制御ブロック名
		public string	strCtrlExplant;			//説明
		public int		iShiftQty;				//シフト数
		public int		iMoveTime;				//移動時間
		public int		iImgNmb;				//イメージ番号
		public CTRLBLK_INOUT_DEV[]	Ari_SwDev;
		public CTRLBLK_INOUT_DEV[]	Haisytsu_SwDev;
		public CTRLBLK_INOUT_DEV[]	PutDataOutDev;
		public CTRLBLK_INOUT_DEV[]	OutMechaDev;
		public ushort[]	usOutMechaDevBef;
		public short[]	sSideOutMemo;
		public short	sExeTime;
		public DateTime	dtBefExeTime;
		public int		iCtrlStge;
		public short	sStart;
		public int		iOneMoveTime;
		public int		iOneMoveTime3;
		public int		iOneMoveTime4;
		/// <summary>
		/// In a new struct these arrays are null, and copies of the struct share them.
		/// </summary>
		public short[]	sShiftRegBody;
		public ushort[]	usPutOnData;
		public int		iCountTime;
		public ushort	usBefAri_0Sw;
	}
}
