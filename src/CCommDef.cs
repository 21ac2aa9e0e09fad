namespace PltSim
{
	// 模擬動作編集の共通定義
	public static class CCommDef
	{
		// 編集セルの命令コード（保存値 sActComd、番号は ACT_COMMD と同じ）
		public enum ACT_COMD
		{
			CMD_NONE			= (int)ACT_COMMD.L_END,		// 空き
			CMD_IN				= (int)ACT_COMMD.IN,		// 入力
			CMD_OUT				= (int)ACT_COMMD.OUT,		// 出力
			CMD_TIMER			= (int)ACT_COMMD.TIM_ON,	// オンディレータイマ
			CMD_SP2TIMER		= (int)ACT_COMMD.TIM_OFF,	// オフディレータイマ
			CMD_PLSTMR			= (int)ACT_COMMD.PULSE,		// パルス発生
			CMD_DATAIN			= (int)ACT_COMMD.ANG_IN,	// データ入力
			CMD_DATAOUT			= (int)ACT_COMMD.ANG_OUT,	// データ出力
			CMD_IMDVAL			= (int)ACT_COMMD.SET_VAL,	// 値設定
			CMD_LINEUPDOWN		= (int)ACT_COMMD.ANG_UP,	// ライン上昇
			CMD_PERLINEUPDOWN	= (int)ACT_COMMD.ANG_DWN,	// ライン下降
			CMD_UPDOWN			= (int)ACT_COMMD.COUNT_UP,	// アップカウント
			CMD_PERUPDOWN		= (int)ACT_COMMD.COUNT_DWN,	// ダウンカウント
			CMD_ANDSTR			= (int)ACT_COMMD.AND_ST,	// AND開始
			CMD_ANDSTR_I		= (int)ACT_COMMD.AND,		// AND入力（途中）
			CMD_ANDSTR_D		= (int)ACT_COMMD.AND_END,	// AND終了
			CMD_ORSTR			= (int)ACT_COMMD.OR_ST,		// OR開始
			CMD_ORSTR_I			= (int)ACT_COMMD.OR,		// OR入力（途中）
			CMD_ORSTR_D			= (int)ACT_COMMD.OR_END,	// OR終了
			CMD_ADD				= (int)ACT_COMMD.ADD,		// ＋演算
			CMD_SUB				= (int)ACT_COMMD.SUB,		// －演算
			CMD_MUL				= (int)ACT_COMMD.MULT,		// ＊演算
			CMD_DIV				= (int)ACT_COMMD.DIV,		// ／演算
			CMD_EQ				= (int)ACT_COMMD.EQUAL,		// ＝比較
			CMD_GRT				= (int)ACT_COMMD.BIG,		// ＞比較
			CMD_LESS			= (int)ACT_COMMD.SMALL,		// ＜比較
			CMD_GRT_EQ			= (int)ACT_COMMD.EQ_BIG,	// ＞＝比較
			CMD_LESS_EQ			= (int)ACT_COMMD.EQ_SMALL,	// ＜＝比較
			CMD_MACRO			= (int)ACT_COMMD.MACRO,		// マクロ
			CMD_CTRLBLOCK		= (int)ACT_COMMD.CTRL_BLK,	// 制御ブロック
			CMD_NOP				= (int)ACT_COMMD.NOP,		// 演算なし
			CMD_NOT				= (int)ACT_COMMD.NOT,		// NOT
			CMD_RSE				= (int)ACT_COMMD.RISE_ED,	// 立上り
			CMD_LINKHORI		= (int)ACT_COMMD.NEXT,		// 横結線（NEXT）
			CMD_LOOPFINISH		= (int)ACT_COMMD.NEXT_LFCMD	// 改行（次の行へ続く）
		}

		// 編集セルの種別（sKind、CELL_KND と同じ）
		public enum ELEMENT_KIND
		{
			ELE_IN				= (int)CELL_KND.ACTION,		// 入出力列
			ELE_COM				= (int)CELL_KND.LINK		// 結線列
		}
	}
}
