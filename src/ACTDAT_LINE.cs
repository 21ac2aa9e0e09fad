namespace PltSim
{
	// ライン上昇・下降、カウンタの iActOpeData 番号
	// 0～7 は設定画面が書く（LinearUpDownForm、UpDownCntSetForm）、8～14 は実行中の作業域
	public enum ACTDAT_LINE
	{
		DEVKND		= 0,		// デバイス種別
		DEVNMB		= 1,		// デバイス番号
		CON_A3		= 3,		// カウンタ増減値
		WORK1		= 8,		// 開始時の値
		WORK2		= 9,		// データの型
		WK3			= 10,		// 開始時の工業値
		WORK4		= 11,		// 小数点
		WORK6		= 12,		// 前回の条件
		WORK7		= 13,		// 上限
		WORK8		= 14		// 下限
	}
}
