/*
 * Splits and stores the device-number ranges of the environment settings, maps device-kind numbers
 * and combo-box choices for each PLC maker, checks and normalizes device-number strings, and saves
 * and loads the logging settings. ComiBlk_Parti divides an entry of the 80-slot BlkWork array into
 * two or three ranges placed in free slots. SetEnvBuff then copies the used entries, in array
 * order, into the EnvSet input or output table, which EnvSetFileWrite2 writes to disk. The mapping
 * and checking methods branch on EnvSet.iPlcMaker, handle makers 1 and 2, and fall back to a
 * default for other values; the full checks may also store a normalized string in the strDevNmbIn
 * field. Logging settings are written by MakeLoggingSetText and LoggingSetFileSave and read back
 * by LoggingSetFileRead, which clears CDataBase.LoggingDef and then parses the fields in the same
 * order with the shared iChrPnt cursor.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace PltSim
{
    /// <summary>
    /// 共通デフォルトの関数
    /// </summary>
    public partial class CComFunc
    {
        //デバイス実際に使用しているブロック分けする
        private bool ComiBlk_Parti(int iBk, int iMaxLen)
        {
            // Splits the device range in BlkWork[iBk] so that each piece's span fits iMaxLen. The
            // new pieces go into the first unused slots at or after iBk, so they need not sit next
            // to block iBk in the array. Halves are tried first and thirds second. The method
            // returns false after showing an error box when neither split is possible.
            int iSt, iEd;
            bool bFind = false;

            iSt = iBk;
            // The search starts at iBk itself, so iEd ends on the first unused slot at index iBk
            // or later; slots before iBk are never taken.
            for (iEd = iSt; iEd < 80; iEd++)
            {
                if (!BlkWork[iEd].bUse)
                {
                    bFind = true;
                    break;
                }
            }
            // Every slot from iBk to 79 is in use, so no piece can be added and the block is left
            // as it was.
            if (!bFind)
            {
                MessageBox.Show("デバイス範囲が広すぎます。\u3000いくつかの模擬するデバイスを削除しないと模擬できません。",
                    "エラー", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }

            // Both lengths are spans (end minus top), and integer division rounds down. For
            // example, top 0 and end 101 give a span of 101, a half of 50 and a third of 33.
            int iHalfLen = (BlkWork[iBk].iEndDevNmb - BlkWork[iBk].iTopDevNmb) / 2;           //半分の長さ
            int iQuarterLen = (BlkWork[iBk].iEndDevNmb - BlkWork[iBk].iTopDevNmb) / 3;        //3分の1の長さ
            // The test compares the span of a piece, not its count of device numbers, against
            // iMaxLen.
            if (iHalfLen <= iMaxLen)
            {//半分で分割
                // Slot iEd is assigned from BlkWork[iBk] before that block's end is shortened, and
                // its own end is not set afterwards. Example: top 0, end 100 and a half of 50
                // leave block iBk as 0 to 50, with slot iEd starting at 51.
                BlkWork[iEd] = BlkWork[iBk];
                BlkWork[iBk].iEndDevNmb = BlkWork[iBk].iTopDevNmb + iHalfLen;        //上位ブロック先頭 + 長さ
                BlkWork[iEd].iTopDevNmb = BlkWork[iBk].iEndDevNmb + 1;               //下位ブロック先頭
            }
            else if (iQuarterLen <= iMaxLen && iEd + 1 < 80 && !BlkWork[iEd + 1].bUse)
            {//３分の１で分割
                // A three-way split fills slot iEd+1 as well, so it is taken only when that slot
                // lies within the 80 slots and is unused.
                BlkWork[iEd] = BlkWork[iBk];
                BlkWork[iEd + 1] = BlkWork[iBk];
                // Worked case: top 0, end 100 and a third of 33 give block iBk 0 to 33, slot iEd
                // 34 to 67, and slot iEd+1 starting at 68. The last piece's end is never set in
                // this branch; it comes only from the assignment above, made before block iBk was
                // shortened.
                BlkWork[iBk].iEndDevNmb = BlkWork[iBk].iTopDevNmb + iQuarterLen;        //上位ブロック先頭 +長さ
                BlkWork[iEd].iTopDevNmb = BlkWork[iBk].iEndDevNmb + 1;                  //下位ブロック先頭
                BlkWork[iEd].iEndDevNmb = BlkWork[iEd].iTopDevNmb + iQuarterLen;

                // The third piece starts one number after the end of the second, so the three
                // pieces cover the range without gaps or overlap.
                BlkWork[iEd + 1].iTopDevNmb = BlkWork[iEd].iEndDevNmb + 1;
            }
            else
            {//上記を満たさない
                // Reached when even a third is longer than iMaxLen, or the three-way split cannot
                // get its second slot. Block iBk is left unchanged.
                MessageBox.Show("デバイス範囲が広すぎます。\u3000いくつかの模擬するデバイスを削除しないと模擬できません。",
                    "エラー", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
            return true;
        }

        //------------------------------------------
        //  環境設定バッファーをセット
        //------------------------------------------
        private void SetEnvBuff(int iDevKnd, int iInOutMode)
        {
            // Copies the used BlkWork entries, in array order, into row iDevKnd - 1 of the EnvSet
            // tables. The input tables are used when iInOutMode is 0 and the output tables for any
            // other mode; the rest of the row is then zeroed. A row has 30 columns, so used
            // entries past the thirtieth are not written.
            int i,j;

            // i counts the filled columns and j is the scan position in BlkWork. Because j is
            // declared outside the inner loop, each search resumes after the last entry taken
            // instead of restarting at 0.
            for (i = 0, j = 0; i < 30; i++)
            {
                bool bFind = false;

                for (; j < 80; j++)
                {
                    if (BlkWork[j].bUse)
                    {
                        bFind = true;
                        break;
                    }
                }
                // No used entry remains, so the loop stops here and the loop below clears the
                // unfilled columns.
                if (!bFind)
                {
                    break;
                }
                if (iInOutMode == 0)
                {
                    // iDevKnd counts from 1, so kind 1 writes row 0. EnvSetFileWrite2 writes rows
                    // 0 to 5, so only kinds 1 to 6 reach the file.
                    EnvSet.iInDevTop[iDevKnd - 1, i] = BlkWork[j].iTopDevNmb;
                    EnvSet.iInDevEnd[iDevKnd - 1, i] = BlkWork[j].iEndDevNmb;
                }
                else
                {
                    EnvSet.iOutDevTop[iDevKnd - 1, i] = BlkWork[j].iTopDevNmb;
                    EnvSet.iOutDevEnd[iDevKnd - 1, i] = BlkWork[j].iEndDevNmb;
                }
                // Steps past the entry just copied, so the next search does not find it again.
                j++;
            }

            // Zero pairs fill the unused columns, so ranges left in the row by an earlier call are
            // cleared. Example: three used entries fill columns 0 to 2, and columns 3 to 29 become
            // 0,0.
            for (; i < 30; i++)
            {
                if (iInOutMode == 0)
                {
                    EnvSet.iInDevTop[iDevKnd - 1, i] = 0;
                    EnvSet.iInDevEnd[iDevKnd - 1, i] = 0;
                }
                else
                {
                    EnvSet.iOutDevTop[iDevKnd - 1, i] = 0;
                    EnvSet.iOutDevEnd[iDevKnd - 1, i] = 0;
                }
            }
        }

        //環境設定保存（テキスト＆ディスクには記録するが、メモリーは変更しない）
        public void EnvSetFileWrite2()
        {
            // Builds the whole environment text in memory, then overwrites the settings file in
            // strProjDirCom with it in Shift_JIS. EnvSet is only read. Every line ends in a bare
            // newline, and each of the two device tables is followed by one empty line.
            int i, j;
            string strSetText = "";

            strSetText = (EnvSet.iPlcMaker).ToString() + "\n";                  //PLCメーカー
            strSetText += (EnvSet.iTypeNmb).ToString() + "\n";                  //PLC機種

            // Writes six rows, one per device kind, of 30 top,end pairs. The inner loop writes
            // pairs 0 to 28 with a trailing comma, and the pair at j = 29 ends the row without
            // one, so each row holds 60 comma-separated numbers.
            for (i = 0; i < 6; i++)
            {
                for (j = 0; j < 29; j++)
                {
                    strSetText += EnvSet.iInDevTop[i, j].ToString() + "," + EnvSet.iInDevEnd[i, j].ToString() + ",";
                }
                strSetText += EnvSet.iInDevTop[i, j].ToString() + "," + EnvSet.iInDevEnd[i, j].ToString() + "\n";
            }
            // The empty line separates the input table from the output table that follows.
            strSetText += "\n";

            for (i = 0; i < 6; i++)
            {
                for (j = 0; j < 29; j++)
                {
                    strSetText += EnvSet.iOutDevTop[i, j].ToString() + "," + EnvSet.iOutDevEnd[i, j].ToString() + ",";
                }
                strSetText += EnvSet.iOutDevTop[i, j].ToString() + "," + EnvSet.iOutDevEnd[i, j].ToString() + "\n";
            }
            strSetText += "\n";

            // The connection fields follow, one per line. strIpAdr is written exactly as stored,
            // so an empty address gives an empty line.
            strSetText += EnvSet.iComiType.ToString() + "\n";                  //接続インターフェース
            strSetText += EnvSet.iComPort.ToString() + "\n";                  //ＥＴＨ，シリアル
            strSetText += EnvSet.iBps.ToString() + "\n";                  //ボーレート
            strSetText += EnvSet.strIpAdr + "\n";               //ＩＰアドレス
            // Each maker's parameter array gives seven values, comma-separated on one line, so
            // both arrays need at least seven entries.
            strSetText += EnvSet.iMitsuLanPalam[0].ToString() + "," + EnvSet.iMitsuLanPalam[1].ToString() + "," + EnvSet.iMitsuLanPalam[2].ToString() + ","
                                  + EnvSet.iMitsuLanPalam[3].ToString() + "," + EnvSet.iMitsuLanPalam[4].ToString() + "," + EnvSet.iMitsuLanPalam[5].ToString() + ","
                                  + EnvSet.iMitsuLanPalam[6].ToString() + "\n";
            strSetText += EnvSet.iOmronLanPalam[0].ToString() + "," + EnvSet.iOmronLanPalam[1].ToString() + "," + EnvSet.iOmronLanPalam[2].ToString() + ","
                                  + EnvSet.iOmronLanPalam[3].ToString() + "," + EnvSet.iOmronLanPalam[4].ToString() + "," + EnvSet.iOmronLanPalam[5].ToString() + ","
                                  + EnvSet.iOmronLanPalam[6].ToString() + "\n";
            strSetText += EnvSet.iSimStMode.ToString() + "\n";               //PLC初期状態モード

            // false makes StreamWriter replace any existing file instead of appending to it.
            StreamWriter sw1 = new StreamWriter(strProjDirCom + "\\" + strEnvSetFile, false, System.Text.Encoding.GetEncoding("shift_jis"));
            sw1.Write(strSetText);
            sw1.Close();

        }

        //--------------------------------------------------------------
        //  大分類番号を機種ごとに修正(JIS に準拠していないため）
        //-------------------------------------------------------------- 
        public int GetDevKindNmb(int iKari_DevKnd, int iBitWord, int iInOut)
        {
            // Turns a provisional device-kind number into the number used for the current PLC
            // maker. iBitWord 2 selects the word mapping, and for maker 2, iInOut 1 selects the
            // first of its two word tables. Unmatched kinds, and all makers other than 1 and 2,
            // keep iKari_DevKnd. Example for maker 2: kind 1 with iBitWord 2 becomes 2 when iInOut
            // is 1 and stays 1 otherwise; with any other iBitWord it becomes 4.
            int iDevKnd = iKari_DevKnd;

            switch (EnvSet.iPlcMaker)
            {
                case 1://オムロン

                    // In maker 1's word mapping only kind 2 changes, becoming 3. Cases 1, 3 and 4
                    // assign the value the variable already holds.
                    if (iBitWord == 2)
                    {
                        switch (iKari_DevKnd)
                        {
                            case 1:        //X -> Idw
                                iDevKnd = iKari_DevKnd;
                                break;
                            case 2:        //Y -> Qdw
                                iDevKnd = 3;
                                break;
                            case 4:        //D -> Dd
                                iDevKnd = iKari_DevKnd;
                                break;
                            case 3:        //W -> Wd
                                iDevKnd = iKari_DevKnd;
                                break;
                        }
                    }
                    else
                    {
                        iDevKnd = iKari_DevKnd;
                    }
                    break;

                case 2://三菱
                    if (iBitWord == 2)
                    {
                        // The two word tables differ only for kind 1, which becomes 2 here and
                        // stays 1 in the other. Kind 2 becomes 3 and kind 3 becomes 5 in both.
                        if (iInOut == 1)
                        {
                            switch (iKari_DevKnd)
                            {
                                case 1:        //X -> Idw
                                    iDevKnd = 2;
                                    break;
                                case 2:        //Y -> Qdw
                                    iDevKnd = 3;
                                    break;
                                case 3:        //D -> Dd
                                    iDevKnd = 5;
                                    break;

                            }
                        }
                        else
                        {
                            switch (iKari_DevKnd)
                            {
                                case 1:        //X -> Iw
                                    iDevKnd = 1;
                                    break;
                                case 2:        //Y -> Qw
                                    iDevKnd = 3;
                                    break;
                                case 3:        //D -> Dd
                                    iDevKnd = 5;
                                    break;
                            }
                        }
                    }
                    else
                    {
                        // Outside the word mapping, maker 2 turns kind 1 into 4 and kind 2 into 6;
                        // every other kind is returned unchanged.
                        switch (iKari_DevKnd)
                        {
                            case 1:
                                iDevKnd = 4;
                                break;
                            case 2:
                                iDevKnd = 6;
                                break;
                        }
                    }
                    break;
            }
            return iDevKnd;
        }

        //--------------------------------------------------------------
        //  各種配列デバイスの大分類番号を機種ごとに修正
        //--------------------------------------------------------------
        public int DevKindNmbToIndex(int iDevKnd, int iBitWord, int iInOut)
        {
            // Turns a device-kind number into a zero-based array index for the current maker. The
            // default, iDevKnd - 1, is kept for makers other than 1 and 2 and for the maker 1
            // cases that match nothing. For maker 2 every path ends on 0, 1 or 2, however large
            // iDevKnd is.
            int iDevIndex = iDevKnd - 1;

            switch (EnvSet.iPlcMaker)
            {
                case 1://オムロン

                    // Kinds other than 1 and 3 fall through with the default iDevKnd - 1, so kind
                    // 2 also gives index 1, the same as kind 3.
                    if (iBitWord == 2)
                    {
                        switch (iDevKnd)
                        {
                            case 1:        //X -> Idw
                                iDevIndex = iDevKnd - 1;
                                break;
                            case 3:        //Y -> Qdw
                                iDevIndex = 1;
                                break;
                        }
                    }
                    else
                    {
                        iDevIndex = iDevKnd - 1;
                    }
                    break;

                case 2://三菱
                    if (iBitWord == 2)
                    {
                        // With iInOut 0, kind 1 gives 0; on the other side, kind 2 gives 0. In
                        // both, kind 3 gives 1 and any other kind gives 2.
                        if (iInOut == 0)
                        {
                            switch (iDevKnd)
                            {
                                case 1:        //X -> Idw, Iw
                                    iDevIndex = 0;
                                    break;
                                case 3:        //D -> Dd
                                    iDevIndex = 1;
                                    break;
                                default:        //W -> Wd,Ww
                                    iDevIndex = 2;
                                    break;
                            }
                        }
                        else
                        {
                            switch (iDevKnd)
                            {
                                case 2:        //Y -> Idw, Qw
                                    iDevIndex = 0;
                                    break;
                                case 3:        //D -> Dd
                                    iDevIndex = 1;
                                    break;
                                default:        //W -> Wd,Ww
                                    iDevIndex = 2;
                                    break;
                            }
                        }
                    }
                    else
                    {
                        switch (iDevKnd)
                        {
                            // Kind 4 gives 0 and every other kind gives 1. For example, the kinds
                            // 4 and 6 that GetDevKindNmb produces for maker 2 outside the word
                            // mapping give 0 and 1 here.
                            case 4:
                                iDevIndex = 0;
                                break;
                            default:
                                iDevIndex = 1;
                                break;
                        }
                    }
                    break;
            }
            return iDevIndex;
        }

        //--------------------------------------------------------------
        //  コンボボックスアイテムの番号から大分類番号を取得する（入力）
        //--------------------------------------------------------------
        public int ComboToDev_Di(int iComboItm)
        {
            // Maps a combo-box item index to a device-kind number. By default item n gives n + 1.
            // For makers 1 and 2, item 1 gives 3 instead of 2, so kind 2 is skipped; items 2 and
            // above keep n + 1.
            int iDevKndNmb = iComboItm + 1;

            switch (CComFunc.EnvSet.iPlcMaker)
            {
                case 1:       //オムロン
                    if (iComboItm == 0)
                    {
                        iDevKndNmb = 1;
                    }
                    else if (iComboItm == 1)
                    {
                        iDevKndNmb = 3;
                    }
                    break;
                case 2:       //三菱
                    if (iComboItm == 0)
                    {
                        iDevKndNmb = 1;
                    }
                    else if (iComboItm == 1)
                    {
                        iDevKndNmb = 3;
                    }
                    break;
            }
            return iDevKndNmb;
        }

        //--------------------------------------------------------------
        //　コンボボックスアイテムの番号から大分類番号を取得する（出力）
        //--------------------------------------------------------------
        public int ComboToDev_Do(int iComboItm)
        {
            // Follows the same scheme as ComboToDev_Di, except that for maker 2 item 0 gives 2.
            // Item 1 gives 3 for both makers, and higher items give n + 1.
            int iDevKndNmb = iComboItm + 1;

            switch (CComFunc.EnvSet.iPlcMaker)
            {
                case 1:       //オムロン
                    if (iComboItm == 0)
                    {
                        iDevKndNmb = 1;
                    }
                    else if (iComboItm == 1)
                    {
                        iDevKndNmb = 3;
                    }
                    break;
                case 2:       //三菱
                    if (iComboItm == 0)
                    {
                        iDevKndNmb = 2;
                    }
                    else if (iComboItm == 1)
                    {
                        iDevKndNmb = 3;
                    }
                    break;
            }
            return iDevKndNmb;
        }

        //--------------------------------------------------------------
        //　コンボボックスアイテムの番号から大分類番号を取得する（レジスタ）
        //--------------------------------------------------------------
        public int ComboToDev_Ang(int iComboItm)
        {
            // For maker 1, items 0 to 2 give 1 to 3, the same values as the n + 1 default. For
            // maker 2 only item 0 changes, to 2, so item 1 also gives 2 through the default.
            int iDevKndNmb = iComboItm + 1;

            switch (CComFunc.EnvSet.iPlcMaker)
            {
                case 1:       //オムロン
                    if (iComboItm == 0)
                    {
                        iDevKndNmb = 1;
                    }
                    else if (iComboItm == 1)
                    {
                        iDevKndNmb = 2;
                    }
                    else if (iComboItm == 2)
                    {
                        iDevKndNmb = 3;
                    }
                    break;
                case 2:       //三菱
                    if (iComboItm == 0)
                    {
                        iDevKndNmb = 2;
                    }
                    break;
            }
            return iDevKndNmb;
        }

        //-------------------------------------------------------
        //  デバイス番号チェック
        //      判定結果と整形後のデバイス番号を返す(strDevNmbIn)
        //-------------------------------------------------------
        public bool JudDevNmb(string strDevNmb, int iDevKnd, int iBitWord)
        {
            // Dispatches to the maker-specific check. For makers other than 1 and 2 the string is
            // accepted as it is, and strDevNmbIn is not written.
            bool bRes = true;

            switch (EnvSet.iPlcMaker)
            {
                case 1: //オムロン
                    bRes = JudDevNmb_OMRON(strDevNmb, iDevKnd, iBitWord);
                    break;
                case 2://三菱
                    bRes = JudDevNmb_MITSUBISHI(strDevNmb, iDevKnd, iBitWord);
                    break;
            }
            return bRes;
        }

        //-------------------------------------------------------
        //  オムロン デバイス番号チェック
        //      判定結果と整形後のデバイス番号を返す
        //-------------------------------------------------------
        private bool JudDevNmb_OMRON(string strDevNmb, int iDevKnd, int iBitWord)
        {
            // Checks a device string for maker 1 and, when it is accepted, stores its normalized
            // form in strDevNmbIn; a rejected string leaves strDevNmbIn unchanged. Kind 2 needs a
            // leading D and kind 3 a leading W, in either case, and kind 1 has no letter. iBitWord
            // 3 asks for a plain word number, and any other value asks for a word.bit form.
            if (strDevNmb == "" || strDevNmb == null)
            {
                return false;
            }
            bool bRes;
            double dDevNmb;
            string strNmb = strDevNmb;
            int iPoint, iBit;
            string strWord;
            string strPreFix = "";

            bRes = false;

            //機種ごとの先頭文字
            switch (iDevKnd)
            {
                // Kinds outside 1 to 3 match no case and are handled like kind 1: the whole string
                // is the number and no prefix is added.
                case 1://Idw
                    strNmb = strDevNmb;
                    strPreFix = "";
                    break;
                case 2://Dd
                    // The letter is accepted in lower case, but the stored prefix is always upper
                    // case, so d100 with iBitWord 3 becomes D100.
                    if (strDevNmb[0] != 'D' && strDevNmb[0] != 'd')
                    {
                        return false;
                    }
                    strNmb = strDevNmb.Remove(0, 1);
                    strPreFix = "D";
                    break;
                case 3://Wd
                    if (strDevNmb[0] != 'W' && strDevNmb[0] != 'w')
                    {
                        return false;
                    }
                    strNmb = strDevNmb.Remove(0, 1);
                    strPreFix = "W";
                    break;
            }

            //数字かどうか？
            bRes = double.TryParse(strNmb, System.Globalization.NumberStyles.Any, System.Globalization.NumberFormatInfo.InvariantInfo, out dDevNmb);
            // The parse uses NumberStyles.Any with invariant culture, so a period is the decimal
            // separator and 100.5 passes this step. Only the success flag is used afterwards, not
            // the parsed value.
            if (!bRes)
            {
                return false;
            }

            //ビット指定の次へを整形
            if (iBitWord == 3)
            {//ワード
                // In word mode any period means a bit was given, and the string is rejected. An
                // accepted number is stored exactly as typed; only the prefix is normalized.
                iPoint = strNmb.IndexOf(".");
                if (iPoint == -1)
                {//ビット指定が無い
                    strDevNmbIn = strPreFix + strNmb;
                    bRes = true;
                }
                else
                {
                    bRes = false;
                }
            }
            else
            {//ビット
                iPoint = strNmb.IndexOf(".");
                if (iPoint == -1)
                {//ピリオドが無いと不正
                    return false;
                }
                // strWord keeps the period, so the stored result is the prefix, the word digits,
                // the period and the bit. The text after the first period must parse as an int.
                strWord = strNmb.Substring(0, iPoint + 1);
                if (!int.TryParse(strNmb.Remove(0, iPoint + 1), out iBit))
                {
                    return false;
                }
                // Bits 0 to 15 are accepted. Example: D100.16 is rejected here.
                if (iBit > 15)
                {
                    return false;
                }
                // ToString("00") pads the bit to two digits. Example: kind 2 with D100.3 gives
                // strWord 100. and bit 3, stored as D100.03; D100.03 gives the same result.
                strDevNmbIn = strPreFix + strWord + iBit.ToString("00");
                bRes = true;
            }
            return bRes;
        }

        //--------------------------------
        //  環境設定登録されているＰＬＣのみ数字チェック
        //--------------------------------
        public bool JudDevNmbSimple(string strDevNmb)
        {
            // Checks only that a string is numeric in the form the current maker expects, without
            // normalizing it. A string starting with upper-case IR is checked the same way for
            // every maker, by parsing the rest as a double. Other strings go to the maker check;
            // makers 1 and 2 reject null or empty strings, and other makers accept anything.
            bool bRes = true;

            // The length test keeps the read of strDevNmb[1] in range for one-character strings.
            if (strDevNmb != null && strDevNmb.Length >= 2 && strDevNmb[0] == 'I' && strDevNmb[1] == 'R')
            {
                double dMem;

                bRes = double.TryParse(strDevNmb.Remove(0, 2), System.Globalization.NumberStyles.Any, System.Globalization.NumberFormatInfo.InvariantInfo, out dMem);
            }
            else
            {
                switch (EnvSet.iPlcMaker)
                {
                    case 1: //オムロン
                        bRes = JudDevNmb_OMRON_Simple(strDevNmb);
                        break;
                    case 2://三菱
                        bRes = JudDevNmb_MITSUBISHI_Simple(strDevNmb);
                        break;
                }
            }
            return bRes;
        }

        //-------------------------------------------------------
        //  オムロン デバイス番号チェック
        //      判定結果のみ
        //-------------------------------------------------------
        private bool JudDevNmb_OMRON_Simple(string strDevNmb)
        {
            // Only upper-case D or W is stripped. Any other first character must be a digit, so
            // d100 and X10 are rejected while 100, D100 and W20.5 pass the double parse below.
            if (strDevNmb == "" || strDevNmb == null)
            {
                return false;
            }

            bool bRes;
            string strNmb;
            double dDevNmb;

            switch (strDevNmb[0])
            {
                case 'D':
                case 'W':
                    strNmb = strDevNmb.Remove(0, 1);
                    break;
                default:
                    if (strDevNmb[0] < '0' || strDevNmb[0] > '9')
                    {
                        return false;
                    }
                    strNmb = strDevNmb;
                    break;
            }

            //数字かどうか？
            bRes = double.TryParse(strNmb, System.Globalization.NumberStyles.Any, System.Globalization.NumberFormatInfo.InvariantInfo, out dDevNmb);
            if (!bRes)
            {
                return false;
            }
            return bRes;
        }

        //-------------------------------------------------------
        //  三菱 デバイス番号チェック
        //-------------------------------------------------------
        private bool JudDevNmb_MITSUBISHI(string strDevNmb, int iDevKnd, int iBitWord)
        {
            // Checks a device string for maker 2. Kinds 1 to 6 need the letters X, Y, M, D, B and
            // W, in either case, and an accepted string is stored in strDevNmbIn as the upper-case
            // letter plus a normalized number. Kinds 1, 2, 5 and 6 take hexadecimal numbers padded
            // to at least three digits; other kinds take decimal numbers without leading zeros.
            if (strDevNmb == "" || strDevNmb == null)
            {
                return false;
            }
            bool bRes;
            string strNmb = strDevNmb;
            string prefix = "";

            bRes = false;

            //機種ごとの先頭文字
            switch (iDevKnd)
            {
                // Kinds outside 1 to 6 skip the letter test and keep the whole string with an
                // empty prefix, so they go through the decimal branch below.
                case 1://Idw
                    if (strDevNmb[0] != 'X' && strDevNmb[0] != 'x')
                    {
                        return false;
                    }
                    strNmb = strDevNmb.Remove(0, 1);
                    prefix = "X";
                    break;
                case 2://Qdw
                    if (strDevNmb[0] != 'Y' && strDevNmb[0] != 'y')
                    {
                        return false;
                    }
                    strNmb = strDevNmb.Remove(0, 1);
                    prefix = "Y";
                    break;
                case 3://Mdw
                    if (strDevNmb[0] != 'M' && strDevNmb[0] != 'm')
                    {
                        return false;
                    }
                    strNmb = strDevNmb.Remove(0, 1);
                    prefix = "M";
                    break;
                case 4://Dd
                    if (strDevNmb[0] != 'D' && strDevNmb[0] != 'd')
                    {
                        return false;
                    }
                    strNmb = strDevNmb.Remove(0, 1);
                    prefix = "D";
                    break;
                case 5://Wd
                    if (strDevNmb[0] != 'B' && strDevNmb[0] != 'b')
                    {
                        return false;
                    }
                    strNmb = strDevNmb.Remove(0, 1);
                    prefix = "B";
                    break;
                case 6://Rd
                    if (strDevNmb[0] != 'W' && strDevNmb[0] != 'w')
                    {
                        return false;
                    }
                    strNmb = strDevNmb.Remove(0, 1);
                    prefix = "W";
                    break;
            }

            int iHexaVal;
            if (iDevKnd == 1 || iDevKnd == 2)
            {//入出力の時（１６進数＆ビットもＯＫ）
                // NumberStyles.HexNumber admits only hex digits, with optional surrounding white
                // space and no 0x prefix.
                bRes = int.TryParse(strNmb, System.Globalization.NumberStyles.HexNumber, System.Globalization.NumberFormatInfo.InvariantInfo, out iHexaVal);
                if (!bRes)
                {
                    return false;
                }
                // For iTypeNmb 1 or 2, the lowest hex digit must be 0 to 7. Example: X17 is 0x17 =
                // 23, and 23 % 16 = 7 passes; X18 is 24, and 24 % 16 = 8 is rejected. Only the
                // lowest digit is tested, so X80 (128 % 16 = 0) passes.
                if (EnvSet.iTypeNmb == 2 || EnvSet.iTypeNmb == 1)
                {//デバイス番号が８進数になっているか？
                    if (((iHexaVal) % 16) >= 8)
                    {
                        return false;
                    }
                }
                if (strNmb.IndexOf(".") != -1)
                {//ビット入力
                    return bRes;
                }
                // X3 pads to at least three upper-case hex digits, so x5 becomes X005, while X1234
                // keeps all four digits.
                strNmb = iHexaVal.ToString("X3");
                strDevNmbIn = prefix + strNmb;
            }
            else if (iDevKnd == 5 || iDevKnd == 6)
            {//リレー＆リンク＆ビットもＯＫ
                if (EnvSet.iTypeNmb == 2)
                {//FＸではＭ以外はビットなし
                    return false;
                }

                // Kinds 5 and 6 use the same hexadecimal parsing and X3 padding as kinds 1 and 2
                // but without the 0 to 7 digit test, so B1F becomes B01F.
                bRes = int.TryParse(strNmb, System.Globalization.NumberStyles.HexNumber, System.Globalization.NumberFormatInfo.InvariantInfo, out iHexaVal);
                if (!bRes)
                {
                    return false;
                }
                if (strNmb.IndexOf(".") != -1)
                {
                    return bRes;
                }
                // Both branches use X3, so B and W numbers are padded the same way.
                if (iDevKnd == 5)
                {
                    strNmb = iHexaVal.ToString("X3");
                }
                else
                {
                    strNmb = iHexaVal.ToString("X3");
                }
                strDevNmbIn = prefix + strNmb;
            }
            else
            {//レジスタ＆内部マークはビットなし
                // Other kinds parse as a decimal int under NumberStyles.Any, and the general
                // format drops leading zeros and signs, so D0100 and D+100 both become D100.
                bRes = int.TryParse(strNmb, System.Globalization.NumberStyles.Any, System.Globalization.NumberFormatInfo.InvariantInfo, out iHexaVal);
                if (!bRes)
                {
                    return false;
                }
                // An int parse with AllowDecimalPoint accepts a fraction made only of zeros.
                // D100.0 therefore parses as 100 and returns true here without writing
                // strDevNmbIn, while D100.5 has already failed the parse.
                if (strNmb.IndexOf(".") != -1)
                {
                    return bRes;
                }
                strDevNmbIn = prefix + iHexaVal.ToString("");
            }
            bRes = true;
            return bRes;
        }
        //-------------------------------------------------------
        //  三菱 デバイス番号チェック　数字のみ　（DD DMチェック）
        //-------------------------------------------------------
        private bool JudDevNmb_MITSUBISHI_Simple(string strDevNmb)
        {
            // Checks only the number after the first character. An upper-case D or M needs a
            // double under NumberStyles.Any. Any other first character is not itself checked, and
            // the rest must be a hexadecimal int. Example: D100 and X1F pass, d100 goes to the hex
            // branch and passes because 100 is valid hex, and a lone D fails because nothing is
            // left to parse.
            bool bRes = false;
            if (strDevNmb == "" || strDevNmb == null)
            {
                return false;
            }
            double dDevNmb;

            switch (strDevNmb[0])
            {
                case 'D':
                case 'M':
                    bRes = double.TryParse(strDevNmb.Remove(0, 1), System.Globalization.NumberStyles.Any, System.Globalization.NumberFormatInfo.InvariantInfo, out dDevNmb);
                    break;
                default:
                    int iDevNmb;
                    bRes = int.TryParse(strDevNmb.Remove(0, 1), System.Globalization.NumberStyles.HexNumber, System.Globalization.NumberFormatInfo.InvariantInfo, out iDevNmb);
                    break;
            }
            return bRes;
        }

        //-------------------------------------
        //  グループ名が付けられているかチェックして結果を返す
        //-------------------------------------
        public int JudGrpNameSet()
        {
            // Returns the 1-based position of the first of the eight plant group names that is
            // neither null nor empty, or -1 when all are unset. A name in slot 2 alone gives 3.
            for (int i = 0; i < 8; i++)
            {
                if (CDataBase.strPlantGrpName[i] != "" && CDataBase.strPlantGrpName[i] != null)
                {
                    return i + 1;
                }
            }
            return -1;
        }

        //---------------------------
        //    ポップアップウィンドウの位置を決める
        //---------------------------
        public void PopUpWindPos(ref POPUP_POS PopUpPos)
        {
            // Places a window at iXms + iXoff and iYms + iYoff. On each axis separately, when iXw
            // + iWw exceeds iWs or iYw + iHw exceeds iHs, the window is moved so it ends at iXms
            // or iYms, and a negative result is clamped to 0. Example: iWs 1920, iXms 1800, iXoff
            // 10 and iWw 300 give 1810 + 300 = 2110 > 1920, so iXw becomes 1500.
            PopUpPos.iXw = PopUpPos.iXms + PopUpPos.iXoff;
            PopUpPos.iYw = PopUpPos.iYms + PopUpPos.iYoff;

            if (PopUpPos.iWs < PopUpPos.iXw + PopUpPos.iWw)
            {
                PopUpPos.iXw = PopUpPos.iXms - PopUpPos.iWw;
                if (PopUpPos.iXw < 0)
                    PopUpPos.iXw = 0;
            }
            if (PopUpPos.iHs < PopUpPos.iYw + PopUpPos.iHw)
            {
                PopUpPos.iYw = PopUpPos.iYms - PopUpPos.iHw;
                if (PopUpPos.iYw < 0)
                    PopUpPos.iYw = 0;
            }
        }

        //-------------------------------
        //　セル列と行からピクセル座標中を求める
        //-------------------------------
        public void GetCellPicel(out int iX1, out int iY1, out int iX2, out int iY2, int iCol, int iRow)
        {
            // Converts a cell column and row into the rectangle (iX1, iY1)-(iX2, iY2). Every row
            // is 85 high starting at y 25, so row 2 spans y 195 to 280. Column 0 spans x 50 to
            // 200; the columns after it alternate between 150 wide (odd) and 50 wide (even),
            // packed edge to edge from x 200.
            iX1 = iY1 = 0;
            iX2 = iY2 = 0;

            if (iCol == 0)
            {        //入力
                iX1 = 50;
                iY1 = 25 + 85 * iRow;
                iX2 = iX1 + 150;
                iY2 = iY1 + 85;
                return;
            }
            iX1 = 200;
            iY1 = 25 + 85 * iRow;
            // Example: column 1 gives 200 to 350, column 2 gives 200 + (200 - 50) = 350 to 400,
            // column 3 gives 400 to 550, and column 4 gives 550 to 600.
            if (iCol % 2 == 0)
            {//カウンターの出力
                iX1 = iX1 + (iCol / 2 * 200 - 50);
                iX2 = iX1 + 50;
            }
            else
            {//カウンター以外の出力
                iX1 = iX1 + (iCol - 1) / 2 * 200;
                iX2 = iX1 + 150;
            }
            iY2 = iY1 + 85;
        }

        /// <summary>
        /// Writes the logging settings in LoggingSet as text to LoggingSet.csv under strProjDirCom
        /// in Shift_JIS, replacing any earlier file.
        /// </summary>
        public void LoggingSetFileSave(LOGGING_DEF LoggingSet)
        {
            string str1 = MakeLoggingSetText(LoggingSet);

            //ファイルに保存
            StreamWriter sw1 = new StreamWriter(strProjDirCom + "\\LoggingSet.csv", false, System.Text.Encoding.GetEncoding("shift_jis"));
            sw1.Write(str1);
            sw1.Close();
        }

        //------------------------------------------------
        //  ロギングセットをCSV形式の文字列にして返す
        //------------------------------------------------
        private string MakeLoggingSetText(LOGGING_DEF LoggingSet)
        {
            // Builds the text that LoggingSetTextToMemory reads back: 200 lines of kind,number,bit
            // for the LogDev entries, then one field per line with flags written as 1 or 0, and
            // finally the save folder and file name joined by a comma. The reader takes the fields
            // purely by position, so the order here and the order there must stay the same.
            int i;
            string strWrite = "";

            // All 200 entries are written, used or not, so the text always starts with 200 device
            // lines and LogDev needs at least that many entries.
            for (i = 0; i < 200; i++)
            {
                string strLine = LoggingSet.LogDev[i].sDevKind.ToString() + "," + LoggingSet.LogDev[i].iDevNmb.ToString()
                                                                + "," + LoggingSet.LogDev[i].iDevBit.ToString() + "\n";
                strWrite += strLine;
            }

            if (LoggingSet.bLoggingCtrl)
            {
                strWrite += "1" + "\n";
            }
            else
            {
                strWrite += "0" + "\n";
            }
            strWrite += LoggingSet.iLogPitch.ToString() + "\n";

            if (LoggingSet.bStartUse)
            {
                strWrite += "1" + "\n";
            }
            else
            {
                strWrite += "0" + "\n";
            }

            // An empty or null device string is written as _, and the reader turns _ back into an
            // empty string, so this line is never blank.
            if (LoggingSet.strStDevNmb != "" && LoggingSet.strStDevNmb != null)
            {
                strWrite += LoggingSet.strStDevNmb + "\n";
            }
            else
            {
                strWrite += "_" + "\n";
            }

            if (LoggingSet.bStAnalog)
            {
                strWrite += "1" + "\n";
            }
            else
            {
                strWrite += "0" + "\n";
            }

            if (LoggingSet.bOnStart)
            {
                strWrite += "1" + "\n";
            }
            else
            {
                strWrite += "0" + "\n";
            }
            strWrite += LoggingSet.dStartVal.ToString() + "\n";
            if (LoggingSet.bStartUpp)
            {
                strWrite += "1" + "\n";
            }
            else
            {
                strWrite += "0" + "\n";
            }


            if (LoggingSet.bStopUse)
            {
                strWrite += "1" + "\n";
            }
            else
            {
                strWrite += "0" + "\n";
            }

            if (LoggingSet.strStpDevNmb != "" && LoggingSet.strStpDevNmb != null)
            {
                strWrite += LoggingSet.strStpDevNmb + "\n";
            }
            else
            {
                strWrite += "_" + "\n";
            }

            if (LoggingSet.bStpAnalog)
            {
                strWrite += "1" + "\n";
            }
            else
            {
                strWrite += "0" + "\n";
            }

            if (LoggingSet.bOnStop)
            {
                strWrite += "1" + "\n";
            }
            else
            {
                strWrite += "0" + "\n";
            }
            strWrite += LoggingSet.dStopVal.ToString() + "\n";
            if (LoggingSet.bStopUpp)
            {
                strWrite += "1" + "\n";
            }
            else
            {
                strWrite += "0" + "\n";
            }


            // Folder and file name share one line, separated by a comma. The reader takes them as
            // two separate units, so a comma inside either would shift the values; JudStringChar_1
            // tests a string for that character.
            strWrite += LoggingSet.strSaveFolder + "," + LoggingSet.strLogFileName + "\n";

            return strWrite;
        }

        //------------------------------------------------
        //  ロギングセットをファイルから読み込む
        //------------------------------------------------
        public void LoggingSetFileRead()
        {
            // Clearing first means that a missing file, or text that ends early, leaves the fields
            // not yet read at their cleared values.
            ClearLoggingSet();

            //ファイルパス名取り出す
            string strFilePathName = strProjDirCom + "\\LoggingSet.csv";

            if (!System.IO.File.Exists(strFilePathName))
            {

                return;
            }
            // テキストファイル読み込み
            System.IO.StreamReader sr = new System.IO.StreamReader(strFilePathName, System.Text.Encoding.Default);
            string strText = sr.ReadToEnd();
            sr.Close();

            LoggingSetTextToMemory(strText);
        }

        //------------------------------------------------
        //  ロギングセットをクリアする
        //------------------------------------------------
        private void ClearLoggingSet()
        {
            // Array.Clear resets the first 200 LogDev entries to their default values before the
            // other fields are reset one by one.
            System.Array.Clear(CDataBase.LoggingDef.LogDev, 0, 200);
            CDataBase.LoggingDef.bLoggingCtrl = false;			 //オーバー警告
            CDataBase.LoggingDef.iLogPitch = 0;					 //ロギングモニターの表示用周期指定

            CDataBase.LoggingDef.bStartUse = false;			    //ロギング開始条件設定有効
            CDataBase.LoggingDef.strStDevNmb = "";			    //ロギング開始条件デバイス
            CDataBase.LoggingDef.bStAnalog = false;			    //ロギング開始条件デバイス種別（Analog)
            CDataBase.LoggingDef.bOnStart = false;			    //ロギング開始条件デバイス状態(OnOff) ON＝１
            CDataBase.LoggingDef.dStartVal = 0;				    //ロギング開始条件デバイス（アナログ値)
            CDataBase.LoggingDef.bStartUpp = false;			    //ロギング開始条件デバイスアナログ値比較方法　True:以上トリガ

            CDataBase.LoggingDef.bStopUse = false;			    //ロギング停止条件設定有効
            CDataBase.LoggingDef.strStpDevNmb = "";			    //ロギング停止条件デバイス
            CDataBase.LoggingDef.bStpAnalog = false;			//ロギング停止条件デバイス種別（Analog)
            CDataBase.LoggingDef.bOnStop = false;			    //ロギング停止条件デバイス状態(OnOff) ON＝１
            CDataBase.LoggingDef.dStopVal = 0;				    //ロギング停止条件デバイス（アナログ値)
            CDataBase.LoggingDef.bStopUpp = false;			    //ロギング停止条件デバイスアナログ値比較方法　True:以上トリガ

            CDataBase.LoggingDef.strSaveFolder = "";			//ロギングデータの保存フォルダパス名
            CDataBase.LoggingDef.strLogFileName = "";			//ロギングを保存するファイル名

        }

        //------------------------------------------------
        //  ロギング設定データをメモリーに展開
        //------------------------------------------------
        private void LoggingSetTextToMemory(string strText)
        {
            // Parses the text from LoggingSetFileRead into CDataBase.LoggingDef in the order
            // MakeLoggingSetText writes it, taking one unit per GetStringUnit call. iChrPnt is the
            // read position GetStringUnit moves through the text. After each call, a position past
            // iTextLgh ends the method, so fields not yet reached keep their earlier values.
            string strUnit;

            int iTextLgh = strText.Length;
            // Resetting the position before the first GetStringUnit call makes parsing start at
            // the first character of the text.
            this.iChrPnt = 0;

            for (int i = 0; i < 200; i++)
            {
                strUnit = GetStringUnit(strText, iTextLgh);
                if (this.iChrPnt > iTextLgh)
                {
                    return;
                }

                // Convert.ToInt16 throws FormatException on non-numeric text and OverflowException
                // outside -32768 to 32767, and neither is caught here; the Convert calls below
                // behave the same way for their types.
                CDataBase.LoggingDef.LogDev[i].sDevKind = Convert.ToInt16(strUnit);

                strUnit = GetStringUnit(strText, iTextLgh);
                if (this.iChrPnt > iTextLgh)
                {
                    return;
                }
                CDataBase.LoggingDef.LogDev[i].iDevNmb = Convert.ToInt32(strUnit);

                strUnit = GetStringUnit(strText, iTextLgh);
                if (this.iChrPnt > iTextLgh)
                {
                    return;
                }
                CDataBase.LoggingDef.LogDev[i].iDevBit = Convert.ToInt32(strUnit);

                string strDevNmb;
                // strDevNmb is not stored in the file; it is rebuilt from the three numbers just
                // read.
                MakeBitDevNmbString(out strDevNmb, CDataBase.LoggingDef.LogDev[i].sDevKind, CDataBase.LoggingDef.LogDev[i].iDevNmb, CDataBase.LoggingDef.LogDev[i].iDevBit);
                CDataBase.LoggingDef.LogDev[i].strDevNmb = strDevNmb;
            }

            strUnit = GetStringUnit(strText, iTextLgh);
            if (this.iChrPnt > iTextLgh)
            {
                return;
            }

            // Any unit other than 0, not only 1, reads as true. The same rule holds for every flag
            // below.
            if (strUnit != "0")
            {
                CDataBase.LoggingDef.bLoggingCtrl = true;
            }
            else
            {
                CDataBase.LoggingDef.bLoggingCtrl = false;
            }

            strUnit = GetStringUnit(strText, iTextLgh);
            if (this.iChrPnt > iTextLgh)
            {
                return;
            }
            CDataBase.LoggingDef.iLogPitch = Convert.ToInt32(strUnit);

            strUnit = GetStringUnit(strText, iTextLgh);
            if (this.iChrPnt > iTextLgh)
            {
                return;
            }
            if (strUnit != "0")
            {
                CDataBase.LoggingDef.bStartUse = true;
            }
            else
            {
                CDataBase.LoggingDef.bStartUse = false;
            }

            strUnit = GetStringUnit(strText, iTextLgh);
            if (this.iChrPnt > iTextLgh)
            {
                return;
            }
            CDataBase.LoggingDef.strStDevNmb = strUnit;
            // _ is the placeholder MakeLoggingSetText writes for an empty start device.
            if (CDataBase.LoggingDef.strStDevNmb == "_")
            {
                CDataBase.LoggingDef.strStDevNmb = "";
            }

            strUnit = GetStringUnit(strText, iTextLgh);
            if (this.iChrPnt > iTextLgh)
            {
                return;
            }
            if (strUnit != "0")
            {
                CDataBase.LoggingDef.bStAnalog = true;
            }
            else
            {
                CDataBase.LoggingDef.bStAnalog = false;
            }


            strUnit = GetStringUnit(strText, iTextLgh);
            if (this.iChrPnt > iTextLgh)
            {
                return;
            }
            if (strUnit != "0")
            {
                CDataBase.LoggingDef.bOnStart = true;
            }
            else
            {
                CDataBase.LoggingDef.bOnStart = false;
            }

            strUnit = GetStringUnit(strText, iTextLgh);
            if (this.iChrPnt > iTextLgh)
            {
                return;
            }
            CDataBase.LoggingDef.dStartVal = Convert.ToDouble(strUnit);

            strUnit = GetStringUnit(strText, iTextLgh);
            if (this.iChrPnt > iTextLgh)
            {
                return;
            }
            if (strUnit != "0")
            {
                CDataBase.LoggingDef.bStartUpp = true;
            }
            else
            {
                CDataBase.LoggingDef.bStartUpp = false;
            }

            strUnit = GetStringUnit(strText, iTextLgh);
            if (this.iChrPnt > iTextLgh)
            {
                return;
            }
            if (strUnit != "0")
            {
                CDataBase.LoggingDef.bStopUse = true;
            }
            else
            {
                CDataBase.LoggingDef.bStopUse = false;
            }

            strUnit = GetStringUnit(strText, iTextLgh);
            if (this.iChrPnt > iTextLgh)
            {
                return;
            }
            CDataBase.LoggingDef.strStpDevNmb = strUnit;
            // The same placeholder is undone for the stop device.
            if (CDataBase.LoggingDef.strStpDevNmb == "_")
            {
                CDataBase.LoggingDef.strStpDevNmb = "";
            }

            strUnit = GetStringUnit(strText, iTextLgh);
            if (this.iChrPnt > iTextLgh)
            {
                return;
            }
            if (strUnit != "0")
            {
                CDataBase.LoggingDef.bStpAnalog = true;
            }
            else
            {
                CDataBase.LoggingDef.bStpAnalog = false;
            }


            strUnit = GetStringUnit(strText, iTextLgh);
            if (this.iChrPnt > iTextLgh)
            {
                return;
            }
            if (strUnit != "0")
            {
                CDataBase.LoggingDef.bOnStop = true;
            }
            else
            {
                CDataBase.LoggingDef.bOnStop = false;
            }

            strUnit = GetStringUnit(strText, iTextLgh);
            if (this.iChrPnt > iTextLgh)
            {
                return;
            }
            CDataBase.LoggingDef.dStopVal = Convert.ToDouble(strUnit);

            strUnit = GetStringUnit(strText, iTextLgh);
            if (this.iChrPnt > iTextLgh)
            {
                return;
            }
            if (strUnit != "0")
            {
                CDataBase.LoggingDef.bStopUpp = true;
            }
            else
            {
                CDataBase.LoggingDef.bStopUpp = false;
            }

            strUnit = GetStringUnit(strText, iTextLgh);
            if (this.iChrPnt > iTextLgh)
            {
                return;
            }
            // The last two units come from the folder,file line that ends the text.
            CDataBase.LoggingDef.strSaveFolder = strUnit;
            strUnit = GetStringUnit(strText, iTextLgh);
            if (this.iChrPnt > iTextLgh)
            {
                return;
            }
            CDataBase.LoggingDef.strLogFileName = strUnit;
        }

        //------------------------------------------------
        //  ロギングデータをテキストファイルに追加書き込み
        //------------------------------------------------
        public void LogDataTextFileWrite(string strLogText)
        {


            //ログ記録のファイルを追加モードでオープン
            if (!System.IO.Directory.Exists(CDataBase.LoggingDef.strSaveFolder))
            {
                // Appends strLogText to the file strLogFileName in strSaveFolder. When that folder
                // does not exist, including when strSaveFolder is empty, an error box is shown and
                // nothing is written.
                MessageBox.Show("ロギング結果を保存するフォルダーがありません。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            // true opens in append mode, so each call adds to the end of the file and creates the
            // file if it is absent. The text is written as given, with no separator added.
            StreamWriter sw1 = new StreamWriter(CDataBase.LoggingDef.strSaveFolder + "\\" + CDataBase.LoggingDef.strLogFileName, true, System.Text.Encoding.GetEncoding("shift_jis"));
            sw1.Write(strLogText);
            sw1.Close();
        }
        //--------------------------------------------
        // ,が含まれるかチェック
        //--------------------------------------------
        public bool JudStringChar_1(string strInString)
        {
            // Returns false when the string contains a comma, the separator used in the CSV text
            // above, and true otherwise. strInString must not be null, since Contains would throw.
            bool bRes = true;
            if (strInString.Contains(","))
            {
                bRes = false;
            }
            return bRes;
        }

        //------------------------------------------------------------
        //　表示模擬装置定義のアイコン表示グルーブ番号を値を変更(入力）/出力
        //------------------------------------------------------------
        public void ActDefData_IconXchg(DIGTAL_DSPBUF InOutDspData)
        {
            // Gives every action record that refers to the device in InOutDspData.strDgDevNmb the
            // image number iImgNmb, then saves each changed definition file once. A record matches
            // when iActOpeData[0], [1] and [2] equal the kind, the bit/word value and the number
            // that XchgDevStringToInt reads from the device string.
            int i, j, k;

            //レコード数
            int iRecQty = 20;
            //行数
            int iLineQty = NO_FILE_QTY;

            int iDevKnd, iBitWord, iDevNmb;
            short sDevKnd;
            bool [] bSaved;

            XchgDevStringToInt(InOutDspData.strDgDevNmb, out sDevKnd, out iBitWord, out iDevNmb);
            iDevKnd = sDevKnd;

            //一つでも保存したらフラグたてる
            bSaved = new bool[200];
            // bSaved records which of the 200 files changed, so a file with many matches is
            // written only once and unchanged files are not written.
            System.Array.Clear(bSaved, 0, 200);

            // The scan covers 200 files, each with NO_FILE_QTY lines of 20 records, and it changes
            // every match, not only the first.
            for (i = 0; i < 200; i++)
            {        //ファイル数
                for (j = 0; j < iLineQty; j++)
                {        //行数
                    for (k = 0; k < iRecQty; k++)
                    {        //レコード数
                        if (CDataBase.MainActDataSim[i].ActDataLine[j].ActDataEmt[k].iActOpeData[0] == iDevKnd
                                && CDataBase.MainActDataSim[i].ActDataLine[j].ActDataEmt[k].iActOpeData[1] == iBitWord
                                && CDataBase.MainActDataSim[i].ActDataLine[j].ActDataEmt[k].iActOpeData[2] == iDevNmb)
                        {
                            //表示ビットマップを書き換える
                            CDataBase.MainActDataSim[i].ActDataLine[j].ActDataEmt[k].iActImage = InOutDspData.iImgNmb;
                            bSaved[i] = true;
                        }
                    }
                }
            }
            //ファイルに記録する
            for (i = 0; i < 200; i++)
            {
                if (bSaved[i])
                {
                    // ActDefFileMakeSave is given the file index i, the same index used for
                    // MainActDataSim in the scan.
                    ActDefFileMakeSave(i);
                }
            }
        }

        //------------------------------------------------------------
        //　表示模擬装置定義のアイコン表示グルーブ番号を値を変更(入力レジスタ）
        //------------------------------------------------------------
        public void ActDefData_IconXchgAng(ANALOG_DSPBUF InOutDspData)
        {
            // Uses the same matching and saving as ActDefData_IconXchg, with the device taken from
            // InOutDspData.strAngDevNmb. Both methods scan the same MainActDataSim records, so a
            // call from either one with the same device string changes the same records.
            int i, j, k;

            //レコード数
            int iRecQty = 20;
            //行数
            int iLineQty = NO_FILE_QTY;

            int iDevKnd, iBitWord, iDevNmb;
            short sDevKnd;
            bool[] bSaved;

            XchgDevStringToInt(InOutDspData.strAngDevNmb, out sDevKnd, out iBitWord, out iDevNmb);
            iDevKnd = sDevKnd;
            //一つでも保存したらフラグたてる
            bSaved = new bool[200];
            System.Array.Clear(bSaved, 0, 200);

            for (i = 0; i < 200; i++)
            {        //ファイル数
                for (j = 0; j < iLineQty; j++)
                {        //行数
                    for (k = 0; k < iRecQty; k++)
                    {        //レコード数
                        if (CDataBase.MainActDataSim[i].ActDataLine[j].ActDataEmt[k].iActOpeData[0] == iDevKnd
                                && CDataBase.MainActDataSim[i].ActDataLine[j].ActDataEmt[k].iActOpeData[1] == iBitWord
                                && CDataBase.MainActDataSim[i].ActDataLine[j].ActDataEmt[k].iActOpeData[2] == iDevNmb)
                        {
                            CDataBase.MainActDataSim[i].ActDataLine[j].ActDataEmt[k].iActImage = InOutDspData.iImgNmb;
                            bSaved[i] = true;
                        }
                    }
                }
            }
            //ファイルに記録する
            for (i = 0; i < 200; i++)
            {
                if (bSaved[i])
                {
                    ActDefFileMakeSave(i);
                }
            }
        }

        //---------------------------------------
        //  入出力模擬設定がなにもしていないか？
        //---------------------------------------
        public static bool JudIoDefEmpty()
        {
            // Returns true only when iDgtInDevQty, iDgtOutDevQty, iAngInDevQty and iAngOutDevQty
            // are zero at every index from 0 to 5; the first non-zero count ends the scan. Being
            // static, it reads only CDataBase and needs no CComFunc instance.
            bool bRes = true;
            for(int i = 0;i < 6;i++)
            {
                if(CDataBase.iDgtInDevQty[i] != 0)
                {
                    bRes = false;
                    break;
                }
                if (CDataBase.iDgtOutDevQty[i] != 0)
                {
                    bRes = false;
                    break;
                }
                if (CDataBase.iAngInDevQty[i] != 0)
                {
                    bRes = false;
                    break;
                }
                if (CDataBase.iAngOutDevQty[i] != 0)
                {
                    bRes = false;
                    break;
                }
            }
            return bRes;
        }
    }
}
