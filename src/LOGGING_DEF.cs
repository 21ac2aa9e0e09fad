using System;

namespace PltSim
{
	/// <summary>
	/// Settings for one logging run; the start and stop conditions are independent, each switched
	/// on by its own flag.
	/// </summary>
	public struct LOGGING_DEF
	{	public CTRLBLK_INOUT_DEV[]	LogDev;		//ロギング対象デバイス
		public bool		bLoggingCtrl;			//ロギング制御の有無
		public int		iLogPitch;				//ロギング周期
		public bool		bStartUse;				//開始条件を使う
		public string	strStDevNmb;			//開始デバイスNo
		public bool		bStAnalog;				//開始デバイスがアナログか
		public bool		bOnStart;				//ONで開始
		public double	dStartVal;				//開始値
		public bool		bStartUpp;				//開始値以上で開始
		public bool		bStopUse;				//停止条件を使う
		public string	strStpDevNmb;			//停止デバイスNo
		public bool		bStpAnalog;				//停止デバイスがアナログか
		public bool		bOnStop;				//ONで停止
		public double	dStopVal;				//停止値
		public bool		bStopUpp;				//停止値以上で停止
		public string	strSaveFolder;			//保存フォルダ
		public string	strLogFileName;			//ログファイル名
	}

	/// <summary>
	/// Carries only the device list and interval out of LOGGING_DEF.
	/// </summary>
	public struct LOGGING_HEAD
	{	public CTRLBLK_INOUT_DEV[]	LogDev;
		public int		iLogPitch;
	}

	public struct LOG_UNIT
	{	public DateTime	dtTimeSp;				//採取時刻
		/// <summary>
		/// Holds unsigned 16-bit words, so signed or scaled values must be converted when read.
		/// </summary>
		public ushort[]	usPlcData;				//採取データ
	}
}
