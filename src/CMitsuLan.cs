/*
 * Runs read and write exchanges with a PLC over TCP, doing at most one exchange per call of
 * ComiMain. ComiMain takes a new request from the shared CComnica object, where command 1 reads
 * and command 2 writes. DevRead then walks the ComiDef table one entry per call, and DevWrite
 * packs the queued WrtDev entries into one frame; both build a binary frame in bySendBuffBin and
 * exchange it on a fresh connection. bCmdProc carries a request across calls until an entry with
 * sDevKnd -1 ends it, and the MainForm flags bConnectOk and bSocketUse gate every call. Replies
 * land in byRecvData and are judged by their end code, good read data goes to
 * CPlcImg.Mitsu_MemSet, and a parallel set of methods builds the same requests as ASCII text.
 */
using System;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.IO.Ports;
using System.Data.OleDb;

namespace PltSim
{
    public class CMitsuLan
    {
        /// <summary>
        /// Frame header values. The constructor formats them as fixed-width text for the ASCII
        /// frames (5000 becomes "5000", 0xff becomes "FF", 0x3ff becomes "03FF"), and the binary
        /// builders write them as bytes.
        /// </summary>
        private const int SUB_HEADER = 5000;
        private const int NETWORK_NMB = 0;
        private const int PC_NMB = 0xff;
        private const int IOUNIT_NMB = 0x3ff;
        private const int KYOKU_NMB = 0;
        /// <summary>
        /// Binary subheader. The builders write it high byte first, giving 0x50 then 0x00; every
        /// other multi-byte field in the binary frames goes low byte first.
        /// </summary>
        private const int SUB_HEADER_BIN = 0x5000;
        /// <summary>
        /// Monitoring timer sent in every frame. The write builders also use it as the factor 10
        /// when they compute M addresses as iDevAdr * 10 + iDevBit.
        /// </summary>
        private const int PLC_CPUKANSHI_T = 10;

        //受信バッファサイズ4000
        private const int RECV_BUFFLEN = 4000;

        //送信バッファ長
        private const int SEND_BUFFLEN = 6000;

        //２回以上はリトライしない
        private const int SEND_AGN_NMB = 2;

        /// <summary>
        /// Offsets into byRecvData for text replies when iTypeNmb is 0 or 1: the end code is four
        /// characters from byte 18, and the data starts at byte 22.
        /// </summary>
        private const int END_CODE_POS = 18;
        private const int ANSER_LEN = 14;

        private const int ONE_DEV_LEN = 4;
        private const int ONE_DEV_LEN_BIT = 1;

        private const int ANSER_DATA_POS = 22;

        /// <summary>
        /// For other iTypeNmb values the end code is two characters from byte 2 and the data starts
        /// at byte 4. JudReadData_Bin reads the binary end code at END_CODE_POS_1E + 7 and + 8,
        /// which are bytes 9 and 10.
        /// </summary>
        private const int END_CODE_POS_1E = 2;
        private const int ANSER_DATA_POS_1E = 4;

        //Write,Read コマンドパラメタ
        private const int DEV_READ_CMD = 401;
        /// <summary>
        /// MakeReadReqCommnd puts the _B subcommand on device kinds 1, 2, 3 and 5 and the _W
        /// subcommand on kinds 4 and 6. The text write builder uses the _W form for every kind.
        /// </summary>
        private const int DEV_READ_SUBCMD_W = 0;
        private const int DEV_READ_SUBCMD_B = 1;

        private const int DEV_WRITE_CMD = 1401;
        private const int DEV_WRITE_SUBCMD_W = 0;
        private const int DEV_WRITE_SUBCMD_B = 1;

        //３Ｅ、４Ｅフレーム
        private const int DEV_READ_CMD_BIN = 0x401;
        private const int DEV_WRITE_CMD_BIN = 0x1401;

        //２ワード単位書き込みコマンド
        private const int DEV_RAND_WRT_CMD_BIN = 0x1402;

        //名称
        private const string strXdev = "X*";
        /// <summary>
        /// Two-character device names put into the ASCII requests in place of the device kind
        /// numbers 1 to 6.
        /// </summary>
        private const string strYdev = "Y*";
        private const string strMdev = "M*";
        private const string strBdev = "B*";
        private const string strDdev = "D*";
        private const string strWdev = "W*";

        //ﾃﾞﾊﾞｲｽ種類
        private const int iXdev = 156;//X*
        /// <summary>
        /// Device codes written as one byte into binary frames, chosen by sDevKnd: 1 X, 2 Y, 3 M, 4
        /// D, 5 B, 6 W.
        /// </summary>
        private const int iYdev = 157;//Y*
        private const int iMdev = 144;//M*
        private const int iBdev = 160;//B*
        private const int iDdev = 168;//D*
        private const int iWdev = 180;//W*

        //システム内部用変数群
        private bool bCmdProc;
        /// <summary>
        /// ReadComiReq sets iProcCmd and iProcOpe. iProcCmd picks read (1) or write (2), and
        /// bCmdProc keeps that choice running across ComiMain calls.
        /// </summary>
        private int iProcCmd;
        private int iProcOpe;
        /// <summary>
        /// ReadComiReq fills this array by ref. It is read from iWrtDevPnt up to the first entry
        /// whose sDevKnd is -1.
        /// </summary>
        private WRT_DEV[] WrtDev;
        /// <summary>
        /// Index of the ComiDef entry to read next. It rises by one after each exchange that gets a
        /// reply, whether the reply was good or not.
        /// </summary>
        private int iComiDefPt;
        private string strSubHeader;
        private string strNetWorkNmb;
        private string strPcNmb;
        private string strIoUnitNmb;
        private string strKYOKUnmb;
        private string strKANSHItime;
        private string strDevReadCmd;
        private string strReadSub_W;
        private string strReadSub_B;
        private string strDevWriteCmd;
        private string strWriteSub_W;
        private string strWriteSub_B;
        private string strSubHeader1E;
        /// <summary>
        /// Text frame built by the ASCII builders; its length becomes iSendLen.
        /// </summary>
        private string strSendData;
        /// <summary>
        /// Reply buffer of 4000 bytes shared by every exchange. It is cleared only in the
        /// constructor, so bytes past a short reply keep earlier contents.
        /// </summary>
        private byte[] byRecvData;

        //送信バイナリデータ
        private byte[] bySendBuffBin;
        /// <summary>
        /// Count of bytes to send from bySendBuffBin, or of characters in strSendData. A value of
        /// zero makes the transfer methods skip the exchange.
        /// </summary>
        private int iSendLen;
        /// <summary>
        /// Next WrtDev index. PlcWriteComdSet_Bin advances it past every entry it packs.
        /// </summary>
        private int iWrtDevPnt;
        //最初に受信完了チェックする時はダミー、ＯＫだったら、新規受信
        private bool bRecvDataOk;

        //バイナリ変数
        [StructLayout(LayoutKind.Explicit)]
        struct BIN_DATA
        {
            /// <summary>
            /// iData, usData and byByteData0 to 3 share storage, so writing iData and reading the
            /// byte fields splits the value in memory order. On a little-endian machine byByteData0
            /// is the lowest byte; for example, 0x0401 gives 0x01 then 0x04.
            /// </summary>
            [FieldOffset(0)]
            public int iData;
            [FieldOffset(0)]
            public UInt16 usData;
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
        };
        /// <summary>
        /// Scratch overlay shared by all binary builders. Each builder sets a field just before
        /// copying its bytes out.
        /// </summary>
        BIN_DATA BinData;
        //
        //クラスを使用できる準備
        //
        MainForm MainFormMitsuLan;
        /// <summary>
        /// ComiMitsuLan supplies ReadComiReq, the ComiDef read table, iWrtDevLen and bWrtCmdRegs.
        /// MainFormMitsuLan holds the connection, busy and stop flags and the status label.
        /// </summary>
        CComnica ComiMitsuLan;
        DebugForm DebugMitsuLan;
        CPlcImg PlcImgMitsuLan;

        //コンストラクタ
        public CMitsuLan(CComnica comnica, MainForm mainform, DebugForm debugform,CPlcImg plcimg)
        {
            MainFormMitsuLan = mainform;
            ComiMitsuLan = comnica;
            DebugMitsuLan = debugform;
            PlcImgMitsuLan = plcimg;
            bCmdProc = false;
            //
            //システムにへんすうを初期化
            //
            WrtDev = new WRT_DEV[ComiMitsuLan.iWrtDevLen];
            Array.Clear(WrtDev,0, ComiMitsuLan.iWrtDevLen);
            byRecvData = new byte[RECV_BUFFLEN];
            Array.Clear(byRecvData, 0, RECV_BUFFLEN);
            iComiDefPt = 0;
            // Fixed text fields for the ASCII frames: "5000", "00", "FF", "03FF", "00" and "0010",
            // then the command texts "0401" and "1401" and the subcommands "0000" and "0001".
            strSubHeader = string.Format("{0:0000}", SUB_HEADER);
            strNetWorkNmb = string.Format("{0:00}", NETWORK_NMB);
            strPcNmb = string.Format("{0:X2}", PC_NMB);
            strIoUnitNmb = string.Format("{0:X4}", IOUNIT_NMB);
            strKYOKUnmb = string.Format("{0:X2}", KYOKU_NMB);
            strKANSHItime = string.Format("{0:0000}", PLC_CPUKANSHI_T);
            strDevReadCmd = string.Format("{0:0000}", DEV_READ_CMD);
            strReadSub_W = string.Format("{0:0000}", DEV_READ_SUBCMD_W);
            strReadSub_B = string.Format("{0:0000}", DEV_READ_SUBCMD_B);
            strDevWriteCmd = string.Format("{0:0000}", DEV_WRITE_CMD);
            strWriteSub_W = string.Format("{0:0000}", DEV_WRITE_SUBCMD_W);
            strWriteSub_B = string.Format("{0:0000}", DEV_WRITE_SUBCMD_B);

            iSendLen = 0;
            iWrtDevPnt = 0;
            // Because this starts as true, the first failed reply switches the status label off,
            // while the first good reply leaves the label untouched.
            bRecvDataOk = true;
            bySendBuffBin = new byte[SEND_BUFFLEN];

        }
        //PLC通信処理メイン
        public void ComiMain()
        {
            // Nothing is sent while the connection flag is down. The catch blocks below clear it
            // on a socket error, so calls stop here until it is set again.
            if (!MainFormMitsuLan.bConnectOk)
            {
                return;
            }
            //再入防止
            if (MainFormMitsuLan.bSocketUse)
            {
                return;
            }
            // The busy flag is held for the whole call and released at the end, so a call that
            // arrives during an exchange returns above.
            MainFormMitsuLan.bSocketUse = true;
            if (!bCmdProc)
            {
                //通信停止中
                if (MainFormMitsuLan.bComiStop)
                {
                    // The stop flag is checked only before a new request; a read or write already
                    // in progress keeps going.
                    MainFormMitsuLan.bSocketUse = false;
                    return;
                }
                // A new request resets both table pointers. Command 1 saves the memory image
                // before the first read. Command 2 clears bWrtCmdRegs, the flag DevRead checks to
                // end a read cycle early. Any other command value does nothing and leaves bCmdProc
                // false.
                if (ComiMitsuLan.ReadComiReq(out iProcCmd, out iProcOpe, ref WrtDev))
                {
                    iWrtDevPnt = 0;
                    iComiDefPt = 0;
                    if (iProcCmd == 1)
                    {
                        PlcImgMitsuLan.PlcMemrySave();
                        DevRead();
                    }
                    else if (iProcCmd == 2)
                    {
                        ComiMitsuLan.bWrtCmdRegs = false;
                        DevWrite();
                    }
                }
            }
            else
            {
                // Continuing request: each call does one more step, and an unknown command value
                // ends the request.
                if (iProcCmd == 1)
                {
                    DevRead();
                }
                else if (iProcCmd == 2)
                {
                    DevWrite();
                }
                else
                {
                    bCmdProc = false;
                }
            }
            MainFormMitsuLan.bSocketUse = false;
        }

        //ＰＬＣデバイスリード準備
        private void DevRead()
        {
            // A ComiDef entry with sDevKnd -1 ends the table. For example, entries 0 and 1
            // followed by a terminator at 2 take three calls: two exchanges, then one call that
            // ends the cycle and updates the image.
            if (ComiMitsuLan.ComiDef[iComiDefPt].sDevKnd == -1)
            {
                bCmdProc = false;
                //リード後のイメージ更新
                PlcImgMitsuLan.PlcMemoryChgSet();
                return;
            }
            // A registered write cuts the read cycle short unless iProcOpe is 1. The image update
            // still runs over the entries read so far.
            if (ComiMitsuLan.bWrtCmdRegs && (iProcOpe != 1))
            {
                bCmdProc = false;
                //リード後のイメージ更新
                PlcImgMitsuLan.PlcMemoryChgSet();
                return;
            }
            // bCmdProc is set before the exchange so the next ComiMain call continues here. The
            // catch in PlcReadCommu_Bin clears it again on a socket error.
            bCmdProc = true;
            PlcReadComdSet_Bin(ComiMitsuLan.ComiDef[iComiDefPt]);
            PlcReadCommu_Bin(ComiMitsuLan.ComiDef[iComiDefPt]);

        }
        //ホスト通信送信用文字列作成
        private void PlcReadComdSet(COMI_DEF ComiDef)
        {
            int iDataLen;
            string strDevReadReq;
            string strDataLen;
            // For iTypeNmb 0 or 1, the length field counts the four timer characters plus the
            // request. MakeReadReqCommnd always returns 20 characters, so the length is 24,
            // written as "0018".
            if ((CComFunc.EnvSet.iTypeNmb == 0)||
                (CComFunc.EnvSet.iTypeNmb == 1))
            {
                //送信データ全体長文字列
                strDevReadReq = MakeReadReqCommnd(ComiDef);
                iDataLen = strDevReadReq.Length + 4;
                strDataLen = string.Format("{0:X4}",iDataLen);
                //送信文字列生成
                strSendData = strSubHeader + strNetWorkNmb + strPcNmb + strIoUnitNmb + strKYOKUnmb
                            + strDataLen + strKANSHItime + strDevReadReq;
            }
            else
            {
                // Other types use the shorter frame, whose leading field is the code
                // MakeReadReqCommnd1E picks by device kind.
                MakeReadReqCommnd1E(ComiDef, out strDevReadReq, out strSubHeader1E);
                strSendData = strSubHeader1E + strPcNmb + strKANSHItime + strDevReadReq;
            }

            //送信データ長
            iSendLen = strSendData.Length;
        }
        //送信プロトコルRead作成
        private string MakeReadReqCommnd(COMI_DEF ComiDef)
        {
            // The request is the command, subcommand, device name, a six-digit start and a
            // four-hex-digit count. X and Y addresses are hex; M, D, B and W addresses are
            // decimal. Bit devices and W scale the start and count by 16: X from 2 to 3 gives
            // address "000020" and count "0020". An unknown kind leaves "**", "000000" and count
            // "0000".
            int iDevPts;

            string strDevKnd = "**";
            string strDevCmd = "0000";
            string strDevAdr = "000000";
            string strDevLen;

            iDevPts = 0;
            switch (ComiDef.sDevKnd)
            {
                case 1:
                    strDevCmd = strReadSub_B;
                    strDevKnd = strXdev;
                    strDevAdr = string.Format("{0:X6}",ComiDef.iStartDevAdr*16);
                    iDevPts = (ComiDef.iEndDevAdr-ComiDef.iStartDevAdr+1)*16;
                    break;
                case 2:
                    strDevCmd = strReadSub_B;
                    strDevKnd = strYdev;
                    strDevAdr = string.Format("{0:X6}", ComiDef.iStartDevAdr * 16);
                    iDevPts = (ComiDef.iEndDevAdr - ComiDef.iStartDevAdr + 1) * 16;
                    break;
                case 3:
                    strDevCmd = strReadSub_B;
                    strDevKnd = strMdev;
                    strDevAdr = string.Format("{0:000000}", ComiDef.iStartDevAdr * 16);
                    iDevPts = (ComiDef.iEndDevAdr - ComiDef.iStartDevAdr + 1) * 16;
                    break;
                case 4:
                    strDevCmd = strReadSub_W;
                    strDevKnd = strDdev;
                    strDevAdr = string.Format("{0:000000}", ComiDef.iStartDevAdr);
                    iDevPts = ComiDef.iEndDevAdr - ComiDef.iStartDevAdr + 1;
                    break;
                case 5:
                    strDevCmd = strReadSub_B;
                    strDevKnd = strBdev;
                    strDevAdr = string.Format("{0:000000}", ComiDef.iStartDevAdr*16);
                    iDevPts = (ComiDef.iEndDevAdr - ComiDef.iStartDevAdr + 1) * 16;
                    break;
                case 6:
                    strDevCmd = strReadSub_W;
                    strDevKnd = strWdev;
                    strDevAdr = string.Format("{0:000000}", ComiDef.iStartDevAdr * 16);
                    iDevPts = (ComiDef.iEndDevAdr - ComiDef.iStartDevAdr + 1) * 16;
                    break;
            }
            strDevLen = string.Format("{0:X4}", iDevPts);
            return strDevReadCmd +
                                strDevCmd +
                                strDevKnd +
                                strDevAdr +
                                strDevLen;
        }
        //送信プロトコルRead作成(１Ｅプロトコル)
        private void MakeReadReqCommnd1E(COMI_DEF ComiDef,out string strReq,out string strCommnd)
        {
            // strCommnd becomes the frame's leading code: "00" for X, Y and M, and "01" for D. Any
            // other kind leaves it empty with a count of "00". M is not scaled here. For example,
            // D from 100 to 109 gives address "00000100" and count "0A".
            int iDevPts;

            string strDevKnd = "2020";
            string strDevAdr = "00000000";
            string strDevLen;
            strReq = "";
            strCommnd = "";

            iDevPts = 0;
            switch (ComiDef.sDevKnd)
            {
                case 1:
                    strDevKnd = "5820";
                    strDevAdr = string.Format("{0:X8}", ComiDef.iStartDevAdr * 16);
                    iDevPts = (ComiDef.iEndDevAdr - ComiDef.iStartDevAdr + 1) * 16;
                    strCommnd = "00";
                    break;
                case 2:
                    strDevKnd = "5920";
                    strDevAdr = string.Format("{0:X8}", ComiDef.iStartDevAdr * 16);
                    iDevPts = (ComiDef.iEndDevAdr - ComiDef.iStartDevAdr + 1) * 16;
                    strCommnd = "00";
                    break;
                case 3:
                    strDevKnd = "4D20";
                    strDevAdr = string.Format("{0:00000000}", ComiDef.iStartDevAdr);
                    iDevPts = ComiDef.iEndDevAdr - ComiDef.iStartDevAdr + 1;
                    strCommnd = "00";
                    break;
                case 4:
                    strDevKnd = "4420";
                    strDevAdr = string.Format("{0:00000000}", ComiDef.iStartDevAdr);
                    iDevPts = ComiDef.iEndDevAdr - ComiDef.iStartDevAdr + 1;
                    strCommnd = "01";
                    break;
            }
            strDevLen = string.Format("{0:X2}", iDevPts);
            strReq = strDevKnd + strDevAdr + strDevLen;
        }

        /// <summary>
        /// Binary header layout: bytes 0-1 subheader, 2 network, 3 PC, 4-5 IO unit, 6 station, and
        /// 7-8 a zero placeholder that is overwritten with the length at the end. iSendLenNmb is
        /// therefore 9, and the length counts every byte after byte 8.
        /// </summary>
        private void PlcReadComdSet_Bin(COMI_DEF ComiDef)
        {
            int iCur;
            int iDevKnd;
            int iDevAdr;
            int iDevLen;
            int iDmy;
            int iSendLenNmb;
            iDmy = 0;
            iDevKnd = 0;
            iDevAdr = 0;
            iSendLenNmb = 0;
            iDevLen = 0;
            //送信Dummy設定
            Array.Clear(bySendBuffBin, 0, SEND_BUFFLEN);
            //送信バッファ設定
            iCur = 0;
            //サブヘッダー(５０００)
            BinData.iData = SUB_HEADER_BIN;
            // High byte first: 0x5000 becomes 0x50, 0x00.
            bySendBuffBin[iCur] = BinData.byByteData1;
            bySendBuffBin[iCur + 1] = BinData.byByteData0;
            iCur += 2;
            //ネットワーク番号
            bySendBuffBin[iCur] = NETWORK_NMB;
            iCur++;
            //ＰＣ番号
            bySendBuffBin[iCur] = PC_NMB;
            iCur++;
            //要請先ユニットＩＯ番号
            BinData.iData = IOUNIT_NMB;
            // Low byte first: 0x3ff becomes 0xFF, 0x03.
            bySendBuffBin[iCur] = BinData.byByteData0;
            bySendBuffBin[iCur + 1] = BinData.byByteData1;
            iCur += 2;
            //要請先ユニット局番号
            bySendBuffBin[iCur] = KYOKU_NMB;
            iCur++;
            //リザーブ
            bySendBuffBin[iCur] = 0x00;
            bySendBuffBin[iCur + 1] = 0x00;
            iCur += 2;
            iSendLenNmb = iCur;
            //監視タイマ
            BinData.iData = PLC_CPUKANSHI_T;
            bySendBuffBin[iCur] = BinData.byByteData0;
            bySendBuffBin[iCur + 1] = BinData.byByteData1;
            iCur += 2;
            //コマンド
            BinData.iData = DEV_READ_CMD_BIN;
            bySendBuffBin[iCur] = BinData.byByteData0;
            bySendBuffBin[iCur + 1] = BinData.byByteData1;
            iCur += 2;

            // X, Y and B use subcommand 1 with start and count scaled by 16, and M is scaled by
            // 10. D and W use subcommand 0 with unscaled values. For example, M from 3 to 4 gives
            // device number 30 and 20 points.
            switch (ComiDef.sDevKnd)
            {
                case 1:
                    iDmy = 1;
                    iDevKnd = iXdev;
                    iDevAdr = ComiDef.iStartDevAdr * 16;
                    iDevLen = (ComiDef.iEndDevAdr - ComiDef.iStartDevAdr + 1) * 16;
                    break;
                case 2:
                    iDmy = 1;
                    iDevKnd = iYdev;
                    iDevAdr = ComiDef.iStartDevAdr * 16;
                    iDevLen =(ComiDef.iEndDevAdr - ComiDef.iStartDevAdr + 1) * 16;
                    break;
                case 3:
                    iDmy = 1;
                    iDevKnd = iMdev;
                    iDevAdr = ComiDef.iStartDevAdr * 10;
                    iDevLen = (ComiDef.iEndDevAdr - ComiDef.iStartDevAdr + 1) * 10;
                    break;
                case 4:
                    iDmy = 0;
                    iDevKnd = iDdev;
                    iDevAdr = ComiDef.iStartDevAdr;
                    iDevLen = ComiDef.iEndDevAdr - ComiDef.iStartDevAdr + 1;
                    break;
                case 5:
                    iDmy = 1;
                    iDevKnd = iBdev;
                    iDevAdr = ComiDef.iStartDevAdr * 16;
                    iDevLen = (ComiDef.iEndDevAdr - ComiDef.iStartDevAdr + 1) * 16;
                    break;
                case 6:
                    iDmy = 0;
                    iDevKnd = iWdev;
                    iDevAdr = ComiDef.iStartDevAdr;
                    iDevLen = ComiDef.iEndDevAdr - ComiDef.iStartDevAdr + 1;
                    break;
            }
            //サブコマンド
            BinData.iData = iDmy;
            bySendBuffBin[iCur] = BinData.byByteData0;
            bySendBuffBin[iCur + 1] = BinData.byByteData1;
            iCur += 2;
            //デバイス番号
            BinData.iData = iDevAdr;
            // Only the low three bytes of the device number are sent, low byte first.
            bySendBuffBin[iCur] = BinData.byByteData0;
            bySendBuffBin[iCur + 1] = BinData.byByteData1;
            bySendBuffBin[iCur + 2] = BinData.byByteData2;
            iCur += 3;
            //デバイスコード
            bySendBuffBin[iCur] = (byte)iDevKnd;
            //デバイス
            iCur++;
            //デバイスポイント数
            BinData.iData = iDevLen;
            bySendBuffBin[iCur] = BinData.byByteData0;
            bySendBuffBin[iCur + 1] = BinData.byByteData1;
            iCur += 2;
            //送信長（受信バイナリデータ作成用）
            iSendLen = iCur;
            //送信要求データレングス設定
            BinData.iData = iCur - iSendLenNmb;
            // Back-fill bytes 7-8 with the length. A read frame has 2 timer + 2 command + 2
            // subcommand + 3 device number + 1 code + 2 points = 12 bytes after byte 8, and
            // iSendLen is 21.
            iCur = iSendLenNmb-2;
            bySendBuffBin[iCur] = BinData.byByteData0;
            bySendBuffBin[iCur + 1] = BinData.byByteData1;
        }
        //ＰＬＣ転送処理
        private void PlcReadCommunicat(COMI_DEF ComiDef)
        {
            // Text read exchange. The ASCII bytes of strSendData go to strIpAdr on port
            // iMitsuLanPalam[0]. Each reply is read into byRecvData and judged by JudReadData, and
            // up to SEND_AGN_NMB resends follow failed judgements.
            NetworkStream ns;
            bool bGood;

            bGood = false;
            if (iSendLen!=0)
            {
                //送信長さが０は送信しない
                TcpClient tcp = new TcpClient();
                int i;
                try
                {
                    byte[] sendDat = System.Text.Encoding.ASCII.GetBytes(strSendData);
                    //通信コネクション確率
                    tcp.Connect(CComFunc.EnvSet.strIpAdr, CComFunc.EnvSet.iMitsuLanPalam[0]);
                    ns = tcp.GetStream();
                    //PLCによって違うがだめだったときのためにリトライを組み込み
                    //第１回通信
                    ns.Write(sendDat, 0, sendDat.Length);
                    DebugMitsuLan.MitsuSendDataMoniLan(sendDat);

                    // The byte count returned by Read is not kept. JudReadData looks only at fixed
                    // offsets in the buffer.
                    ns.Read(byRecvData, 0, byRecvData.Length);
                    DebugMitsuLan.MitsuRecvDataMoniLan(byRecvData);
                    //OKだったら見ない
                    for (i = 0; i < SEND_AGN_NMB; i++)
                    {
                        if (JudReadData())
                        {
                            bGood = true;
                            break;
                        }
                        ns.Write(sendDat, 0, sendDat.Length);
                        DebugMitsuLan.MitsuSendDataMoniLan(sendDat);
                        ns.Read(byRecvData, 0, byRecvData.Length);
                        DebugMitsuLan.MitsuRecvDataMoniLan(byRecvData);
                    }

                    tcp.Close();
                    // The label changes only on a transition: PlcLabelOn when a failure turns into
                    // a success, and PlcLabelOff when a success turns into a failure.
                    if (bGood)
                    {
                        //受信データセット処理  
                        RecvDataSetProc(ComiDef);
                        if (!bRecvDataOk)
                        {
                            //通信データＯＫ表示
                            MainFormMitsuLan.PlcLabelOn();
                        }
                        bRecvDataOk = true;
                    }
                    else
                    {
                        if (bRecvDataOk)
                        {
                            //通信データＮＧ表示
                            MainFormMitsuLan.PlcLabelOff();
                        }
                        bRecvDataOk = false;
                    }
                    // The pointer moves on after a failed reply too, so that entry is skipped for
                    // this cycle rather than retried.
                    iComiDefPt++;
                }
                catch
                {
                    // Any exception, such as a refused connect, ends the request and drops
                    // bConnectOk, after which ComiMain returns at its first check. iComiDefPt is
                    // not advanced.
                    tcp.Close();
                    //強制終了する
                    bCmdProc = false;
                    MainFormMitsuLan.bConnectOk = false;
                    //ＰＬＣ正常稼働表示灯を消灯する
                    MainFormMitsuLan.PlcLabelOff();
                }
            }
        }
        //
        //受信データ判断しデータ取り込みするかどうか判断
        //
        private bool JudReadData()
        {
            // Character code 48 is the ASCII digit 0. Types 0 and 1 need "0000" at bytes 18-21;
            // other types need "00" at bytes 2-3.
            if ((CComFunc.EnvSet.iTypeNmb == 0)||
                (CComFunc.EnvSet.iTypeNmb == 1))
            {
                if ((byRecvData[END_CODE_POS] == 48) &&
                   (byRecvData[END_CODE_POS + 1] == 48) &&
                   (byRecvData[END_CODE_POS + 2] == 48) &&
                   (byRecvData[END_CODE_POS + 3] == 48))
                {
                    return true;
                }
            }
            else
            {
                if ((byRecvData[END_CODE_POS_1E] == 48) && 
                    (byRecvData[END_CODE_POS_1E + 1] == 48))
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Judges a binary reply by its length and end code. The iLen bytes read must hold the 9
        /// header bytes and the data length given in bytes 7 and 8, and bytes 9 and 10 must both be
        /// zero; anything else counts as a failed reply and leads to a resend.
        /// </summary>
        private bool JudReadData_Bin(int iLen)
        {
            // Example: a reply whose bytes 7-8 are 0x06, 0x00 needs at least 15 bytes read and
            // zero in bytes 9 and 10. A zero-length read fails the first test.
            if ((iLen >= 11) && (iLen >= 9 + (byRecvData[7] | (byRecvData[8] << 8))) &&
                (byRecvData[END_CODE_POS_1E+7] == 0) && 
                (byRecvData[END_CODE_POS_1E + 8] == 0))
            {
                return true;
            }
            return false;
        }
        //
        //受信データ取り込み処理
        private void RecvDataSetProc(COMI_DEF ComiDef)
        {
            char[] cRecvData;
            int i;
            int iDataPos;
            //バイトからキャラクタに変換
            int iLen = byRecvData.Length;
            cRecvData = new char[iLen];
            for (i = 0; i < iLen; i++)
            {
                cRecvData[i] = (char)byRecvData[i];
            }
            if ((CComFunc.EnvSet.iTypeNmb == 0)||
                (CComFunc.EnvSet.iTypeNmb == 1))
            {
                iDataPos = ANSER_DATA_POS;
            }
            else
            {
                iDataPos = ANSER_DATA_POS_1E;
            }
            //文字列からデータ取り出し
            PlcImgMitsuLan.Mitsu_MemSet(ComiDef, cRecvData, iDataPos);
        }

        //３Ｅ４Ｅ送受信テスト
        private void PlcReadCommu_Bin(COMI_DEF ComiDef)
        {
            // Each exchange opens a new TcpClient to strIpAdr on port iMitsuLanPalam[0] and closes
            // it before the reply is stored.
            NetworkStream ns;
            bool bGood;

            bGood = false;
            if (iSendLen != 0)
            {
                //送信長さが０は送信しない
                TcpClient tcp = new TcpClient();
                int i;
                int iLen;
                try
                {
                    //通信コネクション確率
                    tcp.Connect(CComFunc.EnvSet.strIpAdr, CComFunc.EnvSet.iMitsuLanPalam[0]);
                    ns = tcp.GetStream();
                    // Both timeouts are 2000 ms. A read that times out throws, so it ends in the
                    // catch block instead of counting as a failed reply.
                    ns.WriteTimeout = 2000;
                    ns.Write(bySendBuffBin, 0, iSendLen);
                    DebugMitsuLan.MitsuSendDataMoniLan_Bin(bySendBuffBin, iSendLen);
                    //受信待ちタイム
                    ns.ReadTimeout = 2000;
                    // iLen is the byte count the reply check needs, so a short or empty read
                    // is not judged on bytes left from an earlier reply.
                    iLen = ns.Read(byRecvData, 0, byRecvData.Length);
                    DebugMitsuLan.MitsuRecvDataMoniLan_Bin(byRecvData, iLen);

                    // JudReadData_Bin judges at most two replies. Each failed judgement sends the
                    // same frame again and reads once more.
                    for (i = 0; i < SEND_AGN_NMB; i++)
                    {
                        if (JudReadData_Bin(iLen))
                        {
                            bGood = true;
                            break;
                        }
                        ns.Write(bySendBuffBin, 0, iSendLen);
                        DebugMitsuLan.MitsuSendDataMoniLan_Bin(bySendBuffBin, iSendLen);
                        iLen = ns.Read(byRecvData, 0, byRecvData.Length);
                        DebugMitsuLan.MitsuRecvDataMoniLan_Bin(byRecvData, iLen);
                    }
                    // The connection is closed before RecvDataSetProc runs, since that method
                    // works only on byRecvData.
                    tcp.Close();
                    if (bGood)
                    {
                        //受信データセット処理  
                        RecvDataSetProc(ComiDef);
                        if (!bRecvDataOk)
                        {
                            //通信データＯＫ表示
                            MainFormMitsuLan.PlcLabelOn();
                        }
                        bRecvDataOk = true;
                    }
                    else
                    {
                        if (bRecvDataOk)
                        {
                            //通信データＮＧ表示
                            MainFormMitsuLan.PlcLabelOff();
                        }
                        bRecvDataOk = false;
                    }
                    // Advances past the entry even after a failed reply.
                    iComiDefPt++;
                }
                catch
                {
                    // Same recovery as the text path: the request ends and ComiMain stays idle
                    // until bConnectOk is set again.
                    tcp.Close();
                    //強制終了する
                    bCmdProc = false;
                    MainFormMitsuLan.bConnectOk = false;
                    //ＰＬＣ正常稼働表示灯を消灯する
                    MainFormMitsuLan.PlcLabelOff();
                }
            }
        }
        //
        //ＰＬＣデバイスライト準備
        private void DevWrite()
        {
            // WrtDev[iWrtDevPnt] is the terminator on the call after a frame has packed every
            // queued entry. A write therefore normally takes two ComiMain calls: one exchange,
            // then one call that clears bCmdProc. An empty queue ends at once with no exchange.
            if(WrtDev[iWrtDevPnt].sDevKnd==-1)
            {
                bCmdProc=false;
                return;
            }
            bCmdProc = true;
            PlcWriteComdSet_Bin();
            PlcWriteCommu_Bin();
        }

        //ホスト通信送信用文字列作成
        private void PlcWriteComdSet()
        {
            int iDataLen;
            string strDevWriteReq;
            string strDataLen;
            // Text write frame, laid out like PlcReadComdSet but with the write request; the
            // length is again the request length plus 4.
            if ((CComFunc.EnvSet.iTypeNmb == 0)||
                (CComFunc.EnvSet.iTypeNmb == 1))
            {
                //送信データ全体長文字列
                strDevWriteReq = MakeWriteReqCommnd();
                iDataLen = strDevWriteReq.Length + 4;
                strDataLen = string.Format("{0:X4}", iDataLen);
                //送信文字列生成
                strSendData = strSubHeader + strNetWorkNmb + strPcNmb + strIoUnitNmb + strKYOKUnmb
                            + strDataLen + strKANSHItime + strDevWriteReq;
            }
            else
            {
                // This local hides the field of the same name, so the field keeps "5000" for the
                // other branch.
                string strSubHeader;
                MakeWriteReqCommnd1E(out strDevWriteReq, out strSubHeader);
                strSendData = strSubHeader + strPcNmb + strKANSHItime + strDevWriteReq;
            }
            //送信データ長
            iSendLen = strSendData.Length;
        }
        //送信プロトコルWrite作成
        private string MakeWriteReqCommnd()
        {
            // Each text write carries one point and one four-hex-digit value under subcommand
            // "0000". X, Y and B address a single bit as iDevAdr * 16 + iDevBit in hex, so adr 2,
            // bit 3 gives "000023". M uses iDevAdr * 10 + iDevBit in decimal. Kind 6 sends the B
            // name with an unscaled hex address.
            int iDevPts;

            string strDevKnd = "**";
            string strDevCmd = "0000";
            string strDevAdr = "000000";
            string strDevLen;
            string strDevData = "0000";

            iDevPts = 0;
            switch (WrtDev[iWrtDevPnt].sDevKnd)
            {
                case 1:
                    strDevCmd = strWriteSub_W;
                    strDevKnd = strXdev;
                    strDevAdr = string.Format("{0:X6}", (WrtDev[iWrtDevPnt].iDevAdr * 16 + WrtDev[iWrtDevPnt].iDevBit));
                    iDevPts = 1;
                    strDevData = string.Format("{0:X4}", WrtDev[iWrtDevPnt].usVal);
                    break;
                case 2:
                    strDevCmd = strWriteSub_W;
                    strDevKnd = strYdev;
                    strDevAdr = string.Format("{0:X6}", (WrtDev[iWrtDevPnt].iDevAdr * 16 + WrtDev[iWrtDevPnt].iDevBit));
                    iDevPts = 1;
                    strDevData = string.Format("{0:X4}", WrtDev[iWrtDevPnt].usVal);
                    break;
                case 3:
                    strDevCmd = strWriteSub_W;
                    strDevKnd = strMdev;
                    strDevAdr = string.Format("{0:000000}", (WrtDev[iWrtDevPnt].iDevAdr * PLC_CPUKANSHI_T + WrtDev[iWrtDevPnt].iDevBit));
                    iDevPts = 1;
                    strDevData = string.Format("{0:X4}", WrtDev[iWrtDevPnt].usVal);
                    break;
                case 4:
                    strDevCmd = strWriteSub_W;
                    strDevKnd = strDdev;
                    strDevAdr = string.Format("{0:000000}", WrtDev[iWrtDevPnt].iDevAdr);
                    iDevPts = 1;
                    strDevData = string.Format("{0:X4}", WrtDev[iWrtDevPnt].usVal);
                    break;
                case 5:
                    strDevCmd = strWriteSub_W;
                    strDevKnd = strBdev;
                    strDevAdr = string.Format("{0:X6}", (WrtDev[iWrtDevPnt].iDevAdr * 16 + WrtDev[iWrtDevPnt].iDevBit));
                    iDevPts = 1;
                    strDevData = string.Format("{0:X4}", WrtDev[iWrtDevPnt].usVal);
                    break;
                case 6:
                    strDevCmd = strWriteSub_W;
                    strDevKnd = strBdev;
                    strDevAdr = string.Format("{0:X6}", (WrtDev[iWrtDevPnt].iDevAdr));
                    iDevPts = 1;
                    strDevData = string.Format("{0:X4}", WrtDev[iWrtDevPnt].usVal);
                    break;
            }
            strDevLen = string.Format("{0:X4}", iDevPts);
            return strDevWriteCmd +
                                strDevCmd +
                                strDevKnd +
                                strDevAdr +
                                strDevLen +
                                strDevData;
        }
        //送信プロトコルWrite作成(１Ｅプロトコル)
        private void MakeWriteReqCommnd1E(out string strReq, out string strCommnd)
        {
            // strCommnd becomes the leading code: "02" for X, Y and M, with the value as plain
            // decimal digits, and "03" for D, with four hex digits. The request ends with the
            // count, "00" and the value; for example, D 100 with value 255 ends "00000100" "01"
            // "00" "00FF".
            int iDevPts;

            string strDevKnd = "2020";
            string strDevAdr = "00000000";
            string strDevLen;
            string strDevData = "0";
            strReq = "";
            strCommnd = "";

            iDevPts = 1;
            switch (WrtDev[iWrtDevPnt].sDevKnd)
            {
                case 1:
                    strDevKnd = "5820";
                    strDevAdr = string.Format("{0:X8}", (WrtDev[iWrtDevPnt].iDevAdr * 16 + WrtDev[iWrtDevPnt].iDevBit));
                    iDevPts = 1;
                    strCommnd = "02";
                    strDevData = string.Format("{0:0}", WrtDev[iWrtDevPnt].usVal);
                    break;
                case 2:
                    strDevKnd = "5920";
                    strDevAdr = string.Format("{0:X8}", (WrtDev[iWrtDevPnt].iDevAdr * 16 + WrtDev[iWrtDevPnt].iDevBit));
                    iDevPts = 1;
                    strCommnd = "02";
                    strDevData = string.Format("{0:0}", WrtDev[iWrtDevPnt].usVal);
                    break;
                case 3:
                    strDevKnd = "4D20";
                    strDevAdr = string.Format("{0:00000000}", (WrtDev[iWrtDevPnt].iDevAdr * PLC_CPUKANSHI_T + WrtDev[iWrtDevPnt].iDevBit));
                    iDevPts = 1;
                    strCommnd = "02";
                    strDevData = string.Format("{0:0}", WrtDev[iWrtDevPnt].usVal);
                    break;
                case 4:
                    strDevKnd = "4420";
                    strDevAdr = string.Format("{0:00000000}", WrtDev[iWrtDevPnt].iDevAdr);
                    iDevPts = 1;
                    strCommnd = "03";
                    strDevData = string.Format("{0:X4}", WrtDev[iWrtDevPnt].usVal);
                    break;
            }
            strDevLen = string.Format("{0:X2}", iDevPts);
            strReq = strDevKnd + strDevAdr + strDevLen + "00" + strDevData;
        }

        /// <summary>
        /// Packs all queued WrtDev entries into one frame. The header matches the read builder,
        /// followed by command 0x1402, subcommand 0, a count byte and a zero byte, then six bytes
        /// per entry: a three-byte device number, the device code and a two-byte value.
        /// </summary>
        private void PlcWriteComdSet_Bin()
        {
            int iCur;
            int iDevKnd;
            int iDevAdr;
            int iDevLen;
            int iSendLenNmb;
            UInt16 uDevDat;

            iDevKnd = 0;
            iDevAdr = 0;
            iSendLenNmb = 0;
            uDevDat = 0;
            //送信Dummy設定
            Array.Clear(bySendBuffBin, 0, SEND_BUFFLEN);
            //送信バッファ設定
            iCur = 0;
            //サブヘッダー(５０００)
            BinData.iData = SUB_HEADER_BIN;
            bySendBuffBin[iCur] = BinData.byByteData1;
            bySendBuffBin[iCur + 1] = BinData.byByteData0;
            iCur += 2;
            //ネットワーク番号
            bySendBuffBin[iCur] = NETWORK_NMB;
            iCur++;
            //ＰＣ番号
            bySendBuffBin[iCur] = PC_NMB;
            iCur++;
            //要請先ユニットＩＯ番号
            BinData.iData = IOUNIT_NMB;
            bySendBuffBin[iCur] = BinData.byByteData0;
            bySendBuffBin[iCur + 1] = BinData.byByteData1;
            iCur += 2;
            //要請先ユニット局番号
            bySendBuffBin[iCur] = KYOKU_NMB;
            iCur++;
            //リザーブ
            bySendBuffBin[iCur] = 0x00;
            bySendBuffBin[iCur + 1] = 0x00;
            iCur += 2;
            iSendLenNmb = iCur;

            //監視タイマ
            BinData.iData = PLC_CPUKANSHI_T;
            bySendBuffBin[iCur] = BinData.byByteData0;
            bySendBuffBin[iCur + 1] = BinData.byByteData1;
            iCur += 2;
            //コマンド(ランダムライト　２ワード必要）
            BinData.iData = DEV_RAND_WRT_CMD_BIN;
            bySendBuffBin[iCur] = BinData.byByteData0;
            bySendBuffBin[iCur + 1] = BinData.byByteData1;
            iCur += 2;
            //サブコマンド
            BinData.iData = 0;
            bySendBuffBin[iCur] = BinData.byByteData0;
            bySendBuffBin[iCur + 1] = BinData.byByteData1;
            iCur += 2;
            //
            //ライトワード数指定
            //
            iDevLen = GetDevQty();
            //ワード数
            bySendBuffBin[iCur] = (byte)iDevLen;
            iCur++;
            bySendBuffBin[iCur] = 0x00;
            iCur++;

            //デバイス
            for (int iLoop=0; iLoop < iDevLen; iLoop++)
            {
                // The loop stops after 961 entries (iLoop 0 to 960), which keeps the frame inside
                // the 6000-byte buffer: 17 bytes before the entries + 961 * 6 = 5783.
                if (iLoop > 960)
                {
                    break;
                }
                // The switch reads WrtDev[iWrtDevPnt], and iWrtDevPnt rises once per pass, so each
                // pass packs the next queued entry. For example, X with iDevAdr 2 and iDevBit 3
                // gives device number 35, and M with iDevAdr 5 and iDevBit 3 gives 53.
                switch (WrtDev[iWrtDevPnt].sDevKnd)
                {
                    case 1:
                        iDevKnd = iXdev;
                        iDevAdr = WrtDev[iWrtDevPnt].iDevAdr * 16 + WrtDev[iWrtDevPnt].iDevBit;
                        uDevDat = WrtDev[iWrtDevPnt].usVal;
                        break;
                    case 2:
                        iDevKnd = iYdev;
                        iDevAdr = WrtDev[iWrtDevPnt].iDevAdr * 16 + WrtDev[iWrtDevPnt].iDevBit;
                        uDevDat = WrtDev[iWrtDevPnt].usVal;
                        break;
                    case 3:
                        iDevKnd = iMdev;
                        iDevAdr = WrtDev[iWrtDevPnt].iDevAdr * PLC_CPUKANSHI_T + WrtDev[iWrtDevPnt].iDevBit;
                        uDevDat = WrtDev[iWrtDevPnt].usVal;
                        break;
                    case 4:
                        iDevKnd = iDdev;
                        iDevAdr = WrtDev[iWrtDevPnt].iDevAdr;
                        uDevDat = WrtDev[iWrtDevPnt].usVal;
                        break;
                    case 5:
                        iDevKnd = iBdev;
                        iDevAdr = WrtDev[iWrtDevPnt].iDevAdr * 16 + WrtDev[iWrtDevPnt].iDevBit;
                        uDevDat = WrtDev[iWrtDevPnt].usVal;
                        break;
                    case 6:
                        iDevKnd = iWdev;
                        iDevAdr = WrtDev[iWrtDevPnt].iDevAdr;
                        uDevDat = WrtDev[iWrtDevPnt].usVal;
                        break;
                }
                //デバイス番号
                BinData.iData = iDevAdr;
                bySendBuffBin[iCur] = BinData.byByteData0;
                bySendBuffBin[iCur + 1] = BinData.byByteData1;
                bySendBuffBin[iCur + 2] = BinData.byByteData2;
                iCur += 3;
                //デバイスコード
                bySendBuffBin[iCur] = (byte)iDevKnd;
                //デバイス
                iCur++;
                //データ入
                BinData.usData = uDevDat;
                // usData overlays the low two bytes, so these two bytes carry the value low byte
                // first.
                bySendBuffBin[iCur] = BinData.byByteData0;
                bySendBuffBin[iCur + 1] = BinData.byByteData1;
                iCur += 2;
                iWrtDevPnt++;
            }
            //送信長さ取得
            iSendLen = iCur;
            // With one entry the length is 2 + 2 + 2 + 2 + 6 = 14 bytes after byte 8, and iSendLen
            // is 23.
            BinData.iData = iCur - iSendLenNmb;
            iCur = iSendLenNmb - 2;
            bySendBuffBin[iCur] = BinData.byByteData0;
            bySendBuffBin[iCur + 1] = BinData.byByteData1;
        }
        //
        //ライトデバイスポイント数取得
        private int GetDevQty()
        {
            // Counts entries from iWrtDevPnt up to, but not including, the first sDevKnd of -1,
            // and stops after iWrtDevLen entries. Starting at 0 with kinds 4, 1, -1, it returns 2.
            int i, l;
            l = iWrtDevPnt;
            i = 0;
            while (i < ComiMitsuLan.iWrtDevLen)
            {
                if (WrtDev[l].sDevKnd == -1)
                {
                    break;
                }
                i++;
                l++;
            }
            return i;
        }

        //
        //ＰＬＣ転送処理
        private void PlcWriteCommunicat()
        {
            // Text write exchange with the same retries and label handling as PlcReadCommunicat.
            // Nothing is stored from the reply, and iWrtDevPnt moves on by one entry, matching the
            // single point each text frame carries.
            int i;
            NetworkStream ns;
            bool bGood;

            bGood = false;
            if (iSendLen != 0)
            {
                TcpClient tcp = new TcpClient();
                try
                {
                    byte[] sendDat = System.Text.Encoding.ASCII.GetBytes(strSendData);
                    //通信コネクション確率
                    tcp.Connect(CComFunc.EnvSet.strIpAdr, CComFunc.EnvSet.iMitsuLanPalam[0]);
                    ns = tcp.GetStream();
                    //PLCによって違うがだめだったときのためにリトライを組み込み
                    //第１回通信
                    ns.Write(sendDat, 0, sendDat.Length);
                    DebugMitsuLan.MitsuSendDataMoniLan(sendDat);
                    ns.Read(byRecvData, 0, byRecvData.Length);
                    DebugMitsuLan.MitsuRecvDataMoniLan(byRecvData);
                    for (i = 0; i < SEND_AGN_NMB; i++)
                    {
                        if (JudReadData())
                        {
                            bGood = true;
                            break;
                        }
                        ns.Write(sendDat, 0, sendDat.Length);
                        DebugMitsuLan.MitsuSendDataMoniLan(sendDat);
                        ns.Read(byRecvData, 0, byRecvData.Length);
                        DebugMitsuLan.MitsuRecvDataMoniLan(byRecvData);
                    }

                    tcp.Close();
                    // Advanced before the result is checked, so a failed entry is not resent on
                    // the next call.
                    iWrtDevPnt++;
                    if (bGood)
                    {
                        //受信データＯＫ表示
                        if (!bRecvDataOk)
                        {
                            MainFormMitsuLan.PlcLabelOn();
                        }
                        bRecvDataOk = true;
                    }
                    else
                    {
                        if (bRecvDataOk)
                        {
                            //受信データＮＧ表示
                            MainFormMitsuLan.PlcLabelOff();
                        }
                        bRecvDataOk = false;
                    }
                }
                catch
                {
                    tcp.Close();
                    //強制終了する
                    bCmdProc = false;
                    MainFormMitsuLan.bConnectOk = false;
                    //ＰＬＣ正常稼働表示灯を消灯する
                    MainFormMitsuLan.PlcLabelOff();
                }
            }
        }
        /// <summary>
        /// Binary write exchange with the same connection, timeouts, retries and label handling as
        /// PlcReadCommu_Bin. iWrtDevPnt is not moved here because PlcWriteComdSet_Bin already
        /// advanced it, and no reply data is stored.
        /// </summary>
        private void PlcWriteCommu_Bin()
        {
            //Write,Read処理
            int i;
            NetworkStream ns;
            bool bGood;

            bGood = false;
            if (iSendLen != 0)
            {
                TcpClient tcp = new TcpClient();
                try
                {
                    //通信コネクション確立
                    tcp.Connect(CComFunc.EnvSet.strIpAdr, CComFunc.EnvSet.iMitsuLanPalam[0]);
                    ns = tcp.GetStream();
                    ns.WriteTimeout = 2000;
                    ns.Write(bySendBuffBin, 0, iSendLen);
                    DebugMitsuLan.MitsuSendDataMoniLan_Bin(bySendBuffBin, iSendLen);
                    //受信待ちタイム
                    ns.ReadTimeout = 2000;
                    int iLen;
                    iLen = ns.Read(byRecvData, 0, byRecvData.Length);
                    DebugMitsuLan.MitsuRecvDataMoniLan_Bin(byRecvData, iLen);

                    for (i = 0; i < SEND_AGN_NMB; i++)
                    {
                        if (JudReadData_Bin(iLen))
                        {
                            bGood = true;
                            break;
                        }
                        ns.Write(bySendBuffBin, 0, iSendLen);
                        DebugMitsuLan.MitsuSendDataMoniLan_Bin(bySendBuffBin, iSendLen);
                        iLen=ns.Read(byRecvData, 0, byRecvData.Length);
                        DebugMitsuLan.MitsuRecvDataMoniLan_Bin(byRecvData, iLen);
                    }
                    tcp.Close();
                    if (bGood)
                    {
                        //受信データＯＫ表示
                        if (!bRecvDataOk)
                        {
                            MainFormMitsuLan.PlcLabelOn();
                        }
                        bRecvDataOk = true;
                    }
                    else
                    {
                        if (bRecvDataOk)
                        {
                            //受信データＮＧ表示
                            MainFormMitsuLan.PlcLabelOff();
                        }
                        bRecvDataOk = false;
                    }
                }
                catch
                {
                    // A socket error abandons any remaining queued entries. bCmdProc is cleared,
                    // so the next request starts from ReadComiReq with iWrtDevPnt reset to 0.
                    tcp.Close();
                    //強制終了する
                    bCmdProc = false;
                    MainFormMitsuLan.bConnectOk = false;
                    //ＰＬＣ正常稼働表示灯を消灯する
                    MainFormMitsuLan.PlcLabelOff();
                }
            }
        }
    }
}
