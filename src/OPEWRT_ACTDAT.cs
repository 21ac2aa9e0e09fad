namespace PltSim
{
	// タイマ・パルスの iActOpeData 番号
	// 0～2 と 5 は設定画面が書く（DelayTimerForm、PulseEmtForm）、6～10 は実行中の作業域
	public enum OPEWRT_ACTDAT
	{
		SCAN_INPUT2		= 0,		// 設定時間（秒）
		WKAREA_NOW		= 5,		// マクロ内タイマ番号
		SCAN_INPUT1		= 6,		// 前回の条件
		WR_SCAN			= 7,		// タイマ出力
		WR_SCAN1		= 8,		// パルス出力
		RD_SCAN1		= 9,		// パルス経過秒
		DEGREE			= 10		// タイマ経過秒
	}
}
