/*
 * Four device states, with OFF at 0 so a default value reads as OFF.
 */
namespace PltSim
{	public enum DEV_CND
	{	OFF=0,
		ON=1,
		KEEP=2,
		NONE=3						//デバイスの定義なし無効
	}
}
