/*
 * Drives a request and response serial exchange with a PLC. ComiMain is called over and over and
 * takes one step per call, so the exchange is a state machine held in bCmdProc (a cycle is
 * running), bRecvMode (a reply is awaited) and bAckSend (an acknowledgement frame is queued). A
 * read cycle walks the ComiDef device list, sends one ENQ read frame per entry and hands each good
 * reply to the PLC image. A write cycle walks WrtDev, sends a one-point write per entry and waits
 * for ACK. RecvProc polls for the reply, and KanshiTimerUp resends the frame still held in the
 * shared cSendBuff until COMI_REP_MAX is reached.
 */
#region 使用するネームスペース
using System;
using System.Windows.Forms;
#endregion

namespace PltSim
{
    // *****************************************************************
    //        CMitsuSio クラス
    //        ＰＬＣ三菱シリアル通信（4C生通信）を処理するクラス            
    // *****************************************************************
    
    public class CMitsuSio
    {
        // device data
        #region プライベートメンバ変数
        private MainForm MainFormMitsu;
        /// <summary>
        /// Supplies the request through ReadComiReq, the read device list ComiDef, the
        /// write-request flag bWrtCmdRegs and all three buffer lengths used by this class.
        /// </summary>
        private CComnica ComiMitsuSio;
        private DebugForm DebugMitsuSio;
        /// <summary>
        /// Is saved before a read cycle starts, receives each decoded reply through
        /// Mitsu_MemSet_Fx, and records change information through PlcMemoryChgSet when the cycle
        /// ends.
        /// </summary>
        private CPlcImg PlcImgMitsuSio;

        // 使用する局番号
        // 0: 固定， 255: PLC
        private const short STATION_NMB = 0;
        /// <summary>
        /// Frames format this value with X2, so 255 becomes the two characters FF. STATION_NMB 0
        /// formatted with 00 becomes 00.
        /// </summary>
        private const short PLC_NMB     = 255;
        
        // 読み出し時のコード
        private const string BIT_READ  = "BR";       // ビット読出し
        /// <summary>
        /// Two-character command codes for positions 5 and 6 of a read frame. BR is chosen when the
        /// entry's sAccessType is 1, and WR is chosen for any other value.
        /// </summary>
        private const string WORD_READ = "WR";       // ワード読出し

        // 書込み時のコード
        private const string BIT_WRITE  = "BT";      // ビット書込み
        /// <summary>
        /// Bit_Write always sends BT and Word_Write always sends WT, each for exactly one point.
        /// </summary>
        private const string WORD_WRITE = "WT";      // ワード書込み

        // 応答要求コード
        private const string WAIT_STR = "1";
        
        // 通信処理フラグ
        private bool     bCmdProc;            // 通信処理中ONセット
        /// <summary>
        /// bCmdProc and bRecvMode together decide what ComiMain does. Both false means idle and
        /// ready for a request. bCmdProc alone means the next frame is due. Both true means
        /// RecvProc polls for a reply.
        /// </summary>
        private bool     bRecvMode;           // 通信待ち(受信待ち）ONセット

        // 通信コマンド
        private int     iProcCmd;
        /// <summary>
        /// Operation code returned by ReadComiReq. When it is anything other than MEM_OPE_READ, a
        /// pending write request ends a read cycle early in DevRead.
        /// </summary>
        private int     iProcOpe;            // 動作指示
        /// <summary>
        /// Filled by ReadComiReq. The list ends at the first entry whose sDevKnd is -1, and
        /// DevWrite treats that entry as the end of the write cycle.
        /// </summary>
        private WRT_DEV[]    WrtDev;              // デバイスへの書込み用
        
        // デバイス通信用のポインタ
        private int      iComiDefPt;

        // メッセージ送受信データ
        private char[]  cSendBuff;
        /// <summary>
        /// Filled by OmronSioRead. Only its first character is inspected here, to tell ACK or NAK
        /// apart, before read data are handed on.
        /// </summary>
        private char[]  cRecvBuff;
        private int     iSendLen;
        private int     iRecvLen;

        /// <summary>
        /// Index of the WrtDev entry being written. It advances only on an ACK and returns to 0
        /// when a request starts or when retries run out.
        /// </summary>
        private int         iWrtDevPnt;
        
        /// <summary>
        /// Count of resends of the current frame. WriteAnsRecv and KanshiTimerUp both compare it
        /// with COMI_REP_MAX, and it is cleared before each new frame is built.
        /// </summary>
        private int iRepSendCnt;

        /// <summary>
        /// sStationNmb appears only in the ACK frame. sPlcNmb appears in the read, word write and
        /// ACK frames. The constructor sets both from the constants.
        /// </summary>
        private short sStationNmb;
        private short sPlcNmb;
        
        // OMRON三菱 共用
        private bool   bAckSend;
        #endregion
        
        // *****************************************************************
        //        public CMitsuSio
        //                        CMitsuSio クラスのコンストラクタ
        //        引 数            CComnica comnica     : 通信クラス
        //                        MainForm mainform    : メインフォームクラス 
        //                        DebugForm debugform  : デバッグフォームクラス 
        //                        CPlcImg plcimg       : PLCイメージクラス
        //        戻 り値            なし
        // *****************************************************************
        #region CMitsuSio : コンストラクタ
        public CMitsuSio(CComnica comnica, MainForm mainform, DebugForm debugform, CPlcImg plcimg)
        {
            MainFormMitsu   = mainform;
            ComiMitsuSio    = comnica;
            DebugMitsuSio   = debugform;
            PlcImgMitsuSio  = plcimg;

            bRecvMode       = false;
            bCmdProc        = false;

            // All three buffers take their lengths from the communication object. The frame
            // positions written below reach index 20 for a word write, so iSendBuffLen must be at
            // least 21.
            WrtDev = new WRT_DEV[ComiMitsuSio.iWrtDevLen];      // 書込みデバイスバッファの確保
            //初期化
            System.Array.Clear(WrtDev, 0, ComiMitsuSio.iWrtDevLen);
                       

            iComiDefPt      = 0;

            cSendBuff       = new char[ComiMitsuSio.iSendBuffLen];
            cRecvBuff       = new char[ComiMitsuSio.iRecvBuffLen];
            iSendLen        = 0;
            iRecvLen        = 0;
            iWrtDevPnt      = 0;

            iRepSendCnt     = 0;
            bAckSend        = false;

            // ステーション番号の初期化
            sStationNmb     = STATION_NMB;
            sPlcNmb         = PLC_NMB;
        }
        #endregion

        //    ************************
        //    *    PLC通信ﾒｲﾝ         *
        //    ************************        
        #region public void ComiMain()

        // *****************************************************************
        //        public void ComiMain
        //                        OMRON三菱シリアル通信起動(MainForm から呼び出し）
        //        引 数            なし
        //        戻 り値            なし
        // *****************************************************************
        public void ComiMain()
        {
            // STX -> ACKコード送信
            if (bAckSend == true)
            {
                // ACK送信
                DebugMitsuSio.MitsuSendDataMoni(cSendBuff, iSendLen);
                // A queued ACK goes out on a call of its own, and the method returns at once. The
                // acknowledgement is therefore sent before the next read frame overwrites the same
                // buffer.
                MainFormMitsu.OmronSioSend(cSendBuff, iSendLen);
                bAckSend = false;
                return;
            }

            // *** 以下、シリアル通信送受信処理 ***
            if (bCmdProc == false)
            {
                //　シリアル通信停止時は動作しない。
                if (MainFormMitsu.bComiStop == true)
                {
                    // The stop flag is checked only while idle. A cycle already under way keeps
                    // running until it ends or gives up.
                    return;
                }

                // ＰＬＣコントローラから通信要求を受けたら
                // 通信デバイスバッファの値を読み込む
                if (ComiMitsuSio.ReadComiReq(out iProcCmd, out iProcOpe, ref WrtDev) == true)
                {
                    // A new request starts both list indexes at their first entry and clears the
                    // retry count.
                    iWrtDevPnt          = 0;
                    iRepSendCnt         = 0;
                    // 通信ポインタの初期化
                    iComiDefPt          = 0;
                                        
                    // 読み込み（MemoryRead_Send組立）
                    if (iProcCmd == ComiMem.MEM_READ)                         // PcToPlc: read
                    {
                        // メモリをセーブする
                        PlcImgMitsuSio.PlcMemrySave();

                        // PlcMemrySave and the PlcMemoryChgSet call that DevRead makes at the end
                        // of the list bracket one full read of the device list.
                        DevRead();
                    }
                    // 書込み
                    else if (iProcCmd == ComiMem.MEM_WRITE)           // PcToPlc: write
                    {
                        // 書込み要求受信フラグを落とす
                        ComiMitsuSio.bWrtCmdRegs = false;
                        
                        // bWrtCmdRegs is cleared once this write request is taken. DevRead's early
                        // stop therefore reacts only to a write request raised after this point.
                        DevWrite();									// デバイス書込み
                    }
                }
            }

            // 通信処理中
            else
            {
                // 受信待ちでないとき
                if (bRecvMode == false)
                {                    
                    // The previous frame was answered, so the retry count starts again at zero for
                    // the frame about to be built.
                    iRepSendCnt = 0;
                    // データ読出し
                    if (iProcCmd == ComiMem.MEM_READ)
                    {
                        DevRead();                                      // デバイス読込み
                    }
                    // データ書込み
                    else if (iProcCmd == ComiMem.MEM_WRITE)
                    {
                        DevWrite();										// デバイス書込み
                    }
                }
                // 受信待ちのとき
                else
                {
                    // Runs on every call until a reply arrives, or until KanshiTimerUp resends the
                    // frame or gives up.
                    RecvProc();                                     // 受信処理
                }
            }
        }

        #endregion
        
        //    ************************
        //    *    PLC読み込み        *
        //    ************************
        #region private void DevRead()

        // *****************************************************************
        //        private void DevRead
        //                        PLC読み込み
        //        引 数            なし
        //        戻 り値            なし
        // *****************************************************************
        private void DevRead()
        {
            // 最後のデバイスまで取得してたら
            if (ComiMitsuSio.ComiDef[iComiDefPt].sDevKnd == -1)
            {
                // 通信処理中ONのままだと通信が継続するのでOFFにする。
                bCmdProc = false;       // 通信待ちをOFF
                // The device list ends at the first entry with sDevKnd -1. Clearing bCmdProc
                // returns ComiMain to idle, and the change check closes the cycle that
                // PlcMemrySave opened.
                PlcImgMitsuSio.PlcMemoryChgSet();           // データが変化していたら、変化情報を記憶
                
                return;
            }
            
            // 動作位置確認中に書込み要求の受信フラグが立った場合、読込みは実行しない；
            if ((ComiMitsuSio.bWrtCmdRegs == true)
                 && (iProcOpe != ComiMem.MEM_OPE_READ))
            {
                // 通信処理中ONのままだと通信が継続するのでOFFにする。
                bCmdProc = false;       // 通信待ちをOFF
                // A write request that arrives mid-cycle ends the read early unless the operation
                // is MEM_OPE_READ. The entries not yet read are skipped for this cycle, and the
                // write can be taken on the next idle call.
                PlcImgMitsuSio.PlcMemoryChgSet();           // データが変化していたら、変化情報を記憶
                
                return;
            }

            // 送信書込み！
            bCmdProc = true;        // 通信処理中をON
            // bCmdProc is set before the frame is sent. Later calls then wait for the reply
            // instead of accepting a new request.
            MemoryRead_Send(ComiMitsuSio.ComiDef[iComiDefPt]); //先にメモリを送る
            
        }
        #endregion
                
        
        #region private void MemoryRead_Send(COMI_DEF ComiDef)

        // *****************************************************************
        //        private void MemoryRead_Send
        //                         デバイスの読込みコード組立てと送信
        //        引 数           通信デバイス情報
        //        戻 り値            なし
        // *****************************************************************
        private void MemoryRead_Send(COMI_DEF ComiDef)        
        {
            // *** 送信データバッファ組立： データ読み込み ***
            System.Array.Clear(cSendBuff, 0, ComiMitsuSio.iSendBuffLen);

            // Read frame layout, 17 characters: ENQ, station (2), PLC number (2), command (2),
            // wait code (1), device letter (1), start address (4 decimal digits), point count (2
            // hex digits), CR, LF. The buffer is cleared first so that no leftover characters from
            // a longer earlier frame remain.
            cSendBuff[0]    = CLetterCode.ENQ;              // 通信制御コード（ENQ:読み出し)
            
            // 局番号
            string str      = STATION_NMB.ToString("00");
            cSendBuff[1]    = str[0];
            cSendBuff[2]    = str[1];

            // PLC番号
            str             = sPlcNmb.ToString("X2");
            // sPlcNmb is 255 here, so X2 gives FF at positions 3 and 4.
            cSendBuff[3]    = str[0];
            cSendBuff[4]    = str[1];
            
            // コマンド
            if (ComiDef.sAccessType == 1)       // ビットメモリ
            {
                // sAccessType 1 selects the bit read code. Every other value falls to the word
                // read code.
                cSendBuff[5]    = BIT_READ[0];
                cSendBuff[6]    = BIT_READ[1];
            }
            else        // ワードメモリ
            {
                cSendBuff[5]    = WORD_READ[0];
                cSendBuff[6]    = WORD_READ[1];
            }

            // 応答待ち時間
            cSendBuff[7]    = WAIT_STR[0];

            // デバイスコード                        
            cSendBuff[8]    = GetPlcDevName(ComiDef.sDevKnd);

            // 先頭デバイス番号、点数
            int point;
            
            // ビット読み出しコマンドの場合、デバイス番号を10倍し4桁で送る
			if ( cSendBuff[8] == 'M'){
				  // 先頭デバイスNo
                    str = (ComiDef.iStartDevAdr * 10).ToString("0000");
                    // For M devices the address is sent multiplied by 10, and the count is the
                    // range multiplied by 10. Example: start 5, end 8 gives address 0050 and count
                    // 4 × 10 = 40, sent as hex 28. Addresses that need more than four digits have
                    // only their first four copied.
                    cSendBuff[9]    = str[0];
                    cSendBuff[10]   = str[1];
                    cSendBuff[11]   = str[2];
                    cSendBuff[12]   = str[3];

                    // 点数
                    point = ComiDef.iEndDevAdr - ComiDef.iStartDevAdr + 1;
                    point = point * 10;
                    // X2 pads to at least two digits. A count above 0xFF produces three digits,
                    // and only the first two are copied.
                    str = point.ToString("X2");
                    cSendBuff[13]   = str[0];
                    cSendBuff[14]   = str[1];
				}
				else{
				
                // 先頭デバイスNo
                    str = ComiDef.iStartDevAdr.ToString("0000");
                    // Other devices send the address unscaled and the count as points × 8.
                    // Example: D start 100, end 101 gives address 0100 and count 2 × 8 = 16, sent
                    // as hex 10.
                    cSendBuff[9]    = str[0];
                    cSendBuff[10]   = str[1];
                    cSendBuff[11]   = str[2];
                    cSendBuff[12]   = str[3];

                    // 点数
                    point = ComiDef.iEndDevAdr - ComiDef.iStartDevAdr + 1;
					point = point * 8;				//	16ビット文字で送ってきます。
                    str = point.ToString("X2");
                    cSendBuff[13]   = str[0];
                    cSendBuff[14]   = str[1];
				}
				


            // CR LF closes the frame, so it fills indexes 0 to 16.
            cSendBuff[15]   = CLetterCode.CR;             // デリミタ
            cSendBuff[16]   = CLetterCode.LF;

            // 送信データ長
            iSendLen = 17;

            DebugMitsuSio.MitsuSendDataMoni(cSendBuff, iSendLen);            
            // Every outgoing frame is echoed to the debug monitor first. After sending, the
            // supervision timer starts, and RecvProc stops it with TushinKanshiOff when a reply
            // arrives.
            MainFormMitsu.OmronSioSend(cSendBuff, iSendLen);
                        
            // 受信待ち開始
            bRecvMode = true;
            
            // タイマセット
            MainFormMitsu.TushinKanshiOn();
        }
        #endregion
                
        #region private char GetPlcDevName(short sDevKnd)

        // *****************************************************************
        //        private void GetPlcDevName
        //                         デバイス名の取得
        //        引 数           デバイスの種類
        //        戻 り値            デバイス名
        // *****************************************************************
        private char GetPlcDevName(short sDevKnd)
        {
            // Unlisted kinds, including 5 and 6, yield a space, and that space then goes into the
            // frame as the device code.
            char pnt        = ' ';

            // Kinds 1 to 4 map to X, Y, M and D. MemoryRead_Send tests the result for M to choose
            // the ×10 address and count scaling.
            switch (sDevKnd)
            {
                case 1:  pnt    = 'X';      break; //入力
                case 2:  pnt    = 'Y';      break; //出力
                case 3:  pnt    = 'M';      break; //内部メモリ
                case 4:  pnt    = 'D';      break; //D
                // その他デバイス
                case 5:  pnt    = ' ';      break;
                case 6:  pnt    = ' ';      break;
            }
            return pnt;
        }
        #endregion

        //    ************************
        //    *    PLC書き込み        *
        //    ************************
        #region private void DevWrite()

        // *****************************************************************
        //        private void DevWrite
        //                        デバイスの書込みと読込み組立て
        //        入 力               なし
        //        戻り値            なし
        // *****************************************************************
        private void DevWrite()        
        {            
            // ビット書き込み、ワード書き込み、応答要求発報
            if (WrtDev[iWrtDevPnt].sDevKnd == -1)
            {
                // 終わったら
                bRecvMode   = false;
                // The write list ends at the first entry with sDevKnd -1. Clearing both flags
                // returns ComiMain to idle.
                bCmdProc    = false;       // 通信処理中OFF
                return;
            }
            
            // 通信中ONセット
            bCmdProc   = true;

            // ビット書き込み
            if (WrtDev[iWrtDevPnt].sAcceType == ComiMem.BIT_DEV)
            {
                // Entries whose sAcceType equals BIT_DEV go out as a one-point bit write, and all
                // others as a one-point word write. Each builder also sets bRecvMode and starts
                // the timer.
                Bit_Write();
            }
            // ワード書き込み
            else
            {
                Word_Write();
            }
            
            // 受信待ち開始
            bRecvMode = true;
        }
        #endregion
        
        #region private void Bit_Write()

        // *****************************************************************
        //        private void Bit_Write
        //                         ビットデバイスの書込みコード組立
        //        引 数            なし
        //        戻 り値            なし
        // *****************************************************************
        private void Bit_Write()
        {
            // *** 送信データバッファ組立：ビット書込み ***
            System.Array.Clear(cSendBuff, 0, ComiMitsuSio.iSendBuffLen);
            

            // Bit write layout, 18 characters: ENQ, station (2), PLC number (2), BT, wait code,
            // point count 01, device letter, address (4 decimal digits), one data character, CR,
            // LF.
            cSendBuff[0]    = CLetterCode.ENQ;              // 通信制御コード（ENQ:読み出し)
            
            // 局番号
            string str      = STATION_NMB.ToString("00");
            cSendBuff[1]    = str[0];
            cSendBuff[2]    = str[1];

            // PLC番号
            str             = PLC_NMB.ToString("X2");
            // The PLC number comes from the PLC_NMB constant, giving FF.
            cSendBuff[3]    = str[0];
            cSendBuff[4]    = str[1];

            // コマンド
            cSendBuff[5]    = BIT_WRITE[0];                 // ターゲットがビットかワードかで変わる。
            cSendBuff[6]    = BIT_WRITE[1];

            // 応答待ち時間
            cSendBuff[7]    = '1';

            // 書込み点数
            int     point;
            // Each frame writes exactly one point, so the count field is always 01.
            point       = 1;
            str         = point.ToString("00");
            cSendBuff[8]    = str[0];
            cSendBuff[9]    = str[1];
            
            // デバイスコード
            cSendBuff[10]   = GetPlcDevName(WrtDev[iWrtDevPnt].sDevKnd);

            // 書込みデバイス番号
            str                 = WrtDev[iWrtDevPnt].iDevAdr.ToString("0000");
            // The address is padded to four decimal digits; for example 12 becomes 0012.
            cSendBuff[11]       = str[0];
            cSendBuff[12]       = str[1];
            cSendBuff[13]       = str[2];
            cSendBuff[14]       = str[3];

            // 書き込みデータ
            if (WrtDev[iWrtDevPnt].usVal == 0)
            {
                // Any nonzero usVal writes the bit as 1, and zero writes it as 0.
                cSendBuff[15]   = '0';
            }
            else
            {
                cSendBuff[15]   = '1';
            }
            
            cSendBuff[16]       = CLetterCode.CR;           // デリミタ
            cSendBuff[17]       = CLetterCode.LF;
            
            // 送信データ長
            iSendLen = 18;

            DebugMitsuSio.MitsuSendDataMoni(cSendBuff, iSendLen);            
            // Sent with the same monitor, send, wait and timer steps as a read frame.
            MainFormMitsu.OmronSioSend(cSendBuff, iSendLen);
            
            // 受信待ち開始
            bRecvMode = true;

            // タイマセット
            MainFormMitsu.TushinKanshiOn();
        }
        #endregion
        
        #region private void Word_Write()

        // *****************************************************************
        //        private void Word_Write
        //                         ワードデバイスの書込みコード組立
        //        引 数            なし
        //        戻 り値            なし
        // *****************************************************************
        private void Word_Write()
        {
            // *** 送信データバッファ組立：ワード書込み ***
            System.Array.Clear(cSendBuff, 0, ComiMitsuSio.iSendBuffLen);


            // Word write layout, 21 characters: identical to the bit write up to the address, with
            // WT as the command, then four hex data digits, CR and LF.
            cSendBuff[0]    = CLetterCode.ENQ;              // 通信制御コード（ENQ:読み出し)
            
            // 局番号
            string str      = STATION_NMB.ToString("00");
            cSendBuff[1]    = str[0];
            cSendBuff[2]    = str[1];

            // PLC番号
            str             = sPlcNmb.ToString("X2");
            cSendBuff[3]    = str[0];
            cSendBuff[4]    = str[1];

            // コマンド
            cSendBuff[5]    = WORD_WRITE[0];                 // ターゲットがビットかワードかで変わる。
            cSendBuff[6]    = WORD_WRITE[1];

            // 応答待ち時間
            cSendBuff[7]    = '1';

            // 書込み点数
            // 代入
            int     point;
            point           = 1;
            str             = point.ToString("00");
            cSendBuff[8]    = str[0];
            cSendBuff[9]    = str[1];
            
            // デバイスコード
            cSendBuff[10]    = GetPlcDevName(WrtDev[iWrtDevPnt].sDevKnd);
            
            // 書込みデバイス番号
            str             = WrtDev[iWrtDevPnt].iDevAdr.ToString("0000");
            cSendBuff[11]   = str[0];
            cSendBuff[12]   = str[1];
            cSendBuff[13]   = str[2];
            cSendBuff[14]   = str[3];

            // 書込みデータ
            str             = WrtDev[iWrtDevPnt].usVal.ToString("X4");
            // usVal is formatted with X4. Example: 1000 becomes 03E8 and 255 becomes 00FF.
            cSendBuff[15]   = str[0];
            cSendBuff[16]   = str[1];
            cSendBuff[17]   = str[2];
            cSendBuff[18]   = str[3];

            cSendBuff[19]   = CLetterCode.CR;             // デリミタ
            cSendBuff[20]   = CLetterCode.LF;
            
            // 送信データ長
            iSendLen = 21;

            DebugMitsuSio.MitsuSendDataMoni(cSendBuff, iSendLen);            
            MainFormMitsu.OmronSioSend(cSendBuff, iSendLen);

            // 受信待ち開始
            bRecvMode = true;

            // タイマセット
            MainFormMitsu.TushinKanshiOn();
        }
        #endregion
        
        //    ************************
        //    *    受信処理           *
        //    ************************
        #region private void RecvProc()

        // *****************************************************************
        //        private void RecvProc
        //                        受信メッセージの処理
        //        引 数            なし
        //        戻り値            なし
        // *****************************************************************
        private void RecvProc()
        {
            // *** 受信データの取得 ***
            iRecvLen    = MainFormMitsu.OmronSioRead(ref cRecvBuff);
            
            // A zero length means nothing has arrived yet; bRecvMode stays true, so ComiMain calls
            // this again. When a read reply arrives and is not NAK, it goes to the PLC image with
            // starting index 5 and an ACK is queued. A NAK skips that entry with no retry and no
            // ACK. In both cases iComiDefPt advances and bRecvMode drops, so DevRead sends the
            // next entry.
            if (iRecvLen != 0)
            {
                // タイマオフ
                MainFormMitsu.TushinKanshiOff();
                
                // パネル上のPLC丸を点灯表示
                MainFormMitsu.PlcLabelOn();

                // デバッグウィンドウ受信データ表示
                DebugMitsuSio.MitsuRecvDataMoni(cRecvBuff, iRecvLen);
            
                // 書込み応答
                if (iProcCmd == ComiMem.MEM_WRITE)
                {
                    // Write replies are judged in WriteAnsRecv, and the read handling below is
                    // skipped.
                    WriteAnsRecv();
                    return;
                }

                // エラーの分別
                // 異常応答： NAK : 0x15
                if (JudComiErr(cRecvBuff) == true)        // 正常
                {
                    // デバイスバッファのセットに移し変え
                    PlcImgMitsuSio.Mitsu_MemSet_Fx(ComiMitsuSio.ComiDef[iComiDefPt], cRecvBuff, 5);
                    
                    //通信デバイスバッファカウンタに+1する
                    iComiDefPt++;
                    
                    // 応答受信フラグOFF
                    bRecvMode = false;

                    // ACK送信
                    SendAck();
                }
                else
                {
                    //通信デバイスバッファカウンタに+1する
                    iComiDefPt++;
                    
                    // 応答受信フラグOFF
                    bRecvMode = false;

                    // ACK返事なし
                    return;
                }
            }
        }
        #endregion
        
        // OMRONと共用
        #region private bool JudComiErr(char[] cData)

        // *****************************************************************
        //        private void JudComiErr
        //                         通信エラー有無判定
        //        引 数            char[]: 受信データ配列
        //        戻 り値          true: 正常, false: NAK受信
        // *****************************************************************
        private bool JudComiErr(char[] cData)
        {
            // Only the first character is checked. NAK means failure, and any other first
            // character counts as a normal reply.
            if (cData[0] == CLetterCode.NAK)      // NAK受信
            {
                return false;
            }
            
            return true;
        }        
        #endregion
        
        // 三菱、OMRON共用
        #region private void WriteAnsRecv()

        // *****************************************************************
        //        private void WriteAnsRecv
        //                        データ書込応答受信   
        //        引 数            なし
        //        戻 り値            なし
        // *****************************************************************
        private void WriteAnsRecv()
        {
            // 正正応答
            if (cRecvBuff[0] == CLetterCode.ACK)
            {
                // ACK advances to the next write entry. Clearing bRecvMode makes the next ComiMain
                // call run DevWrite for that entry.
                iWrtDevPnt++;
                bRecvMode   = false;
            }
            // 異常応答
            else
            {
                // Any reply other than ACK resends the unchanged frame still held in cSendBuff.
                // Example: with a limit of 3, three resends are made and the fourth rejection
                // abandons the cycle.
                if (iRepSendCnt < ComiMem.COMI_REP_MAX)
                {
                    iRepSendCnt++;
                    
                    DebugMitsuSio.MitsuSendDataMoni(cSendBuff, iSendLen);
                    MainFormMitsu.OmronSioSend(cSendBuff, iSendLen);
                    
                    // 受信待ち開始
                    bRecvMode = true;
                    // タイマセット
                    MainFormMitsu.TushinKanshiOn();
                }
                else
                {
                    // Once retries are used up, the write cycle ends. The index resets, the
                    // remaining entries are not sent, and the PLC indicator turns off.
                    iWrtDevPnt  = 0;
                    bRecvMode   = false;                    
                    
                    // パネル上のPLC丸を滅灯表示（ロストしているため）
                    MainFormMitsu.PlcLabelOff();
                    
                    // 通信処理中OFF
                    bCmdProc = false;
                }
            }
        }
        #endregion
        
        // 三菱と共用
        #region private void SendAck()
        
        // *****************************************************************
        //        private void SendAck
        //                        受信返事送信
        //        引 数            なし
        //        戻り値            なし
        // *****************************************************************
        private void SendAck()
        {
            // ACK frame, 7 characters: ACK, station (2), PLC number (2), CR, LF. The frame is only
            // queued here. The rest of cSendBuff is not cleared, and ComiMain sends the first
            // iSendLen characters on its next call.
            cSendBuff[0]    = CLetterCode.ACK;
            string sStr     = sStationNmb.ToString("00");
            cSendBuff[1]    = sStr[0];
            cSendBuff[2]    = sStr[1];

            string sStr1    = sPlcNmb.ToString("X2");
            cSendBuff[3]    = sStr1[0];
            cSendBuff[4]    = sStr1[1];

            cSendBuff[5]    = CLetterCode.CR;
            cSendBuff[6]    = CLetterCode.LF;

            iSendLen        = 7;
            bAckSend        = true;
        }
        #endregion
       
        // 三菱と共用
        #region public void KanshiTimerUp()

        // *****************************************************************
        //        public void KanshiTimerup
        //                        監視タイムアップ処理
        //        引 数            なし
        //        戻 り値            なし
        // *****************************************************************
        public void KanshiTimerUp()
        {            
            // Handles a timeout for either cycle type by resending cSendBuff unchanged and waiting
            // again. iRepSendCnt is shared with WriteAnsRecv, so rejected writes and timeouts for
            // the same frame count toward one limit.
            if (iRepSendCnt < ComiMem.COMI_REP_MAX)
            {
                iRepSendCnt++;
                
                DebugMitsuSio.MitsuSendDataMoni(cSendBuff, iSendLen);
                MainFormMitsu.OmronSioSend(cSendBuff, iSendLen);
                // 受信待ち開始
                bRecvMode = true;
                // タイマセット
                MainFormMitsu.TushinKanshiOn();
            }
            else
            {
                // When retries run out, the cycle is abandoned and ComiMain returns to idle.
                // iComiDefPt is left as it is and is reset when the next request is accepted.
                iWrtDevPnt  = 0;
                bRecvMode   = false;                    

                // パネル上のPLC丸を滅灯表示（ロストしているため）
                MainFormMitsu.PlcLabelOff();

                // 通信処理中OFF
                bCmdProc = false;
            }
        }
        #endregion
    }
}
