namespace PltSim
{
	// AND/ORブロックの行末セル（エディタの途中セルと終了セル、番号は ACT_COMMD と同じ）
	public enum ACT_COMD_KND
	{
		AND_END			= (int)ACT_COMMD.AND,		// AND途中行の終わり（次の行へ）
		AND_END_MACRO	= (int)ACT_COMMD.AND_END,	// AND最終行の終わり（ブロック終了）
		OR_END			= (int)ACT_COMMD.OR,		// OR途中行の終わり（次の行へ）
		OR_END_MACRO	= (int)ACT_COMMD.OR_END		// OR最終行の終わり（ブロック終了）
	}
}
