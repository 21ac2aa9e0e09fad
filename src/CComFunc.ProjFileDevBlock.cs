/*
 * Provides number-format helpers for integers that carry a fixed count of decimal places, steps
 * device addresses forward and back, reads and writes the project list, project info,
 * internal-device and control-center definition files, and groups simulated device numbers into
 * communication blocks. Each text parser resets the shared cursor iChrPnt to 0 and pulls tokens
 * through GetStringUnit, treating a cursor past the text length as the end of input. Files in the
 * data folder depend on strDataFldPath, which DataFoldMake sets, while project files use
 * strProjDirCom. Block building follows the order MakeDevBlock fixes: DevNmbDistrib fills the
 * 80-slot BlkWork table, then blocks are closed, limited in length, sorted, counted and saved.
 */
using System;
using System.Text;
using System.IO;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace PltSim
{
    public partial class CComFunc
    {
        // ------------------------------------------------------------------
        // 機　能： 数値を文字列に変換処理
        // 引き数： dVal:変換数値
        //          sDp:小数点以下桁数
        // 戻り値： 変換後の文字列
        // 機　能： double型の数値を指定したサイズの文字列に変換する。
        //          そのままToStringすると仮数部E+xxや小数点以下が桁数無い時に
        //     　　 うまく変換できないので独自に作った関数
        // 　　　　ただし、書式は固定小数点表記のみ対応する
        // ------------------------------------------------------------------
        public string DoubleToString(double dVal, short sDp)
        {
            // 出力文字列
            string strOut = "";

            // Divides dVal by 10 to the power sDp and formats it with exactly sDp decimals, so
            // 12345 with sDp 2 gives 123.45 and 5 with sDp 3 gives 0.005. An sDp outside 1..5,
            // including 0 and negatives, falls to the default and uses plain ToString, which may
            // give exponent form for very large or very small values. The decimal separator
            // follows the current culture.
            switch (sDp) {
                case 5:
                    strOut = (dVal / 100000).ToString("0.00000");
                    break;
                case 4:
                    strOut = (dVal / 10000).ToString("0.0000");
                    break;
                case 3:
                    strOut = (dVal / 1000).ToString("0.000");
                    break;
                case 2:
                    strOut = (dVal / 100).ToString("0.00");
                    break;
                case 1:
                    strOut = (dVal / 10).ToString("0.0");
                    break;
                default:
                    strOut = dVal.ToString();
                    break;
            }
            return strOut;
        }


        // ------------------------------------------------------------------
        // 機　能： 小数点を使った数字表記の係数（１０のn乗）を求める
        // 引き数： sDp：小数点パラメータ
        // 戻り値： 係数
        // その他： 小数点表記の整数部分の数値合成用に使用
        // ------------------------------------------------------------------
        public int DcPtFact(short sDp)
        {
            int iFact;

            // Returns 10 to the power sDp for 1..5 and 1 for every other value, the same scale
            // DoubleToString and IntToDoubleDiv divide by. For example, sDp 3 gives 1000, so
            // multiplying an integer part of 12 by it gives 12000.
            switch (sDp) {
                case 5:
                    iFact = 100000;
                    break;
                case 4:
                    iFact = 10000;
                    break;
                case 3:
                    iFact = 1000;
                    break;
                case 2:
                    iFact = 100;
                    break;
                case 1:
                    iFact = 10;
                    break;
                default:
                    iFact = 1;
                    break;
            }
            return iFact;
        }

        // ------------------------------------------------------------------
        // 機　能：数値を文字列に変換する処理
        // 引き数： strNmb：出力文字列
        //           iVal：変換数値
        //          sDp:小数点位置
        //  機　能： 整数データを単純に文字列化するだけだと小数点付き数値
        // 　　　　 では小数点以下桁数が表記出来ないため、
        // 　　　　 小数点位置に合わせて書式を指定して文字列化する
        // ------------------------------------------------------------------
        public void NmberFormatNoSp_Byp(out string strNmb, int iVal, short sDp)
        {
            // The cast keeps only the low 16 bits, so the value is read as a signed 16-bit word:
            // 65535 becomes -1, which with sDp 1 gives the text -0.1, and 40000 becomes -25536.
            short sVal = (short)iVal;
            double dTmp;

            strNmb = "";
            // strNmb is an out parameter, so it is assigned before the switch. The scaling then
            // matches DoubleToString but works on the truncated short.
            switch (sDp) {
                case 5:
                    dTmp = sVal / 100000.0;
                    strNmb = dTmp.ToString("0.00000");
                    break;
                case 4:
                    dTmp = sVal / 10000.0;
                    strNmb = dTmp.ToString("0.0000");
                    break;
                case 3:
                    dTmp = sVal / 1000.0;
                    strNmb = dTmp.ToString("0.000");
                    break;
                case 2:
                    dTmp = sVal / 100.0;
                    strNmb = dTmp.ToString("0.00");
                    break;
                case 1:
                    dTmp = sVal / 10.0;
                    strNmb = dTmp.ToString("0.0");
                    break;
                default:
                    dTmp = sVal;
                    strNmb = dTmp.ToString();
                    break;
             }
        }

        // ------------------------------------------------------------------
        // 機　能：　数値変換 小数点以下桁数パラメータ分小数化する
        // 引　数:   iVal：整数の値
        //           sDp：小数点以下桁数
        // 戻り値:   小数化後の値
        // ------------------------------------------------------------------
        public double IntToDoubleDiv(int iVal, short sDp)
        {
            double dFact;

            // The double literals make this a floating-point division, so 1234 with sDp 2 gives
            // 12.34 and not the 12 that integer division would give. Any other sDp returns iVal
            // unchanged.
            switch (sDp) {
                case 1:
                    dFact = iVal / 10.0;
                    break;
                case 2:
                    dFact = iVal / 100.0;
                    break;
                case 3:
                    dFact = iVal / 1000.0;
                    break;
                case 4:
                    dFact = iVal / 10000.0;
                    break;
                case 5:
                    dFact = iVal / 100000.0;
                    break;
                default:
                    dFact = iVal;
                    break;
            }
            return dFact;
        }

        // ------------------------------------------------------------------
        // 機　能：　数値変換：小数点以下桁数パラメータ分の係数を掛ける
        // 引　数:   iVal：変換前の値
        //           sDp：小数点以下桁数
        // 戻　値：　変換後の値
        // ------------------------------------------------------------------
        public double IntToDoubleMult(int iVal, short sDp)
        {
            double dFact;

            // Scales the other way, multiplying by 10 to the power sDp. The product is computed in
            // int before it becomes a double, so in an unchecked context it wraps once it leaves
            // the int range. For example, 30000 with sDp 5 would be 3,000,000,000, which is beyond
            // int.
            switch (sDp) {
                case 1:
                    dFact = iVal * 10;
                    break;
                case 2:
                    dFact = iVal * 100;
                    break;
                case 3:
                    dFact = iVal * 1000;
                    break;
                case 4:
                    dFact = iVal * 10000;
                    break;
                case 5:
                    dFact = iVal * 100000;
                    break;
                default:
                    dFact = iVal;
                    break;
            }
            return dFact;
        }

        // ------------------------------------------------------------------
        // 機　能：　デバイス成分の分離：　ビット単位デバイスの次へ
        // 引　数:   strDgDevNmb：今回のデバイス
        //           strNextDev出力：次のデバイス
        //           iDevNmb：出力：デバイスの番号成分
        //           iDevBit：出力：デバイスのビット成分
        // ------------------------------------------------------------------
        public void BitDevNmbInc(string strDgDevNmb, out string strNextDev, out int iDevNmb, out int iDevBit)
        {
            strNextDev = "";
            iDevNmb = 0;
            iDevBit = 0;
            short Kind;

            // Every maker except 2 writes a decimal word number, a dot and a two-digit decimal bit
            // from 00 to 15. The bit carries into the number at 16, so number 10 bit 15 steps to
            // 11.00 after the device prefix.
            if (EnvSet.iPlcMaker != 2) {  // メーカー種別2以外
                XchgDevStringToInt(strDgDevNmb, out Kind, out iDevNmb, out iDevBit);
                ++iDevBit;
                if (iDevBit >= 16) {
                    iDevBit = 0;
                    ++iDevNmb;
                }
                strNextDev = GetDevTopChar(Kind) + iDevNmb.ToString() + "." + iDevBit.ToString("00");
            }
            else    // メーカー種別2
            {
                // For maker 2, the device kind chooses the bit radix and width, and for the
                // remaining kinds EnvSet.iTypeNmb chooses the width.
                XchgDevStringToInt(strDgDevNmb, out Kind, out iDevNmb, out iDevBit);
                ++iDevBit;
                // Kind 3 counts bits 0..9 in decimal and writes the number and bit side by side
                // with no separator, leaving out the number when it is 0. Number 0 bit 3 steps to
                // 4, and number 0 bit 9 carries to number 1 bit 0, written as 10.
                if (Kind == 3) { // ビット番号が10進のデバイス

                    if (iDevBit >= 10) {
                        iDevBit = 0;
                        ++iDevNmb;
                    }
                    if (iDevNmb == 0) {
                        strNextDev = GetDevTopChar(Kind) + iDevBit.ToString();
                    }
                    else {
                        strNextDev = GetDevTopChar(Kind) + iDevNmb.ToString() + iDevBit.ToString();
                    }
                }
                else if (Kind == 5) { // デバイス種別5
                    if (iDevBit >= 16) {
                        iDevBit = 0;
                        ++iDevNmb;
                    }
                    strNextDev = GetDevTopChar(Kind) + iDevNmb.ToString("X2") + iDevBit.ToString("X");
                }
                else {
                    // Other kinds have 8 bits per word when iTypeNmb is 1 or 2, and 16 bits
                    // otherwise. With 8 bits, number 0x1A bit 7 steps to 1B0; with 16 bits it
                    // steps to 1A8.
                    if (EnvSet.iTypeNmb == 2 || EnvSet.iTypeNmb == 1) {
                        if (iDevBit >= 8) {
                            iDevBit = 0;
                            ++iDevNmb;
                        }
                    }
                    else {
                        if (iDevBit >= 16) {
                            iDevBit = 0;
                            ++iDevNmb;
                        }
                    }
                    strNextDev = GetDevTopChar(Kind) + iDevNmb.ToString("X2") + iDevBit.ToString("X");
                }
            }
        }

        // ------------------------------------------------------------------
        // 機　能：　デバイス成分の分離：　語単位デバイスの次へ
        // 引　数:   strAngDevNmb：今回のデバイス
        //           strNextDev出力：次のデバイス
        //           iDevNmb：出力：デバイスの番号成分
        // ------------------------------------------------------------------
        public void WordDevNmbInc(string strAngDevNmb, out string strNextDev, out int iDevNmb)
        {
            // The parse also returns a bit part, which goes into iDummy and is discarded. Only the
            // word number is stepped, and iDevNmb returns it after the increment.
            strNextDev = "";
            iDevNmb = 0;
            short Kind;
            int iDummy = 0;

            XchgDevStringToInt(strAngDevNmb, out Kind, out iDevNmb, out iDummy);

            ++iDevNmb;
            // Kind 6 on maker 2 is written as at least three hex digits, so 0x0FF steps to 100 and
            // 9 steps to 00A. Every other case is plain decimal.
            if (Kind == 6 && EnvSet.iPlcMaker == 2) { // メーカー種別2のデバイス種別6だけ16進数
                strNextDev = GetDevTopChar(Kind) + iDevNmb.ToString("X3");
            }
            else {
                strNextDev = GetDevTopChar(Kind) + iDevNmb.ToString();
            }
        }

        // ------------------------------------------------------------------
        // 機　能：　デバイス成分の分離：　ビット単位デバイスの前へ
        // 引　数:   strDgDevNmb：今回のデバイス
        //           strNextDev出力：前のデバイス
        //           iDevNmb：出力：デバイスの番号成分
        //           iDevBit：出力：デバイスのビット成分
        // ------------------------------------------------------------------
        public void BitDevNmbDec(string strDgDevNmb, out string strNextDev, out int iDevNmb, out int iDevBit)
        {
            strNextDev = "";
            iDevNmb = 0;
            iDevBit = 0;
            short Kind;

            // Borrowing mirrors BitDevNmbInc: bit 0 goes back to bit 15 of the previous number, so
            // 11.00 steps back to 10.15. Number 0 bit 0 gives number -1, written as -1.15.
            if (EnvSet.iPlcMaker != 2) {  // メーカー種別2以外
                XchgDevStringToInt(strDgDevNmb, out Kind, out iDevNmb, out iDevBit);
                if (iDevBit == 0) {
                    --iDevNmb;
                    iDevBit = 15;
                }
                else {
                    --iDevBit;
                }
                strNextDev = GetDevTopChar(Kind) + iDevNmb.ToString() + "." + iDevBit.ToString("00");
            }
            else    // メーカー種別2
            {
                XchgDevStringToInt(strDgDevNmb, out Kind, out iDevNmb, out iDevBit);
                // For maker 2, address 0 bit 0 has no predecessor. The text becomes the prefix
                // followed by -1, and the out values keep the 0 and 0 from the parse.
                if (iDevNmb == 0 && iDevBit == 0) {
                    // 0未満になる場合
                    strNextDev = GetDevTopChar(Kind) + "-1";
                }
                else if (Kind == 3) { // ビット番号が10進のデバイス
                    // Kind 3 borrows to bit 9, the decimal counterpart of the carry at 10. Number
                    // 1 bit 0 steps back to number 0 bit 9, shown as just 9 because the number
                    // part is left out at 0.
                    if (iDevBit == 0) {
                        --iDevNmb;
                        iDevBit = 9;
                    }
                    else {
                        --iDevBit;
                    }
                    if (iDevNmb == 0) {
                        strNextDev = GetDevTopChar(Kind) + iDevBit.ToString();
                    }
                    else {
                        strNextDev = GetDevTopChar(Kind) + iDevNmb.ToString() + iDevBit.ToString();
                    }
                }
                else {
                    if (iDevBit == 0) {
                        // The 8-bit width applies only to kinds other than 5 when iTypeNmb is 1 or
                        // 2, which matches the increment, where kind 5 has its own 16-bit branch.
                        // So number 0x1B bit 0 steps back to 1A7 with 8 bits and to 1AF with 16.
                        if (Kind != 5 && (EnvSet.iTypeNmb == 2 || EnvSet.iTypeNmb == 1)) {
                            --iDevNmb;
                            iDevBit = 7;
                        }
                        else {
                            --iDevNmb;
                            iDevBit = 15;
                        }
                    }
                    else {
                        --iDevBit;
                    }
                    strNextDev = GetDevTopChar(Kind) + iDevNmb.ToString("X2") + iDevBit.ToString("X");
                }
            }
        }

        // ------------------------------------------------------------------
        // 機　能：　デバイス成分の分離：　語単位デバイスの前へ
        // 引　数:   strAngDevNmb：今回のデバイス
        //           strNextDev出力：前のデバイス
        //           iDevNmb：出力：デバイスの番号成分
        // ------------------------------------------------------------------
        public void WordDevNmbDec(string strAngDevNmb, out string strNextDev, out int iDevNmb)
        {
            strNextDev = "";
            iDevNmb = 0;
            short Kind;
            int iDummy = 0;

            XchgDevStringToInt(strAngDevNmb, out Kind, out iDevNmb, out iDummy);
            --iDevNmb;
            // Not bounded below; kind 6 for maker 2 keeps the hex form used by WordDevNmbInc.
            if (Kind == 6 && EnvSet.iPlcMaker == 2) { // メーカー種別2のデバイス種別6だけ16進数
                // A negative int formatted with X3 prints its 32-bit two's complement, so -1
                // becomes FFFFFFFF, while the decimal branch gives -1.
                strNextDev = GetDevTopChar(Kind) + iDevNmb.ToString("X3");
            }
            else {
                strNextDev = GetDevTopChar(Kind) + iDevNmb.ToString();
            }
        }

        // ------------------------------------------------------------------
        // 機　能：　テキストファイルからの数値変換：小数点以下桁数パラメータ削除
        // 引　数:   iVal：整数化後の値（出力）
        //           strInText：入力文字列
        //           sDp：小数点以下桁数
        // 戻値：　　小数点以下の桁数が超える時はfalse
        // 機　能：　定義ファイル読み込み時、小数点の付いた数値文字列を取り込むとき使用
        // 注意)　　 小数点以下の桁数が足りない分は、0を追加され値は同じ
        // ------------------------------------------------------------------
        public bool DelDpFormat(out int iVal, string strInText, short sDp)
        {
            iVal = 0;

            // NetSdp counts the characters after the first dot. With no dot, pluspos is set to the
            // length, so the count is 0. For 12.5 the dot is at index 2, so pluspos is 3 and
            // NetSdp is 1.
            int srclen = strInText.Length;
            int pluspos = strInText.IndexOf(".") + 1;
            if (pluspos == 0) {
                pluspos = srclen;
            }
            short NetSdp = (short)(srclen - pluspos);
            // More fractional digits than sDp cannot be kept without loss, so the call fails with
            // iVal left at 0. For example, 1.234 with sDp 2 returns false.
            if (NetSdp > sDp) {
                return false;
            }
            string strTmp = "";

            short i, n;
            // Every dot is removed, not only the first, and the remaining characters must form one
            // integer for Convert.ToInt32. An empty or non-numeric remainder makes it throw
            // FormatException, and a leading minus sign is kept.
            for (i = 0; i < srclen; i++) {
                if (strInText[i] != '.') {
                    strTmp += strInText[i].ToString();
                }
            }
            iVal = Convert.ToInt32(strTmp);
            // 小数点桁数の調整追加
            n = (short)(sDp - NetSdp);
            // Multiplying by 10 pads the missing fractional digits with zeros. 12.5 with sDp 2
            // becomes 125 and then 1250, and 12 becomes 1200, both in hundredths.
            for (i = 0; i < n; i++) {
                iVal *= 10;
            }
            return true;
        }

        // ------------------------------------------------------------------
        // 機　能：　制御センター定義ファイルデータ読み込み
        // ------------------------------------------------------------------
        public void CtlCentFileRead()
        {
            // The area setup runs before the existence check, so the tables are prepared even when
            // the definition file is missing and nothing is loaded.
            CDataBase.CcDefAreaSet();
            string pszFile = strProjDirCom + @"\" + strCcDefFile;
            if (!File.Exists(pszFile)) {
                return;
            }

            // The whole file is read in one go with the system default encoding and passed to the
            // parser as a single string.
            StreamReader Reader = new StreamReader(pszFile, Encoding.Default);
            // 末尾まで一気に読み込む
            string readText;
            readText = Reader.ReadToEnd();
            Reader.Close();
            CcDefTextToMemory(readText);
        }

        // ------------------------------------------------------------------
        // 機　能：制御センターのデバイス定義ファイルのデバイス定義内容を
        //         メモリに取り込む。ファイル内容の書式からすべて数値変換
        // ------------------------------------------------------------------
        //  &1******各定義テーブルの開始のタグ
        //   1							デバイス種別
        //   0     						デバイス番号
        //   0								ビット位置
        //  &2*********
        private void CcDefTextToMemory(string strCcText)
        {
            // GetStringUnit supplies the tokens and moves the shared cursor iChrPnt forward from
            // 0. Once the cursor passes srclen the text has ended, and parsing stops at once,
            // leaving any later tables as they were. Each record is three tokens in a row (kind,
            // number and bit), and iNextMei tracks them as 0, 1 and 2.
            int srclen = strCcText.Length;
            iChrPnt = 0;
            int iNextMei, iCount, iLoop;
            string strGet;

            iNextMei = 0;
            iCount = 0;
            // ビット出力デバイステーブル
            for (iLoop = 0; iLoop < 5000; iLoop++) {
                strGet = GetStringUnit(strCcText, srclen);
                if (iChrPnt > srclen) {
                    return;
                }
                if (strGet == "&1") {
                    continue;
                }
                if (strGet == "&2") {
                    break;
                }

                if (iNextMei == 0) {
                    CDataBase.CtcBitOutDev[iCount].sDevKnd = Convert.ToInt16(strGet);
                    iNextMei = 1;
                    continue;
                }
                if (iNextMei == 1) {
                    CDataBase.CtcBitOutDev[iCount].iDevNmb = Convert.ToInt32(strGet);
                    iNextMei = 2;
                    continue;
                }
                // The third token completes a record, so iCount moves on only after the bit is
                // stored. If a table is cut off in mid-record, the partial kind and number stay at
                // the next index.
                CDataBase.CtcBitOutDev[iCount].iDevBit = Convert.ToInt32(strGet);
                ++iCount;
                iNextMei = 0;
            }

            iNextMei = 0;
            iCount = 0;
            // ビット入力デバイステーブル
            for (iLoop = 0; iLoop < 5000; iLoop++) {
                strGet = GetStringUnit(strCcText, srclen);
                if (iChrPnt > srclen) {
                    return;
                }
                if (strGet == "&3") {
                    break;
                }

                if (iNextMei == 0) {
                    CDataBase.CtcBitInDev[iCount].sDevKnd = Convert.ToInt16(strGet);
                    iNextMei = 1;
                    continue;
                }
                if (iNextMei == 1) {
                    CDataBase.CtcBitInDev[iCount].iDevNmb = Convert.ToInt32(strGet);
                    iNextMei = 2;
                    continue;
                }
                CDataBase.CtcBitInDev[iCount].iDevBit = Convert.ToInt32(strGet);
                ++iCount;
                iNextMei = 0;
            }

            iNextMei = 0;
            iCount = 0;
            // 語出力デバイステーブル
            for (iLoop = 0; iLoop < 5000; iLoop++) {
                strGet = GetStringUnit(strCcText, srclen);
                if (iChrPnt > srclen) {
                    return;
                }
                if (strGet == "&4") {
                    break;
                }

                if (iNextMei == 0) {
                    CDataBase.CtcAngOutDev[iCount].sDevKnd = Convert.ToInt16(strGet);
                    iNextMei = 1;
                    continue;
                }
                if (iNextMei == 1) {
                    CDataBase.CtcAngOutDev[iCount].iDevNmb = Convert.ToInt32(strGet);
                    iNextMei = 2;
                    continue;
                }
                CDataBase.CtcAngOutDev[iCount].iDevBit = Convert.ToInt32(strGet);
                ++iCount;
                iNextMei = 0;
            }

            iNextMei = 0;
            iCount = 0;
            // 語入力デバイステーブル
            for (iLoop = 0; iLoop < 5000; iLoop++) {
                strGet = GetStringUnit(strCcText, srclen);
                if (iChrPnt > srclen) {
                    return;
                }

                if (iNextMei == 0) {
                    CDataBase.CtcAngInDev[iCount].sDevKnd = Convert.ToInt16(strGet);
                    iNextMei = 1;
                    continue;
                }
                if (iNextMei == 1) {
                    CDataBase.CtcAngInDev[iCount].iDevNmb = Convert.ToInt32(strGet);
                    iNextMei = 2;
                    continue;
                }
                CDataBase.CtcAngInDev[iCount].iDevBit = Convert.ToInt32(strGet);
                ++iCount;
                iNextMei = 0;
            }
        }

        // ------------------------------------------------------------------
        // 機　能：　プロジェクトの登録処理
        // ------------------------------------------------------------------
        public void ProjRegs(PROJ_INFO ProjInfoData)
        {
            int i;

            // Shifts entries 0..8 down one slot, working from the end backwards so that no entry
            // is overwritten before it has moved. Entry 9 is dropped and the new project becomes
            // entry 0, which keeps a ten-entry list with the newest first.
            for (i = 8; i >= 0; i--) {
                CDataBase.ProjInfo[i + 1] = CDataBase.ProjInfo[i];
            }
            CDataBase.ProjInfo[0] = ProjInfoData;

            // The admin list is written first, from the updated table, and then the project's own
            // file.
            ProjAdminFaileSave();       // プロジェクト管理ファイルを保存
            ProjctFileSave(ProjInfoData);    // プロジェクトファイルを保存
        }

        // ------------------------------------------------------------------
        // 機　能：　プロジェクト管理ファイルの保存
        // 注意：　 Dataフォルダに保存する
        // ------------------------------------------------------------------
        public void ProjAdminFaileSave()
        {
            string strText = "";

            for (int i = 0; i < 10; i++) {
                // Each entry becomes two lines, the name and then the folder path, separated by
                // newlines and with no commas. ProjAdminTextToMemory reads the pairs back in the
                // same order. All ten slots are written, whether filled or not.
                strText += CDataBase.ProjInfo[i].strProjName + "\n" + CDataBase.ProjInfo[i].strProjFoldPath + "\n";
            }
            // The file is overwritten (append is false) and written in Shift_JIS.
            StreamWriter Writer = new StreamWriter(strDataFldPath + @"\Data\ProjAdmin.csv", false,
                                                    Encoding.GetEncoding("shift_jis"));
            Writer.Write(strText);
            Writer.Close();
        }


        // ------------------------------------------------------------------
        // 機　能：　プロジェクト情報の保存
        // 注意：　 プロジェクトフォルダに保存する
        // ------------------------------------------------------------------
        void ProjctFileSave(PROJ_INFO ProjInfoData)
        {
            string strText;

            // Proj.mgi holds the same two lines as one admin entry. It is written under
            // strProjDirCom, not under ProjInfoData.strProjFoldPath.
            strText = ProjInfoData.strProjName + "\n" + ProjInfoData.strProjFoldPath + "\n";
            StreamWriter Writer = new StreamWriter(strProjDirCom + "\\" + "Proj.mgi", false,
                                                    Encoding.GetEncoding("shift_jis"));
            Writer.Write(strText);
            Writer.Close();
        }

        // ------------------------------------------------------------------
        // 機　能：　プロジェクトファイルの読み込み：メイン
        // 引き数：　strFldPath		読み込むフォルダ
        // ------------------------------------------------------------------
        public bool ProjctFileRead(string strFldPath, out PROJ_INFO ReadProjInfo)
        {

            // ReadProjInfo is an out parameter, so both fields must be set on every path. On the
            // later returns the folder path already holds strFldPath.
            ReadProjInfo.strProjName = "";
            ReadProjInfo.strProjFoldPath = "";

            if (strFldPath == "") {	// フォルダ指定がなければ抜ける
                return false;
            }
            ReadProjInfo.strProjName = "";
            ReadProjInfo.strProjFoldPath = strFldPath;

            string pszFile = strFldPath + @"\Proj.mgi";
            if (!File.Exists(pszFile)) {	// ファイル存在確認。なければ抜ける
                return false;
            }
            StreamReader Reader = new StreamReader(pszFile, Encoding.Default);
            // 末尾まで一気に読み込む
            string readText;
            readText = Reader.ReadToEnd();
            Reader.Close();
            // The result only says whether the text held the expected tokens. The name comes from
            // the file, while the folder path stays the one passed in.
            return ProjTextToMemory(readText, ref ReadProjInfo);
        }

        // ------------------------------------------------------------------
        // 機　能：　プロジェクトファイルの読み込み：内部テーブルへの読み込み実処理
        // 引き数：　strText		読み込んだファイルの全文字列
        // 　　　　　ProjInfo		格納先
        // ------------------------------------------------------------------
        private bool ProjTextToMemory(string strText, ref PROJ_INFO ProjInfo)
        {
            int srclen = strText.Length;
            iChrPnt = 0;
            string strRead;

            // Resets the shared cursor and takes the first token as the project name. It returns
            // false if the text ends before the first or the second token.
            strRead = GetStringUnit(strText, srclen);
            if (iChrPnt > srclen) {
                return false;
            }
            ProjInfo.strProjName = strRead;

            strRead = GetStringUnit(strText, srclen);
            if (iChrPnt > srclen) {
                return false;
            }
            return true;
        }

        // ------------------------------------------------------------------
        // 機　能：　プロジェクト情報の保存
        // ------------------------------------------------------------------
        public void ProjInfoFileSave()
        {
            int i;
            string strDataFile = strDataFldPath + "\\" + "Data\\ProjInfo.dat";

            // byProjInfo is zeroed first, so any byte not set below is written as 0. The offsets
            // are: mode at 0, status at 17, the start text from 34 and the finish text from 51.
            // ProjInfoRead reads the same offsets.
            Array.Clear(byProjInfo, 0, byProjInfo.Length);
            byProjInfo[0] = CDataBase.byUseMode;
            byProjInfo[17] = CDataBase.byStatus;

            // Each ASCII byte is stored shifted up by 0x87, wrapping modulo 256 through the byte
            // cast, and ProjInfoRead subtracts the same amount. The reader restores 10 bytes from
            // offset 34 and 16 from offset 51.
            byte[] byText = Encoding.ASCII.GetBytes(CDataBase.strStartBin);
            for (i = 0; i < byText.Length; i++) {
                byText[i] = (byte)(byText[i] + 0x87);
            }
            Array.Copy(byText, 0, byProjInfo, 34, byText.Length);

            byText = Encoding.ASCII.GetBytes(CDataBase.strFinTimeBin);
            for (i = 0; i < byText.Length; i++) {
                byText[i] = (byte)(byText[i] + 0x87);
            }
            Array.Copy(byText, 0, byProjInfo, 51, byText.Length);

            // WriteAllBytes replaces the whole file with the full buffer.
            File.WriteAllBytes(strDataFile, byProjInfo);
        }

        // ------------------------------------------------------------------
        // 機　能：　プロジェクト情報の読み込み：
        // ------------------------------------------------------------------
        public bool ProjInfoRead()
        {
            int i;
            string strDataFile = strDataFldPath + "\\" + "Data\\ProjInfo.dat";
            bool bDatFileOpen = false;

            // ファイルがない場合の初期値
            CDataBase.byUseMode = 1;
            // These defaults are what callers see when the file is missing or too short; the start
            // text is taken from strStart.
            CDataBase.byStatus = 71;
            CDataBase.strStartBin = CDataBase.strStart;
            CDataBase.strFinTimeBin = "";

            // When the file is missing, strStatus is also set to the text form of the default
            // status and false is returned.
            if (!File.Exists(strDataFile)) {	// ファイル存在確認。なければ抜ける
                CDataBase.strStatus = "71";
                return bDatFileOpen;
            }

            byte[] byText = File.ReadAllBytes(strDataFile);

            // Files under 68 bytes are ignored and the defaults stay. The last field ends at
            // offset 66, so 68 bytes always cover it.
            if (byText.Length >= 68) {
                CDataBase.byUseMode = byText[0];
                CDataBase.byStatus = byText[17];

                byte[] byBuf = new byte[10];
                Array.Copy(byText, 34, byBuf, 0, 10);
                for (i = 0; i < 10; i++) {
                    byBuf[i] = (byte)(byBuf[i] - 0x87);
                }
                // Fixed lengths are used and decoding uses the system default encoding. Bytes past
                // the written text, which are zero in the file, are shifted back as well and end
                // up in the string.
                CDataBase.strStartBin = Encoding.Default.GetString(byBuf);

                byBuf = new byte[16];
                Array.Copy(byText, 51, byBuf, 0, 16);
                for (i = 0; i < 16; i++) {
                    byBuf[i] = (byte)(byBuf[i] - 0x87);
                }
                CDataBase.strFinTimeBin = Encoding.Default.GetString(byBuf);
                bDatFileOpen = true;
            }

            return true;
        }


        // ------------------------------------------------------------------
        // 機　能：　Dataフォルダのパスをメモリに保存
        // ------------------------------------------------------------------
        public void DataFoldMake()
        {
            // The drive part is the first two characters of strCurDirCom plus a backslash, for
            // example C:\ when the current directory is on drive C.
            string strDrv = strCurDirCom.Substring(0, 2) + "\\";

            strDataFldPath = strDrv + @"ProgramData\CysaTra\YOMOGI\Data";

            // The folder is created and seeded only when it is absent. ProjAdmin.csv is copied
            // without overwrite and SysFunc.csv with overwrite, from the Data subfolder of the
            // current directory to the Data subfolder of strDrv plus DATA_FLD_PATH. File.Copy
            // throws if a source file is missing.
            if (!Directory.Exists(strDataFldPath)) // Dataフォルダがないなら新規作成
            {
                Directory.CreateDirectory(strDataFldPath);
                strDataFldPath = strDrv + DATA_FLD_PATH;

                string sourceFile = strCurDirCom + @"\Data\ProjAdmin.csv";
                string destFile = strDataFldPath + @"\Data\ProjAdmin.csv";
                File.Copy(sourceFile, destFile, false);
                sourceFile = strCurDirCom + @"\Data\SysFunc.csv";
                destFile = strDataFldPath + @"\Data\SysFunc.csv";
                File.Copy(sourceFile, destFile, true);
            }

            // Every path ends with strDataFldPath set to strDrv plus DATA_FLD_PATH. The other
            // data-file methods add \Data\ and a file name to this folder.
            strDataFldPath = strDrv + DATA_FLD_PATH;
        }

        // ------------------------------------------------------------------
        // 機　能：　プロジェクト管理ファイルの読み込み：メイン
        // ------------------------------------------------------------------
        public void ProjAdminFileRead()
        {
            // Clearing first means that entries absent from the file get default values, as do all
            // ten when the file is missing.
            Array.Clear(CDataBase.ProjInfo, 0, 10);
            string pszFile = strDataFldPath + @"\Data\ProjAdmin.csv";

            if (!File.Exists(pszFile)) {	// ファイル存在確認。なければ抜ける
                return;
            }

            StreamReader Reader = new StreamReader(pszFile, Encoding.Default);
            string readText = Reader.ReadToEnd();
            Reader.Close();
            ProjAdminTextToMemory(readText);
        }

        // ------------------------------------------------------------------
        // 機　能：　プロジェクト管理ファイルの読み込み：内部テーブルへの読み込み実処理
        // 引き数：　strText		読み込んだファイルの全文字列
        // ------------------------------------------------------------------
        private void ProjAdminTextToMemory(string strText)
        {
            int srclen = strText.Length;
            iChrPnt = 0;
            string strRead;
            int count;
            // Reads up to ten pairs of name and path. If the text ends right after a name, that
            // entry keeps the name and its path stays cleared.
            for (count = 0; count < 10; count++) {
                strRead = GetStringUnit(strText, srclen);
                if (iChrPnt > srclen) {
                    break;
                }
                CDataBase.ProjInfo[count].strProjName = strRead;
                
                strRead = GetStringUnit(strText, srclen);
                if (iChrPnt > srclen) {
                    break;
                }
                CDataBase.ProjInfo[count].strProjFoldPath = strRead;
            }
        }

        // ------------------------------------------------------------------
        // 機　能：　内部定義のデバイスを登録
        //           モード：'O'：通信対象デバイス設定の時
        // ------------------------------------------------------------------
        public bool InnerMemeRegs(char cMode, short sDevKnd, string strDevNmb, string strDevName,
                         short sDp, int iDevNmb, string strUnit)
        {
            // Kind 8 maps to row 0 and kind 9 to row 1, and iDevNmb is the column. The used flag
            // is checked and set only for kind 8 in mode 'O', where registering the same number a
            // second time returns false and changes nothing. All other calls overwrite the entry
            // and return true.
            short sSubKnd = (short)(sDevKnd - 8);   // デバイス種別8を0とした添字
            if (sDevKnd == 8 && cMode == 'O') { // 8（内部リレー）は通信対象デバイス設定の時だけ
                if (CDataBase.InnerDev_Def[0, iDevNmb].bUse) {
                    return false;
                }
                CDataBase.InnerDev_Def[sSubKnd, iDevNmb].bUse = true;
            }
            CDataBase.InnerDev_Def[sSubKnd, iDevNmb].sDevKnd = sDevKnd;
            CDataBase.InnerDev_Def[sSubKnd, iDevNmb].strInnDevNmb = strDevNmb;
            CDataBase.InnerDev_Def[sSubKnd, iDevNmb].strInnDevName = strDevName;
            CDataBase.InnerDev_Def[sSubKnd, iDevNmb].iDevNmb = iDevNmb;
            CDataBase.InnerDev_Def[sSubKnd, iDevNmb].strUnit = strUnit;
            CDataBase.InnerDev_Def[sSubKnd, iDevNmb].sDp = sDp;
            return true;
        }

        // ------------------------------------------------------------------
        // 機　能：　内部デバイスの定義ファイルの読み込み処理
        // ------------------------------------------------------------------
        public void InnerDefFileRead()
        {
            // Clears the first 1000 elements in row-major order, then numbers 500 relays and 500
            // memories. ToString("00") pads to at least two digits, so 5 gives IR05 and 123 gives
            // IR123. These numbers stay even when the file is missing.
            Array.Clear(CDataBase.InnerDev_Def, 0, 1000);
            string strClrDt;
            int count;
            int intI;
            string strFullPath;

            // 内部リレーのデバイス番号の初期設定
            for (count = 0; count < 500; count++) {
                intI = count;
                CDataBase.InnerDev_Def[0, count].strInnDevNmb = "IR" + intI.ToString("00");
                CDataBase.InnerDev_Def[0, count].iDevNmb = intI;
            }

            // 内部メモリのデバイス番号の初期設定
            for (count = 0; count < 500; count++) {
                intI = count;
                CDataBase.InnerDev_Def[1, count].strInnDevNmb = "IM" + intI.ToString("00");
                CDataBase.InnerDev_Def[1, count].iDevNmb = intI;
            }
            strFullPath =  strProjDirCom + @"\InnerDef.csv";
            if (!File.Exists(strFullPath)) {	// ファイル存在確認。なければ抜ける
                return;
            }

            StreamReader Reader = new StreamReader(strFullPath, Encoding.Default);
            strClrDt = Reader.ReadToEnd();
            Reader.Close();
            InnerDefTextToMemory(strClrDt);
        }

        // ------------------------------------------------------------------
        // 機　能：　内部デバイスの定義ファイルの読み込み処理の実行
        // ------------------------------------------------------------------
        private void InnerDefTextToMemory(string strReadText)
        {
            int count;
            int srclen = strReadText.Length;
            iChrPnt = 0;
            string strGet;

            // The file holds 500 relay records followed by 500 memory records, each of three
            // tokens: name, unit and decimal places. An underscore stands for empty text, matching
            // what MakeInnerMemText writes. The kind is set only after a record's third token, so
            // if the text ends in mid-record that entry's kind is not set.
            for (count = 0; count < 500; count++) {
                strGet = GetStringUnit(strReadText, srclen);
                if (iChrPnt > srclen) {
                    return;
                }
                if (strGet == "_") {
                    strGet = "";
                }
                CDataBase.InnerDev_Def[0, count].strInnDevName = strGet;

                strGet = GetStringUnit(strReadText, srclen);
                if (iChrPnt > srclen) {
                    return;
                }
                // Relay units are stored exactly as read, including the underscore placeholder.
                CDataBase.InnerDev_Def[0, count].strUnit = strGet;

                strGet = GetStringUnit(strReadText, srclen);
                if (iChrPnt > srclen) {
                    return;
                }
                CDataBase.InnerDev_Def[0, count].sDp = Convert.ToInt16(strGet);
                CDataBase.InnerDev_Def[0, count].sDevKnd = 8;
            }

            for (count = 0; count < 500; count++) {
                strGet = GetStringUnit(strReadText, srclen);
                if (iChrPnt > srclen) {
                    return;
                }
                if (strGet == "_") {
                    strGet = "";
                }
                CDataBase.InnerDev_Def[1, count].strInnDevName = strGet;

                strGet = GetStringUnit(strReadText, srclen);
                if (iChrPnt > srclen) {
                    return;
                }
                if (strGet == "_") {
                    strGet = "";
                }
                CDataBase.InnerDev_Def[1, count].strUnit = strGet;

                strGet = GetStringUnit(strReadText, srclen);
                if (iChrPnt > srclen) {
                    return;
                }
                if (strGet == "_") {
                    strGet = "";
                }
                CDataBase.InnerDev_Def[1, count].sDp = Convert.ToInt16(strGet);
                CDataBase.InnerDev_Def[1, count].sDevKnd = 9;
            }
        }

        // ------------------------------------------------------------------
        // 機　能：　内部デバイスの定義ファイルの書き出し処理
        // ------------------------------------------------------------------
        public void InnerDefSave()
        {
            // Overwrites InnerDef.csv in the project folder, in Shift_JIS, with the text that
            // MakeInnerMemText builds.
            string strMemText = MakeInnerMemText();
            StreamWriter Writer = new StreamWriter(strProjDirCom + @"\InnerDef.csv", false,
                                                Encoding.GetEncoding("shift_jis"));
            Writer.Write(strMemText);
            Writer.Close();
        }

        // ------------------------------------------------------------------
        // 機　能：　内部デバイスの定義ファイルの書き出し処理の実行
        // ------------------------------------------------------------------
        private string MakeInnerMemText()
        {
            string strOut = "";
            int count;
            string strName;
            string strUnit;
            string strFig;

            // Relays always get unit _ and decimal places 0, whatever the table holds. Only the
            // name comes from the table, with _ for a null or empty name, so every line keeps its
            // three fields.
            for (count = 0; count < 500; count++) {
                if (CDataBase.InnerDev_Def[0, count].strInnDevName == "" ||
                     CDataBase.InnerDev_Def[0, count].strInnDevName == null) {
                    strName = "_";
                }
                else {
                        strName = CDataBase.InnerDev_Def[0, count].strInnDevName;
                }
                strUnit = "_";
                strFig = "0";
                strOut += strName + "," + strUnit + "," + strFig + "\n";
            }

            // Memories write their name, unit and sDp, with _ for a null or empty name or unit. An
            // example line is Level,mm,1.
            for (count = 0; count < 500; count++) {
                if (CDataBase.InnerDev_Def[1, count].strInnDevName == "" ||
                     CDataBase.InnerDev_Def[1, count].strInnDevName == null) {
                    strName = "_";
                }
                else {
                        strName = CDataBase.InnerDev_Def[1, count].strInnDevName;
                }

                if (CDataBase.InnerDev_Def[1, count].strUnit == "" ||
                     CDataBase.InnerDev_Def[1, count].strUnit == null) {
                    strUnit = "_";
                }
                else {
                        strUnit = CDataBase.InnerDev_Def[1, count].strUnit;
                }

                strFig = CDataBase.InnerDev_Def[1, count].sDp.ToString();
                strOut += strName + "," + strUnit + "," + strFig + "\n";
            }
            return strOut;
        }


        // ------------------------------------------------------------------
        // 機　能：　出力データのスケーリングを実施する関数
        // 　　　　　出力値＝dVal*dA+dB（上限0xFFFF）
        // ------------------------------------------------------------------
        public double ScalingWithSight(double dVal, double dA, double dB)
        {
            double dOut;

            // Only the upper bound is enforced. 100 with dA 2 and dB 5 gives 205, 40000 with dA 2
            // is capped at 65535, and negative results pass through unchanged.
            dOut = dVal * dA + dB;

            if (dOut > 0xffff) {
                dOut = 0xffff;  // 上限ガード
            }

            return dOut;
        }

        //スケーリングのリバース変換
        public double RevScalingWithSight(double dVal, double dA, double dB)
        {
            double dOut;

            // Reverses ScalingWithSight but without the cap: 205 with dA 2 and dB 5 gives 100.
            // With doubles, dA 0 gives infinity or NaN rather than throwing, and a value capped at
            // 65535 does not map back to its original input.
            dOut = (dVal - dB) / dA;

            return dOut;
        }

        // ------------------------------------------------------------------
        // 機　能：　秒の引き算の処理（60で折り返し）
        // 引き数：　iSec1		秒
        //           iSec2		秒
        // 戻り値：　計算結果	秒
        // ------------------------------------------------------------------
        public int SubtSec(int iSec1, int iSec2)
        {
            // Applies at most one wrap of 60, so 5 minus 55 gives 10. Results stay within 0..59
            // only when both inputs are within 0..59.
            if (iSec1 >= iSec2) {
                return (iSec1 - iSec2);
            }
            else {
                return (iSec1 + 60 - iSec2);
            }
        }

        // ------------------------------------------------------------------
        // 機　能：　模擬デバイスの情報から通信ブロックを作成する
        // 　　　　　作成後は再起動するので、ファイルへの格納も行う。
        // 引き数：　iDevKnd		デバイス種別
        // 　　　　　iInOutMode		入力（０）／出力（１）デバイスフラッグ
        // 戻り値：　ブロック分割が成功したらtrue
        // ------------------------------------------------------------------
        public bool MakeDevBlock(int iDevKnd, int iInOutMode)
        {
            // Clearing all 80 work slots discards any blocks from an earlier call. The definition
            // tables are indexed by iDevKnd - 1, so kinds start at 1.
            Array.Clear(BlkWork, 0, 80);
            int iDefQty;
            int count;

            // 単体デバイスの設定を基にブロック分割設定
            if(iInOutMode == 0){
                // Mode 0 passes every bit input number of this kind to DevNmbDistrib, then every
                // word input number; any other mode does the same with outputs. Bit numbers and
                // word numbers share one block table.
                iDefQty = CDataBase.iDgtInDevQty[iDevKnd - 1];
                for(count = 0; count < iDefQty; count++){
                    DevNmbDistrib(CDataBase.DgtIn_Def[iDevKnd-1,count].iDevNmb);
                }
                iDefQty = CDataBase.iAngInDevQty[iDevKnd-1];
                for(count = 0; count < iDefQty; count++){
                    DevNmbDistrib(CDataBase.AngIn_Def[iDevKnd-1,count].iDevNmb);
                }
            }
            else{
                iDefQty = CDataBase.iDgtOutDevQty[iDevKnd-1];
                for(count = 0; count < iDefQty; count++){
                    DevNmbDistrib(CDataBase.DgtOut_Def[iDevKnd-1,count].iDevNmb);
                }
                iDefQty = CDataBase.iAngOutDevQty[iDevKnd-1];
                for(count = 0; count < iDefQty; count++){
                    DevNmbDistrib(CDataBase.AngOut_Def[iDevKnd-1,count].iDevNmb);
                }
            }
            // The order matters: open blocks must be closed before lengths are checked, and
            // lengths are limited before sorting. CountDevBlk, reached through AdjBlckQty, counts
            // used slots only up to the first unused one.
            DevBlockMake();         // ブロック終端アドレス設定
            bool bRetblk = ComiBlockMaxLenAdj();    // ブロック長を規定値以下にする
            SortDevBlock();         // ブロックを先頭アドレス昇順にソート

            // The settings are stored and the file written only when splitting succeeded, but
            // bReStartReq is set in both cases.
            if(bRetblk){
                AdjBlckQty();   // ブロックの個数がオーバーしていたら警告
                SetEnvBuff(iDevKnd,iInOutMode);
                EnvSetFileWrite2();
            }
            bReStartReq = true;
            return bRetblk;
        }

        // ------------------------------------------------------------------
        // 機　能：　ブロック情報に模擬デバイスを登録する
        // ------------------------------------------------------------------
        private void DevNmbDistrib(int iDevNmb)
        {
            // For example, with numbers 10, 20, 30 and 50: 10 opens block 0, 20 closes it as
            // 10..20, and 30 extends it to 10..30. 50 lies 20 past the end, so it opens block 1,
            // which DevBlockMake later closes as 50..51.
            int count;
            bool bReg = false;
            // 既存のブロック情報と比較し、含まれるか調べる
            for (count = 0; count < 80; count++) {
                // First pass: if slot 0 is unused the table is empty, so the number opens block 0.
                // Later unused slots are skipped instead of ending the scan. A number inside a
                // closed block, or equal to the top of an open block, needs no change.
                if (!BlkWork[count].bUse) { // 先頭ブロックが未使用なら先頭として登録する
                    if (count == 0) {
                        BlkWork[0].iTopDevNmb = iDevNmb;
                        BlkWork[0].bUse = true;
                        bReg = true;
                        break;
                    }
                    continue;   // ２番目以降の未使用ブロックは飛ばす
                }
                // An end of 0 marks a block that is still open, so each pass tests for it in place
                // of a separate flag.
                if (BlkWork[count].iEndDevNmb != 0) // 終端設定済みブロックは
                {
                    if (iDevNmb >= BlkWork[count].iTopDevNmb &&
                         iDevNmb <= BlkWork[count].iEndDevNmb)   // ブロック内のデバイスか判定
                    {
                        bReg = true;
                        break;      // 区間内に入ったら、この模擬デバイスはチェック済み
                    }
                }
                else    // 終端未設定ブロックの場合
                {
                    if (iDevNmb == BlkWork[count].iTopDevNmb) {
                        bReg = true;
                        break;      // 先頭と同じデバイスなら、この模擬デバイスはチェック済み
                    }
                }
            }
            if (bReg) {
                return;
            }
            // 終端未設定ブロックへの登録を試みる
            for (count = 0; count < 80; count++) {
                if (BlkWork[count].bUse && BlkWork[count].iEndDevNmb == 0) // 終端未設定ブロックなら、終端設定を試みる
                {
                    if (iDevNmb > BlkWork[count].iTopDevNmb)    // 現デバイス番号がブロックの先頭番号より大きいなら
                    {
                        if (iDevNmb - BlkWork[count].iTopDevNmb <= 16) // 現デバイス番号がブロック内に組み込める状態なら
                        {
                            BlkWork[count].iEndDevNmb = iDevNmb;    // 終端設定で終了する
                            bReg = true;
                            break;
                        }
                    }
                    else if (iDevNmb == BlkWork[count].iTopDevNmb)   // 先頭と同じデバイスならOK
                    {
                        bReg = true;
                        break;
                    }
                    else if (BlkWork[count].iTopDevNmb != 0 &&
                              iDevNmb < BlkWork[count].iTopDevNmb)    // 先頭より小さい場合
                    {
                        if (BlkWork[count].iTopDevNmb - iDevNmb <= 16)
                        {
                            BlkWork[count].iEndDevNmb = BlkWork[count].iTopDevNmb;
                            BlkWork[count].iTopDevNmb = iDevNmb;
                            bReg = true;
                            break;
                        }
                    }
                }
            }
            if (bReg) {
                return;
            }
            // 終端をセット出来なかった場合、ブロックの先頭を広げて登録する
            for (count = 0; count < 80; count++) {
                if (BlkWork[count].bUse && BlkWork[count].iTopDevNmb != 0
                     && iDevNmb < BlkWork[count].iTopDevNmb &&
                     BlkWork[count].iTopDevNmb - iDevNmb <= 16)
                {
                    BlkWork[count].iTopDevNmb = iDevNmb;
                    bReg = true;
                    break;
                }
            }
            if (bReg) {
                return;
            }
            // 先頭をセット出来なかった場合、ブロックの終端を広げて登録する
            for (count = 0; count < 80; count++) {
                if (BlkWork[count].bUse && BlkWork[count].iEndDevNmb != 0 && iDevNmb > BlkWork[count].iEndDevNmb &&
                     iDevNmb - BlkWork[count].iEndDevNmb <= 16)
                {
                    BlkWork[count].iEndDevNmb = iDevNmb;
                    bReg = true;
                    break;
                }
            }
            if (bReg) {
                return;
            }
            // 先頭、終端ともにセット出来なかった場合新規登録する
            for (count = 0; count < 80; count++) {
                if (!BlkWork[count].bUse) {
                    BlkWork[count].bUse = true;
                    BlkWork[count].iTopDevNmb = iDevNmb;
                    break;
                }
            }

            return;
        }

        // ------------------------------------------------------------
        // 機    能：デバイスブロック状態チェック処理
        //           もし、終端設定でないものがあったら、終端設定する
        // ------------------------------------------------------------
        private void DevBlockMake()
        {
            int count;

            for (count = 0; count < 80; count++) {
                // 使用中で終端設定されていない場合は、終端設定する
                if (BlkWork[count].bUse && BlkWork[count].iEndDevNmb == 0) {
                    // A block that never received a second number becomes two numbers long, so a
                    // lone 50 gives 50..51. Setting a nonzero end also stops later code from
                    // treating the block as open.
                    BlkWork[count].iEndDevNmb = BlkWork[count].iTopDevNmb + 1;
                }
            }
        }

        // ------------------------------------------------------------------
        // 機　能：　使用中のデバイスブロックを先頭アドレスが昇順になるようにソート
        // ------------------------------------------------------------------
        private void SortDevBlock()
        {
            int p;
            int count2;

            // 総当たりチェック二重ループ
            for (count2 = 0; count2 < 160; count2++) {
                bool bChangeFlag = false;
                for (p = 0; p < 80; p++) {
                    if (!BlkWork[p + 1].bUse) {
                        break;
                    }
                    if (BlkWork[p + 1].iTopDevNmb < BlkWork[p].iTopDevNmb) {
                        int iBuffSt = BlkWork[p].iTopDevNmb;
                        int iBuffEnd = BlkWork[p].iEndDevNmb;
                        BlkWork[p].iTopDevNmb = BlkWork[p + 1].iTopDevNmb;
                        BlkWork[p].iEndDevNmb = BlkWork[p + 1].iEndDevNmb;
                        BlkWork[p + 1].iTopDevNmb = iBuffSt;
                        BlkWork[p + 1].iEndDevNmb = iBuffEnd;
                        bChangeFlag = true;
                    }
                }
                if (!bChangeFlag) {        // すべての組合せで変更がない場合終了
                    break;
                }
            }
        }

        // ------------------------------------------------------------------
        // 機　能：　ブロック割当個数の上限チェック
        // ------------------------------------------------------------------
        private void AdjBlckQty()
        {
            // ブロックのカウントを実施する
            if (CountDevBlk() > 30) {
                // More than 30 blocks only brings up this error dialog; the block table and the
                // caller's result are left as they are.
                MessageBox.Show("デバイス範囲が広すぎます。　いくつかの模擬するデバイスを削除しないと模擬できません。", "エラー",
                                 MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        // ------------------------------------------------------------------
        // 機　能：　ブロック情報から個数を数える
        // ------------------------------------------------------------------
        private int CountDevBlk()
        {
            int count;
            int iblcqty = 0;

            // Counts only the leading run of used slots and stops at the first unused one, so used
            // slots after a gap are not counted.
            for (count = 0; count < 80; count++) {
                if (!BlkWork[count].bUse) {
                    break;
                }
                iblcqty++;
            }
            return iblcqty;
        }

        // ------------------------------------------------------------------
        // 機　能：　ブロック間の間隔が一番小さい隣り合うブロックを合成する
        // ------------------------------------------------------------------
        private void DevBlckCombi()
        {
            int iBlockGap;
            int iCarBlock;
            int[] iGapArray = new int[80];
            int i;

            // ブロック間隔の初期化
            for (i = 0; i < 80; i++) {
                iGapArray[i] = 0;
            }

            // Gap i is the distance from the end of block i to the top of block i+1, so 10..20
            // followed by 25..30 gives 5. The loop stops at the first unused neighbour.
            for (i = 0; i < 80; i++) {
                if (!BlkWork[i + 1].bUse) {
                    break;
                }
                iGapArray[i] = BlkWork[i + 1].iTopDevNmb - BlkWork[i].iEndDevNmb;
            }

            iBlockGap = 0;
            iCarBlock = 65535;
            // Picks the smallest gap, the earliest one on a tie, and a zero gap ends the scan the
            // same way an unused slot does. When there are no gaps, index 0 stays selected.
            for (i = 0; i < 80; i++) {
                if (iGapArray[i] == 0) {
                    break;
                }
                if (iGapArray[i] < iCarBlock) {
                    iCarBlock = iGapArray[i];
                    iBlockGap = i;
                }
            }

            // The merge gives block i the end of block i+1 and frees slot i+1, without moving the
            // later blocks up.
            BlkWork[iBlockGap].iEndDevNmb = BlkWork[iBlockGap + 1].iEndDevNmb;
            BlkWork[iBlockGap + 1].bUse = false;
        }

        // ------------------------------------------------------------------
        // 機　能：　ブロック長が最大値を超える場合にブロックを分割する
        // ------------------------------------------------------------------
        private bool ComiBlockMaxLenAdj()
        {
            int iMaxBlkLen;
            int i;

            bool bRetOk = true;	// 分割がエラーの場合、false

            // The limit applies to end minus top. It is 200 by default; maker 1 uses 250 for
            // communication type 1 and 500 otherwise, and maker 2 uses 100 for type 1 and 960
            // otherwise.
            iMaxBlkLen = 200;
            if (EnvSet.iPlcMaker == 1) {
                if (EnvSet.iComiType == 1) {
                    iMaxBlkLen = 250;
                }
                else
                {
                    iMaxBlkLen = 500;
                }
            } else if(EnvSet.iPlcMaker == 2) {
                if(EnvSet.iComiType == 1){
                    iMaxBlkLen = 100;
                }else{
                    iMaxBlkLen = 480 * 2;
                }
            }

            // Every slot is checked, not only the leading run. A block over the limit is passed to
            // ComiBlk_Parti together with the limit: with a limit of 200, block 100..350 has
            // length 250 and is passed on.
            for (i = 0; i < 80; i++) 	// 最大長を超えるブロックを調べる
            {
                if(BlkWork[i].bUse == false){
                    continue;   // 未使用ブロックは飛ばす
                }
                // When several blocks are split, any failed split makes the result false.
                if (BlkWork[i].iEndDevNmb - BlkWork[i].iTopDevNmb > iMaxBlkLen) {
                    if (!ComiBlk_Parti(i, iMaxBlkLen)) {
                        bRetOk = false;
                    }
                }
            }
            return bRetOk;
        }
    }
}
