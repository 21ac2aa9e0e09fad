/*
 * Keeps an image of PLC memory as six rows, one per device kind (row sDevKnd - 1), indexed by
 * address minus that kind's lowest configured address. DevTopEndSet must run before
 * PlcImgMemorySet, because it computes the address ranges and the row length iDevMemLen that the
 * arrays are sized by. The Omron and Mitsubishi parsers store reply data into usPlcMemory and
 * reset the lock flags of the words they store. A read cycle is bracketed by PlcMemrySave and
 * PlcMemoryChgSet, which XORs new words against saved ones to build change flags. Henka_FlagCopy
 * then moves those flags into display copies, which GetDevCnd and GetAnalog read.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using System.Runtime.InteropServices;

namespace PltSim {
    // Common‚à“¯Žž‚É—˜—p —ÝŒË—½‚Ì‹æX‚Ý‚ÍiDataBase‚Å—˜—p
    public class CPlcImg {


        CComFunc ComFuncPlc;
        /// <summary>
        /// Set by InstanceSet. GetDevCnd reads its simulation arrays for the SIM kind, so
        /// InstanceSet must come before such calls.
        /// </summary>
        CAutoSim AutoSimPlc;

        ////////////////////////////////////////////
        //	ˆ—’âŽ~‚Ì‚Æ‚«‚Ì‚øŽžŠm”F—pî•ñB‚P“x¯°Ä‚Ì‚Æ‚«‚ÉŒ»ú‚Ì‚`î•ñ‚ð‚Â‚Ý
        //	·ˆú­‘•œ‹ŽžƒZƒg
        //	

        //PLCƒƒ‚ƒŠ[
        public ushort[,] usPlcMemory;

        //PLCƒƒ‚ƒŠ[Backupƒ[
        public ushort[,] usPlcMemory_Sv;

        //PLCŠÔÔÝ¸Î›°ÀÝ¸ÄÞ 0—p0:’n1:Word2:’n”½“]3:¯Ä­¯Ä‚x’n4:¯Ä­¯Ä‚“•Ï‚x5:•Ï‚™6:•Ï‚œ’n7:•Ï‚œ’n”½“]8:•Ï‚œ’n¯Ä­¯Ä‚x 9:’n‚x 10:’n‚«‚™
        public ushort[,] usPlcWordFlg;
        /// <summary>
        /// Per-word XOR of new and saved contents from the latest PlcMemoryChgSet; each call
        /// overwrites it.
        /// </summary>
        public ushort[,] usPlcBitChg;
        /// <summary>
        /// Bits ORed in by OneShortDevSet for configured one-shot inputs; nothing in this class
        /// clears them.
        /// </summary>
        public ushort[,] usOnshotOpe;

        #region ### Lock flags ###
        ////////////////////////////////////////
        //ˆ—’âŽ~ŒãBƒƒ‚ƒŠ[‚ð’~‚ÞÛˆÈ~s‚í‚È‚¢
        //ˆ—’âŽ~‰ðœ‚Ü‚Åƒƒ‚ƒŠ[‚Ì•Ï‰»‚²‚Æ‚É·ËÀŽZ•t‹ß‚©‚ç½Ù¯Ä‚³‚ê‚é
        //¨sVˆú‚ÌÌ¯¸Ú×°ŠÇ—’†ŠOˆÚÚ°Ì·Ý‚É

        //_‚Qœ‹…¿‘•ý×°ž˜_O_’n_O_‰__O_•Ï_O_’u_O_’n’u_O_œˆ ”½‰f_O_ž  óí½°·Ý­°Ù
        //_‚Qœ‹…¿‘•ý×°ž˜_O_­ù_O_’n_O_’n_O_“ü_O__’n_O_Ù½Ä  ”½‰f_O_ž  ËÀ¯¼Ý¸½¯¼Ò
        //®®¯È¸•Ï‰»“_¯Ä­
        public ushort[,] usPlcWordFlgLock;
        /// <summary>
        /// Each word stored from a reply gets 0 in both lock arrays, except in the Mitsubishi
        /// binary word parser, which resets only usPlcWordFlgLock.
        /// </summary>
        public ushort[,] usPlcBitFlgLock;
        #endregion

        //ˆ—’âŽ~‚É‚¨‚¢‚Ä‚àˆÛ“_•ñ‚³‚¹‚é‚½‚ß‚É‹«ŠE‚ð”»’f•ƒZƒbƒgB
        //ÏÆ½Ì¸Û°Ù•t‹ß‚É‚È‚Á‚½ÌÙÄÞ°Ä²??
        public int[] iDevTopAdr;
        /// <summary>
        /// Highest configured address per kind; the Omron parsers stop storing past it.
        /// </summary>
        public int[] iDevEndAdr;

        /// <summary>
        /// Span end - top + 1 per kind, or 0 for a kind with no configured range.
        /// </summary>
        public int[] iPlcDevMax;

        /// <summary>
        /// Largest span over all kinds. Every row gets this length, so shorter kinds leave the tail
        /// of their row unused.
        /// </summary>
        public int iDevMemLen;

        /// <summary>
        /// Set by PlcMemoryChgSet when any word changed; nothing in this class clears it.
        /// </summary>
        public bool bHenka;
        /// <summary>
        /// Display copies filled by Henka_FlagCopy and cleared by HyoujiHenka_FlagClear. GetDevCnd
        /// and GetAnalog report changes from these, not from the live flags.
        /// </summary>
        public ushort[,]    usPlcWordFlgDsp;
        public ushort[,]    usPlcBitChgDsp;

        public bool bPlcImg_FukkiReq1;//€ë°ÑÒ°˜sâÃ¯¨‚É¯Ã°ÝºÏÒ
        /// <summary>
        /// PlcMemoryChgSet hands this request on by clearing it and setting bPlcImg_FukkiReq3.
        /// </summary>
        public bool bPlcImg_FukkiReq2;//ï§¬°—pÓÀÅðì¬
        public bool bPlcImg_FukkiReq3;//ï§¬°—pÓÀ¯Ä­

        /// <summary>
        /// Overlays an int, a ushort and eight bytes at shared offsets, so bytes written into
        /// byByteData0 and byByteData1 read back as usData. On a little-endian platform byByteData0
        /// is the low byte.
        /// </summary>
        [StructLayout(LayoutKind.Explicit)]
        struct BYTE_XHG{

            [FieldOffset(0)]
            public int iData;
            [FieldOffset(0)]
            public ushort usData;

            [FieldOffset(0)]
            public byte byByteData0;
            [FieldOffset(1)]
            public byte byByteData1;
            [FieldOffset(2)]
            public byte byByteData2;
            [FieldOffset(3)]
            public byte byByteData3;
            [FieldOffset(4)]
            public byte byByteData4;
            [FieldOffset(5)]
            public byte byByteData5;
            [FieldOffset(6)]
            public byte byByteData6;
            [FieldOffset(7)]
            public byte byByteData7;
        }
        /// <summary>
        /// One instance is reused by the LAN and Mitsubishi binary parsers, which write only its
        /// first two bytes.
        /// </summary>
        private BYTE_XHG ByteXhg;

        //
        //ƒRƒ“ƒXƒgƒ‰ƒNƒ^
        //
        public CPlcImg(CComFunc comfunc) {

            ComFuncPlc = comfunc;

            iDevTopAdr = new int[6];
            iDevEndAdr = new int[6];
            Array.Clear(iDevTopAdr, 0, 6);
            Array.Clear(iDevEndAdr, 0, 6);

            iPlcDevMax = new int[6];
            Array.Clear(iPlcDevMax, 0, 6);

            iDevMemLen = 0;

            bHenka = false;

            bPlcImg_FukkiReq1 = false;
            bPlcImg_FukkiReq2 = false;
            bPlcImg_FukkiReq3 = false;
        }

        // public›ñ‚É‘ÎŒ™ÏÎß²Ô½
        // áFComFuncPlc‚ªComFunc‚Ö@•ÊÛÏ¼ÓÝÀÉÝ½À°Ù
        //
        public void InstanceSet(CAutoSim autosim) {
            AutoSimPlc = autosim;
        }

        #region ### PLCƒƒ‚ƒŠ[Burm ###
        /// <summary>
        /// For each of the six kinds, finds the lowest start and highest end across 30 input and 30
        /// output range entries. An entry whose start and end are both 0 counts as unused. Example:
        /// input 100-199 and output 50-120 give top 50, end 199 and a span of 150.
        /// </summary>
        public void DevTopEndSet() {

            Array.Clear(iDevTopAdr, 0, 6);
            Array.Clear(iDevEndAdr, 0, 6);
            Array.Clear(iPlcDevMax, 0, 6);

            int i;

            //“ü—Í
            for (i = 0; i < 6; i++) {

                int j;
                // Starting at int.MaxValue lets the first used entry always lower the top; the end
                // starts at 0 for the same reason.
                int iTempDevTop = int.MaxValue;//Žæ“¾I—¹‚½‚çint.MaxValue‚ÉÄ¯Ä­‚³‚¹‚é
                int iTempDevEnd = 0x0000;
                bool bFlg = false;

                //€ê‚š
                for (j = 0; j < 30; j++) {

                    if ((CComFunc.EnvSet.iInDevTop[i, j] != 0) || (CComFunc.EnvSet.iInDevEnd[i, j] != 0)) {

                        if (iTempDevTop > CComFunc.EnvSet.iInDevTop[i, j]) {
                            iTempDevTop = CComFunc.EnvSet.iInDevTop[i, j];
                        }

                        if (iTempDevEnd < CComFunc.EnvSet.iInDevEnd[i, j]) {
                            iTempDevEnd = CComFunc.EnvSet.iInDevEnd[i, j];
                        }

                        bFlg = true;
                    }
                }

                //o—Í
                for (j = 0; j < 30; j++) {

                    if ((CComFunc.EnvSet.iOutDevTop[i, j] != 0) || (CComFunc.EnvSet.iOutDevEnd[i, j] != 0)) {

                        if (iTempDevTop > CComFunc.EnvSet.iOutDevTop[i, j]) {
                            iTempDevTop = CComFunc.EnvSet.iOutDevTop[i, j];
                        }
                        if (iTempDevEnd < CComFunc.EnvSet.iOutDevEnd[i, j]) {
                            iTempDevEnd = CComFunc.EnvSet.iOutDevEnd[i, j];
                        }
                        bFlg = true;
                    }
                }

                // Only kinds with at least one used entry get a range; the others keep the 0s from
                // the clears above.
                if (bFlg) {
                    iDevTopAdr[i] = iTempDevTop;
                    iDevEndAdr[i] = iTempDevEnd;
                    iPlcDevMax[i] = (iTempDevEnd - iTempDevTop) + 1;
                }

            }//˜A‘±ˆ—Œã

            int max = 0;
            for (i = 0; i < 6; i++) {

                if (max < iPlcDevMax[i]) {
                    max = iPlcDevMax[i];
                }
            }
            iDevMemLen = max;
        }

        //
        //PLCƒƒ‚ƒŠ[Default
        //
        public void PlcImgMemorySet() {

            //‰Šú‰»
            usPlcMemory = new ushort[6, iDevMemLen];
            // Each call replaces every array, so all memory, saved copies and flags are lost. The
            // sizes change only when DevTopEndSet has run again.
            Array.Clear(usPlcMemory, 0, 6 * iDevMemLen);

            // backup copy
            usPlcMemory_Sv = new ushort[6, iDevMemLen];
            Array.Clear(usPlcMemory_Sv, 0, 6 * iDevMemLen);

            usPlcWordFlg = new ushort[6, iDevMemLen];
            Array.Clear(usPlcWordFlg, 0, 6 * iDevMemLen);

            usPlcBitChg = new ushort[6, iDevMemLen];
            Array.Clear(usPlcBitChg, 0, 6 * iDevMemLen);

            usOnshotOpe = new ushort[6, iDevMemLen];
            Array.Clear(usOnshotOpe, 0, 6 * iDevMemLen);

            // ³†¨Àœˆú´Ý½Å~îñ
            usPlcWordFlgDsp = new ushort[6, iDevMemLen];
            Array.Clear(usPlcWordFlgDsp, 0, 6 * iDevMemLen);

            // ³†¨Àœˆú´Ý½Å~îñ
            usPlcBitChgDsp = new ushort[6, iDevMemLen];
            Array.Clear(usPlcBitChgDsp, 0, 6 * iDevMemLen);

            // ®®¯È¸ÏÓÀ
            usPlcWordFlgLock = new ushort[6, iDevMemLen];
            Array.Clear(usPlcWordFlgLock, 0, 6 * iDevMemLen);
            // ®®¯È¸ÏÓÀ
            usPlcBitFlgLock = new ushort[6, iDevMemLen];
            Array.Clear(usPlcBitFlgLock, 0, 6 * iDevMemLen);
        }
        #endregion

        #region ### OMRON ###
        //
        //ƒƒ‚ƒŠ[Ý¸Ä  ‘—M‚³‚ê‚½îñƒ|ƒ“,‚P,‚Q,‚R’lŒ‚·
        //
        public void Omron_MemSet(COMI_DEF ComiDefPt, char[] cRecvData) {

            // sDevKnd selects row sDevKnd - 1, so it must be 1 to 6. The offset is the start
            // address minus the kind's top, e.g. top 100 and start 110 give offset 10.
            int iDevTop = iDevTopAdr[ComiDefPt.sDevKnd - 1];
            int iDevEnd = iDevEndAdr[ComiDefPt.sDevKnd - 1];
            int iDevPnt = ComiDefPt.iStartDevAdr - iDevTop;

            int i, j;

            //PLCƒƒ‚ƒŠ[Ø°½²½Ž¯¶	
            int iCount = ComiDefPt.iEndDevAdr - ComiDefPt.iStartDevAdr + 1;

            //012345ð7‘—M‚³‚ê‚Ä‚­‚éN
            //_0_0_4_4_1_1_‰_1_0_¶d_Ù°Ëß_0_0_B_4_0_1_A_3_4_‹_1_3_‰_0_6_¶d_Ù°Ëß
            //®-‰æ–Ê•\¦•ª
            //character‰PÚÌß‰»

            //ÒÔ¨ß‚â‚à‘€ì‚ðVô¯Ä°Ì´ÝÁ½

            i = 0;	//ÒÔ¨ßÌ×°Ú°Ý
            // Word data in the reply starts at character 23, four hex digits per word. Three words
            // come from characters 23-26, 27-30 and 31-34.
            j = 23;
            //Gj[ŽóM=\•óí½°Ççx
            while (i < iCount) {

                //SÙ°‰PÚ—pêŽZ
                if ((iDevTop + iDevPnt) > iDevEnd) {
                    // Stops once the address passes the kind's configured end, even if the request
                    // covered more words.
                    break;
                }

                //¯À¨ÌƒfƒoƒCƒX‚Í‚S“_Fix
                usPlcMemory[ComiDefPt.sDevKnd - 1, iDevPnt] =
                        HexAsciToBin(cRecvData[j], cRecvData[j + 1], cRecvData[j + 2], cRecvData[j + 3]);

                usPlcWordFlgLock[ComiDefPt.sDevKnd - 1, iDevPnt] = 0;
                usPlcBitFlgLock[ComiDefPt.sDevKnd - 1, iDevPnt] = 0;

                i++;
                j += 4;
                iDevPnt++;
            }
        }

        //
        //ƒƒ‚ƒŠ[Ý¸Ä  ‘—M‚³‚ê‚½îñƒ|ƒ“,‚P,‚Q,‚R’lŒ‚·
        //
        public void Omron_MemSetLan(COMI_DEF ComiDefPt, byte[] byRecvData, int iAnsPos) {

            // Binary variant: the data starts at iAnsPos with two bytes per word, the first byte
            // high.
            int iDevTop = iDevTopAdr[ComiDefPt.sDevKnd - 1];
            int iDevEnd = iDevEndAdr[ComiDefPt.sDevKnd - 1];
            int iDevPnt = ComiDefPt.iStartDevAdr - iDevTop;

            //PLCƒƒ‚ƒŠ[Ø°½²½Ž¯¶	
            int iCount = ComiDefPt.iEndDevAdr - ComiDefPt.iStartDevAdr + 1;
 
            int i, j;

            //®-‰æ–Ê•\¦•ª
            //character‰PÚÌß‰»

            //ÒÔ¨ß‚â‚à‘€ì‚ðVô¯Ä°Ì´ÝÁ½

            i = j = 0;	//ÒÔ¨ßÌ×°Ú°Ý
            //Gj[ŽóM=\•óí½°Ççx
            while (i < iCount) {

                //SÙ°‰PÚ—pêŽZ
                if ((iDevTop + iDevPnt) > iDevEnd) {
                    break;
                }

                //¯À¨ÌƒfƒoƒCƒX‚Í‚S“_Fix

                ByteXhg.byByteData1 = byRecvData[iAnsPos + (j)];
                // The first byte goes into the high half, so bytes 0x12 and 0x34 yield 0x1234.
                ByteXhg.byByteData0 = byRecvData[iAnsPos + (j + 1)];

                usPlcMemory[ComiDefPt.sDevKnd - 1, iDevPnt] = ByteXhg.usData;


                usPlcWordFlgLock[ComiDefPt.sDevKnd - 1, iDevPnt] = 0;
                usPlcBitFlgLock[ComiDefPt.sDevKnd - 1, iDevPnt] = 0;

                i++;
                j += 2;
                iDevPnt++;
            }
        }
        //
        //@‰_•`Àó‚¯ÛÌÝ¸ÄÞÌî•ñ•ÏŠ·
        //
        private ushort HexAsciToBin(char cHexAsc1, char cHexAsc2, char cHexAsc3, char cHexAsc4) {

            int i;
            int j;
            int k;
            int l;
            //  char ‘ã“ü­Ü«Â¹
            i = (int)Asc2Bin(cHexAsc1);
            j = (int)Asc2Bin(cHexAsc2) * 0x100;
            k = (int)Asc2Bin(cHexAsc3) * 0x10;
            l = (int)Asc2Bin(cHexAsc4);

            // The four digits are weighted by 0x1000, 0x100, 0x10 and 1. "12AF" gives 0x1000 +
            // 0x200 + 0xA0 + 0xF = 0x12AF.
            return ((ushort)(i * 0x1000 + j + k + l));

        }
        //
        //Çfl›‹'0‚Q‚¸‚Â‚Ù‚®‚·
        //
        private int Asc2Bin(char cChrNmb) {

            int i;

            // Characters up to '9' map by subtracting '0'. Others are taken relative to 'A', so
            // uppercase 'A' to 'F' give 10 to 15.
            if (cChrNmb <= '9') {
                i = cChrNmb - 0x30;
            } else {
                i = (cChrNmb - 'A') + 0x0a; //16i”‚  Êü°¿‹¿hÅ eÜ»
            }
            return i;
        }
        #endregion


        #region ### Àš„Žš­³†¨Ô©» ###
        //
        //@_¸ÄÞ®°½ÄÙ-²¯Ä°Ì´Ý--“Iü½°Ò°¯Ä­º„Ã¯¨¼Þ¿²Ý
        // _I“ü—ÍæîññÃ°Ã×°u“ü—ÍŠÇ—”­¶ˆ—v‚ÉgpB
        public bool GetDevCnd(short sDevKnd, int iDevNmb, int iDevBit, out int iOnOff) {

            // Reports a bit's state in iOnOff and returns whether it changed. For the SIM kind it
            // compares bit 0 of AutoSimPlc's current and saved simulation words at index iDevNmb,
            // with no offset applied. For other kinds it reads the bit selected by
            // ComFuncPlc.usBitPat[iDevBit] from usPlcMemory.
            int iInDevNmb;
            int iTmp;

            if (sDevKnd != (short)E_Dev.SIM) {

                // îñ‚ÍÏÃ¯¸ÄÚÑ°ÊÞ¸ÄÚ³†¨ŒŸõÓÀÅð»²½Ä§½Ì¯Äš­³†¨Ô©»Göîñ‚ç‚±‚±^

                //ÏÚÌ¨ÄÞÚÚÐÃ°½²½Ä§½Ì¯Ä¯Ä­ÞÚÃÞÝ
                iInDevNmb = iDevNmb - iDevTopAdr[sDevKnd - 1];

                // The address must lie inside the kind's configured range. With top 200, address
                // 205 reads offset 5.
                ushort usTmpNmb = usPlcMemory[sDevKnd - 1, iInDevNmb];

                if ((usTmpNmb & ComFuncPlc.usBitPat[iDevBit]) != 0) {
                    iOnOff = 1;
                } else {
                    iOnOff = 0;
                }

                usTmpNmb = usPlcBitChgDsp[sDevKnd - 1, iInDevNmb];

                bool bBff;

                if ((usTmpNmb & ComFuncPlc.usBitPat[iDevBit]) != 0) {
                    bBff = true;
                } else {
                    bBff = false;
                }

                // Bit 0 of the display word flag is set for any change in the word. A change in
                // any one bit therefore makes this return true for every bit of that word.
                if ((usPlcWordFlgDsp[sDevKnd - 1, iInDevNmb] & 0x0001) != 0) {
                    bBff = true;
                }

                return bBff;

            } else {

                // ¾†ÏÁ­³†¨
                //ÏÚÌ¨ÄÞÚÚÐ³†¨ÃÞÝ“¯Žž‚¾‚©
                iInDevNmb = iDevNmb;

                ushort usTmpNmb = AutoSimPlc.usInMemorySim[0, iInDevNmb];

                if ((usTmpNmb & 0x0001) != 0) {
                    iOnOff = 1;
                } else {
                    iOnOff = 0;
                }

                usTmpNmb = AutoSimPlc.usInMemorySim_Sv[0,iInDevNmb];

                if ((usTmpNmb & 0x0001) != 0) {
                    iTmp = 1;
                } else {
                    iTmp = 0;
                }

                //³†¨Àœˆú´ÝÜ¸ÄÝ³‚•Ï‰»ó¯Ë ‚Ýõ•ÏŠÀ°Ý‚Èî•ñ•t‹ß½¾°Ù×°
                if (iOnOff != iTmp) {
                    return true;
                } else {
                    return false;
                }
            }
        }



        //
        //@Ì¸±ÛÌÙÆ¨³†¨Àœˆú´Ý½
        //áCONbUÍšÃ×°‚Ì¸±ÛÌÙÆ¨è³Qï½—µïß×°¸Þ‚ »î
        public bool GetAnalog(short sDevKnd, int iDevNmb, out int iOutVal) {

            // Returns the whole word in iOutVal, offset by the kind's top address. The result is
            // true when that word is flagged as changed in the display copy.
            int iInDevNmb;

            ////ÏÚÌ¨ÄÞÚÚÐÃÞÝ
            iInDevNmb = iDevNmb - iDevTopAdr[sDevKnd - 1];

            iOutVal = usPlcMemory[sDevKnd - 1, iInDevNmb];

            if ((usPlcWordFlgDsp[sDevKnd - 1, iInDevNmb] & 0x0001) != 0) {
                return true;
            } else {
                return false;
            }
        }
        #endregion


        //¯Å“ü—ÍBˆêŒÄ¯°Ä‚Ì‚Æ‚«ÚÊÎ¾‚Ù
        public void OneShortDevSet() {

            // For every kind and every CDataBase.DgtIn_Def entry, marks the entry's bit in
            // usOnshotOpe. This applies to TenKey entries with action type 0 and Dev entries with
            // action type One_Shot. Marks are ORed in, so repeated calls only add bits.
            int i;

            //“ü—Í
            for (i = 0; i < 6; i++) {

                int j;

                //ãÒÏÚ“G“üîñ¾ÄÞ²î•ñ“ü—Í—p
                for (j = 0; j < CDataBase.iDgtInDefMax; j++) {

                    bool bBff = false;

                    if (CDataBase.DgtIn_Def[i, j].sDigitalType == (short)E_DigitalType.TenKey) {

                        if (CDataBase.DgtIn_Def[i, j].sActType == 0) {
                            bBff = true;
                        }
                    } else if (CDataBase.DgtIn_Def[i, j].sDigitalType == (short)E_DigitalType.Dev) {

                        if (CDataBase.DgtIn_Def[i, j].sActType == (short)E_ActType.One_Shot) {
                            bBff = true;
                        }
                    }

                    if (bBff) {

                        // Row offset from the entry's address and the kind's top address.
                        int iInDevNmb = CDataBase.DgtIn_Def[i, j].iDevNmb - iDevTopAdr[i];
                        usOnshotOpe[i, iInDevNmb] |= ComFuncPlc.usBitPat[CDataBase.DgtIn_Def[i, j].iDevBit];
                    }
                }
            }
        }
        //
        // memory·Šú’l
        //
        public void PlcMemrySave() {
            // Array.Copy treats the two-dimensional arrays as one flat row-major sequence, so 6 *
            // iDevMemLen elements copy every row at once.
            Array.Copy(usPlcMemory, usPlcMemory_Sv, 6 * iDevMemLen);
        }

        //
        // ƒƒ‚ƒŠ[‚ÌV‹L‚Æ—Ž‚°‚½‚Æ‚«‚Ì½¸Þ‚ð×ñÊ½¸üÌÙÝÀ°Ù
        //
        public void PlcMemoryChgSet() {

            int i;
            int j;

            for (i = 0; i < 6; i++) {

                for (j = 0; j < iDevMemLen; j++) {

                    // XOR leaves a 1 in each bit that differs. Saved 0x0004 and current 0x0005
                    // give 0x0001, so the word's flag gets bit 0 and bHenka becomes true.
                    ushort usBff = (ushort)(usPlcMemory[i, j] ^ usPlcMemory_Sv[i, j]);
                    usPlcBitChg[i, j] = usBff;

                    if (usBff != 0) {
                        // The word flag is ORed, so it builds up across calls until Henka_FlagCopy
                        // clears it. usPlcBitChg holds only the latest difference.
                        usPlcWordFlg[i, j] |= 0x0001;
                        bHenka = true;
                    }
                }
            }

            if (bPlcImg_FukkiReq2) {
                bPlcImg_FukkiReq2 = false;
                bPlcImg_FukkiReq3 = true;
            }
        }

        //
        // ÃÉÞÌÔÌÙÝ½ÅÃÞÐ%‚‚‚À°Ý‚Ì‚Æ‚«ÊÞÐ¼Þ›½ÅÃÞÐ¸ÄÞÀ°Ý
        //
        public void Henka_FlagCopy() {

            // Copies the live flags to the display arrays, then clears the live ones so later
            // changes are counted from here.
            Array.Copy(usPlcWordFlg, usPlcWordFlgDsp,6 * iDevMemLen);
            Array.Copy(usPlcBitChg, usPlcBitChgDsp, 6 * iDevMemLen);

            Array.Clear(usPlcWordFlg, 0, 6 * iDevMemLen);
            Array.Clear(usPlcBitChg, 0, 6 * iDevMemLen);
        }

        //
        // ÃÉÞÌÔÌÙÝ½ÅÃÞÐÝ¸ÄÞÀ°Ý
        //
        public void HyoujiHenka_FlagClear() {

            Array.Clear(usPlcWordFlgDsp, 0, 6 * iDevMemLen);
            Array.Clear(usPlcBitChgDsp, 0, 6 * iDevMemLen);
        }


        #region ### Mitsu Memory Make ###
        //
        //ƒ~ƒcƒ~ƒVƒŠƒAƒ‹’Ê‡
        //

        public void Mitsu_MemSet(COMI_DEF ComiDefPt, char[] cRecvData, int iRvPos) {

            // Routes the binary reply by device kind: X, Y, M and L go to the bit parser, D and R
            // to the word parser. Other kinds store nothing, and iRvPos is not used.
            if (ComiDefPt.sDevKnd == (int)E_Dev.MD_X ||
                ComiDefPt.sDevKnd == (int)E_Dev.MD_Y ||
                ComiDefPt.sDevKnd == (int)E_Dev.MD_M ||
                ComiDefPt.sDevKnd == (int)E_Dev.MD_L) {
                Mitsu_PlcBitMemSet_Bin(ComiDefPt, cRecvData);
            } else if (ComiDefPt.sDevKnd == (int)E_Dev.MD_D ||
                        ComiDefPt.sDevKnd == (int)E_Dev.MD_R) {
                Mitsu_PlcWordMemSet_Bin(ComiDefPt, cRecvData);
            }
        }
        /// <summary>
        /// Same routing for the ASCII reply, whose data starts at iRvPos; here L and R are not
        /// handled.
        /// </summary>
        public void Mitsu_MemSet_Fx(COMI_DEF ComiDefPt, char[] cRecvData, int iRvPos) {

            if (ComiDefPt.sDevKnd == (int)E_Dev.MD_X ||
                ComiDefPt.sDevKnd == (int)E_Dev.MD_Y ||
                ComiDefPt.sDevKnd == (int)E_Dev.MD_M) {
                Mitsu_PlcBitMemSet(ComiDefPt, cRecvData, iRvPos);
            } else if (ComiDefPt.sDevKnd == (int)E_Dev.MD_D) {
                Mitsu_PlcWordMemSet(ComiDefPt, cRecvData, iRvPos);
            }
        }

        //
        //³“G‘—¿‹ÇÛÕ“à—eĜƯÃì¬ÃÞÌª¸ÄÊö²(BITƒAƒNƒZƒX‚P‘ÎÛî•ñ“¯Žž)		X,Y,M“¯Žžºİè³Qï½—µ
        //
        private void Mitsu_PlcBitMemSet(COMI_DEF ComiDefPt, char[] cRecvData, int iRvPos) {

            //#### ¯Ã¨³†¨Àœˆú´Ý½ì¬ê»²½Ìµ½İÀ°Ù ############

            int iDevTop = ComiDefPt.iStartDevAdr;
            // Treats the reply as one character per bit: '0' clears the bit and any other
            // character sets it.
            int iDevCnt = ComiDefPt.iEndDevAdr - iDevTop + 1;

            int i, j;
            int iDevKnd = ComiDefPt.sDevKnd;
            ushort usBff;

            int iBffBitNmb;
            int iBffBitBuf;

            //³†¨¾ÄÞ²î•ñÏÃ¯¸’PˆÊš»‘ŸöîñFˆÊÙù½¬Ápü
            int iBffDevTopPnt = iDevTop - iDevTopAdr[iDevKnd - 1];

            //#### ºİè³Qþ¯Ä ##########################

            if (iDevKnd == 3) {
                // Kind 3 packs ten bits per word. The linear bit index, starting at offset * 10,
                // splits into word index / 10 and bit index % 10, so bit index 23 is word 2, bit
                // 3.
                iBffBitNmb = 10;
                iDevCnt = iDevCnt * iBffBitNmb;
                iBffDevTopPnt = iBffDevTopPnt * iBffBitNmb;
            } else {			//¯Ä  ‚P‚U‚ÉÏ¸ÊÞÝÄ
                // Other kinds use 16 bits per word but fill only bits 0 to 7 of each. The count is
                // halved to 8 characters per word.
                iBffBitNmb = 16;
                iDevCnt = iDevCnt * iBffBitNmb;
                iDevCnt = iDevCnt / 2;
                iBffDevTopPnt = iBffDevTopPnt * iBffBitNmb;
            }

            iBffBitBuf = 0;

            j = iRvPos;

            //Gj[ŽóM=\•óí½°Ççx
            for (i = 0; i < iDevCnt; i++) {

                //³†¨Ì²î•ñ
                int iMemPnt = iBffDevTopPnt / iBffBitNmb;
                int iMemBit = iBffDevTopPnt % iBffBitNmb;

                usBff = CDataBase.usBitPat[iMemBit];

                if (cRecvData[j] == '0') {
                    //·ÃÞÝïÞÝ‹³
                    usPlcMemory[iDevKnd - 1, iMemPnt] &= (ushort)(~usBff);
                } else {
                    //·ÃÞÝà½Ä
                    usPlcMemory[iDevKnd - 1, iMemPnt] |= usBff;
                }

                //O_®®¯È¸ÏÓÀÏ¯¸ðÖª²½Q÷Ù½Ä	

                usPlcWordFlgLock[iDevKnd - 1, iMemPnt] = 0;

                usPlcBitFlgLock[iDevKnd - 1, iMemPnt] = 0;
                //â³†¨¾ÄÞ²î•ñ’Ç‰Á‚·‚éò²½ÄÌÙÝ½È¼Þ®ÝÀ°Ù
                if (iDevKnd != 3) {
                    iBffBitBuf++;
                    // After eight bits the index jumps by 8 plus the normal step, e.g. from 7 to
                    // 16, which lands on bit 0 of the next word.
                    if (iBffBitBuf > 7) {
                        iBffDevTopPnt += 8;
                        iBffBitBuf = 0;
                    }
                }

                j++;
                iBffDevTopPnt++;
            }
        }

        //
        //³“G‘—¿‹ÇÛÕ“à—eĜƯÃì¬ÃÞÌª¸ÄWordƒAƒNƒZƒX		pS“¯Žž		D,R“¯Žžºİè³Qï½—µ
        //
        private void Mitsu_PlcWordMemSet(COMI_DEF ComiDefPt, char[] cRecvData, int iRvPos) {

            //#### ¯Ã¨³†¨Àœˆú´Ý½ì¬ê»²½Ìµ½İÀ°Ù ############

            int iDevTop = ComiDefPt.iStartDevAdr;
            // Four hex digits per word from iRvPos, stored at consecutive offsets from the start
            // address minus the kind's top.
            int iDevCnt = ComiDefPt.iEndDevAdr - iDevTop + 1;

            int i, j;
            int iDevKnd = ComiDefPt.sDevKnd;

            //³†¨¾ÄÞ²î•ñÏÃ¯¸’PˆÊš»‘Ÿöî•ñ
            int iBffDevTopPnt = iDevTop - iDevTopAdr[iDevKnd - 1];

            //#### ºİè³Qþ¯Ä ##########################

            j = iRvPos;

            //Gj[ŽóM=\•óí½°Ççx
            for (i = 0; i < iDevCnt; i++) {

                usPlcMemory[ComiDefPt.sDevKnd - 1, iBffDevTopPnt] =
                    HexAsciToBin(cRecvData[j], cRecvData[j + 1], cRecvData[j + 2], cRecvData[j + 3]);

                //O_®®¯È¸ÏÓÀÏ¯¸ðÖª²½Q÷Ù½Ä	

                usPlcWordFlgLock[ComiDefPt.sDevKnd - 1, iBffDevTopPnt] = 0;
                usPlcBitFlgLock[ComiDefPt.sDevKnd - 1, iBffDevTopPnt] = 0;
                j += 4;
                iBffDevTopPnt++;  //à³†¨¾ÄÞ²î•ñ’Ç‰Á‚·‚éò²½ÄÌÙÝ½È¼Þ®ÝÀ°Ù

            }
        }
        #endregion

        #region ### Mitsubishi BIN Memory Make ###
        // ³“G‘—¿‹ÇÛÕ“à—eĜƯÃì¬ÃÞÌª¸ÄÊö²(BITƒAƒNƒZƒX‚P‘ÎÛî•ñ“¯Žž)
        // X,Y,M“¯Žž
        // ºİè³Qï½—µ
        //
        private void Mitsu_PlcBitMemSet_Bin(COMI_DEF ComiDefPt, char[] cRecvData) {

            //#### ¯Ã¨³†¨Àœˆú´Ý½ì¬ê»²½Ìµ½İÀ°Ù ############

            int iDevTop = ComiDefPt.iStartDevAdr;
            // Binary bit reply: data starts at character 11, and each character carries two bits,
            // high nibble first.
            int iDevCnt = ComiDefPt.iEndDevAdr - iDevTop + 1;

            int i, j;
            int iDevKnd = ComiDefPt.sDevKnd;
            ushort usBff;

            int iBffBitNmb;

            // ³†¨¾ÄÞ²î•ñÏÃ¯¸’PˆÊš»‘ŸöîñFˆÊÙù½¬Ápü
            int iBffDevTopPnt = iDevTop - iDevTopAdr[iDevKnd - 1];

            // As in the ASCII parser, kind 3 uses ten bits per word; other kinds fill all 16 bits
            // of each word here.
            if (iDevKnd == 3) {
                iBffBitNmb = 10;
                iDevCnt = iDevCnt * iBffBitNmb;
                iBffDevTopPnt = iBffDevTopPnt * iBffBitNmb;
            } else {
                iBffBitNmb = 16;
                iDevCnt = iDevCnt * iBffBitNmb;
                iBffDevTopPnt = iBffDevTopPnt * iBffBitNmb;
            }

			j = 11;
			char cMsk = (char)0xf0;

            //Gj[ŽóM=\•óí½°Ççx
            for (i = 0; i < iDevCnt; i++) {

                //³†¨Ì²î•ñ
                int iMemPnt = iBffDevTopPnt / iBffBitNmb;
                int iMemBit = iBffDevTopPnt % iBffBitNmb;

                usBff = CDataBase.usBitPat[iMemBit];

                // A nonzero nibble sets the bit. A character of 0x10 sets the first of its two
                // bits and clears the second.
                if ((cRecvData[j] & cMsk) == 0) {
                    //·ÃÞÝïÞÝ‹³
                    usPlcMemory[ComiDefPt.sDevKnd - 1, iMemPnt] &= (ushort)(~usBff);
                } else {
                    //·ÃÞÝà½Ä
                    usPlcMemory[ComiDefPt.sDevKnd - 1, iMemPnt] |= usBff;
                }

                // The mask alternates, and j advances only after the low nibble has been used.
                if (cMsk == 0xf0) {
                    cMsk = (char)0x0f;
                } else {
                    cMsk = (char)0xf0;
                    j++;
                }

                //O_®®¯È¸ÏÓÀÏ¯¸ðÖª²½Q÷Ù½Ä	

                usPlcWordFlgLock[ComiDefPt.sDevKnd - 1, iMemPnt] = 0;

                usPlcBitFlgLock[ComiDefPt.sDevKnd - 1, iMemPnt] = 0;

                iBffDevTopPnt++;
            }
        }
        //
        //³“G‘—¿‹ÇÛÕ“à—eĜƯÃì¬ÃÞÌª¸¾°ÄWordƒAƒNƒZƒX	pS“¯Žž		D,R“¯Žžºİè³Qï½—µ
        // MelD‹L‘¯:Bin 2Byteƒf[ƒ^iH:16‰i–@Ía;0000FFFF
        private void Mitsu_PlcWordMemSet_Bin(COMI_DEF ComiDefPt, char[] cRecvData) {

            //#### ¯Ã¨³†¨Àœˆú´Ý½ì¬ê»²½Ìµ½İÀ°Ù ############

            int iDevTop = ComiDefPt.iStartDevAdr;
            // Binary word reply: two characters per word from character 11, with no check against
            // the kind's configured end.
            int iDevCnt = ComiDefPt.iEndDevAdr - iDevTop + 1;

            int i, j;
            int iDevKnd = ComiDefPt.sDevKnd;

            // ³†¨¾ÄÞ²î•ñÏÃ¯¸’PˆÊš»‘Ÿöî•ñ
            int iBffDevTopPnt = iDevTop - iDevTopAdr[iDevKnd - 1];

            //#### ºİè³Qþ¯Ä ##########################

//2byte16‰iBIN

			j = 11;

            //Gj[ŽóM=\•óí½°Ççx
            for (i = 0; i < iDevCnt; i++) {

                // The first character becomes the low byte on a little-endian platform, so 0x34
                // followed by 0x12 yields 0x1234. The byte cast keeps only the low 8 bits of each
                // character.
                ByteXhg.byByteData0 = (byte)cRecvData[j];
                ByteXhg.byByteData1 = (byte)cRecvData[j + 1];

                usPlcMemory[iDevKnd - 1, iBffDevTopPnt] = ByteXhg.usData;

                //O_®®¯È¸ÏÓÀÏ¯¸ðÖª²½Q÷Ù½Ä	
                usPlcWordFlgLock[ComiDefPt.sDevKnd - 1, iBffDevTopPnt] = 0;

                j += 2;
                iBffDevTopPnt++;  //à³†¨¾ÄÞ²î•ñ’Ç‰Á‚·‚éò²½ÄÌÙÝ½È¼Þ®ÝÀ°Ù
            }
        }
        #endregion

    }    //ÊÞ½½¼Þ¬¸
}
