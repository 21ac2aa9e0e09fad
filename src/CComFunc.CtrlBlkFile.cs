/*
 * Converts PLC device strings to device kind, address and bit numbers and builds them back, and
 * saves and loads the project's CSV files: macro real-device maps, single-tank control blocks and
 * the control-block admin table. Save methods build text from CDataBase records and overwrite
 * files under strProjDirCom in Shift_JIS. Read methods load whole files with Encoding.Default and
 * walk them token by token through GetStringUnit, which advances the shared iChrPnt field; each
 * parse therefore resets iChrPnt to 0 first and stops once iChrPnt passes the text length. Each
 * tank save or delete rewrites the whole admin file, and CtrlBlckFileReadMain loads the admin
 * table before the tank files.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Windows.Forms;

namespace PltSim
{
    public partial class CComFunc
    {
        // PLCメーカー（EnvSet.iPlcMaker、PLC_INFO と同じ）
        public enum PLC_TYPE
        {
            /// <summary>
            /// Each value is cast from PLC_INFO, so the two enums convert into each other; the
            /// parsers below test EnvSet.iPlcMaker against the literals 1 and 2 instead.
            /// </summary>
            EN_PLC_OMRON        = (int)PLC_INFO.OMRON,
            EN_PLC_MITUBISHI    = (int)PLC_INFO.MITSUBISHI
        }

        /********************************************************************/
        // デバイス文字列からデバイス種別・アドレス・ビットインデックスを取り出す
        /********************************************************************/
        public void XchgDevStringToInt( string strDevNmb, out short sDevKnd, out int  iDevAdr, out int iDevBit )
        {   string strWk;

            // All three outputs are zeroed first, so a null or empty string returns kind 0,
            // address 0 and bit 0; a remainder that is not a number throws FormatException from
            // the Convert calls below.
            sDevKnd = 0;
            iDevAdr = 0;
            iDevBit = 0;
            if( (strDevNmb == "" ) ||  (strDevNmb == null) )
            {   return;
            }

            int index, iLngth;
            string strDevAdr, strDevBit;
            int iTopChrNmb;
            // Marks Mitsubishi bit devices, whose single number holds both the address and the
            // bit; it selects the split in the Mitsubishi branch below.
            bool bHex = false;

            iTopChrNmb = 0;

            // The 'I' prefixes are tested before the maker, so they mean macro devices for every
            // maker. The string must have at least two characters here or the [1] index throws,
            // and any second letter other than 'R' gives kind 9.
            if (strDevNmb[0] == 'I')
            {
                if (strDevNmb[1] == 'R')
                {
                    iTopChrNmb = 2;
                    sDevKnd = 8;                // デバイス種別(マクロIOレジスタ)
                }
                else
                {
                    iTopChrNmb = 2;
                    sDevKnd = 9;                 // デバイス種別(マクロ応用メモリ)
                }
            }
            else if (EnvSet.iPlcMaker == 1)              // OMRON
            {
                // OMRON kind numbers differ from the Mitsubishi ones for the same letter ('D' is 2
                // here but 4 there, 'W' is 3 here but 6 there), so a kind is meaningful only
                // together with EnvSet.iPlcMaker.
                if (strDevNmb[0] == 'D')
                {
                    iTopChrNmb = 1;
                    sDevKnd = 2;                  // デバイス種別(DM)
                }
                else if (strDevNmb[0] == 'W')
                {
                    iTopChrNmb = 1;
                    sDevKnd = 3;                     // デバイス種別(CIO)
                }
                else if (strDevNmb[0] == 'S')
                {
                    iTopChrNmb = 1;
                    sDevKnd = 10;                     // デバイス種別(SW)
                }
                else if (strDevNmb[0] == 'T')
                {
                    iTopChrNmb = 1;
                    sDevKnd = 11;                     // デバイス種別(TIM)
                }
                else if (strDevNmb[0] == 'U')
                {
                    iTopChrNmb = 1;
                    sDevKnd = 12;                       // デバイス種別(U)
                }
                else if (strDevNmb[0] == 'V')
                {
                    iTopChrNmb = 1;
                    sDevKnd = 13;                    // デバイス種別(V)
                }
                else
                {
                    // A string without a letter prefix is a relay, so nothing is skipped:
                    // "0010.03" gives kind 1, address 10, bit 3.
                    iTopChrNmb = 0;
                    sDevKnd = 1;                    // デバイス種別(リレー)
                }
            }

            else if (EnvSet.iPlcMaker == 2)              // 三菱
            {
                // Every Mitsubishi device has a one-letter prefix. An unknown letter leaves kind 0
                // and bHex false, and the word branch below then sets neither address nor bit, so
                // both stay 0.
                iTopChrNmb = 1;
                if (strDevNmb[0] == 'X')
	            {	sDevKnd = 1;        bHex = true;      // デバイス種別(X)
                }
                else if (strDevNmb[0] == 'Y')
                {   sDevKnd = 2;        bHex = true;      // デバイス種別(Y)
                }
                else if (strDevNmb[0] == 'M')
                {   sDevKnd = 3;        bHex = true;      // デバイス種別(M)
                }
                else if (strDevNmb[0] == 'D')
                {   sDevKnd = 4;                          // デバイス種別(D)
                }
                else if (strDevNmb[0] == 'B')
                {   sDevKnd = 5;        bHex = true;      // デバイス種別(B)
                }
                else if (strDevNmb[0] == 'W')
                {   sDevKnd = 6;                          // デバイス種別(W)
                }
            }
            else                                             // 横河・その他
            {
                // For other makers only S, T, U and V get a kind; any other string keeps kind 0
                // and iTopChrNmb 0, so the whole string is parsed as a number below.
                if (strDevNmb[0] == 'S')
                {
                    iTopChrNmb = 1;
                    sDevKnd = 10;      // デバイス種別(SW)
                }
                else if (strDevNmb[0] == 'T')
                {
                    iTopChrNmb = 1;
                    sDevKnd = 11;     // デバイス種別(TIM)
                }
                else if (strDevNmb[0] == 'U')
                {
                    iTopChrNmb = 1;
                    sDevKnd = 12;       // デバイス種別(U)
                }
                else if (strDevNmb[0] == 'V')
                {
                    iTopChrNmb = 1;
                    sDevKnd = 13;       // デバイス種別(V)
                }
            }

            // 文字列からアドレスを取出す

            if (strDevNmb[0] == 'I') //IR0  IM99
            {   if (strDevNmb[1] == 'M')
                {   strWk = strDevNmb.Remove(0, iTopChrNmb);
                    // "IM12" loses its two prefix characters, giving address 12; bit 99 marks a
                    // whole-word device.
                    iDevAdr = Convert.ToInt32(strWk);
                    iDevBit = 99;    //Word
                }
                else
                {   strWk = strDevNmb.Remove(0, iTopChrNmb);
                    // "IR5" gives address 5 and bit 0.
                    iDevAdr = Convert.ToInt32(strWk);
                    iDevBit = 0;
                }
                // Macro devices are complete here, so the maker-specific address parsing below is
                // skipped.
                return;
            }

            // OMRON and the other makers write "address.bit" in decimal. Without a dot, S and T
            // devices get bit 0 and every other device gets WORD_DEV_BIT_STR.
            if (EnvSet.iPlcMaker != 2)
            {
                index = strDevNmb.IndexOf(".", 0);
                if (index != -1)
                {   iLngth = strDevNmb.Length;
                    // "D0100.05" has its dot at index 5, so the address is Substring(1, 4) =
                    // "0100" = 100 and the bit is "05" = 5.
                    strDevAdr = strDevNmb.Substring(iTopChrNmb, index - iTopChrNmb);
                    strDevBit = strDevNmb.Substring(index + 1, iLngth - index - 1);
                }
                else
                {   if (iTopChrNmb != 0)
                    {   strDevAdr = strDevNmb.Remove(0, iTopChrNmb);
                    }
                    else
                    {   strDevAdr = strDevNmb;
                    }
                    if ((strDevNmb[0] == 'S') || (strDevNmb[0] == 'T'))
                    {   strDevBit = "0";
                    }
                    else
                    {   strDevBit = WORD_DEV_BIT_STR;
                    }
                }
                // Both parts are decimal, so a hex letter in the remainder throws FormatException.
                iDevAdr = Convert.ToInt32(strDevAdr);
                iDevBit = Convert.ToInt32(strDevBit);
            }
            else
            {
                    // X, Y, M and B keep address and bit in one number; the branch below chooses
                    // decimal or hex splitting by kind.
                    if (bHex)
                    {   strDevAdr = strDevNmb.Remove(0, iTopChrNmb);
                        if (strDevAdr.Contains("-"))
                        {   iDevAdr = Convert.ToInt32(strDevAdr) / 16;
                            iDevBit = Convert.ToInt32(strDevAdr) % 16;
                        }
                        else
                        {   if (sDevKnd == 3)
                            {   iDevAdr = Convert.ToInt32(strDevAdr) / 10;
                                // M is decimal with its last digit as the bit: "M123" gives
                                // address 123 / 10 = 12 and bit 123 % 10 = 3.
                                iDevBit = Convert.ToInt32(strDevAdr) % 10;
                            }
                            else
                            {
                                // X, Y and B are hex with the low hex digit as the bit: "X1A" =
                                // 0x1A = 26 gives address 1 and bit 10.
                                iDevAdr = Convert.ToInt32(strDevAdr, 16) / 16;
                                iDevBit = Convert.ToInt32(strDevAdr, 16) % 16;
                            }
                        }
                    }
                    else                                        // D  W
                    {   strDevAdr = strDevNmb.Remove(0, iTopChrNmb);
                        // D and W never start with S or T, so on this path strDevBit is
                        // WORD_DEV_BIT_STR.
                        if ((strDevNmb[0] == 'S') || (strDevNmb[0] == 'T'))
                        {   strDevBit = "0";
                        }
                        else
                        {   strDevBit = WORD_DEV_BIT_STR;
                        }
                        // D addresses are decimal and W addresses are hex, so "D100" gives address
                        // 100 while "W100" gives 256.
                        if (sDevKnd == 4)
                        {   iDevAdr = Convert.ToInt32(strDevAdr);                               // D   10進
                            iDevBit = Convert.ToInt32(strDevBit);
                        }
                        else if (sDevKnd == 6)
                        {   iDevAdr = Convert.ToInt32(strDevAdr, 16);                           // W   16進
                            iDevBit = Convert.ToInt32(strDevBit);
                        }
                    }
            }

        }
        /**********************************************************************/
        // デバイス文字列の生成
        /**********************************************************************/
        public void MakeBitDevNmbString(out string strDevNmb,short sDevKnd, int iDevNmb, int iDevBit )
        {   string txt;

            // Starts empty, and stays empty when EnvSet.iPlcMaker is neither 1 nor 2.
            strDevNmb = "";

            if (EnvSet.iPlcMaker == 1)               // 1:ｵﾑﾛﾝ
            {
                // The inverse of the OMRON parse: the address is padded to four decimal digits and
                // the bit to two, so address 100 with bit 5 gives txt + "0100.05". IR and IM get
                // only a two-digit number, because the parser reads them without a dot.
                txt = GetDevTopChar(sDevKnd);
                if ((txt != "IR") &&   (txt != "IM"))
                {   strDevNmb = txt + iDevNmb.ToString("0000") + "." + iDevBit.ToString("00");
                }
                else
                {   strDevNmb = txt + iDevNmb.ToString("00") ;
                }
            }

            else if (EnvSet.iPlcMaker == 2)        // 2:三菱
            {
                // D is written in decimal without a bit. Other devices write the address in hex
                // with at least two digits, then one hex digit for the bit. Address 1 with bit 10
                // gives txt + "01A", which XchgDevStringToInt reads back for X, Y and B as 0x1A =
                // 1 * 16 + 10.
                txt = GetDevTopChar(sDevKnd);
                if (txt == "D" )
                {   strDevNmb = txt + iDevNmb.ToString();
                }
                else if ((txt != "IR") && (txt != "IM"))
                {   strDevNmb = txt + iDevNmb.ToString("X2") + iDevBit.ToString("X");
                }
                else
                {   strDevNmb = txt + iDevNmb.ToString("00");
                }
            }
        
        }
        /********************************************************************/
        // マクロの実配置CSVファイルをセーブ
        /********************************************************************/
        public void MacroRealFileMakeSave()
        {   string strSendText;
            string strFileName;

            // Writes only the macros flagged bNewData. The flag is cleared before the write, so a
            // later call skips that macro until bNewData is set again.
            for (int cnt = 0; cnt < CDataBase.iMacroUseQtyNow; cnt++)
            {
                if (CDataBase.MacroRealDev[cnt].bNewData == true)
                {   CDataBase.NewFlagClear(cnt);
                    strSendText = MacroRealFileMake(cnt);
                    // The file number is the macro index padded to three digits, so macro 7 is
                    // written to strRealDevFile + "007.csv".
                    strFileName = strProjDirCom + "\\" + strRealDevFile + cnt.ToString("000") + ".csv";
                    // The false argument overwrites any existing file rather than appending to it.
                    StreamWriter sw = new StreamWriter(strFileName, false, System.Text.Encoding.GetEncoding("shift_jis"));
                    sw.Write(strSendText);
                    sw.Close();
                }
            }
        }
        /********************************************************************/
        // マクロの実配置CSVファイルの書込み内容作成
        /********************************************************************/
        private string MacroRealFileMake(int iReal)
        {
            string strSendText;
            int iCnt;

            // Writes the layout MacroRealTextToMemory expects: the instance name on its own line,
            // then ten output lines and ten input lines, each holding six comma-separated numbers
            // (kind, number, bit, real kind, real number, real bit). DataDev is not written.
            strSendText = CDataBase.MacroRealDev[iReal].strInstanceName + "\n";
            for (iCnt = 0; iCnt < 10; iCnt++)
            {   
                strSendText = strSendText +
                              CDataBase.MacroRealDev[iReal].OutDev[iCnt].sDevKnd.ToString() + "," +
                              CDataBase.MacroRealDev[iReal].OutDev[iCnt].iDevNmb.ToString() + "," +
                              CDataBase.MacroRealDev[iReal].OutDev[iCnt].iDevBit.ToString() + "," +
                              CDataBase.MacroRealDev[iReal].OutDev[iCnt].sKindReal.ToString() + "," +
                              CDataBase.MacroRealDev[iReal].OutDev[iCnt].iDevNmbReal.ToString() + "," +
                              CDataBase.MacroRealDev[iReal].OutDev[iCnt].iDevBitReal.ToString() + "\n";
            }
            // The input lines follow all ten output lines; the reader assigns fields by this order
            // alone.
            for (iCnt = 0; iCnt < 10; iCnt++)
            {   
                strSendText = strSendText +
                              CDataBase.MacroRealDev[iReal].InDev[iCnt].sDevKnd.ToString() + "," +
                              CDataBase.MacroRealDev[iReal].InDev[iCnt].iDevNmb.ToString() + "," +
                              CDataBase.MacroRealDev[iReal].InDev[iCnt].iDevBit.ToString() + "," +
                              CDataBase.MacroRealDev[iReal].InDev[iCnt].sKindReal.ToString() + "," +
                              CDataBase.MacroRealDev[iReal].InDev[iCnt].iDevNmbReal.ToString() + "," +
                              CDataBase.MacroRealDev[iReal].InDev[iCnt].iDevBitReal.ToString() + "\n";
            }
            return strSendText;
        }
        /********************************************************************/
        // 実配置CSVファイルのすべて読み出し
        /********************************************************************/
        public void MacroRealFileRead()
        {   int iPnt;
            string strFileName, strText;
            int cnt;

            //リアルファイルの全数を調べる

            cnt = 99;
            // Scans down from 099 for the highest existing file number and sets cnt to that number
            // plus one, so files 000, 001 and 003 give cnt 4. With no file at all the loop ends at
            // -1 and nothing is read.
            while (cnt >= 0)
            {   strFileName = strProjDirCom + "\\" + strRealDevFile + cnt.ToString("000") + ".csv";
                if (File.Exists(strFileName))
                {   cnt++;
                    break;
                }
                cnt--;
            }

            // Clears flags 0 to 98 before reloading; a flag is set again only for a file that is
            // found.
            Array.Clear(CDataBase.blMacroDevDef, 0, 99);

            for (iPnt = 0; iPnt < cnt; iPnt++)
            {   strFileName = strProjDirCom + "\\" + strRealDevFile + iPnt.ToString("000") + ".csv";
                if (File.Exists(strFileName))
                {   StreamReader sr = new StreamReader(strFileName, System.Text.Encoding.Default);
                    strText = sr.ReadToEnd();
                    sr.Close();
                    MacroRealTextToMemory(strText);
                    // The flag index is the file number, so blMacroDevDef records which numbers
                    // have a saved file.
                    CDataBase.blMacroDevDef[iPnt] = true;
                }
                else
                {   DumyRealTextToMemory();
                }
            }
        }
        /********************************************************************/
        // 外部実デバイス定義
        //  マクロブロックの内容を読み込む
        /********************************************************************/
        private void MacroRealTextToMemory( string strRealText )
        {   int            iLength;
            string         strData;
            MACRO_DEV_EMT  MacroDevEmt;
            int cnt1, cnt2, cnt3;

            // A single MACRO_DEV_EMT with cleared ten-element arrays is filled one record at a
            // time and handed to MacroRealDevRegs_Start after each full record.
            MacroDevEmt.bNewData = false;
            MacroDevEmt.strInstanceName = "";
            MacroDevEmt.OutDev = new MACRO_DEV[10];
            MacroDevEmt.InDev = new MACRO_DEV[10];
            MacroDevEmt.DataDev = new MACRO_MEM[10];
            Array.Clear(MacroDevEmt.OutDev, 0, 10);
            Array.Clear(MacroDevEmt.InDev, 0, 10);
            Array.Clear(MacroDevEmt.DataDev, 0, 10);
            
            iLength = strRealText.Length;
            iChrPnt = 0;
            // Reads up to 500 records, each an instance name plus 60 numbers, and registers each
            // one under its position cnt3 within this text. When the text runs out the method
            // returns at once, so a partly read record is not registered.
            for (cnt3 = 0; cnt3 < 500; cnt3++)
            {   
                strData = GetStringUnit(strRealText, iLength);
                // An iChrPnt past the text length is the end-of-data signal returned through the
                // shared cursor; this test follows every token read.
                if (iChrPnt > iLength) { return; }
                MacroDevEmt.strInstanceName = strData;
                //OutputDev
                for (cnt1 = 0; cnt1 < 10; cnt1++)
                {   
                    for (cnt2 = 0; cnt2 < 6; cnt2++)
                    {
                        strData = GetStringUnit(strRealText, iLength);
                        if (iChrPnt > iLength) { return; }
                        // cnt2 walks the six fields in the order MacroRealFileMake writes them; a
                        // token that is not a number throws FormatException.
                        switch( cnt2 )
                        {
                        case 0:
                            MacroDevEmt.OutDev[cnt1].sDevKnd = Convert.ToInt16(strData);
                            break;
                        case 1:
                            MacroDevEmt.OutDev[cnt1].iDevNmb = Convert.ToInt32(strData);
                            break;
                        case 2:
                            MacroDevEmt.OutDev[cnt1].iDevBit = Convert.ToInt32(strData);
                            break;
                        case 3:
                            MacroDevEmt.OutDev[cnt1].sKindReal = Convert.ToInt16(strData);
                            break;
                        case 4:
                            MacroDevEmt.OutDev[cnt1].iDevNmbReal = Convert.ToInt32(strData);
                            break;
                        case 5:
                            MacroDevEmt.OutDev[cnt1].iDevBitReal = Convert.ToInt32(strData);
                            break;
                        }
                    }
                }
                //InDev
                for (cnt1 = 0; cnt1 < 10; cnt1++)
                {   for (cnt2 = 0; cnt2 < 6; cnt2++)
                    {   strData = GetStringUnit(strRealText, iLength);
                        if (iChrPnt > iLength) { return; }
                        // The same six fields again, for the ten input devices that follow the
                        // outputs.
                        switch( cnt2 )
                        {   case 0:
                                MacroDevEmt.InDev[cnt1].sDevKnd = Convert.ToInt16(strData);
                                break;
                            case 1:
                                MacroDevEmt.InDev[cnt1].iDevNmb = Convert.ToInt32(strData);
                                break;
                            case 2:
                                MacroDevEmt.InDev[cnt1].iDevBit = Convert.ToInt32(strData);
                                break;
                            case 3:
                                MacroDevEmt.InDev[cnt1].sKindReal = Convert.ToInt16(strData);
                                break;
                            case 4:
                                MacroDevEmt.InDev[cnt1].iDevNmbReal = Convert.ToInt32(strData);
                                break;
                            case 5:
                                MacroDevEmt.InDev[cnt1].iDevBitReal = Convert.ToInt32(strData);
                                break;
                        }
                    }
                }
                // Runs only after all 121 tokens of a record (one name and 60 numbers per device
                // group pair) have been read.
                CDataBase.MacroRealDevRegs_Start(cnt3, MacroDevEmt);
            }
        }
        /********************************************************************/
        // 実配置ファイルがない場合
        //  ダミーデータを読み込む
        /********************************************************************/
        private void DumyRealTextToMemory()
        {   MACRO_DEV_EMT  MacroDevEmt;

            // For a file number with no file, registers an unnamed record with all-zero devices
            // through MacroRealDevRegs_Start at index 0.
            MacroDevEmt.bNewData = false;
            MacroDevEmt.strInstanceName = "";
            MacroDevEmt.OutDev = new MACRO_DEV[10];
            MacroDevEmt.InDev = new MACRO_DEV[10];
            MacroDevEmt.DataDev = new MACRO_MEM[10];
            Array.Clear(MacroDevEmt.OutDev, 0, 10);
            Array.Clear(MacroDevEmt.InDev, 0, 10);
            Array.Clear(MacroDevEmt.DataDev, 0, 10);

            CDataBase.MacroRealDevRegs_Start(0, MacroDevEmt);
        }
        /********************************************************************/
        // マクロブロック CSVファイルの消去
        /********************************************************************/
        public void MacroRealDevElase(int iEraseNmb)
        {   MACRO_DEV_EMT  MacroDevEmt;

            // Builds the same empty record as DumyRealTextToMemory, but stores it at the erased
            // number through MacroRealDevRegs.
            MacroDevEmt.bNewData = false;
            MacroDevEmt.strInstanceName = "";
            MacroDevEmt.OutDev = new MACRO_DEV[10];
            MacroDevEmt.InDev = new MACRO_DEV[10];
            MacroDevEmt.DataDev = new MACRO_MEM[10];
            Array.Clear(MacroDevEmt.OutDev, 0, 10);
            Array.Clear(MacroDevEmt.InDev, 0, 10);
            Array.Clear(MacroDevEmt.DataDev, 0, 10);

            // File.Delete does not throw when the file is already missing, so erasing a macro that
            // was never saved still resets its record and clears its flag.
            File.Delete(strProjDirCom + "\\" + strRealDevFile + iEraseNmb.ToString("000")+ ".csv");
            CDataBase.MacroRealDevRegs(iEraseNmb, MacroDevEmt );
            CDataBase.blMacroDevDef[iEraseNmb] = false;
        }
        /********************************************************************/
        // 単体ﾀﾝｸ ファイル削除処理
        /********************************************************************/
        public  void TankCtrlFileDelete( TANK_EMT  TankEmt )
        {
            // The file is named by sCtrlNmbInBlck in two digits, while the admin slot is
            // sBlkSeqNmb - 1. sBlkSeqNmb must therefore be 1 to 50, or the CtrlAdmin index is out
            // of range.
            File.Delete(strProjDirCom + "\\" + strTankCtrlFile + TankEmt.sCtrlNmbInBlck.ToString("00") + ".csv");

            // Type 0 marks the slot as empty; MakeCtrlAdminText still writes it, so the slot keeps
            // its position in the file.
            CDataBase.CtrlAdmin[TankEmt.sBlkSeqNmb - 1].sCtrlBlkType   = 0;
            CDataBase.CtrlAdmin[TankEmt.sBlkSeqNmb - 1].sCtrlNmbInBlck = 0;
            CDataBase.CtrlAdmin[TankEmt.sBlkSeqNmb - 1].strCtrlBlkFile = "";

            // The cleared slot reaches disk at once, because the whole admin file is rewritten.
            CtrlAdminFileSave();
        }

        /********************************************************************/
        // 単体ﾀﾝｸ ファイル保存処理
        /********************************************************************/
        public void TankCtrlFileSave(TANK_EMT TankEmt)
        {   string strFileName, strText;

            // Uses the same file numbering and admin slot as TankCtrlFileDelete.
            strText = SaveTankCtrlText(TankEmt);

            strFileName = strProjDirCom + "\\" + strTankCtrlFile + TankEmt.sCtrlNmbInBlck.ToString("00") + ".csv";
            StreamWriter sw = new StreamWriter(strFileName, false, System.Text.Encoding.GetEncoding("shift_jis"));
            sw.Write(strText);
            sw.Close();

            // The admin slot keeps only the bare name without strProjDirCom, so number 3 stores
            // strTankCtrlFile + "03.csv".
            strFileName = strTankCtrlFile + TankEmt.sCtrlNmbInBlck.ToString("00") + ".csv";
            // The slot takes type and number from the tank record, so the admin file and the tank
            // file agree after CtrlAdminFileSave.
            CDataBase.CtrlAdmin[TankEmt.sBlkSeqNmb - 1].sCtrlBlkType = TankEmt.sCtrlBlkType;
            CDataBase.CtrlAdmin[TankEmt.sBlkSeqNmb - 1].sCtrlNmbInBlck = TankEmt.sCtrlNmbInBlck;
            CDataBase.CtrlAdmin[TankEmt.sBlkSeqNmb - 1].strCtrlBlkFile = strFileName;

            CtrlAdminFileSave();
        }
        /********************************************************************/
        // 単体ﾀﾝｸのセーブ準備
        /********************************************************************/
        private string SaveTankCtrlText(TANK_EMT TankEmt)
        {   short sCnt;
            string txt;

            // The first line holds type, sequence number and number within the type.
            // TankTextToMemory reads every field back in exactly the order built here, so a field
            // added here must be added there at the same position.
            string strSendText = TankEmt.sCtrlBlkType.ToString() + "," + TankEmt.sBlkSeqNmb.ToString() +
                                                             "," + TankEmt.sCtrlNmbInBlck.ToString() + "\n";
            //タイトルのインデックスは保存しない
            if(TankEmt.strCtrlBlkName == "" )
            {   txt = "_";
            }
            else
            {   txt = TankEmt.strCtrlBlkName;
            }
            // Empty name and explanation are saved as "_" so each line still holds a token, and
            // the reader turns "_" back into "". A name whose text is "_" therefore loads as
            // empty.
            if(TankEmt.strCtrlExplant == "" )
            {   strSendText = strSendText + txt + "\n" + "_" + "\n";
            }
            else 
            {   strSendText = strSendText + txt + "\n" + TankEmt.strCtrlExplant + "\n";
            }
            
            // Response, input count and tank mode, in the order the reader assigns sBaseAct,
            // sInputQty and sMode.
            strSendText = strSendText + TankEmt.sBaseAct.ToString() + "," + TankEmt.sInputQty.ToString() + "," + TankEmt.sMode.ToString() + "\n";

            // Each device is saved as three numbers (kind, address, bit): input 1, then input 2,
            // then the output.
            strSendText = strSendText + TankEmt.sInDevKnd1.ToString() + "," +
                                        TankEmt.iInDevNmb1.ToString() + "," +
                                        TankEmt.iInDevBit1.ToString() + "\n";

            strSendText = strSendText + TankEmt.sInDevKnd2.ToString() + "," +
                                        TankEmt.iInDevNmb2.ToString() + "," +
                                        TankEmt.iInDevBit2.ToString() + "\n";

            strSendText = strSendText + TankEmt.sOutDevKnd.ToString() + "," +
                                        TankEmt.iOutDevNmb.ToString() + "," +
                                        TankEmt.iOutDevBit.ToString() + "\n";

            strSendText = strSendText + TankEmt.sCurveType.ToString() + "\n";

            // An empty data file name is saved as "_", like the name fields above.
            if (TankEmt.strDataFileName == "")
            {   strSendText = strSendText + "_" + "\n";
            }
            else
            {   strSendText = strSendText + TankEmt.strDataFileName + "\n";
            }
 
            strSendText = strSendText + TankEmt.sDataType.ToString() + "\n";

            // Sampling minutes, sampling seconds and the data unit share one line.
            strSendText = strSendText + TankEmt.sStepTime[0].ToString() + "," +
                                        TankEmt.sStepTime[1].ToString() + "," +
                                        TankEmt.sUnit.ToString() + "\n";
            // bRepat is saved as "0" or "1"; the reader treats any token other than "0" as true.
            if (TankEmt.bRepat == false)
            {   strSendText = strSendText + "0" + "\n";
            }
            else
            {   strSendText = strSendText + "1" + "\n";
            }

            // Three X values then three Y values for the up curve, then the same for the down
            // curve; each array must hold at least three elements.
            strSendText = strSendText + TankEmt.iUpXData[0].ToString() + "," +
                                        TankEmt.iUpXData[1].ToString() + "," +
                                        TankEmt.iUpXData[2].ToString() + "\n";
            strSendText = strSendText + TankEmt.iUpYData[0].ToString() + "," +
                                        TankEmt.iUpYData[1].ToString() + "," +
                                        TankEmt.iUpYData[2].ToString() + "\n";
            strSendText = strSendText + TankEmt.iDwnXData[0].ToString() + "," +
                                        TankEmt.iDwnXData[1].ToString() + "," +
                                        TankEmt.iDwnXData[2].ToString() + "\n";
            strSendText = strSendText + TankEmt.iDwnYData[0].ToString() + "," +
                                        TankEmt.iDwnYData[1].ToString() + "," +
                                        TankEmt.iDwnYData[2].ToString() + "\n";

            // Image count and the up and down graph time units, followed by the upper and lower
            // deviation limits.
            strSendText = strSendText + TankEmt.iImgNmb.ToString() + "," +
                                        TankEmt.iUpGrfTimeUnit.ToString() + "," +
                                        TankEmt.iDwnGrfTimeUnit.ToString() + "\n";
            strSendText = strSendText + TankEmt.iUpperLevel.ToString() + "," +
                                        TankEmt.iLowerLevel.ToString() + "\n";

            // Twenty switch rows of kind, device string, on value, off value and on time. A null
            // or empty device string becomes "_" so the row keeps five tokens.
            for (sCnt = 0; sCnt < 20; sCnt++)
            {   if((TankEmt.SwitchDev[sCnt].strDevNmb == "") || (TankEmt.SwitchDev[sCnt].strDevNmb == null))
                {   txt = "_";
                }
                else
                {   txt = TankEmt.SwitchDev[sCnt].strDevNmb;
                }
                strSendText = strSendText + TankEmt.SwitchDev[sCnt].sDevKind.ToString() + "," +
                                            txt + "," +
                                            TankEmt.SwitchDev[sCnt].sOnVal.ToString() + "," +
                                            TankEmt.SwitchDev[sCnt].sOffVal.ToString() + "," +
                                            TankEmt.SwitchDev[sCnt].usOnTime.ToString() + "\n";
            }

            return strSendText;
        }
        /********************************************************************/
        // 制御ブロック管理情報 ファイル保存処理
        /********************************************************************/
        private void CtrlAdminFileSave()
        {   string strFileName, strText;
            
            // Rebuilds the whole file from CDataBase.CtrlAdmin and overwrites it, so the file
            // always holds all 50 in-memory slots.
            strText = MakeCtrlAdminText();
            strFileName = strProjDirCom + "\\" + strCtrlAdminFile;
            StreamWriter sw = new StreamWriter(strFileName, false, System.Text.Encoding.GetEncoding("shift_jis"));
            sw.Write(strText);
            sw.Close();
        }
        /********************************************************************/
        // 制御ブロック管理情報 ファイル書込みテキストの作成
        /********************************************************************/
        private string MakeCtrlAdminText()
        {   string strSendText;
            int    iPnt;

            strSendText ="";
            // Every slot is written, an empty one (type 0) as "0,0,", so that the blocks after it
            // keep their slots (sBlkSeqNmb) when the file is read back. Lines end in CR LF: after a
            // comma GetStringUnit skips a bare LF, which would lose the empty file name.
            for (iPnt = 0; iPnt < 50; iPnt++)
            {
                // A slot with type 1, number 3 and file strTankCtrlFile + "03.csv" is written as
                // "1,3," followed by that name and CR LF.
                strSendText = strSendText + CDataBase.CtrlAdmin[iPnt].sCtrlBlkType.ToString() + "," +
                                            CDataBase.CtrlAdmin[iPnt].sCtrlNmbInBlck.ToString() + "," +
                                            CDataBase.CtrlAdmin[iPnt].strCtrlBlkFile + "\r\n";
            }
            return strSendText;
        }
        /**********************************************************************/
        // 単体ﾀﾝｸ／機能ﾌｧﾝｸｼｮﾝ の読み込み
        /**********************************************************************/
        public void CtrlBlckFileReadMain()
        {
            // The admin table is loaded first, then the tank files, then the files read by
            // SftRegCtrlFileRead.
            CtrlAdminRead();       // 制御ブロック管理情報の読込み
            TankCtrlFileRead();    // 単体ﾀﾝｸﾌｧｲﾙ読込み
            SftRegCtrlFileRead();   // 機能ﾌｧﾝｸｼｮﾝﾌｧｲﾙ読み込み
        }
        /********************************************************************/
        // 制御ブロック 管理情報 CSVファイルの読み出し
        /********************************************************************/
        private void CtrlAdminRead() // 制御ブロック管理情報の読込み
        {   string strFileName, strText;

            // Clears every slot first, so a missing admin file leaves all 50 slots empty and a
            // short file leaves the remaining slots empty.
            CtrlBlkAdminClear();

            strFileName = strProjDirCom + "\\" + strCtrlAdminFile;
            if (File.Exists(strFileName))
            {   StreamReader sr = new StreamReader(strFileName, System.Text.Encoding.Default);
                strText = sr.ReadToEnd();
                sr.Close();
                AdminTextToMemory(strText);
            }
        }
        /********************************************************************/
        // 制御ブロック 管理情報 CSVファイルの一時消去
        /********************************************************************/
        private void CtrlBlkAdminClear()
        {   int iPnt;

            // Resets only the 50 in-memory slots; no file is touched.
            for (iPnt = 0; iPnt < 50; iPnt++)
            {   CDataBase.CtrlAdmin[iPnt].sCtrlBlkType = 0;
                CDataBase.CtrlAdmin[iPnt].sCtrlNmbInBlck = 0;
                CDataBase.CtrlAdmin[iPnt].strCtrlBlkFile = "";
            }
         }
        /********************************************************************/
        // 管理情報データのテキスト変換
        /********************************************************************/
        private void AdminTextToMemory(string strText)
        {   int     iPnt;
            int     iLength;
            string  strData;
            
            iLength = strText.Length;
            // Reads three tokens per slot: type, number within the type and file name. Reading
            // stops at the end of the text, so a slot cut short keeps the fields already read, and
            // later slots keep the values CtrlBlkAdminClear set.
            iChrPnt = 0;

            for (iPnt = 0; iPnt < 50; iPnt++)
            {   strData = GetStringUnit(strText, iLength);
                if (iChrPnt > iLength) { break; }
                // A token that is not a number throws FormatException and ends the load, with the
                // earlier slots already filled.
                CDataBase.CtrlAdmin[iPnt].sCtrlBlkType = Convert.ToInt16(strData);
                strData = GetStringUnit(strText, iLength);
                if (iChrPnt > iLength) { break; }
                CDataBase.CtrlAdmin[iPnt].sCtrlNmbInBlck = Convert.ToInt16(strData);
                strData = GetStringUnit(strText, iLength);
                if (iChrPnt > iLength) { break; }
                CDataBase.CtrlAdmin[iPnt].strCtrlBlkFile = strData;
            }
        }
        /********************************************************************/
        // 単体タンク CSVファイルの読み出し
        //  自動で、同名が存在する限りファイルを読み込む。
        //  ver7.2からヘッダ情報だけを読み込むことになったため複雑化。
        // Inで複数使われているタンクは、それぞれを指定して読み込む。
        /********************************************************************/
        private void TankCtrlFileRead()  // 単体タンク制御ブロックの読込み
        {   string strFileName, strText;
            int iPnt, iCnt;
            TANK_EMT TankDevEmt;

            //リアルファイルの全数を調べる
            iCnt = 0;
            // Scans down from 50 to 1 for the highest existing tank file number; a file numbered
            // 00 is never read. With no file, iCnt stays 0 and the loop below does nothing.
            iPnt = 50;
            while (iPnt > 0)
            {   strFileName = strProjDirCom + "\\" + strTankCtrlFile + iPnt.ToString("00") + ".csv";
                if (File.Exists(strFileName))
                {   iCnt = iPnt;
                    break;
                }
                iPnt--;
            }

            // Stores a record for every number from 1 up to the highest. With files 01 and 03
            // present, number 2 gets a cleared record.
            for (iPnt = 1; iPnt <= iCnt; iPnt++)
            {   strFileName = strProjDirCom + "\\" + strTankCtrlFile + iPnt.ToString("00") + ".csv";
                if (File.Exists(strFileName))
                {   StreamReader sr = new StreamReader(strFileName, System.Text.Encoding.Default);
                    strText = sr.ReadToEnd();
                    sr.Close();
                    TankTextToMemory(strText, out TankDevEmt);
                    // Each parsed record goes to CDataBase.TankSaveDataBase, carrying the
                    // sCtrlNmbInBlck read from the file.
                    CDataBase.TankSaveDataBase(TankDevEmt);
                }
                else  // ないがことも考慮してすべて初期化する
                {   EditBuffClear(out TankDevEmt);
                    // The cleared buffer is given the missing file's number, so it still fills
                    // that position.
                    TankDevEmt.sCtrlNmbInBlck = (short)iPnt;
                    CDataBase.TankSaveDataBase(TankDevEmt);  
                }
            }
        }
        /********************************************************************/
        // 単体タンク CSVファイルのテキストをデータに変換して保存
        /********************************************************************/
        private void TankTextToMemory(string strText, out TANK_EMT TankEmtData)
        {   int    iPnt;
            int    iLength;
            string strData;

            // Starts from a cleared buffer, so fields after an early end of text keep the
            // EditBuffClear values. The array fields below are written by index and must already
            // exist after that call.
            EditBuffClear(out TankEmtData);

            iLength = strText.Length;
            // Resets the shared cursor so GetStringUnit reads this text from its start.
            iChrPnt = 0;

            strData = GetStringUnit(strText, iLength);               // 単体ﾌﾞﾛｯｸ種別
            if (iChrPnt > iLength) { return; }
            // The tokens are read in exactly the order SaveTankCtrlText writes them, one
            // assignment per token.
            TankEmtData.sCtrlBlkType = Convert.ToInt16(strData);

            strData = GetStringUnit(strText, iLength);               // ﾌﾞﾛｯｸ管理ファイルシーケンス番号
            if (iChrPnt > iLength) { return; }
            TankEmtData.sBlkSeqNmb = Convert.ToInt16(strData);

            strData = GetStringUnit(strText, iLength);               // 種別内通番
            if (iChrPnt > iLength) { return; }
            TankEmtData.sCtrlNmbInBlck = Convert.ToInt16(strData);

            strData = GetStringUnit(strText, iLength);               // ファンクションブロック名
            if (iChrPnt > iLength) { return; }
            TankEmtData.strCtrlBlkName = strData;
            // "_" is the placeholder SaveTankCtrlText writes for an empty name.
            if (TankEmtData.strCtrlBlkName == "_")
            {   TankEmtData.strCtrlBlkName = "";
            }

            strData = GetStringUnit(strText, iLength);               // 説明
            if (iChrPnt > iLength) { return; }
            TankEmtData.strCtrlExplant = strData;
            if (TankEmtData.strCtrlExplant == "_")
            {   TankEmtData.strCtrlExplant = "";
            }

            strData = GetStringUnit(strText, iLength);               // 応答
            if (iChrPnt > iLength) { return; }
            TankEmtData.sBaseAct = Convert.ToInt16(strData);

            strData = GetStringUnit(strText, iLength);               // 入力個数
            if (iChrPnt > iLength) { return; }
            TankEmtData.sInputQty = Convert.ToInt16(strData);

            strData = GetStringUnit(strText, iLength);               // ﾀﾝｸﾓｰﾄﾞ
            if (iChrPnt > iLength) { return; }
            TankEmtData.sMode = Convert.ToInt16(strData);

            strData = GetStringUnit(strText, iLength);               // 入力信号1の種別
            if (iChrPnt > iLength) { return; }
            TankEmtData.sInDevKnd1 = Convert.ToInt16(strData);

            strData = GetStringUnit(strText, iLength);               // 入力信号1のアドレス
            if (iChrPnt > iLength) { return; }
            TankEmtData.iInDevNmb1 = Convert.ToInt32(strData);

            strData = GetStringUnit(strText, iLength);               // 入力信号1のビットNO
            if (iChrPnt > iLength) { return; }
            TankEmtData.iInDevBit1 = Convert.ToInt32(strData);

            strData = GetStringUnit(strText, iLength);               // 入力信号2の種別
            if (iChrPnt > iLength) { return; }
            TankEmtData.sInDevKnd2 = Convert.ToInt16(strData);

            strData = GetStringUnit(strText, iLength);               // 入力信号2のアドレス
            if (iChrPnt > iLength) { return; }
            TankEmtData.iInDevNmb2 = Convert.ToInt32(strData);

            strData = GetStringUnit(strText, iLength);               // 入力信号2のビットNO
            if (iChrPnt > iLength) { return; }
            TankEmtData.iInDevBit2 = Convert.ToInt32(strData);

            strData = GetStringUnit(strText, iLength);               // 出力信号の種別
            if (iChrPnt > iLength) { return; }
            TankEmtData.sOutDevKnd = Convert.ToInt16(strData);

            strData = GetStringUnit(strText, iLength);               // 出力信号のアドレス
            if (iChrPnt > iLength) { return; }
            TankEmtData.iOutDevNmb = Convert.ToInt32(strData);

            strData = GetStringUnit(strText, iLength);               // 出力信号のビットNO
            if (iChrPnt > iLength) { return; }
            TankEmtData.iOutDevBit = Convert.ToInt32(strData);

            strData = GetStringUnit(strText, iLength);               // ｸﾞﾗﾌ設定 ｻﾝﾌﾟﾘﾝｸﾞｶｰﾌﾞ種別
            if (iChrPnt > iLength) { return; }
            TankEmtData.sCurveType = Convert.ToInt16(strData);

            strData = GetStringUnit(strText, iLength);               // テキストデータファイル名
            if (iChrPnt > iLength) { return; }
            // "_" stands for no data file name.
            if (strData == "_")
            {   TankEmtData.strDataFileName = "";
            }
            else
            {   TankEmtData.strDataFileName = strData;
            }

            strData = GetStringUnit(strText, iLength);               // テキストデータ書式
            if (iChrPnt > iLength) { return; }
            TankEmtData.sDataType = Convert.ToInt16(strData);

            strData = GetStringUnit(strText, iLength);               // ｻﾝﾌﾟﾘﾝｸﾞ 分
            if (iChrPnt > iLength) { return; }
            // The sampling minutes and seconds fill sStepTime[0] and [1].
            TankEmtData.sStepTime[0] = Convert.ToInt16(strData);

            strData = GetStringUnit(strText, iLength);               // ｻﾝﾌﾟﾘﾝｸﾞ 秒
            if (iChrPnt > iLength) { return; }
            TankEmtData.sStepTime[1] = Convert.ToInt16(strData);

            strData = GetStringUnit(strText, iLength);               // ﾌｧｲﾙデータの単位	
            if (iChrPnt > iLength) { return; }
            TankEmtData.sUnit = Convert.ToInt16(strData);

            strData = GetStringUnit(strText, iLength);               // リピート機能
            if (iChrPnt > iLength) { return; }
            // Any token other than "0" turns repeat on, not only "1".
            if (strData == "0")
            {   TankEmtData.bRepat = false;
            }
            else
            {   TankEmtData.bRepat = true;
            }
            strData = GetStringUnit(strText, iLength);               // 正転X0	
            if (iChrPnt > iLength) { return; }
            // The up curve's X values come before its Y values, then the down curve follows,
            // matching the save order.
            TankEmtData.iUpXData[0] = Convert.ToInt32(strData);

            strData = GetStringUnit(strText, iLength);               // 正転X1
            if (iChrPnt > iLength) { return; }
            TankEmtData.iUpXData[1] = Convert.ToInt32(strData);

            strData = GetStringUnit(strText, iLength);               // 正転X2
            if (iChrPnt > iLength) { return; }
            TankEmtData.iUpXData[2] = Convert.ToInt32(strData);

            strData = GetStringUnit(strText, iLength);               // 正転Y1 
            if (iChrPnt > iLength) { return; }
            TankEmtData.iUpYData[0] = Convert.ToInt32(strData);

            strData = GetStringUnit(strText, iLength);               // 正転Y2
            if (iChrPnt > iLength) { return; }
            TankEmtData.iUpYData[1] = Convert.ToInt32(strData);

            strData = GetStringUnit(strText, iLength);               // 正転Y3
            if (iChrPnt > iLength) { return; }
            TankEmtData.iUpYData[2] = Convert.ToInt32(strData);

            strData = GetStringUnit(strText, iLength);               // 逆転X0	
            if (iChrPnt > iLength) { return; }
            TankEmtData.iDwnXData[0] = Convert.ToInt32(strData);

            strData = GetStringUnit(strText, iLength);               // 逆転X1                
            if (iChrPnt > iLength) { return; }
            TankEmtData.iDwnXData[1] = Convert.ToInt32(strData);

            strData = GetStringUnit(strText, iLength);               // 逆転X2
            if (iChrPnt > iLength) { return; }
            TankEmtData.iDwnXData[2] = Convert.ToInt32(strData);

            strData = GetStringUnit(strText, iLength);               // 逆転Y1
            if (iChrPnt > iLength) { return; }
            TankEmtData.iDwnYData[0] = Convert.ToInt32(strData);

            strData = GetStringUnit(strText, iLength);               // 逆転Y2
            if (iChrPnt > iLength) { return; }
            TankEmtData.iDwnYData[1] = Convert.ToInt32(strData);

            strData = GetStringUnit(strText, iLength);               // 逆転Y3	
            if (iChrPnt > iLength) { return; }
            TankEmtData.iDwnYData[2] = Convert.ToInt32(strData);

            strData = GetStringUnit(strText, iLength);               // イメージ付加数
            if (iChrPnt > iLength) { return; }
            TankEmtData.iImgNmb = Convert.ToInt32(strData);

            strData = GetStringUnit(strText, iLength);               // 正転のとき 描画の - から + への時間
            if (iChrPnt > iLength) { return; }
            TankEmtData.iUpGrfTimeUnit = Convert.ToInt32(strData);

            strData = GetStringUnit(strText, iLength);               // 逆転 描画の+ から - への時間
            if (iChrPnt > iLength) { return; }
            TankEmtData.iDwnGrfTimeUnit = Convert.ToInt32(strData);

            strData = GetStringUnit(strText, iLength);               // 偏差上限
            if (iChrPnt > iLength) { return; }
            TankEmtData.iUpperLevel = Convert.ToInt32(strData);

            strData = GetStringUnit(strText, iLength);               // 偏差下限
            if (iChrPnt > iLength) { return; }
            TankEmtData.iLowerLevel = Convert.ToInt32(strData);

            //スイッチデータ
            for (iPnt = 0; iPnt < 20; iPnt++)
            {   strData = GetStringUnit(strText, iLength);               // 種別
                // A short switch table ends with break rather than return, so the graph setup
                // below still runs; any early return above skips it.
                if (iChrPnt > iLength) { break; }
                TankEmtData.SwitchDev[iPnt].sDevKind = Convert.ToInt16(strData);

                strData = GetStringUnit(strText, iLength);               // アドレス番号
                if (iChrPnt > iLength) { break; }
                // A "_" device string is restored as empty, as saved for a null or empty entry.
                if(strData == "_")
                {   TankEmtData.SwitchDev[iPnt].strDevNmb = "";
                }
                else
                {   TankEmtData.SwitchDev[iPnt].strDevNmb = strData;
                }
                strData = GetStringUnit(strText, iLength);               // ON得点
                if (iChrPnt > iLength) { break; }
                TankEmtData.SwitchDev[iPnt].sOnVal = Convert.ToInt16(strData);

                strData = GetStringUnit(strText, iLength);               // OFF得点                
                if (iChrPnt > iLength) { break; }
                TankEmtData.SwitchDev[iPnt].sOffVal = Convert.ToInt16(strData);

                strData = GetStringUnit(strText, iLength);               // 単位運転時間
                if (iChrPnt > iLength) { break; }
                // The on time is parsed as unsigned, so a negative token throws OverflowException.
                TankEmtData.SwitchDev[iPnt].usOnTime = Convert.ToUInt16(strData);
            }

            DIGITAL_ITM DigitalCls;
            ANALOG_ITM AnalogCls;
            char       cType;//テキストは使わない
            // Looks up the output device's items from its kind, address and bit. Only
            // AnalogCls.sDp is used, passed to SetGrfCurveConst to set up the graph from the
            // loaded curve data; DigitalCls and cType are ignored.
            GetDevInfoFormDevNmb(out DigitalCls, out AnalogCls,out cType, TankEmtData.sOutDevKnd , TankEmtData.iOutDevNmb, TankEmtData.iOutDevBit);
            SetGrfCurveConst(ref TankEmtData, AnalogCls.sDp); // グラフ設定の初期化を行う
        }
    }
}
