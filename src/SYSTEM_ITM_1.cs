namespace PltSim
{
	public enum SYS_FUN
	{
		NONE         =0,			//ｺﾝﾎﾟｰﾈﾝﾄなし
		TIMER_ONDL  =1,			//TON
		TIMER_OFFDL =2,			//TOF
		ADD          =3,			//ADD
		SUB          =4,			//SUB
		MULTI        =5,			//MULT
		DIVI         =6,			//DIV
		NEXT         =7,			//NEXT
		NOT			=8,			//NOT
		/// <summary>
		/// AND and OR each have start, middle and end codes, so a group runs from its _ST entry to
		/// its _EN entry.
		/// </summary>
		AND_ST		=9,			//AND開始
		AND 			=10,			//AND
		AND_EN		=11,			//AND終端
		OR_ST 		=12,			//OR開始
		OR				=13,			//OR
		OR_EN 		=14,			//OR終端
		EQUAL			=15,			//整数 a=b
		LARGE			=16,			//整数 a＞b
		SMALL			=17, 		//整数 a＜b
		EQU_LARG		=18,			//整数 a≧b
		EQU_SMALL	=19			//整数 a≦b
	}

	public enum FUNC_GRP
	{
		TIMER		=0,			//タイマ
		ARITHMET	=1,			//四則演算
		LOGICAL		=2,			//論理演算
		UPDOWN		=3,			//アップダウン
		/// <summary>
		/// MAX is the group count, not a group.
		/// </summary>
		MAX			=4
	}

	public struct SYSTEM_ITM_1
	{
		public int		iFuncNmb;			//機能番号
		public string	strName;			//名称
		public string	strExplanat;		//説明
		public short	sFuncGrp;			//機能グループ
		public int		iFuncImge;			//イメージ番号
	}
}
