using System;

namespace PltSim {
    //¾²²ÁîñÛ°Ù‘‚«o‚µ—p
	[Serializable]
    public class CRsumData{

        ////////////////////////////////////////////
        //	PLCƒƒ‚ƒŠ[
        public ushort[,]   usPlcMemoryRs;

    }    //ÊÞ½½¼Þ¬¸
}
