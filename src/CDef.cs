namespace PltSim
{
	/// <summary>
	/// Sizes and names of the inner relay (IR) and inner memory (IM) tables,
	/// CDataBase.InnerDev_Def.
	/// </summary>
	public static class CDef
	{
		public const int INNERDEV_MAX = (int)MAX_VAL.INNER_QTY;	// 内部デバイス数
		public const char INNER_DEV_MODE = 'I';				// 入力（値取り出し）モード
		public const string INNER_DEV_IR = "IR";			// 内部リレーのアドレス頭文字
		public const string INNER_DEV_IM = "IM";			// 内部メモリのアドレス頭文字

		// InnerDev_Def の行
		public static class Inner_Device_ID
		{
			public const int IR_ID = 0;						// 内部リレー
			public const int IM_ID = 1;						// 内部メモリ
		}

		// CDataBase.iRunModeFlg の値
		public enum RunMode
		{
			MODE_NORMAL = 0									// 通常（機能設定）
		}
	}
}
