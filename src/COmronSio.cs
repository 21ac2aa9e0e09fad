/*
 * Drives a request/response exchange with a PLC over a serial line, one frame at a time, through
 * repeated calls to ComiMain. A read request walks the ComiOmSio.ComiDef entries. For each entry
 * it sends an ASCII memory-area read, checks the frame check sequence of the reply and stores the
 * data in CPlcImg. A write request walks the WrtDev entries filled by ReadComiReq and sends one
 * bit write or word write for each. bCmdProc marks a sequence in progress and bRecvMode marks a
 * frame awaiting its reply, so each tick starts a request, sends the next frame or polls for a
 * reply. Resends reuse cSendBuff unchanged, so it must hold the last frame until its reply is
 * handled.
 */
using System;
using System.Windows.Forms;


namespace PltSim {
    //SB‚h‚n’†ŠÔ
    public class COmronSio {

        MainForm		MainformOmSio;
        CComnica        ComiOmSio;
        DebugForm       DebugOmSio;
        CPlcImg         PlcImgSio;

        /// <summary>
        /// True from the first frame of a read or write sequence until its end-of-list entry, an
        /// early stop or an abandoned resend. While it is false, ComiMain looks for a new request.
        /// </summary>
        bool            bCmdProc;
        /// <summary>
        /// True while a sent frame waits for its reply; ComiMain then polls RecvProc instead of
        /// building the next frame.
        /// </summary>
        bool            bRecvMode;
        /// <summary>
        /// Request kind from ReadComiReq: 1 runs the read sequence and 2 the write sequence. Any
        /// other value starts nothing.
        /// </summary>
        int             iProcCmd;
        /// <summary>
        /// Operation code from ReadComiReq; DevRead keeps reading past a set bWrtCmdRegs only when
        /// this is 1.
        /// </summary>
        int             iProcOpe;

        /// <summary>
        /// Write entries filled by ReadComiReq through the ref parameter; an entry whose sDevKnd is
        /// -1 ends the write sequence.
        /// </summary>
        WRT_DEV[]       WrtDev;
        /// <summary>
        /// Index of the ComiDef entry being read; it advances after each read reply, whether or not
        /// the FCS matched.
        /// </summary>
        int             iComiDefPt;
        char[]          cSendBuff;
        char[]          cRecvBuff;
        int             iSendLen;
        int             iRecvLen;
        /// <summary>
        /// Index of the WrtDev entry being written; it advances only on a success reply.
        /// </summary>
        int             iWrtDevPnt;
        /// <summary>
        /// Resends of the current frame; after two the sequence is abandoned.
        /// </summary>
        int             iRepSendCnt;

        //
        // ƒRƒ“ƒXƒgƒ‰ƒNƒ^
        //
        public COmronSio(CComnica comnica, MainForm mainform, DebugForm debugform, CPlcImg plcimg) {

			MainformOmSio = mainform;
            ComiOmSio     = comnica;
            DebugOmSio    = debugform;
            PlcImgSio     = plcimg;

            bRecvMode = false;
            bCmdProc  = false;

            //WrtCmndObject‰Šú‰»
            WrtDev = new WRT_DEV[ComiOmSio.iWrtDevLen];
            Array.Clear(WrtDev, 0, ComiOmSio.iWrtDevLen);

            iComiDefPt = 0;

            // A read frame uses 34 characters of cSendBuff, a bit write 36 and a word write 38.
            cSendBuff	=	new char[ComiOmSio.iSendBuffLen];
            cRecvBuff	=	new char[ComiOmSio.iRecvBuffLen];

            iSendLen = 0;
            iWrtDevPnt = 0;
            iRepSendCnt = 0;
        }

        //
        // ƒƒCƒ“ˆ—ƒ‹[ƒ`ƒ“B’Êíƒ^ƒCƒ}[‘‡‚è‚Å“®‚­‚SƒXƒeƒbƒv
        //
        public void ComiMain() {

            // Idle branch: no sequence is running, so a new request is looked for.
            if (!bCmdProc) {

                // ’†’fÀs‰ñ”‚ª‚O‚È‚ç‚±‚É‚Í—ˆ‚È‚¢B
                if (MainformOmSio.bComiStop) return;

                //ƒTƒuƒŠƒNƒGƒXƒg”­¶‚µ‚Ä‚é‚©‚©H
                if (ComiOmSio.ReadComiReq(out iProcCmd, out iProcOpe, ref WrtDev)) {
                    // Every new request restarts both entry lists and the resend count from zero.
                    iWrtDevPnt = 0;
                    iRepSendCnt = 0;
                    iComiDefPt = 0;
                    //‚±‚±‚©‚çŒ‡
                    if (iProcCmd == 1) {
                        // Snapshot of the memory image taken before the first read, so
                        // PlcMemoryChgSet can compare the fresh data against it when the sequence
                        // ends.
                        PlcImgSio.PlcMemrySave();
                        DevRead();
                    } else if (iProcCmd == 2) {
                        // Cleared as a write sequence starts; DevRead stops reading early while
                        // this flag is set.
                        ComiOmSio.bWrtCmdRegs = false;
                        DevWrite();
                    }
                }
            } else {

                //PcOn•t‹ß‚Íˆ—’âŽ~•t‹ß‚Ì‚h‚h‚P‚e‚d
                if (!bRecvMode) {

                    // The count is per frame, so each new entry gets its own two resends.
                    iRepSendCnt = 0;   //Œ”‚ðƒNƒŠƒA‚·‚é

                    if (iProcCmd == 1) {
                        DevRead();
                    } else if (iProcCmd == 2) {
                        DevWrite();
                    }
                } else {

                    // Reply pending: RecvProc changes no state until some data has been read.
                    RecvProc();
                }
            }
        }
        #region ### Read_PLC ###
        /// <summary>
        /// Sends the read frame for the current ComiDef entry, or ends the read sequence. The list
        /// ends with an entry whose sDevKnd is -1. Reaching it clears bCmdProc and calls
        /// PlcMemoryChgSet, so every word changed since PlcMemrySave is flagged.
        /// </summary>
        private void DevRead() {

            //§Œä‚R‚E‚h‚h‚j‰æ–Ê
            //ˆ—’âŽ~ƒ‰ƒxƒ‹ón•¨
            if (ComiOmSio.ComiDef[iComiDefPt].sDevKnd == -1) {
                bCmdProc = false;                               //“G€“ð
                PlcImgSio.PlcMemoryChgSet(); //‘€ì‰f‹¿”½‰f
                return;
            } else if (ComiOmSio.bWrtCmdRegs && iProcOpe != 1) {    //‘€ì‰f‹¿‚Ì‚Í‘€ì‚Í–³‚¢B‘€ì‰ñ”‹L‰¯‚Ì‚Æ‚«‚Í–³‚¢B
                bCmdProc = false;                               //“G€“ð
                PlcImgSio.PlcMemoryChgSet(); //‘€ì‰f‹¿”½‰f
                return;
            }
            bCmdProc = true;                                        //“G“üˆ—’†
            // The whole entry is passed, so its device kind, access type and address range shape
            // the frame.
            MemoryRead_Send(ComiOmSio.ComiDef[iComiDefPt]);
        }

        //FINSAóM«w’èF
        private void SetFINS_Header() {
// 0-1	FINSqOH	2	@@H	ª‘—M (FE)
// 2-3	FINSm”F	2		ª
// 4-13	FA	10		‘—M‰º1{‘—M‰º2{‘—P+‘—Q¨‘—‰º1{‘—¨‘—‰º2{‘—P{‘—Q
            cSendBuff[0] = '@';
            // Fixed 14-character header at positions 0 to 13 that starts every frame; the command
            // code follows at position 14.
            cSendBuff[1] = '0';
            cSendBuff[2] = '0';
            cSendBuff[3] = 'F';
            cSendBuff[4] = 'A';
            cSendBuff[5] = '0';
            cSendBuff[6] = '0';
            cSendBuff[7] = '0';
            cSendBuff[8] = '0';
            cSendBuff[9] = '0';
            cSendBuff[10] = '0';
            cSendBuff[11] = '0';
            cSendBuff[12] = '0';
            cSendBuff[13] = '0';
        }

        //
        // FCSŒvŽZ
        //
        private void FcsSet(int iTextLen) {

            int i;
            byte bySum = 0;

            // XOR of every character before iTextLen, truncated to a byte. For a text of "@0" the
            // sum is 0x40 ^ 0x30 = 0x70.
            for (i = 0; i < iTextLen; i++) {
                bySum = (byte)(bySum ^ cSendBuff[i]);
            }

            // The sum becomes two uppercase hex digits, so 0x70 gives "70" and 0x0A gives "0A".
            // They go at iTextLen and iTextLen + 1, which callers leave free before adding the
            // terminator.
            string sBuff = bySum.ToString("X2");

            cSendBuff[iTextLen] = sBuff[0];
            cSendBuff[iTextLen + 1] = sBuff[1];

        }

        //
        // Ž‘—¿‹Ç‰s‚«\‘‘ŽÀs
        //
        private void MemoryRead_Send(COMI_DEF ComiDef) {

            // Builds a 34-character read frame. Positions are: header 0-13, command 14-17, area
            // code 18-19, start address 20-23, "00" at 24-25, word count 26-29, FCS 30-31, then
            // '*' and a carriage return.
            int i;
            string sStr;
            char cDevKnd1, cDevKnd2;

            //‰Šú‰»
            Array.Clear(cSendBuff, 0, ComiOmSio.iSendBuffLen);
            // ƒIƒEƒ€ƒƒ“‚o‚k‚bFƒVƒŠƒAƒ‹’Ê‹Æ“d•¶‚ð’~‚ç‚·
            SetFINS_Header();   //‰æ–Ê‚g‚d‚`‚c‚d‚q

            // ƒRƒ}ƒ“ƒhƒRƒ[ƒhiƒRƒAƒRƒ}ƒ“ƒh–½—ßj
            cSendBuff[14] = '0';
            cSendBuff[15] = '1';    //MemoryArea Read
            cSendBuff[16] = '0';
            cSendBuff[17] = '1';    //MemoryArea Read

            // The area code depends on the device kind. In 'R' mode the access type is passed but
            // not consulted.
            GetOmronDevKind(ComiDef.sDevKnd, ComiDef.sAccessType, 'R', out cDevKnd1, out cDevKnd2);
            cSendBuff[18] = cDevKnd1;
            cSendBuff[19] = cDevKnd2;

            // Start address as four uppercase hex digits, e.g. address 100 becomes "0064".
            sStr = ComiDef.iStartDevAdr.ToString("X4");

            cSendBuff[20] = sStr[0];
            cSendBuff[21] = sStr[1];
            cSendBuff[22] = sStr[2];
            cSendBuff[23] = sStr[3];

            cSendBuff[24] = '0';
            cSendBuff[25] = '0';

            // Inclusive word count: start 100 and end 109 give 10, sent as "000A".
            i = ComiDef.iEndDevAdr - ComiDef.iStartDevAdr + 1;
            sStr = i.ToString("X4");

            cSendBuff[26] = sStr[0];
            cSendBuff[27] = sStr[1];
            cSendBuff[28] = sStr[2];
            cSendBuff[29] = sStr[3];

            //Set FCS
            FcsSet(30);

            cSendBuff[32] = '*';
            cSendBuff[33] = (char)0x0d;
            iSendLen = 34;

            //’ÊM‰æ–Ê•\¦
            DebugOmSio.OmronSioSendMoni(cSendBuff, iSendLen);

            //‘—M
            MainformOmSio.OmronSioSend(cSendBuff, iSendLen);
            // The next ticks poll RecvProc for the reply. TushinKanshiOn is called after every
            // send in this class, and RecvProc calls TushinKanshiOff once data arrives.
            bRecvMode = true;
            MainformOmSio.TushinKanshiOn();//·M“{“ü‚è
        }

        //
        // PLCƒfƒoƒCƒX•ÏŠ·
        // cMode 'R':Read 'W':Write
        //
        private void GetOmronDevKind(short sDevKnd, short sAcce, char cMode, out char cMemo1, out char cMemo2) {

            // Default pair, the same as kind 1, so a kind outside 1 to 3 still gets a code rather
            // than leaving the outputs unset.
            cMemo1 = (char)0x42;
            cMemo2 = (char)0x30;

            if (cMode == 'R') {

                switch (sDevKnd) {

                case 1:         //ƒŠƒŒ[
                    cMemo1 = (char)0x42;
                    cMemo2 = (char)0x30;
                    break;

                case 2:         //“à•”•â•ŠÔÓ‚
                    cMemo1 = (char)0x38;
                    cMemo2 = (char)0x32;
                    break;

                case 3:         //‚R¯À¯Ý¸‚S½ÇÑ•ÆÀ°ÄÞ
                    cMemo1 = (char)0x42;
                    cMemo2 = (char)0x31;
                    break;
                default:
                    break;
                }
            } else {

                // In write mode, kinds 1 and 3 switch to a second pair when sAcce is 1, while kind
                // 2 matches read mode. Only Bit_Write passes 'W', and it runs only for access type
                // 1, so kinds 1 and 3 always get the second pair there.
                switch (sDevKnd) {

                case 1:         //ƒŠƒŒ[
                    cMemo1 = (char)0x42;
                    cMemo2 = (char)0x30;
                    //’Ç‰Á
                    if (sAcce == 1) {
                        cMemo1 = (char)0x33;
                        cMemo2 = (char)0x30;
                    }
                    break;

                case 2:         //“à•”•â•ŠÔÓ‚
                    cMemo1 = (char)0x38;
                    cMemo2 = (char)0x32;
                    break;

                case 3:         //‚R¯À¯Ý¸‚S½ÇÑ•ÆÀ°ÄÞ
                    cMemo1 = (char)0x42;
                    cMemo2 = (char)0x31;
                    //’Ç‰Á
                    if (sAcce == 1) {
                        cMemo1 = (char)0x33;
                        cMemo2 = (char)0x31;
                    }
                    break;
                default:
                    break;
                }
            }
        }

        //
        //‰ž“š‚ÌŽóM‚Æ‰ž“š“à—e‚É‚æ‚èA“®ì‚É‚æ‚Á‚Ä’¼ÚŒžŒê‚ð‹Lqv «
        //
        private void RecvProc() {

            // OmronSioRead fills cRecvBuff and returns its length. A return of 0 means nothing has
            // arrived, and bRecvMode stays true so the next tick polls again.
            iRecvLen = MainformOmSio.OmronSioRead(ref cRecvBuff);
           
            if (iRecvLen != 0) {

                //—Ž‚ÆŽw
                MainformOmSio.TushinKanshiOff();
                MainformOmSio.PlcLabelOn();

                //’ÊM‰æ–Ê•\¦
            	DebugOmSio.OmronSioRecvMoni(cRecvBuff, iRecvLen);

				// Write replies go to WriteAnsRecv without an FCS check; only read replies are
				// checked.
				if( (iProcCmd == 2) ) {	//‘€ìx‚«‚Ì‚Æ‚«
					WriteAnsRecv();
					return;
				}

                // A matching FCS stores the words for the current entry. On a mismatch the entry
                // is skipped without a resend, so its words keep their previous values. Either way
                // bRecvMode clears and the next tick sends the next entry.
                if (JudFcs()) {
                    //FCS‚ªˆê’v‚µ‚½‚Æ‚«
                    PlcImgSio.Omron_MemSet(ComiOmSio.ComiDef[iComiDefPt], cRecvBuff);
                    //ŽŸ‚Ö
                    iComiDefPt++;
                    bRecvMode = false;
                } else {
                    //FCS‚ªˆê’v‚µ‚È‚©‚Á‚½‚Æ‚«
                    iComiDefPt++; //‰¿Ø
                    bRecvMode = false;
                }
            }
        }
        //
        //FCSŒvŽZB‚O‚S‚‚X‚Q‚Æ‚O‚Qæ“¾‚µˆê’v‚µ‚â‚ª‚éB
        //
        private bool JudFcs() {

            int i;
            byte bySum = 0;

            // Fewer than four characters cannot hold the two FCS digits plus the two trailing
            // characters.
            if(iRecvLen < 4){
                return false;
            }

            //vŽZ
            for (i = 0;i < (iRecvLen - 4); i++) {
                // XOR runs over everything except the last four characters, and the next two must
                // equal the sum as uppercase hex; the final two are not examined. For a reply of
                // length 40, characters 0 to 35 are summed and compared with characters 36 and 37.
                bySum = (byte)(bySum ^(byte) cRecvBuff[i]);
            }

            string sBuff = bySum.ToString("X2");

            if (cRecvBuff[iRecvLen - 4] == sBuff[0] &&
                cRecvBuff[iRecvLen - 3] == sBuff[1]) {

                return true;
            } else {
                return false;
            }
        }
        # endregion
        #region ### Write_PLC ###
        //
        //o—ÍŽw—ßˆ—ˆ—ŽÀs
        //
        private void DevWrite() {

            // The write list ends at an entry whose sDevKnd is -1, which clears both flags. Unlike
            // DevRead, no change flags are computed here.
            if (WrtDev[iWrtDevPnt].sDevKnd == -1) {
                bRecvMode = false;
                bCmdProc = false;
                return;
            }

            bCmdProc = true;//·“G“üL

            // ƒRƒ}ƒ“ƒhƒRƒ[ƒhiƒRƒAƒRƒ}ƒ“ƒh–½—ßj
            if (WrtDev[iWrtDevPnt].sAcceType == 1) {
                Bit_Write();
            } else {
                Word_Write();
            }
            // Set only after Bit_Write or Word_Write has sent, so the next ticks wait in RecvProc.
            bRecvMode = true;
            MainformOmSio.TushinKanshiOn();//·ŽM‚è“ü‚Á‚Ä‚é•t‹ß‚©‚çŒÄ‚Ô 
        }

        /// <summary>
        /// Builds a 38-character word write. It has the header, command at 14-17, area code,
        /// address at 20-23, "00" at 24-25 and count "0001" at 26-29. Four data digits follow at
        /// 30-33, then the FCS at 34-35, '*' at 36 and a carriage return at 37. The area code is
        /// taken in 'R' mode, so the access type does not change it.
        /// </summary>
        private void Word_Write() {

            //‰Šú‰»
            Array.Clear(cSendBuff, 0, ComiOmSio.iSendBuffLen);

            // ƒIƒEƒ€ƒƒ“‚o‚k‚bFƒVƒŠƒAƒ‹’Ê‹Æ“d•¶‚ð’~‚ç‚·
            SetFINS_Header();   //‰æ–Ê‚g‚d‚`‚c‚d‚q

            //ƒRƒ}ƒ“ƒhƒRƒ[ƒhiƒRƒAƒRƒ}ƒ“ƒh–½—ßj
            cSendBuff[14] = '0';
            cSendBuff[15] = '1';    //MemoryArea Write
            cSendBuff[16] = '0';
            cSendBuff[17] = '2';    //MemoryArea Write

            int i;
            string sStr;
            char cDevKnd1, cDevKnd2;

            GetOmronDevKind(WrtDev[iWrtDevPnt].sDevKnd, WrtDev[iWrtDevPnt].sAcceType, 'R', out cDevKnd1, out cDevKnd2);
            cSendBuff[18] = cDevKnd1;
            cSendBuff[19] = cDevKnd2;

            sStr = WrtDev[iWrtDevPnt].iDevAdr.ToString("X4");

            cSendBuff[20] = sStr[0];
            cSendBuff[21] = sStr[1];
            cSendBuff[22] = sStr[2];
            cSendBuff[23] = sStr[3];

            cSendBuff[24] = '0';    //start Bit
            cSendBuff[25] = '0';

            i = 1;
            sStr = i.ToString("X4");

            cSendBuff[26] = sStr[0];
            cSendBuff[27] = sStr[1];
            cSendBuff[28] = sStr[2];
            cSendBuff[29] = sStr[3];

            // iSendLen marks the running end of the text. WriteDataSetForWord appends at it and
            // advances it, and FcsSet then covers everything up to there.
            iSendLen = 30;

            //‘€ì“àŠeî•ñ‚h‚n(‘—M—p)
            WriteDataSetForWord();

            //FCSŒvŽZ
            FcsSet(iSendLen);

            cSendBuff[iSendLen + 2] = '*';
            cSendBuff[iSendLen + 3] = (char)0x0d;

            // 34 characters of text plus FCS, '*' and carriage return give 38.
            iSendLen += 4;

            //’ÊM‰æ–Ê•\¦
            DebugOmSio.OmronSioSendMoni(cSendBuff, iSendLen);

            //‘—¿‹Ç
            MainformOmSio.OmronSioSend(cSendBuff, iSendLen);
        }

        private void WriteDataSetForWord() {

            // usVal as four uppercase hex digits, e.g. 4660 becomes "1234".
            string sStr = WrtDev[iWrtDevPnt].usVal.ToString("X4");

            cSendBuff[iSendLen] = sStr[0];
            cSendBuff[iSendLen + 1] = sStr[1];
            cSendBuff[iSendLen + 2] = sStr[2];
            cSendBuff[iSendLen + 3] = sStr[3];

            iSendLen += 4;
        }

        /// <summary>
        /// Builds a 36-character bit write with the same header, command and address layout as
        /// Word_Write. The bit number sits at 24-25, the count is "0001", and two data characters
        /// at 30-31 are followed by the FCS at 32-33, '*' and a carriage return. The area code is
        /// taken in 'W' mode.
        /// </summary>
        private void Bit_Write() {

            //‰Šú‰»
            Array.Clear(cSendBuff, 0, ComiOmSio.iSendBuffLen);

            // ƒIƒEƒ€ƒƒ“‚o‚k‚bFƒVƒŠƒAƒ‹’Ê‹Æ“d•¶‚ð’~‚ç‚·
            SetFINS_Header();   //‰æ–Ê‚g‚d‚`‚c‚d‚q

            //ƒRƒ}ƒ“ƒhƒRƒ[ƒhiƒRƒAƒRƒ}ƒ“ƒh–½—ßj
            cSendBuff[14] = '0';
            cSendBuff[15] = '1';    //MemoryArea Write
            cSendBuff[16] = '0';
            cSendBuff[17] = '2';    //MemoryArea Write

            int i;
            string sStr;
            char cDevKnd1, cDevKnd2;

            GetOmronDevKind(WrtDev[iWrtDevPnt].sDevKnd, WrtDev[iWrtDevPnt].sAcceType, 'W', out cDevKnd1, out cDevKnd2);
            cSendBuff[18] = cDevKnd1;
            cSendBuff[19] = cDevKnd2;

            sStr = WrtDev[iWrtDevPnt].iDevAdr.ToString("X4");

            cSendBuff[20] = sStr[0];
            cSendBuff[21] = sStr[1];
            cSendBuff[22] = sStr[2];
            cSendBuff[23] = sStr[3];

            // Bit number as two hex digits, e.g. bit 10 becomes "0A".
            sStr = WrtDev[iWrtDevPnt].iDevBit.ToString("X2");

            cSendBuff[24] = sStr[0];
            cSendBuff[25] = sStr[1];

            i = 1;
            sStr = i.ToString("X4");

            cSendBuff[26] = sStr[0];
            cSendBuff[27] = sStr[1];
            cSendBuff[28] = sStr[2];
            cSendBuff[29] = sStr[3];

            iSendLen = 30;

            //‘€ì“àŠeî•ñ‚h‚n(‘—M—p)
            WriteDataSetForBit();

            //FCSŒvŽZ
            FcsSet(iSendLen);

            cSendBuff[iSendLen + 2] = '*';
            cSendBuff[iSendLen + 3] = (char)0x0d;

            iSendLen += 4;

            //’ÊM‰æ–Ê•\¦
            DebugOmSio.OmronSioSendMoni(cSendBuff, iSendLen);

            //‘—¿‹Ç
            MainformOmSio.OmronSioSend(cSendBuff, iSendLen);

        }

        /// <summary>
        /// Only the last two characters of the four-digit hex value are sent. For example, a usVal
        /// of 1 becomes "0001" and "01" is sent.
        /// </summary>
        private void WriteDataSetForBit() {

            string sStr = WrtDev[iWrtDevPnt].usVal.ToString("X4");

            cSendBuff[iSendLen] = sStr[2];
            cSendBuff[iSendLen + 1] = sStr[3];

            iSendLen += 2;
        }

        private void WriteAnsRecv() {

            // The characters at positions 19 and 20 being "00" counts as success, and the next
            // entry is written on the next tick.
            if ((cRecvBuff[19] == '0') && (cRecvBuff[20] == '0')) {
                iWrtDevPnt++;
                bRecvMode = false;
                return;
            }

            //Retry
            if (iRepSendCnt < 2) {
                // Otherwise the unchanged frame in cSendBuff is sent again. This happens at most
                // twice per entry, since ComiMain resets iRepSendCnt before each new entry.
                iRepSendCnt++;
                DebugOmSio.OmronSioSendMoni(cSendBuff, iSendLen);
                MainformOmSio.OmronSioSend(cSendBuff, iSendLen);
                bRecvMode = true;
                MainformOmSio.TushinKanshiOn();//–á’a‚è“ü‚¼
                return;
            }

            // If both resends fail, the whole write sequence is abandoned. The pointer returns to
            // the first entry, PlcLabelOff is called and bCmdProc clears, so the next tick looks
            // for a new request.
            iWrtDevPnt = 0;
            bRecvMode = false;
            MainformOmSio.PlcLabelOff();
            bCmdProc = false;

        }
        #endregion

        // ”ƒ’aÚ±°ÄÞUPˆ—
        public void KanshiTimerUp() {

			// Resends the last frame of either a read or a write. It shares iRepSendCnt with
			// WriteAnsRecv and has the same limit of two resends.
			if( iRepSendCnt < 2 ) {
				iRepSendCnt++;
				DebugOmSio.OmronSioSendMoni(cSendBuff, iSendLen);
				MainformOmSio.OmronSioSend(cSendBuff, iSendLen);
				bRecvMode = true;
				MainformOmSio.TushinKanshiOn();//À@“ì‚«‚Å
				return;
			}

			// Giving up ends the sequence. For a read, PlcMemoryChgSet is not called on this path,
			// so change flags are not updated. iComiDefPt is reset only when the next request
			// starts.
			iWrtDevPnt = 0;
			bRecvMode = false;
			MainformOmSio.PlcLabelOff();
			bCmdProc = false;
        }
    }
}
