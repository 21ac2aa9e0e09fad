/*
 * One schedule step: an hour and a minute paired with a settings data array.
 */
namespace PltSim
{
	public enum SCHDLE
	{	ADR_QTY = 50,
		STEP_QTY = 100
	}

	public struct SCHEDULE_DATA
	{	public ushort	usHour;				//時
		public ushort	usMinit;			//分
		public ushort[]	usSh_SetData;		//設定データ
	}
}
