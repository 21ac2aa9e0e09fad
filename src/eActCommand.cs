namespace PltSim
{
	// 擬似工程実行の命令コード（保存値 sActComd、番号は ACT_COMMD と同じ）
	public enum eActCommand
	{
		None		= -1,							// 直前命令なし（保存値にない）
		Comment		= (int)ACT_COMMD.L_END,			// 行の終わり
		In			= (int)ACT_COMMD.IN,			// 入力
		Out			= (int)ACT_COMMD.OUT,			// 出力
		OnDelay		= (int)ACT_COMMD.TIM_ON,		// オンディレー
		OffDelay	= (int)ACT_COMMD.TIM_OFF,		// オフディレー
		Up			= (int)ACT_COMMD.ANG_UP,		// ライン上昇
		Down		= (int)ACT_COMMD.ANG_DWN,		// ライン下降
		CountUp		= (int)ACT_COMMD.COUNT_UP,		// アップカウント
		CountDwn	= (int)ACT_COMMD.COUNT_DWN,		// ダウンカウント
		AnlgIn		= (int)ACT_COMMD.ANG_IN,		// アナログ入力
		AnlgOut		= (int)ACT_COMMD.ANG_OUT,		// アナログ出力
		SetVal		= (int)ACT_COMMD.SET_VAL,		// 値設定
		And			= (int)ACT_COMMD.NEXT,			// 横結線（直列のAND）
		OR_MACRO	= (int)ACT_COMMD.AND_ST,		// AND/ORブロックの入り口（AND開始）
		OR			= (int)ACT_COMMD.OR_ST,			// AND/ORブロックの入り口（OR開始）
		ArithAdd	= (int)ACT_COMMD.ADD,			// ＋演算
		ArithSub	= (int)ACT_COMMD.SUB,			// －演算
		ArithMul	= (int)ACT_COMMD.MULT,			// ＊演算
		ArithDiv	= (int)ACT_COMMD.DIV,			// ／演算
		FuncEq		= (int)ACT_COMMD.EQUAL,			// ＝比較
		FuncPlus	= (int)ACT_COMMD.BIG,			// ＞比較
		FuncMinus	= (int)ACT_COMMD.SMALL,			// ＜比較
		FuncPlusEq	= (int)ACT_COMMD.EQ_BIG,		// ＞＝比較
		FuncMinusEq	= (int)ACT_COMMD.EQ_SMALL,		// ＜＝比較
		Local		= (int)ACT_COMMD.PULSE,			// パルス
		MACRO		= (int)ACT_COMMD.MACRO,			// マクロ
		CTRL		= (int)ACT_COMMD.CTRL_BLK,		// 制御ブロック
		Interver	= (int)ACT_COMMD.NOT,			// 反転
		UpEdge		= (int)ACT_COMMD.RISE_ED,		// 立ち上がり
		_SP_SPACE1	= (int)ACT_COMMD.NEXT_LFCMD		// 改行（次の行へ続く）
	}
}
