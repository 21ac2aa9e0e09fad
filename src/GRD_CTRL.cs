/*
 * Integer settings for trend sampling and for upper and lower limits.
 */
namespace PltSim
{
    public enum GRD_CTRL
    {
        TRN_PITCH = 10,  //１０日おきにトレンドをとる
        TRN_TIME = 300,
        UPPER_LMT = 20,
        LOWWER_LMT = 20
    }
}
