namespace PltSim
{
	// 動作ファイル書出しの命令コード（保存値 sActComd、番号は ACT_COMMD と同じ）
	public enum COMD
	{
		INCON			= (int)ACT_COMMD.IN,		// 入力反応
		OUTCON			= (int)ACT_COMMD.OUT,		// 出力
		ONTIMER			= (int)ACT_COMMD.TIM_ON,	// オンディレータイマ
		OFFTIMER		= (int)ACT_COMMD.TIM_OFF,	// オフディレータイマ
		PULSEGEN		= (int)ACT_COMMD.PULSE,		// パルス
		NOP				= (int)ACT_COMMD.NOP,		// 結線なし
		ANGINCON		= (int)ACT_COMMD.ANG_IN,	// アナログ入力反応
		ANGOUTCON		= (int)ACT_COMMD.ANG_OUT,	// アナログ出力
		SETVAL			= (int)ACT_COMMD.SET_VAL,	// アナログ値設定
		ADD				= (int)ACT_COMMD.ADD,		// 足し算
		SUB				= (int)ACT_COMMD.SUB,		// 引き算
		MULT			= (int)ACT_COMMD.MULT,		// 掛け算
		DIV				= (int)ACT_COMMD.DIV,		// 割り算
		EQUAL			= (int)ACT_COMMD.EQUAL,		// 等しい
		BIG				= (int)ACT_COMMD.BIG,		// 大きい
		SMALL			= (int)ACT_COMMD.SMALL,		// 小さい
		EQUBIG			= (int)ACT_COMMD.EQ_BIG,	// 以上
		EQUSMALL		= (int)ACT_COMMD.EQ_SMALL,	// 以下
		ANGUP			= (int)ACT_COMMD.ANG_UP,	// アナログアップ
		ANGDOWN			= (int)ACT_COMMD.ANG_DWN,	// アナログダウン
		CNTUP			= (int)ACT_COMMD.COUNT_UP,	// カウントアップ
		CNTDOWN			= (int)ACT_COMMD.COUNT_DWN,	// カウントダウン
		NOT				= (int)ACT_COMMD.NOT,		// NOT
		RISE			= (int)ACT_COMMD.RISE_ED,	// 立上り
		NEXT			= (int)ACT_COMMD.NEXT,		// ネクスト（横結線）
		NEXTLF			= (int)ACT_COMMD.NEXT_LFCMD,	// 改行
		ANDST			= (int)ACT_COMMD.AND_ST,	// 直列演算スタート
		AND				= (int)ACT_COMMD.AND,		// 直列演算
		ANDEND			= (int)ACT_COMMD.AND_END,	// 直列演算終了
		ORST			= (int)ACT_COMMD.OR_ST,		// 並列演算スタート
		OR				= (int)ACT_COMMD.OR,		// 並列演算
		OREND			= (int)ACT_COMMD.OR_END,	// 並列演算終了
		MACRO_CALL		= (int)ACT_COMMD.MACRO,		// マクロ
		CONTROLBLOCK	= (int)ACT_COMMD.CTRL_BLK	// 制御ブロック
	}
}
