/*
 * Maximum communication lengths, one for each combination of maker and link kind.
 */
namespace PltSim
{
	public enum MAXCONI_LEN
	//バイナリ・ＡＳＣＩＩ配列何れも半角
	{	OMRON_SIO=250,
		OMRON_LAN=500,
		MITSUBISHI_SIO=100,
		MITSUBISHI_LAN=960,
		MITSUBISHI_LAN_W=960
	}
}
