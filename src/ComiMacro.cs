/*
 * Holds the command codes used when a move file is read, each cast to short from the ACT_COMMD
 * number of the same command, and, for the commands that carry data, how many integer values
 * follow the code. Because every code comes from ACT_COMMD, these constants always hold the same
 * numbers as COMD and CCommDef.ACT_COMD. Codes and counts are paired only by name: IN_CMD goes
 * with IN_CMD_QTY, A_UP with A_UP_CMD_QTY, and so on.
 */
namespace PltSim
{
	// 動作ファイル読込の命令コード（番号は ACT_COMMD と同じ）と、各命令の後に続く整数データ数
	public static class ComiMacro
	{
		/// <summary>
		/// L_END is also the number of CCommDef.ACT_COMD.CMD_NONE, the empty editor cell.
		/// </summary>
		public const short NO_USE			= (short)ACT_COMMD.L_END;		// 該当なし
		public const short IN_CMD			= (short)ACT_COMMD.IN;
		public const short OUT_CMD			= (short)ACT_COMMD.OUT;
		public const short ON_TIME_CMD		= (short)ACT_COMMD.TIM_ON;
		public const short OFF_TIME_CMD		= (short)ACT_COMMD.TIM_OFF;
		public const short PULSE_GEN_CMD	= (short)ACT_COMMD.PULSE;
		public const short A_IN_CMD			= (short)ACT_COMMD.ANG_IN;
		public const short A_OUT_CMD		= (short)ACT_COMMD.ANG_OUT;
		public const short SET_VAL_CMD		= (short)ACT_COMMD.SET_VAL;
		public const short ADD				= (short)ACT_COMMD.ADD;
		public const short SUB				= (short)ACT_COMMD.SUB;
		public const short MULT				= (short)ACT_COMMD.MULT;
		public const short DIV				= (short)ACT_COMMD.DIV;
		public const short EQUAL			= (short)ACT_COMMD.EQUAL;
		public const short BIG				= (short)ACT_COMMD.BIG;
		public const short SMALL			= (short)ACT_COMMD.SMALL;
		public const short EQ_BIG			= (short)ACT_COMMD.EQ_BIG;
		public const short EQ_SMALL			= (short)ACT_COMMD.EQ_SMALL;
		public const short A_UP				= (short)ACT_COMMD.ANG_UP;
		public const short A_DWN			= (short)ACT_COMMD.ANG_DWN;
		public const short C_UP_CMD			= (short)ACT_COMMD.COUNT_UP;
		public const short C_DWN_CMD		= (short)ACT_COMMD.COUNT_DWN;
		public const short NOP				= (short)ACT_COMMD.NOP;
		public const short NOT				= (short)ACT_COMMD.NOT;
		public const short RISE				= (short)ACT_COMMD.RISE_ED;
		public const short NEXT_CMD			= (short)ACT_COMMD.NEXT;
		public const short NEXT_LF_CMD		= (short)ACT_COMMD.NEXT_LFCMD;
		public const short AND_ST			= (short)ACT_COMMD.AND_ST;
		public const short AND				= (short)ACT_COMMD.AND;
		public const short AND_END			= (short)ACT_COMMD.AND_END;
		public const short OR_ST			= (short)ACT_COMMD.OR_ST;
		public const short OR				= (short)ACT_COMMD.OR;
		public const short OR_END			= (short)ACT_COMMD.OR_END;
		public const short MACRO			= (short)ACT_COMMD.MACRO;
		public const short CTRL				= (short)ACT_COMMD.CTRL_BLK;

		// データ数（CMoveText の *_Text が共通部の後に書く数）
		public const int NO_QTY				= 0;
		public const int IN_CMD_QTY			= 5;		// 種別,番号,ビット,ON/OFF,保持
		public const int OUT_CMD_QTY		= 5;
		/// <summary>
		/// Three of the six slots are the '-' places in the layout above, so the timer number is
		/// the sixth value, not the fourth.
		/// </summary>
		public const int ON_TIME_CMD_QTY	= 6;		// 時間,-,単位,-,-,タイマ番号
		public const int OFF_TIME_CMD_QTY	= 6;
		public const int PULSE_GEN_CMD_QTY	= 2;		// ON時間,OFF時間
		public const int A_IN_CMD_QTY		= 3;		// 種別,番号,ビット
		public const int A_OUT_CMD_QTY		= 3;
		public const int SET_VAL_CMD_QTY	= 1;		// 設定値（実数）
		public const int A_UP_CMD_QTY		= 9;		// 定数A,Bの後
		public const int A_DWN_CMD_QTY		= 9;
		public const int C_UP_CMD_QTY		= 4;		// 種別,番号,ビット,増減値
		public const int C_DWN_CMD_QTY		= 4;
		/// <summary>
		/// AND and OR blocks carry one value only on their start code. AND, OR, AND_END, OR_END,
		/// NOT, RISE, NEXT and NOP have no count here; NO_QTY is the zero count.
		/// </summary>
		public const int AND_ST_CMD_QTY		= 1;		// カップル番号
		public const int OR_ST_CMD_QTY		= 1;
		/// <summary>
		/// CTRL_CMD_QTY below is also two values.
		/// </summary>
		public const int MACRO_CMD_QTY		= 2;		// マクロ番号,リンク番号
		public const int CTRL_CMD_QTY		= 2;
	}
}
