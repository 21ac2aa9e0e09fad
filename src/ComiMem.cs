namespace PltSim
{
	/// <summary>
	/// Request and access codes as CComnica hands them to the serial link, and its resend limit.
	/// </summary>
	public static class ComiMem
	{
		public const int MEM_READ     = (int)COMI_CODE.READ;	// 読み込み要求
		public const int MEM_WRITE    = (int)COMI_CODE.WRITE;	// 書込み要求
		/// <summary>
		/// The read CComnica queues right after a write (iComiOpe = 1); a later write does not cut
		/// it short.
		/// </summary>
		public const int MEM_OPE_READ = 1;						// 書込み後の読み出し
		public const int BIT_DEV      = (int)ACCESS_TYPE.BIT;	// ビットデバイス
		public const int COMI_REP_MAX = 2;						// 再送回数（COmronSio と同じ）
	}
}
