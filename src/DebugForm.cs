/*
 * Shows serial or network link traffic as text, with one box for sent frames and one for received
 * frames. Each public ...Moni method takes a frame from its caller and returns at once unless the
 * form has been shown and StopCheckBox is clear. Otherwise it turns the frame into printable ASCII
 * and appends it to a box. Serial char frames get control bytes spelled out as names such as CR or
 * ENQ; the binary methods print two hex digits and a comma per byte through HigNibb and LowNibb.
 * Each box has its own entry counter, and the box is emptied on the 301st append since its last
 * clear.
 */
using System;
using System.Text;
using System.Windows.Forms;

namespace PltSim
{
    public partial class DebugForm : Form
    {
        /// <summary>
        /// Set only by DebugForm_Shown. While it is false, every monitor method returns before
        /// touching its input, so frames passed in before the form is first shown are dropped, not
        /// queued.
        /// </summary>
        private bool    bDebugDsp;
        /// <summary>
        /// Counts entries appended to SendTextBox since its last clear. Every method that writes to
        /// SendTextBox increments it, and each resets it to 0 once it passes 300.
        /// </summary>
        private int     iSendLineCnt;
        /// <summary>
        /// Counts entries appended to RecvTextBox since its last clear, with the same 300 limit as
        /// iSendLineCnt.
        /// </summary>
        private int     iRecvLineCnt;
        public DebugForm()
        {
            InitializeComponent();

            bDebugDsp = false;

            iSendLineCnt = 0;
            iRecvLineCnt = 0;
        }

        private void DebugForm_Shown(object sender, EventArgs e)
        {
            // From here on, monitor calls are displayed. This class never sets the flag back to
            // false.
            bDebugDsp = true;
        }

        //オムロンfinsSIO送信データ表示
        public void OmronSioSendMoni( char[] cMoniData ,int iLen)
        {
            // Both guards run before any buffer work, so a frame that is not shown costs only
            // these two checks.
            if( !bDebugDsp)
            {
                return;
            }
            //表示停止
            if( StopCheckBox.Checked)
            {
                return;
            }
            string sSendData;
            // Ten spare bytes past iLen leave room for the three bytes written when a CR is found.
            byte[] byMoniData = new byte[iLen + 10];
            Array.Clear( byMoniData ,0, iLen + 10 );
            // Copies each char as its low byte until the first CR (0x0D), which becomes the
            // letters C and R plus a real line feed; the copy then stops. For example,
            // 'A','B',0x0D,'X' gives bytes 41 42 43 52 0A, shown as "ABCR" and a new line, and the
            // 'X' is never shown.
            for(int i = 0 ; i < iLen; i++ )
            {
                //０⇒CR
                if( cMoniData[i] == 0x0d)
                {
                    byMoniData[i] = (byte)( 'C' );
                    byMoniData[i + 1] = (byte)( 'R');
                    byMoniData[i + 2] = 0x0a;
                    break;
                }
                byMoniData[i] = (byte)cMoniData[i];
            }
            // GetString decodes the whole buffer, so the zero bytes left after the data become NUL
            // characters in the appended text.
            sSendData = Encoding.ASCII.GetString(byMoniData);

            // On the 301st call since the last clear, the counter exceeds 300. The box is then
            // emptied and the counter reset before this frame is appended, so the box holds at
            // most 301 entries.
            iSendLineCnt++;
            if(iSendLineCnt > 300)
            {
                SendTextBox.Clear();
                iSendLineCnt = 0;
            }

            //表示エリアに書きます。
            SendTextBox.AppendText(sSendData);
        }
        //オムロンfinsSIO受信データ表示
        public void OmronSioRecvMoni(char[] cMoniData, int iLen)
        {
            if (!bDebugDsp)
            {
                return;
            }
            //表示停止
            if (StopCheckBox.Checked)
            {
                return;
            }
            string sSendData;
            byte[] byMoniData = new byte[iLen + 10];
            Array.Clear(byMoniData, 0, iLen + 10);
            // Same conversion as OmronSioSendMoni, but written to RecvTextBox and counted by
            // iRecvLineCnt.
            for (int i = 0; i < iLen; i++)
            {
                //０⇒CR
                if (cMoniData[i] == 0x0d)
                {
                    byMoniData[i] = (byte)('C');
                    byMoniData[i + 1] = (byte)('R');
                    byMoniData[i + 2] = 0x0a;
                    break;
                }
                byMoniData[i] = (byte)cMoniData[i];
            }
            sSendData = Encoding.ASCII.GetString(byMoniData);

            iRecvLineCnt++;
            if (iRecvLineCnt > 300)
            {
                RecvTextBox.Clear();
                iRecvLineCnt = 0;
            }

            //表示エリアに書きます。
            RecvTextBox.AppendText(sSendData);
        }
        //三菱Cnet送信データ表示
        public void MitsuSendDataMoni(char[] cMoniData, int iLen)
        {
            if (!bDebugDsp)
            {
                return;
            }
            //表示停止
            if (StopCheckBox.Checked)
            {
                return;
            }
            string sSendData;
            byte[] byMoniData = new byte[iLen + 10];
            Array.Clear(byMoniData, 0, iLen + 10);
            // iBufPoint reads cMoniData and iCnetPoint writes byMoniData. Control bytes expand to
            // two or three letters, so iCnetPoint runs ahead of iBufPoint.
            int iBufPoint = 0;
            int iCnetPoint = 0;
            while (iBufPoint < iLen)
            {
                if (cMoniData[iBufPoint] == 0x05)
                {
                    byMoniData[iCnetPoint] = (byte)('E');
                    byMoniData[iCnetPoint + 1] = (byte)('N');
                    byMoniData[iCnetPoint + 2] = (byte)('Q');
                    // Adds 2 here and 1 at the loop end, stepping past all three letters. For
                    // example, 0x05 followed by '0' puts E, N and Q at 0 to 2 and '0' at 3.
                    iCnetPoint += 2;
                }
                else if (cMoniData[iBufPoint] == 0x06)
                {
                    byMoniData[iCnetPoint] = (byte)('A');
                    byMoniData[iCnetPoint + 1] = (byte)('C');
                    byMoniData[iCnetPoint + 2] = (byte)('K');
                    iCnetPoint += 2;
                }
                else if (cMoniData[iBufPoint] == 0x0d)
                {
                    byMoniData[iCnetPoint] = (byte)('C');
                    byMoniData[iCnetPoint + 1] = (byte)('R');
                    // CR spells only two letters, so one extra step is added here and the loop end
                    // adds the other.
                    iCnetPoint++;
                }
                else if (cMoniData[iBufPoint] == 0x0a)
                {
                    // LF ends the frame: the letters L and F are followed by a real line feed, and
                    // the loop stops without reading further input.
                    byMoniData[iCnetPoint] = (byte)('L');
                    byMoniData[iCnetPoint + 1] = (byte)('F');
                    byMoniData[iCnetPoint + 2] = 0x0a;  //ほぼ　１０（LF)　のはずなんで・・・・
                    break;
                }
                else
                {
                    byMoniData[iCnetPoint] = (byte)cMoniData[iBufPoint];
                }
                iBufPoint++;
                iCnetPoint++;
            }
            sSendData = Encoding.ASCII.GetString(byMoniData);

            iSendLineCnt++;
            if(iSendLineCnt > 300)
            {
                SendTextBox.Clear();
                iSendLineCnt = 0;
            }
            //表示エリアに書きます。
            SendTextBox.AppendText(sSendData);
        }
        //三菱Cnet受信データ表示
        public void MitsuRecvDataMoni(char[] cMoniData, int iLen)
        {
            if (!bDebugDsp)
            {
                return;
            }
            //表示停止
            if (StopCheckBox.Checked)
            {
                return;
            }
            string sSendData;
            byte[] byMoniData = new byte[iLen + 20];
            Array.Clear(byMoniData, 0, iLen + 20);
            int iBufPoint = 0;
            int iCnetPoint = 0;
            // Besides the codes handled by MitsuSendDataMoni, this loop also spells NAK (0x15),
            // STX (0x02) and ETX (0x03) as three letters each, with the same index stepping.
            while (iBufPoint < iLen)
            {
                if(cMoniData[iBufPoint] == 0x05)
                {
                    byMoniData[iCnetPoint] = (byte)('E');
                    byMoniData[iCnetPoint+1] = (byte)('N');
                    byMoniData[iCnetPoint+2] = (byte)('Q');
                    iCnetPoint += 2;
                }
                else if (cMoniData[iBufPoint] == 0x06)
                {
                    byMoniData[iCnetPoint] = (byte)('A');
                    byMoniData[iCnetPoint + 1] = (byte)('C');
                    byMoniData[iCnetPoint + 2] = (byte)('K');
                    iCnetPoint += 2;
                }
                else if (cMoniData[iBufPoint] == 0x15)
                {
                    byMoniData[iCnetPoint] = (byte)('N');
                    byMoniData[iCnetPoint + 1] = (byte)('A');
                    byMoniData[iCnetPoint + 2] = (byte)('K');
                    iCnetPoint += 2;
                }
                else if (cMoniData[iBufPoint] == 0x0d)
                {
                    byMoniData[iCnetPoint] = (byte)('C');
                    byMoniData[iCnetPoint + 1] = (byte)('R');
                    iCnetPoint++;
                }
                else if (cMoniData[iBufPoint] == 0x02)
                {
                    byMoniData[iCnetPoint] = (byte)('S');
                    byMoniData[iCnetPoint+1] = (byte)('T');
                    byMoniData[iCnetPoint + 2] = (byte)('X');
                    iCnetPoint += 2;
                }
                else if (cMoniData[iBufPoint] == 0x03)
                {
                    byMoniData[iCnetPoint] = (byte)('E');
                    byMoniData[iCnetPoint + 1] = (byte)('T');
                    byMoniData[iCnetPoint + 2] = (byte)('X');
                    iCnetPoint += 2;
                }
                else if (cMoniData[iBufPoint] == 0x0a)
                {
                    byMoniData[iCnetPoint] = (byte)('L');
                    byMoniData[iCnetPoint+1] = (byte)('F');
                    byMoniData[iCnetPoint+2] = 0x0a;        //ほぼ　１０（LF)　のはずなんで・・・・
                    iCnetPoint += 2;
                    break;
                }
                else
                {
                    byMoniData[iCnetPoint] = (byte)cMoniData[iBufPoint];
                }
                iBufPoint++;
                iCnetPoint++;
            }
            sSendData = Encoding.ASCII.GetString(byMoniData);

            iRecvLineCnt++;
            if (iRecvLineCnt > 300)
            {
                RecvTextBox.Clear();
                iRecvLineCnt = 0;
            }

            //表示エリアに書きます。
            RecvTextBox.AppendText(sSendData);
        }

        //三菱ＣｎｅｔIP送信データ表示
        public void MitsuSendDataMoniLan(byte[] byMoniData)
        {
            if (!bDebugDsp)
            {
                return;
            }

            //表示停止
            if (StopCheckBox.Checked)
            {
                return;
            }
            string sSendData;
            // Bytes are decoded as ASCII unchanged, with no control-code naming, and a line feed
            // is added so the next frame starts on a new line.
            sSendData = Encoding.ASCII.GetString(byMoniData) + "\n";

            iSendLineCnt++;
            if(iSendLineCnt > 300)
            {
                SendTextBox.Clear();
                iSendLineCnt = 0;
            }
            //表示エリアに書きます。
            SendTextBox.AppendText(sSendData);
        }
        //三菱ＣｎｅｔIP受信データ表示
        public void MitsuRecvDataMoniLan(byte[] byMoniData)
        {
            if (!bDebugDsp)
            {
                return;
            }

            //表示停止
            if (StopCheckBox.Checked)
            {
                return;
            }
            string sSendData;
            sSendData = Encoding.ASCII.GetString(byMoniData);

            iRecvLineCnt++;
            if (iRecvLineCnt > 300)
            {
                RecvTextBox.Clear();
                iRecvLineCnt = 0;
            }
            //表示エリアに書きます。
            RecvTextBox.AppendText(sSendData);
            // The line feed goes in a separate append after the frame text, giving one frame per
            // line as on the send side.
            RecvTextBox.AppendText("\n");
        }

        //三菱Cnet_IP送信データ表示　バイナリ専用
        public void MitsuSendDataMoniLan_Bin(byte[] byMoniData, int iLen)
        {
            if (!bDebugDsp)
            {
                return;
            }
            //表示停止
            if (StopCheckBox.Checked)
            {
                return;
            }
            string sSendData;
            // Each input byte becomes three output bytes: high hex digit, low hex digit and a
            // comma. For example, bytes 0x3C, 0xA0 give "3C,A0," followed by the zero padding.
            byte[] byPriData = new byte[(iLen * 3) + 10];   //デバッグ画面で表示するように・・・
            Array.Clear(byPriData, 0, (iLen * 3) + 10);
            int iBufPoint = 0;
            int iCnetPoint = 0;
            while (iBufPoint < iLen)
            {
                byPriData[iCnetPoint    ] = HigNibb(byMoniData[iBufPoint]);
                byPriData[iCnetPoint + 1] = LowNibb(byMoniData[iBufPoint]);
                byPriData[iCnetPoint + 2] = (byte)',';
                iBufPoint++;
                iCnetPoint += 3;
            }
            sSendData = Encoding.ASCII.GetString(byPriData);

            iSendLineCnt++;
            if(iSendLineCnt > 300)
            {
                SendTextBox.Clear();
                iSendLineCnt = 0;
            }
            //表示エリアに書きます。
            SendTextBox.AppendText(sSendData);
            // Ends the frame's line so the next binary frame starts on its own line.
            SendTextBox.AppendText("\n");
        }
        //三菱ＣｎｅｔIP受信データ表示　バイナリ専用
        public void MitsuRecvDataMoniLan_Bin(byte[] byMoniData, int iLen)
        {
            if (!bDebugDsp)
            {
                return;
            }

            //表示停止
            if (StopCheckBox.Checked)
            {
                return;
            }
            string sSendData;
            byte[] byPriData = new byte[(iLen * 3) + 10];   //デバッグ画面で表示するように・・・
            Array.Clear(byPriData, 0, (iLen * 3) + 10);
            int iBufPoint = 0;
            int iCnetPoint = 0;
            while (iBufPoint < iLen)
            {
                byPriData[iCnetPoint] = HigNibb(byMoniData[iBufPoint]);
                byPriData[iCnetPoint + 1] = LowNibb(byMoniData[iBufPoint]);
                byPriData[iCnetPoint + 2] = (byte)',';
                iBufPoint++;
                iCnetPoint += 3;
            }
            sSendData = Encoding.ASCII.GetString(byPriData);

            iRecvLineCnt++;
            if (iRecvLineCnt > 300)
            {
                RecvTextBox.Clear();
                iRecvLineCnt = 0;
            }
            //表示エリアに書きます。
            RecvTextBox.AppendText(sSendData);
            RecvTextBox.AppendText("\n");
        }

        //オムロンIP送信データ表示　バイナリ専用
        public void OmronSendDataMoniLan(byte[] byMoniData, int iLen)
        {
            if (!bDebugDsp)
            {
                return;
            }
            //表示停止
            if (StopCheckBox.Checked)
            {
                return;
            }
            string sSendData;
            // Same hex-and-comma layout as MitsuSendDataMoniLan_Bin. The S_ prefix is added only
            // at append time, so the counter still counts one entry per frame.
            byte[] byPriData = new byte[(iLen * 3) + 10];   //デバッグ画面で表示するように・・・
            Array.Clear(byPriData, 0, (iLen * 3) + 10);
            int iBufPoint = 0;
            int iCnetPoint = 0;
            while (iBufPoint < iLen)
            {
                byPriData[iCnetPoint] = HigNibb(byMoniData[iBufPoint]);
                byPriData[iCnetPoint + 1] = LowNibb(byMoniData[iBufPoint]);
                byPriData[iCnetPoint + 2] = (byte)',';
                iBufPoint++;
                iCnetPoint += 3;
            }
            sSendData = Encoding.ASCII.GetString(byPriData);

            iSendLineCnt++;
            if (iSendLineCnt > 300)
            {
                SendTextBox.Clear();
                iSendLineCnt = 0;
            }
            //表示エリアに書きます。
            SendTextBox.AppendText("S_" + sSendData);
            SendTextBox.AppendText("\n");
        }
        //オムロンIP受信データ表示　バイナリ専用
        public void OmronRecvDataMoniLan(byte[] byMoniData, int iLen)
        {
            if (!bDebugDsp)
            {
                return;
            }

            //表示停止
            if (StopCheckBox.Checked)
            {
                return;
            }
            string sSendData;
            byte[] byPriData = new byte[(iLen * 3) + 10];   //デバッグ画面で表示するように・・・
            Array.Clear(byPriData, 0, (iLen * 3) + 10);
            int iBufPoint = 0;
            int iCnetPoint = 0;
            while (iBufPoint < iLen)
            {
                byPriData[iCnetPoint] = HigNibb(byMoniData[iBufPoint]);
                byPriData[iCnetPoint + 1] = LowNibb(byMoniData[iBufPoint]);
                byPriData[iCnetPoint + 2] = (byte)',';
                iBufPoint++;
                iCnetPoint += 3;
            }
            sSendData = Encoding.ASCII.GetString(byPriData);

            // This receive method also appends to SendTextBox and counts with iSendLineCnt. Its
            // lines differ from OmronSendDataMoniLan's only by the R_ prefix in place of S_.
            iSendLineCnt++;
            if (iSendLineCnt > 300)
            {
                SendTextBox.Clear();
                iSendLineCnt = 0;
            }
            //表示エリアに書きます。
            SendTextBox.AppendText("R_" + sSendData);
            SendTextBox.AppendText("\n");
        }

        /// <summary>
        /// Returns the upper four bits of rd as an uppercase ASCII hex digit. Values 0 to 9 are
        /// ORed with 0x30, giving '0' to '9'; values 10 to 15 have 9 subtracted and are ORed with
        /// 0x40, giving 'A' to 'F'. For example, rd 0xB7 gives nibble 11, then 2, then 0x42, which
        /// is 'B'.
        /// </summary>
        private byte HigNibb(byte rd)
        {
            byte    cConvWork;

            cConvWork = (byte)( rd >> 4);
            cConvWork &= 0x0f;
            if( cConvWork > 0x09)
            {
                cConvWork -= 9;
                cConvWork |= 0x40;
            }
            else
            {
                cConvWork |= 0x30;
            }
            return cConvWork;
        }
        /// <summary>
        /// Same mapping as HigNibb, applied to the lower four bits. For example, rd 0xB7 gives 7,
        /// which ORed with 0x30 is 0x37, or '7'.
        /// </summary>
        private byte LowNibb(byte rd)
        {
            byte    cConvWork;

            cConvWork = (byte)( rd & 0x0f );
            if( cConvWork > 0x09)
            {
                cConvWork -= 9;
                cConvWork |= 0x40;
            }
            else
            {
                cConvWork |= 0x30;
            }
            return cConvWork;
        }

    }
}
