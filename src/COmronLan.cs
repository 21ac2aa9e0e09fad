/*  PC界面モニタ装置 COmronLan.cs
 * 
 *  概  要  オムロンラン対応  動作クラス
 * 
 */

using System;
using System.Runtime.InteropServices;
using System.Net.Sockets;

using PltDefine;                //パラメータ設定データ定義

namespace PltSim
{
    /// <summary>
    /// Runs PLC reads and writes over TCP as small state machines that move one step per ComiMainOm
    /// call. A read walks the ComiOmrLan.ComiDef blocks, with a new connection and node handshake
    /// for each block, and hands the reply data to PlcImgOmrLan. A write connects and does the
    /// handshake once, then sends the WrtDev entries one word per frame on that connection. Both
    /// lists end at an entry whose sDevKnd is -1. Each failure that is not retried closes the
    /// socket, ends the request and sets MainFormOmrLan.bConnectOk false.
    /// </summary>
    public class COmronLan
    {
        /*
         *  インスタンスの作成
         */
        private MainForm MainFormOmrLan;
        private CComnica ComiOmrLan;
        private DebugForm DebugOmrLan;
        private CPlcImg PlcImgOmrLan;

        /*
         *  定数
         */
        private const String FINS_HEAD = "FINS";
        /// <summary>
        /// Value of the length field in the handshake frame: it counts the bytes after that field,
        /// 4 command + 4 error code + 4 node address = 12, so the whole frame is 8 + 12 = 20 bytes
        /// (MY_NODE_LEN).
        /// </summary>
        private const int NODE_DATALEN = 12;
        private const int NODE_COMD = 0;
        private const int NODE_ERR_CD = 0;
        private const int MY_NODE_LEN = 20;
        /// <summary>
        /// Length field of a read command: 4 command + 4 error code + 10 header bytes (16–25) + 2
        /// command code bytes + 6 parameter bytes = 26, giving a 34-byte frame (PLC_READ_DATA_LEN).
        /// A write adds 2 data bytes, so it uses 28 and 36.
        /// </summary>
        private const int READ_DATA_LEN = 26;
        private const int PLC_READ_DATA_LEN = 34;
        private const int WRITE_DATA_LEN = 28;
        private const int PLC_WRITE_DATA_LEN = 36;

        private const int FINS_FLAME_CMD = 2;
        private const int SEND_BUFFLEN = 4000;
        private const int RECV_BUFFLEN = 4000;

        /// <summary>
        /// Retry limit for each phase. With 2, the counter goes 0 → 1 → 2 over two bad replies, and
        /// a third bad reply in a row gives up, so each phase gets three tries in all.
        /// </summary>
        private const int SEND_AGN_NMB = 2;

        private const int SID_CODE = 0;
        private const int SA2_CODE = 0;
        private const int READ_MRC = 1;
        private const int READ_SRC = 1;
        private const int WRITE_MRC = 1;
        private const int WRITE_SRC = 2;

        /// <summary>
        /// Memory area codes written at byte 28 of a command. The read and write builders both
        /// choose among these three by sDevKnd.
        /// </summary>
        private const int CIO_WORD = 176;
        private const int DM_WORD = 130;
        private const int WR_WORD = 177;

        /// <summary>
        /// Offset where word data begins in a read reply. Command builders also use it as the
        /// offset of the low address byte.
        /// </summary>
        private const int FINS_ANSDATA_POS = 30;

        /// <summary>
        /// True while a request is part way through. ComiMainOm then resumes it instead of asking
        /// ComiOmrLan for a new one.
        /// </summary>
        private bool bCmdProc;
        /// <summary>
        /// 1 selects the read path and 2 the write path. Any other value makes ComiMainOm drop the
        /// request on its next call.
        /// </summary>
        private int iProcCmd;
        private int iProcOpe;                       //リクエスト動作モード

        /// <summary>
        /// Write list passed by ref to ReadComiReq. iWrtDevPnt indexes it, and an entry with
        /// sDevKnd -1 ends the write.
        /// </summary>
        private WRT_DEV[] WrtDev;

        /*
         *  変数
         */
        private int iComiDefPt;                     //-1:表示なし   0～ComiTableNmb-1：配列番号
        /// <summary>
        /// Send and receive buffers shared by every step. Each frame is built from offset 0, so a
        /// step overwrites whatever the last one left.
        /// </summary>
        private byte[] bySendData;
        private byte[] byRecvData;
        private int iSendLen;
        private int iWrtDevPnt;
        /// <summary>
        /// Protocol step within the current block or entry: 0 connect and send the handshake, 1
        /// read the handshake reply, 2 send the command, 3 read the command reply.
        /// </summary>
        private int iFinsSeq;
        /// <summary>
        /// PLC node address learned from the handshake reply. Only its low 8 bits are placed at
        /// byte 20 of each command frame.
        /// </summary>
        private int iPlcNodeAdr;

        /*
         * イーサネット
         */
        private TcpClient SimClient;
        private NetworkStream NetStream;

        /*
         * 変換用
         */
        [StructLayout(LayoutKind.Explicit)]
        private struct BIN_DATA
        {
            /// <summary>
            /// Overlays an int, a ushort and single bytes at the same offsets so that a value can
            /// be split into bytes or built from them. On a little-endian machine byByteData0 is
            /// the least significant byte, so copying byByteData3 down to byByteData0 puts the
            /// value on the wire most significant byte first.
            /// </summary>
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
        /// Scratch value reused by every frame builder. Each use sets iData or usData before
        /// reading its bytes.
        /// </summary>
        private BIN_DATA BinData;

        /// <summary>
        /// Consecutive bad replies in the current phase. It is reset on each success and on each
        /// new request.
        /// </summary>
        private int iSendAgnCnt;

        /*
         *  コンストラクタ
         */
        public COmronLan( CComnica comnica, MainForm mainform, DebugForm debugform, CPlcImg plcimg )
        {
            MainFormOmrLan = mainform;
            ComiOmrLan = comnica;
            PlcImgOmrLan = plcimg;
            DebugOmrLan = debugform;

            bCmdProc = false;

            /*
             * メモリ確保
             */
            WrtDev = new WRT_DEV[ComiOmrLan.iWrtDevLen];
            // WrtDev is sized from ComiOmrLan.iWrtDevLen once, and the same array is reused for
            // every write request.
            Array.Clear(WrtDev, 0, ComiOmrLan.iWrtDevLen);
            byRecvData = new byte[RECV_BUFFLEN];
            Array.Clear(byRecvData, 0, RECV_BUFFLEN);
            bySendData = new byte[SEND_BUFFLEN];
            Array.Clear(bySendData, 0, SEND_BUFFLEN);

            // ComiMainOm resets these counters again when each new request starts.
            iComiDefPt = 0;
            iFinsSeq = 0;
            iPlcNodeAdr = 0;
        }
        /***********************************
         *  ComiMainOm
         *  メインクラスのタイマーから起動
         *  リクエストに応じてPLC通信を実行
         *  void;
         */
        public void ComiMainOm()
        {
            // Nothing runs while bConnectOk is false. Each failure that is not retried sets it
            // false, so after an error this method stays idle for as long as the flag stays false.
            if (!MainFormOmrLan.bConnectOk)
            {
                return;
            }
            // bSocketUse keeps two steps from running at once on the shared MainForm. It is set
            // here and cleared before each normal return below.
            if (MainFormOmrLan.bSocketUse)
            {
                return;
            }
            MainFormOmrLan.bSocketUse = true;

            // With no request in progress, a new one is fetched. A request then runs over many
            // calls, one protocol step per call.
            if (!bCmdProc)
            {
                if (MainFormOmrLan.bComiStop)
                {
                    MainFormOmrLan.bSocketUse = false;
                    return;
                }

                //リクエスト判断
                if (ComiOmrLan.ReadComiReq(out iProcCmd, out iProcOpe, ref WrtDev))
                {
                    // A new request restarts from the first block, the first write entry, the
                    // node handshake and the resend count.
                    iWrtDevPnt = 0;
                    iComiDefPt = 0;
                    iFinsSeq = 0;
                    iSendAgnCnt = 0;
                    //リードの場合
                    if (iProcCmd == 1)
                    {
                        // PlcMemrySave is called before the first block is read. DevRead calls
                        // PlcMemoryChgSet when the read ends.
                        PlcImgOmrLan.PlcMemrySave();
                        DevRead();
                    }
                    //ライトの場合
                    else if (iProcCmd == 2)
                    {
                        // This flag is cleared at the start of each write. DevRead stops a read at
                        // its next block while the flag is set and iProcOpe is not 1.
                        ComiOmrLan.bWrtCmdRegs = false;
                        DevWrite();
                    }
                }

            }
            else
            {
                //リードの場合
                if (iProcCmd == 1)
                {
                    DevRead();
                }
                //ライトの場合
                else if (iProcCmd == 2)
                {
                    DevWrite();
                }
                //どこにも該当しない場合
                else
                {
                    // Clearing bCmdProc makes the next call fetch a new request.
                    bCmdProc = false;
                }
            }

            MainFormOmrLan.bSocketUse = false;
        }
        /***********************************
         *  DevRead
         *  PLCから読み込んで自局設備イメージ
         *  void
         */
        void DevRead()
        {
            // The block list must end with an entry whose sDevKnd is -1. Reaching that entry
            // finishes the read. The check runs before every block, so a read of 3 blocks takes 3
            // × 4 step calls plus one more call for the end entry.
            if (ComiOmrLan.ComiDef[iComiDefPt].sDevKnd == -1)
            {
                bCmdProc = false;
                PlcImgOmrLan.PlcMemoryChgSet();
                return;
            }

            //ライトコマンドを実行した場合はリードしない
            if ((ComiOmrLan.bWrtCmdRegs) && (iProcOpe != 1))
            {
                bCmdProc = false;
                PlcImgOmrLan.PlcMemoryChgSet();
                return;
            }

            // With bCmdProc set, later calls come straight back here with the same iComiDefPt
            // until the block completes.
            bCmdProc = true;

            PlcDevReadComi(ComiOmrLan.ComiDef[iComiDefPt]);

        }
        /***********************************
         *  DevWrite
         *  自局設備イメージからPLCへライト
         *  void
         */
        void DevWrite()
        {
            // The end entry finishes the write and closes the connection that was kept open across
            // all entries.
            if (WrtDev[iWrtDevPnt].sDevKnd == -1)
            {
                bCmdProc = false;

                SimClient.Close();
                return;
            }
            bCmdProc = true;

            PlcDevWriteComi();
        }
        /***********************************
         *  PlcDevReadComi
         *  PLCから読み込んで自局設備イメージ
         *  public void
         */
        private void PlcDevReadComi(COMI_DEF ComiDef)
        {


            // Each call runs one step. Step 3 success sends the read back to step 0, so every
            // block gets its own connection and handshake.
            if (iFinsSeq == 0)
            {
                MyNodeSend();
            }
            else if (iFinsSeq == 1)
            {
                PlcNodeRecv();
            }
            else if (iFinsSeq == 2)
            {
                PlcReadComdComi(ComiDef);
            }
            else if (iFinsSeq == 3)
            {
                PlcReadDataSet(ComiDef);
            }
            else
            {
                // An unexpected step value restarts at the handshake.
                iFinsSeq = 0;
            }
        }
        /***********************************
         *  MyNodeSend
         *  ノードネーム(自局ノードアドレス)の送信
         *  void
         */
        private void MyNodeSend()
        {
            //LANヘッダー
            bySendData[0] = (byte)FINS_HEAD[0];
            bySendData[1] = (byte)FINS_HEAD[1];
            bySendData[2] = (byte)FINS_HEAD[2];
            bySendData[3] = (byte)FINS_HEAD[3];

            // Each 4-byte field goes out most significant byte first. For example, 12 becomes 00
            // 00 00 0C in bytes 4–7.
            BinData.iData = NODE_DATALEN;
            bySendData[4] = BinData.byByteData3;
            bySendData[5] = BinData.byByteData2;
            bySendData[6] = BinData.byByteData1;
            bySendData[7] = BinData.byByteData0;

            BinData.iData = NODE_COMD;
            bySendData[8] = BinData.byByteData3;
            bySendData[9] = BinData.byByteData2;
            bySendData[10] = BinData.byByteData1;
            bySendData[11] = BinData.byByteData0;

            BinData.iData = NODE_ERR_CD;
            bySendData[12] = BinData.byByteData3;
            bySendData[13] = BinData.byByteData2;
            bySendData[14] = BinData.byByteData1;
            bySendData[15] = BinData.byByteData0;

            //自局ノードアドレス
            BinData.iData = CComFunc.EnvSet.iOmronLanPalam[4];
            // Bytes 16–19 carry iOmronLanPalam[4]. The same parameter is placed at byte 23 of
            // every command frame.
            bySendData[16] = BinData.byByteData3;
            bySendData[17] = BinData.byByteData2;
            bySendData[18] = BinData.byByteData1;
            bySendData[19] = BinData.byByteData0;

            iSendLen = MY_NODE_LEN;

            DebugOmrLan.OmronSendDataMoniLan(bySendData, iSendLen);

            // A new TcpClient is made for each handshake. Connect and Write block this timer call
            // until they finish or throw.
            SimClient = new TcpClient();

            try
            {
                SimClient.Connect(CComFunc.EnvSet.strIpAdr, CComFunc.EnvSet.iOmronLanPalam[0]);

                NetStream = SimClient.GetStream();

                NetStream.Write(bySendData, 0, iSendLen);

                iFinsSeq = 1;
            }
            catch
            {
                // Failure cleanup used by every step: close the socket, end the request, stop
                // ComiMainOm through bConnectOk and return to step 0.
                SimClient.Close();

                bCmdProc = false;
                MainFormOmrLan.bConnectOk = false;
                iFinsSeq = 0;
            }
        }
        /***********************************
         *  PlcNodeRecv
         *  ノードネーム(PLCノードアドレス)の受信
         *  void
         */
        private void PlcNodeRecv()
        {
            try
            {
                // Read blocks until data arrives. If a reply comes split over several reads, the
                // short first part fails the length check and counts as a bad reply.
                int iRead = NetStream.Read(byRecvData, 0, byRecvData.Length);

                DebugOmrLan.OmronRecvDataMoniLan(byRecvData, iRead);

                // The reply must hold the node address (bytes 20–23), and bytes 12–15 hold the
                // error code. Only all zeros is accepted.
                if ((iRead >= MY_NODE_LEN + 4) &&
                    (byRecvData[NODE_DATALEN] == 0x00) &&
                    (byRecvData[NODE_DATALEN + 1] == 0x00) &&
                    (byRecvData[NODE_DATALEN + 2] == 0x00) &&
                    (byRecvData[NODE_DATALEN + 3] == 0x00))
                {
                    // Bytes 20–23 are loaded into BinData byte by byte, with byte 20 as
                    // byByteData0.
                    BinData.byByteData0 = byRecvData[MY_NODE_LEN];
                    BinData.byByteData1 = byRecvData[MY_NODE_LEN + 1];
                    BinData.byByteData2 = byRecvData[MY_NODE_LEN + 2];
                    BinData.byByteData3 = byRecvData[MY_NODE_LEN + 3];

                    iPlcNodeAdr = BinData.iData;

                    // Success moves on to sending the command and resets the retry count, so the
                    // command phase has its own retries.
                    iFinsSeq = 2;
                    iSendAgnCnt = 0;
                }
                else
                {
                    // After a bad handshake reply, the connection is closed and the handshake is
                    // sent again from step 0. SEND_AGN_NMB bounds the number of tries.
                    if (iSendAgnCnt < SEND_AGN_NMB)
                    {
                        SimClient.Close();
                        iFinsSeq = 0;
                        iSendAgnCnt += 1;
                    }
                    else
                    {
                        SimClient.Close();

                        bCmdProc = false;
                        MainFormOmrLan.bConnectOk = false;
                        iFinsSeq = 0;
                    }
                }
            }
            catch
            {
                SimClient.Close();

                bCmdProc = false;
                MainFormOmrLan.bConnectOk = false;
                iFinsSeq = 0;
            }
        }
        /***********************************
         *  PlcReadComdComi
         *  PLC読込みコマンドの送出
         *  void
         */
        private void PlcReadComdComi(COMI_DEF ComiDef)
        {
            //LANヘッダー
            bySendData[0] = (byte)FINS_HEAD[0];
            bySendData[1] = (byte)FINS_HEAD[1];
            bySendData[2] = (byte)FINS_HEAD[2];
            bySendData[3] = (byte)FINS_HEAD[3];

            BinData.iData = READ_DATA_LEN;
            bySendData[4] = BinData.byByteData3;
            bySendData[5] = BinData.byByteData2;
            bySendData[6] = BinData.byByteData1;
            bySendData[7] = BinData.byByteData0;

            // Command value 2 marks a command frame, where the handshake sent 0.
            BinData.iData = FINS_FLAME_CMD;
            bySendData[8] = BinData.byByteData3;
            bySendData[9] = BinData.byByteData2;
            bySendData[10] = BinData.byByteData1;
            bySendData[11] = BinData.byByteData0;

            BinData.iData = NODE_ERR_CD;
            bySendData[NODE_DATALEN] = BinData.byByteData3;
            bySendData[NODE_DATALEN + 1] = BinData.byByteData2;
            bySendData[NODE_DATALEN + 2] = BinData.byByteData1;
            bySendData[NODE_DATALEN + 3] = BinData.byByteData0;

            //FINSヘッダー
            bySendData[16] = 0x80;
            bySendData[17] = 0x00;
            bySendData[18] = 0x02;

            // Bytes 19–23 take iOmronLanPalam[1], the PLC node from the handshake,
            // iOmronLanPalam[2], iOmronLanPalam[3] and iOmronLanPalam[4]. Bytes 24–25 are 0 and
            // SID_CODE.
            bySendData[19] = (byte)CComFunc.EnvSet.iOmronLanPalam[1];

            // Several length constants also serve as byte offsets here (MY_NODE_LEN 20,
            // READ_DATA_LEN 26, WRITE_DATA_LEN 28, FINS_ANSDATA_POS 30, PLC_READ_DATA_LEN 34).
            // Changing one of them moves a field as well as a length.
            bySendData[MY_NODE_LEN] = (byte)iPlcNodeAdr;

            bySendData[21] = (byte)CComFunc.EnvSet.iOmronLanPalam[2];
            bySendData[22] = (byte)CComFunc.EnvSet.iOmronLanPalam[3];
            bySendData[23] = (byte)CComFunc.EnvSet.iOmronLanPalam[4];

            bySendData[24] = 0;
            bySendData[25] = SID_CODE;

            //FINSコマンド
            bySendData[READ_DATA_LEN] = READ_MRC;
            bySendData[27] = READ_SRC;

            // sDevKnd 2 selects DM_WORD and 3 selects WR_WORD. Any other value, including unknown
            // ones, falls back to CIO_WORD.
            if (ComiDef.sDevKnd == 2)
            {
                bySendData[WRITE_DATA_LEN] = DM_WORD;
            }
            else if (ComiDef.sDevKnd == 3)
            {
                bySendData[WRITE_DATA_LEN] = WR_WORD;
            }
            else
            {
                bySendData[WRITE_DATA_LEN] = CIO_WORD;
            }

            // The start address goes into bytes 29–30 high byte first, and bits above 16 are
            // dropped. For example, 1000 (0x03E8) gives 0x03, 0xE8. Byte 31 is 0.
            BinData.iData = ComiDef.iStartDevAdr;
            bySendData[29] = BinData.byByteData1;
            bySendData[FINS_ANSDATA_POS] = BinData.byByteData0;

            bySendData[31] = 0;

            // The range is inclusive. Start 100 and end 109 give 10 words, sent as 0x00, 0x0A, and
            // the reply must then be at least 30 + 10 × 2 = 50 bytes.
            BinData.iData = ComiDef.iEndDevAdr - ComiDef.iStartDevAdr + 1;
            bySendData[32] = BinData.byByteData1;
            bySendData[33] = BinData.byByteData0;

            iSendLen = PLC_READ_DATA_LEN;

            DebugOmrLan.OmronSendDataMoniLan(bySendData, iSendLen);

            try
            {
                NetStream.Write(bySendData, 0, iSendLen);

                // The next call reads the reply on the same stream.
                iFinsSeq = 3;
            }
            catch
            {
                SimClient.Close();

                bCmdProc = false;
                MainFormOmrLan.bConnectOk = false;
                iFinsSeq = 0;
            }
        }
        /***********************************
         *  PlcReadDataSet
         *  コマンド回答(デバイス情報)の受信
         *  void
         */
        private void PlcReadDataSet(COMI_DEF ComiDef)
        {
            try
            {
                int iRead = NetStream.Read(byRecvData, 0, byRecvData.Length);

                DebugOmrLan.OmronRecvDataMoniLan(byRecvData, iRead);

                // Reply data begins at offset 30, 2 bytes a word. Omron_MemSetLan receives that
                // offset with the whole buffer.
                if (JudPlcRecvData(iRead, FINS_ANSDATA_POS + (ComiDef.iEndDevAdr - ComiDef.iStartDevAdr + 1) * 2))
                {

                    PlcImgOmrLan.Omron_MemSetLan(ComiDef, byRecvData, FINS_ANSDATA_POS);

                    // Success moves to the next block and back to step 0. Closing here means the
                    // next block connects again.
                    iComiDefPt += 1;
                    iFinsSeq = 0;
                    iSendAgnCnt = 0;

                    SimClient.Close();
                }
                else
                {
                    // A bad reply resends the same read command on the open connection, because
                    // iComiDefPt is unchanged. A third bad reply in a row ends with the failure
                    // cleanup.
                    if (iSendAgnCnt < SEND_AGN_NMB)
                    {
                        iFinsSeq = 2;
                        iSendAgnCnt += 1;
                    }
                    else
                    {
                        SimClient.Close();

                        bCmdProc = false;
                        MainFormOmrLan.bConnectOk = false;
                        iFinsSeq = 0;
                    }
                }
            }
            catch
            {
                SimClient.Close();

                bCmdProc = false;
                MainFormOmrLan.bConnectOk = false;
                iFinsSeq = 0;
            }
        }
        /***********************************
         *  JudPlcRecvData
         *  受信電文の判定
         *  bool 正常:true 異常:false
         */
        private bool JudPlcRecvData(int iRead, int iNeedLen)
        {
            // A reply is accepted only when iRead bytes came, at least iNeedLen, and the error
            // code (12–15) and both end code bytes (28, 29) are zero.
            if ((iRead >= iNeedLen) &&
                (byRecvData[NODE_DATALEN] == 0x00) &&
                (byRecvData[NODE_DATALEN + 1] == 0x00) &&
                (byRecvData[NODE_DATALEN + 2] == 0x00) &&
                (byRecvData[NODE_DATALEN + 3] == 0x00) &&
                (byRecvData[WRITE_DATA_LEN] == 0x00) &&
                (byRecvData[FINS_ANSDATA_POS - 1] == 0x00))
            {
                return true;
            }

            return false;
        }


        /***********************************
         *  PlcDevWriteComi
         *  自局設備イメージからPLCへライト
         *  void
         */
        private void PlcDevWriteComi()
        {

            // Same steps as the read, except that step 3 success returns to step 2. One connection
            // and one handshake therefore serve every WrtDev entry.
            if (iFinsSeq == 0)
            {
                MyNodeSend();
            }
            else if (iFinsSeq == 1)
            {
                PlcNodeRecv();
            }
            else if (iFinsSeq == 2)
            {
                PlcWriteComdComi();
            }
            else if (iFinsSeq == 3)
            {
                PlcWriteAck();
            }
            else
            {
                iFinsSeq = 0;
            }

        }
        /***********************************
         *  PlcWriteComdComi
         *  PLC書込みコマンドの送出
         *  void
         */
        private void PlcWriteComdComi()
        {
            // On the end entry this returns without changing iFinsSeq. DevWrite checks the same
            // entry on the next call and finishes the write.
            if (WrtDev[iWrtDevPnt].sDevKnd == -1)
            {
                return;
            }

            //LANヘッダー
            bySendData[0] = (byte)FINS_HEAD[0];
            bySendData[1] = (byte)FINS_HEAD[1];
            bySendData[2] = (byte)FINS_HEAD[2];
            bySendData[3] = (byte)FINS_HEAD[3];

            // 28 is the read length plus 2 data bytes, giving a 36-byte frame
            // (PLC_WRITE_DATA_LEN).
            BinData.iData = WRITE_DATA_LEN;
            bySendData[4] = BinData.byByteData3;
            bySendData[5] = BinData.byByteData2;
            bySendData[6] = BinData.byByteData1;
            bySendData[7] = BinData.byByteData0;

            BinData.iData = FINS_FLAME_CMD;
            bySendData[8] = BinData.byByteData3;
            bySendData[9] = BinData.byByteData2;
            bySendData[10] = BinData.byByteData1;
            bySendData[11] = BinData.byByteData0;

            BinData.iData = NODE_ERR_CD;
            bySendData[NODE_DATALEN] = BinData.byByteData3;
            bySendData[NODE_DATALEN + 1] = BinData.byByteData2;
            bySendData[NODE_DATALEN + 2] = BinData.byByteData1;
            bySendData[NODE_DATALEN + 3] = BinData.byByteData0;


            //FINSヘッダー
            bySendData[16] = 0x80;
            bySendData[17] = 0x00;
            bySendData[18] = 0x02;

            bySendData[19] = (byte)CComFunc.EnvSet.iOmronLanPalam[1];

            bySendData[MY_NODE_LEN] = (byte)iPlcNodeAdr;

            bySendData[21] = (byte)CComFunc.EnvSet.iOmronLanPalam[2];
            bySendData[22] = (byte)CComFunc.EnvSet.iOmronLanPalam[3];
            bySendData[23] = (byte)CComFunc.EnvSet.iOmronLanPalam[4];

            bySendData[24] = 0x00;
            bySendData[25] = SID_CODE;

            //FINSコマンド
            bySendData[READ_DATA_LEN] = WRITE_MRC;
            bySendData[27] = WRITE_SRC;

            if (WrtDev[iWrtDevPnt].sDevKnd == 2)
            {
                bySendData[WRITE_DATA_LEN] = DM_WORD;
            }
            else if (WrtDev[iWrtDevPnt].sDevKnd == 3)
            {
                bySendData[WRITE_DATA_LEN] = WR_WORD;
            }
            else
            {
                bySendData[WRITE_DATA_LEN] = CIO_WORD;
            }

            BinData.iData = WrtDev[iWrtDevPnt].iDevAdr;
            bySendData[29] = BinData.byByteData1;
            bySendData[FINS_ANSDATA_POS] = BinData.byByteData0;

            bySendData[31] = 0x00;

            // Each frame writes exactly one word, so the count is 0x00, 0x01.
            BinData.iData = 1;
            bySendData[32] = BinData.byByteData1;
            bySendData[33] = BinData.byByteData0;

            // The value goes out high byte first at bytes 34–35. For example, 0x1234 gives 0x12,
            // 0x34. Setting usData changes only BinData bytes 0–1.
            BinData.usData = WrtDev[iWrtDevPnt].usVal;
            bySendData[PLC_READ_DATA_LEN] = BinData.byByteData1;
            bySendData[35] = BinData.byByteData0;

            iSendLen = PLC_WRITE_DATA_LEN;

            DebugOmrLan.OmronSendDataMoniLan(bySendData, iSendLen);

            try
            {
                NetStream.Write(bySendData, 0, iSendLen);

                iFinsSeq = 3;
            }
            catch
            {
                SimClient.Close();

                bCmdProc = false;
                MainFormOmrLan.bConnectOk = false;
                iFinsSeq = 0;
            }
        }
        /***********************************
         *  PlcWriteAck
         *  書込みコマンド回答の受信
         *  void
         */
        private void PlcWriteAck()
        {
            try
            {
                int iRead = NetStream.Read(byRecvData, 0, byRecvData.Length);

                DebugOmrLan.OmronRecvDataMoniLan(byRecvData, iRead);

                // A write reply carries no data, so 30 bytes are enough to reach the end code at
                // bytes 28–29.
                if (JudPlcRecvData(iRead, FINS_ANSDATA_POS))
                {
                    // After a success DevWrite checks the next entry for the end marker before
                    // step 2 sends it.
                    iWrtDevPnt += 1;
                    iFinsSeq = 2;
                    iSendAgnCnt = 0;
                }
                else
                {
                    // A retry resends the same entry, because iWrtDevPnt has not moved.
                    if (iSendAgnCnt < SEND_AGN_NMB)
                    {
                        iFinsSeq = 2;
                        iSendAgnCnt += 1;
                    }
                    else
                    {
                        SimClient.Close();

                        bCmdProc = false;
                        MainFormOmrLan.bConnectOk = false;
                        iFinsSeq = 0;
                    }
                }

            }
            catch
            {
                SimClient.Close();

                bCmdProc = false;
                MainFormOmrLan.bConnectOk = false;
                iFinsSeq = 0;
            }
        }
    }
}
