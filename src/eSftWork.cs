namespace PltSim
{
	// ソフトタイマ番号（TIMER_NAME と同じ）
	public enum eSftWork
	{
		ActionInit		= (int)TIMER_NAME.RESET_MSG,		// リセット中表示の終了
		AutoSimStart	= (int)TIMER_NAME.AUTO_SIM_AUTOST	// 擬似工程の自動開始
	}
}
