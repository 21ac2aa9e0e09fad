/*
 * Converts action-definition and macro-definition records held in CDataBase to and from text files
 * in the project folder, and adds a few numeric conversion and formatting helpers. To save, a
 * record is turned into text by MakeActDefText or MakeMacroDefText, which build each line through
 * MakeActLine or MakeMacroLine and MoveTextCom's per-command formatters, and the text is then
 * written as Shift_JIS. To load a macro, MacroFileReadUnit passes the file text to
 * MacroTextToMemory, which reads it unit by unit through GetStringUnit and the shared cursor
 * iChrPnt. Both directions use the same layout: a flag, a name, an explanation, the command lines,
 * an "&OUT/IN" marker, then 40 device records.
 */
using System;
using System.Globalization;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace PltSim
{
    public partial class CComFunc
    {
        /// <summary>
        /// Fills ActDataSimRef in the same order the Make*Text methods write. After every
        /// GetStringUnit call it checks whether iChrPnt has passed the text length, and if so
        /// returns at once. Fields already set stay set, and nothing is cleared beforehand, so any
        /// field the text never reaches keeps its earlier value.
        /// </summary>
        private void MacroTextToMemory(string strReadText, ref ACT_DATA_SIM ActDataSimRef)
        {
            int     i;
            int     n;
            short   sCmd;
            int     iDataN;
            string  strCmp;
            string  strReadUnit;
            string  strLineEnd;

            n = strReadText.Length;

            // iChrPnt is a class field, not a local. Resetting it here makes parsing start at the
            // beginning of this text rather than where an earlier parse stopped.
            iChrPnt = 0;

            // Reads up to 30 units looking for the first one that begins with '&'. "&0" clears
            // bFile_Mukou, and any other suffix such as "&1" sets it. bDef becomes true only when
            // such a unit is found. If no flag appears in those 30 units, bDef is left unchanged
            // and parsing goes on to the name.
            for (i=0; i<30; i++)
            {
                strReadUnit = GetStringUnit(strReadText, n);
                if (iChrPnt > n) return;

                if ((strReadUnit != "") && (strReadUnit[0] == '&'))
                {
                    strCmp = strReadUnit.Remove(0, 1);
                    if (strCmp == "0")
                        ActDataSimRef.bFile_Mukou = false;
                    else
                        ActDataSimRef.bFile_Mukou = true;
                    ActDataSimRef.bDef = true;
                    break;
                }
            }


            // "_" is the placeholder the writers emit for a null or empty string, so reading maps
            // it back to "".
            strReadUnit = GetStringUnit(strReadText, n);
            if (iChrPnt > n) return;
            if (strReadUnit == "_")
                ActDataSimRef.strSim_Name = "";
            else
                ActDataSimRef.strSim_Name = strReadUnit;

            strReadUnit = GetStringUnit(strReadText, n);
            if (iChrPnt > n) return;
            if (strReadUnit == "_")
                ActDataSimRef.strSim_Explant = "";
            else
                ActDataSimRef.strSim_Explant = strReadUnit;

            // The line-end marker is fetched once here and compared against each element unit to
            // find where a line ends.
            strLineEnd = MoveTextCom.GetLineEndStr();

            // The index i serves both as the line count and as the ActDataLine slot. The loop
            // stops at the "&OUT/IN" marker or after 1000 lines, which matches LINE_MAX in
            // MakeMacroDefText.
            for (i=0; i<1000; i++)
            {
                strReadUnit = GetStringUnit(strReadText, n);
                if (iChrPnt > n) return;
                if (strReadUnit == "&OUT/IN")
                    break;
                // "&0" clears bMukou and any other '&' unit sets it. If the unit has no '&', it is
                // still consumed, and the unit after it is taken as the comment.
                if (strReadUnit != "" && strReadUnit[0] == '&')
                {
                    strCmp = strReadUnit.Remove(0, 1);
                    if (strCmp == "0")
                        ActDataSimRef.ActDataLine[i].ActComment.bMukou = false;
                    else
                        ActDataSimRef.ActDataLine[i].ActComment.bMukou = true;
                }

                strReadUnit = GetStringUnit(strReadText, n);
                if (iChrPnt > n) return;
                if (strReadUnit == "_")
                    ActDataSimRef.ActDataLine[i].ActComment.strComme = "";
                else
                    ActDataSimRef.ActDataLine[i].ActComment.strComme = strReadUnit;

                // The command code and operand count start each line at their defaults, so a line
                // with no elements leaves them at NOP and 0.
                sCmd = (short)COMD.NOP;
                iDataN = 0;
                // Elements go into slots 1 to 19, as the writers start at column 1, so slot 0 is
                // never filled here. Units that do not begin with '[', empty ones included, are
                // skipped, but iS still advances for each. For example, one skipped unit before
                // the first command puts that command in slot 2.
                for (int iS = 1; iS < 20; iS++)
                {
                    strReadUnit = GetStringUnit(strReadText, n);
                    if (iChrPnt > n) return;
                    if(strReadUnit != "" && strReadUnit[0] == '[')
                    {
                        // This test sits inside the '[' branch, so the marker can end a line only
                        // if it begins with '['. A line with 19 elements and no marker ends when
                        // the loop runs out.
                        if (strReadUnit == strLineEnd)
                            break;
                        // GetCmdCode splits the unit into the command code and iDataN, the number
                        // of integer operands. For commands other than SETVAL, iDataN decides how
                        // many more units the operand loop below reads.
                        MoveTextCom.GetCmdCode(strReadUnit, out sCmd, out iDataN);
                        ActDataSimRef.ActDataLine[i].ActDataEmt[iS].sActComd = sCmd;
                        // SETVAL has a fixed layout: column, row, image, kind, then one double.
                        // The double is parsed with the invariant culture, so "1.5" reads the same
                        // under any regional setting. Convert throws FormatException on a
                        // non-numeric unit, and that exception leaves this method.
                        if (sCmd == (short)COMD.SETVAL)
                        {
                            strReadUnit = GetStringUnit(strReadText, n);
                            if (iChrPnt > n) return;
                            ActDataSimRef.ActDataLine[i].ActDataEmt[iS].iCol = Convert.ToInt32(strReadUnit);
                            strReadUnit = GetStringUnit(strReadText, n);
                            if (iChrPnt > n) return;
                            ActDataSimRef.ActDataLine[i].ActDataEmt[iS].iRow = Convert.ToInt32(strReadUnit);
                            strReadUnit = GetStringUnit(strReadText, n);
                            if (iChrPnt > n) return;
                            ActDataSimRef.ActDataLine[i].ActDataEmt[iS].iActImage = Convert.ToInt32(strReadUnit);
                            strReadUnit = GetStringUnit(strReadText, n);
                            if (iChrPnt > n) return;
                            ActDataSimRef.ActDataLine[i].ActDataEmt[iS].sKind = Convert.ToInt16(strReadUnit);
                            strReadUnit = GetStringUnit(strReadText, n);
                            if (iChrPnt > n) return;
                            ActDataSimRef.ActDataLine[i].ActDataEmt[iS].dConstA = Convert.ToDouble(strReadUnit, CultureInfo.InvariantCulture);
                        }
                        else
                        {
                            // Non-SETVAL elements share the same first four fields as SETVAL,
                            // followed by iDataN integer operands instead of a double.
                            strReadUnit = GetStringUnit(strReadText, n);
                            if (iChrPnt > n) return;
                            ActDataSimRef.ActDataLine[i].ActDataEmt[iS].iCol = Convert.ToInt32(strReadUnit);
                            strReadUnit = GetStringUnit(strReadText, n);
                            if (iChrPnt > n) return;
                            ActDataSimRef.ActDataLine[i].ActDataEmt[iS].iRow = Convert.ToInt32(strReadUnit);
                            strReadUnit = GetStringUnit(strReadText, n);
                            if (iChrPnt > n) return;
                            ActDataSimRef.ActDataLine[i].ActDataEmt[iS].iActImage = Convert.ToInt32(strReadUnit);
                            strReadUnit = GetStringUnit(strReadText, n);
                            if (iChrPnt > n) return;
                            ActDataSimRef.ActDataLine[i].ActDataEmt[iS].sKind = Convert.ToInt16(strReadUnit);
                            // For iDataN 3, three more units are read into iActOpeData[0] to [2].
                            // For iDataN 0, nothing more is read, and the next unit is the
                            // following element.
                            for (int iD = 0; iD < iDataN; iD++)
                            {
                                strReadUnit = GetStringUnit(strReadText, n);
                                if (iChrPnt > n) return;
                                ActDataSimRef.ActDataLine[i].ActDataEmt[iS].iActOpeData[iD] = Convert.ToInt32(strReadUnit);
                            }
                        }
                    }
                }

            }


            //Macro Dev
            for (sCmd = 0; sCmd < 500; sCmd++)
            {
                // The enclosing loop reuses sCmd as a counter. It repeats the read of 20 output
                // records and 20 input records up to 500 times into the same slots, so later
                // passes overwrite earlier ones. Reading stops only when iChrPnt passes the text
                // length or the passes run out.
                for (i = 0; i < 20; i++)
                {
                    // A field is chosen by read position: 0 is kind, 1 is number, 2 is bit, 3 is
                    // IO name, 4 is explanation. Empty units are not assigned but still advance
                    // iS. A record ends only when the unit at position 4 is non-empty. If that
                    // unit is empty, reading continues through to iS 499 without assigning
                    // anything.
                    for (int iS = 0; iS < 500; iS++)
                    {
                        strReadUnit = GetStringUnit(strReadText, n);
                        if (iChrPnt > n) return;
                        if (strReadUnit != "")
                        {
                            if (iS == 0)
                                ActDataSimRef.PlcOutDev[i].sDevKnd = Convert.ToInt16(strReadUnit);
                            else if (iS == 1)
                                ActDataSimRef.PlcOutDev[i].iDevNmb = Convert.ToInt32(strReadUnit);
                            else if (iS == 2)
                                ActDataSimRef.PlcOutDev[i].iDevBit = Convert.ToInt32(strReadUnit);
                            else if (iS == 3)
                                ActDataSimRef.PlcOutDev[i].strIoName = (strReadUnit == "_") ? "" : strReadUnit;
                            else if (iS == 4)
                            {
                                // Here the break ends one record, so the next GetStringUnit call
                                // starts the next slot.
                                if (strReadUnit == "_")
                                    ActDataSimRef.PlcOutDev[i].strExplant = "";
                                else
                                    ActDataSimRef.PlcOutDev[i].strExplant = strReadUnit;
                                break;
                            }
                        }
                    }
                }
                // Input records use the same five-field layout and follow the 20 output records,
                // matching the order MacroDevInfo writes them.
                for (i = 0; i < 20; i++)
                {
                    for (int iS = 0; iS < 500; iS++)
                    {
                        strReadUnit = GetStringUnit(strReadText, n);
                        if (iChrPnt > n) return;
                        if (strReadUnit != "")
                        {
                            if (iS == 0)
                                ActDataSimRef.PlcInDev[i].sDevKnd = Convert.ToInt16(strReadUnit);
                            else if (iS == 1)
                                ActDataSimRef.PlcInDev[i].iDevNmb = Convert.ToInt32(strReadUnit);
                            else if (iS == 2)
                                ActDataSimRef.PlcInDev[i].iDevBit = Convert.ToInt32(strReadUnit);
                            else if (iS == 3)
                                ActDataSimRef.PlcInDev[i].strIoName = (strReadUnit == "_") ? "" : strReadUnit;
                            else if (iS == 4)
                            {
                                if (strReadUnit == "_")
                                    ActDataSimRef.PlcInDev[i].strExplant = "";
                                else
                                    ActDataSimRef.PlcInDev[i].strExplant = strReadUnit;
                                break;
                            }
                        }
                    }
                }
            }
        }



        /// <summary>
        /// iMacroNmb is 1-based. For example, 3 opens
        /// "&lt;strProjDirCom&gt;\&lt;strMacroDefFile&gt;03.mcr" and fills MacroDefData[2]. The
        /// "00" format pads to two digits, and numbers from 100 upward give three. If the file is
        /// missing, the method returns and leaves the record untouched.
        /// </summary>
        public void MacroFileReadUnit(int iMacroNmb)
        {
            string strReadText;
            string strFN;

            strFN = strProjDirCom + @"\" + strMacroDefFile + iMacroNmb.ToString("00") + ".mcr";
            // File Exist Check
            if (File.Exists(strFN) == false)
                return;

            //File Read
            StreamReader sr = new StreamReader(strFN,
                                System.Text.Encoding.Default);
            // Reads the whole file into one string using Encoding.Default. The save methods write
            // Shift_JIS.
            strReadText = sr.ReadToEnd();
            sr.Close();

            //Text to Memory
            MacroTextToMemory(strReadText, ref CDataBase.MacroDefData[iMacroNmb - 1]);
        }

        /// <summary>
        /// iFilePt is a 0-based index, and the file number is iFilePt + 1, so index 0 writes
        /// "...01.csv". The false argument makes StreamWriter overwrite any existing file rather
        /// than append to it.
        /// </summary>
        public void ActDefFileMakeSave(int iFilePt)
        {
            string strWriteText;

            strWriteText = MakeActDefText(iFilePt);

            StreamWriter sw = new StreamWriter(strProjDirCom + @"\" + 
                                        strActDefFile + (iFilePt + 1).ToString("00") + ".csv", false, 
                                        System.Text.Encoding.GetEncoding("shift_jis"));
            sw.Write(strWriteText);
            sw.Close();
        }
        /// <summary>
        /// Builds the full action-definition text: a flag line, the name, the explanation, every
        /// command line, "&amp;OUT/IN", then 40 device records. Each part ends with "\n".
        /// </summary>
        private string MakeActDefText(int iFilePt)
        {
            string	strText;
            string	strLine;
            int		i;

            // "&1" is written when bFile_Mukou is set and "&0" otherwise. This is the pair
            // MacroTextToMemory decodes.
            if (CDataBase.MainActDataSim[iFilePt].bFile_Mukou)
                strText = "&1\n";
            else
                strText = "&0\n";

            // Null and "" both become "_", so a value is never written as an empty line.
            if ((CDataBase.MainActDataSim[iFilePt].strSim_Name == "") || (CDataBase.MainActDataSim[iFilePt].strSim_Name == null))
                strText = strText + "_\n";
            else
                strText = strText + CDataBase.MainActDataSim[iFilePt].strSim_Name + "\n";

            if ((CDataBase.MainActDataSim[iFilePt].strSim_Explant == "") || (CDataBase.MainActDataSim[iFilePt].strSim_Explant == null))
                strText = strText + "_\n";
            else
                strText = strText + CDataBase.MainActDataSim[iFilePt].strSim_Explant + "\n";

            // MakeActLine returns true for every line. It either returns early on an empty first
            // column or finds at least one element. So this loop writes all NO_FILE_QTY lines, and
            // an empty line becomes just its flag, its comment and the line-end marker.
            for (i = 0; i < NO_FILE_QTY; i++)
            {
                if (!MakeActLine(iFilePt, i, out strLine))
                    break;
                strText = strText + strLine;
            }

            // The reader's line loop stops at this marker.
            strText = strText + "&OUT/IN\n";

            // The device section here is built from fixed text, not from MainActDataSim. It still
            // has 40 records so that the file keeps the same 20-output plus 20-input layout the
            // reader walks.
            for (i = 0; i < 40; i++)
            {
                MacroDevDumyInfo(out strLine);
                strText = strText + strLine;
            }

            return strText;
        }
        /// <summary>
        /// Writes one line as a flag line, a comment line, then the elements joined by commas and
        /// closed with a comma and the line-end marker. strLineAct is always assigned, even when
        /// false is returned.
        /// </summary>
        private bool MakeActLine(int iFilePt, int iRec, out string strLineAct)
        {
            bool	bText = false;
            int		i;
            bool	bTop = true;
            const	int	COL_MAX = 20;


            if (CDataBase.MainActDataSim[iFilePt].ActDataLine[iRec].ActComment.bMukou)
                strLineAct = "&1\n";
            else
                strLineAct = "&0\n";

            if ((CDataBase.MainActDataSim[iFilePt].ActDataLine[iRec].ActComment.strComme == "") || (CDataBase.MainActDataSim[iFilePt].ActDataLine[iRec].ActComment.strComme == null))
                strLineAct = strLineAct + "_";
            else
                strLineAct = strLineAct + CDataBase.MainActDataSim[iFilePt].ActDataLine[iRec].ActComment.strComme;
            strLineAct = strLineAct + "\n";


            // If column 1 has image 0, the line is treated as empty. Only the line-end marker is
            // written, with no leading comma, and the method returns true.
            if (CDataBase.MainActDataSim[iFilePt].ActDataLine[iRec].ActDataEmt[1].iActImage == 0)
            {
                bText = true;
                strLineAct = strLineAct + MoveTextCom.GetLineEndStr() + "\n";
                return bText;
            }


            // Columns 1 to 19 are scanned until the first one with iActImage 0. Any column after
            // that gap is not written, even if it holds data.
            for (i=1; i<COL_MAX; i++)
            {
                if (CDataBase.MainActDataSim[iFilePt].ActDataLine[iRec].ActDataEmt[i].iActImage == 0)
                    break;

                bText = true;

                // A comma goes before every element except the first. For example, elements A and
                // B produce "A,B" before the closing ",<end>".
                if (!bTop)
                    strLineAct = strLineAct + ",";

                // Each MoveTextCom *_Text call formats one element. A command code with no case
                // here adds no text, but the comma before it has already been written.
                switch(CDataBase.MainActDataSim[iFilePt].ActDataLine[iRec].ActDataEmt[i].sActComd)
                {
                case (short) COMD.INCON:
                    strLineAct = strLineAct + MoveTextCom.InCmd_Text(CDataBase.MainActDataSim[iFilePt].ActDataLine[iRec].ActDataEmt[i]);
                    break;
                case (short) COMD.OUTCON:
                    strLineAct = strLineAct + MoveTextCom.OutCmd_Text(CDataBase.MainActDataSim[iFilePt].ActDataLine[iRec].ActDataEmt[i]);
                    break;
                case (short) COMD.ONTIMER:
                    strLineAct = strLineAct + MoveTextCom.OnTimer_Text(CDataBase.MainActDataSim[iFilePt].ActDataLine[iRec].ActDataEmt[i]);
                    break;
                case (short) COMD.OFFTIMER:
                    strLineAct = strLineAct + MoveTextCom.OffTimer_Text(CDataBase.MainActDataSim[iFilePt].ActDataLine[iRec].ActDataEmt[i]);
                    break;
                case (short) COMD.PULSEGEN:
                    strLineAct = strLineAct + MoveTextCom.PulseGen_Text(CDataBase.MainActDataSim[iFilePt].ActDataLine[iRec].ActDataEmt[i]);
                    break;

                case (short) COMD.NOP:
                    strLineAct = strLineAct + MoveTextCom.Nop_Text(CDataBase.MainActDataSim[iFilePt].ActDataLine[iRec].ActDataEmt[i]);
                    break;

                case (short) COMD.ANGINCON:
                    strLineAct = strLineAct + MoveTextCom.AngInCmd_Text(CDataBase.MainActDataSim[iFilePt].ActDataLine[iRec].ActDataEmt[i]);
                    break;
                case (short) COMD.ANGOUTCON:
                    strLineAct = strLineAct + MoveTextCom.AngOutCmd_Text(CDataBase.MainActDataSim[iFilePt].ActDataLine[iRec].ActDataEmt[i]);
                    break;
                case (short) COMD.SETVAL:
                    strLineAct = strLineAct + MoveTextCom.SetValCmd_Text(CDataBase.MainActDataSim[iFilePt].ActDataLine[iRec].ActDataEmt[i]);
                    break;

                case (short) COMD.ADD:
                    strLineAct = strLineAct + MoveTextCom.AddCmd_Text(CDataBase.MainActDataSim[iFilePt].ActDataLine[iRec].ActDataEmt[i]);
                    break;
                case (short) COMD.SUB:
                    strLineAct = strLineAct + MoveTextCom.SubCmd_Text(CDataBase.MainActDataSim[iFilePt].ActDataLine[iRec].ActDataEmt[i]);
                    break;
                case (short) COMD.MULT:
                    strLineAct = strLineAct + MoveTextCom.MultCmd_Text(CDataBase.MainActDataSim[iFilePt].ActDataLine[iRec].ActDataEmt[i]);
                    break;
                case (short) COMD.DIV:
                    strLineAct = strLineAct + MoveTextCom.DivCmd_Text(CDataBase.MainActDataSim[iFilePt].ActDataLine[iRec].ActDataEmt[i]);
                    break;
                case (short) COMD.EQUAL:
                    strLineAct = strLineAct + MoveTextCom.EqualCmd_Text(CDataBase.MainActDataSim[iFilePt].ActDataLine[iRec].ActDataEmt[i]);
                    break;
                case (short) COMD.BIG:
                    strLineAct = strLineAct + MoveTextCom.BigCmd_Text(CDataBase.MainActDataSim[iFilePt].ActDataLine[iRec].ActDataEmt[i]);
                    break;
                case (short) COMD.SMALL:
                    strLineAct = strLineAct + MoveTextCom.SmallCmd_Text(CDataBase.MainActDataSim[iFilePt].ActDataLine[iRec].ActDataEmt[i]);
                    break;
                case (short) COMD.EQUBIG:
                    strLineAct = strLineAct + MoveTextCom.EquBigCmd_Text(CDataBase.MainActDataSim[iFilePt].ActDataLine[iRec].ActDataEmt[i]);
                    break;
                case (short) COMD.EQUSMALL:
                    strLineAct = strLineAct + MoveTextCom.EquSmallCmd_Text(CDataBase.MainActDataSim[iFilePt].ActDataLine[iRec].ActDataEmt[i]);
                    break;

                case (short)COMD.ANGUP:
                    strLineAct = strLineAct + MoveTextCom.AngUpCmd_Text(CDataBase.MainActDataSim[iFilePt].ActDataLine[iRec].ActDataEmt[i]);
                    break;
                case (short)COMD.ANGDOWN:
                    strLineAct = strLineAct + MoveTextCom.AngDwnCmd_Text(CDataBase.MainActDataSim[iFilePt].ActDataLine[iRec].ActDataEmt[i]);
                    break;

                case (short) COMD.CNTUP:
                    strLineAct = strLineAct + MoveTextCom.CntUpCmd_Text(CDataBase.MainActDataSim[iFilePt].ActDataLine[iRec].ActDataEmt[i]);
                    break;
                case (short) COMD.CNTDOWN:
                    strLineAct = strLineAct + MoveTextCom.CntDownCmd_Text(CDataBase.MainActDataSim[iFilePt].ActDataLine[iRec].ActDataEmt[i]);
                    break;

                case (short) COMD.NOT:
                    strLineAct = strLineAct + MoveTextCom.NotCmd_Text(CDataBase.MainActDataSim[iFilePt].ActDataLine[iRec].ActDataEmt[i]);
                    break;
                case (short) COMD.RISE:
                    strLineAct = strLineAct + MoveTextCom.RiseCmd_Text(CDataBase.MainActDataSim[iFilePt].ActDataLine[iRec].ActDataEmt[i]);
                    break;

                case (short) COMD.NEXT:
                    strLineAct = strLineAct + MoveTextCom.NextCmd_Text(CDataBase.MainActDataSim[iFilePt].ActDataLine[iRec].ActDataEmt[i]);
                    break;
                case (short) COMD.NEXTLF:
                    strLineAct = strLineAct + MoveTextCom.NextLfCmd_Text(CDataBase.MainActDataSim[iFilePt].ActDataLine[iRec].ActDataEmt[i]);
                    break;

                case (short) COMD.ANDST:
                    strLineAct = strLineAct + MoveTextCom.AndSt_Text(CDataBase.MainActDataSim[iFilePt].ActDataLine[iRec].ActDataEmt[i]);
                    break;
                case (short) COMD.AND:
                    strLineAct = strLineAct + MoveTextCom.And_Text(CDataBase.MainActDataSim[iFilePt].ActDataLine[iRec].ActDataEmt[i]);
                    break;
                case (short) COMD.ANDEND:
                    strLineAct = strLineAct + MoveTextCom.AndEnd_Text(CDataBase.MainActDataSim[iFilePt].ActDataLine[iRec].ActDataEmt[i]);
                    break;
                case (short) COMD.ORST:
                    strLineAct = strLineAct + MoveTextCom.OrSt_Text(CDataBase.MainActDataSim[iFilePt].ActDataLine[iRec].ActDataEmt[i]);
                    break;
                case (short) COMD.OR:
                    strLineAct = strLineAct + MoveTextCom.Or_Text(CDataBase.MainActDataSim[iFilePt].ActDataLine[iRec].ActDataEmt[i]);
                    break;
                case (short) COMD.OREND:
                    strLineAct = strLineAct + MoveTextCom.OrEnd_Text(CDataBase.MainActDataSim[iFilePt].ActDataLine[iRec].ActDataEmt[i]);
                    break;


                case (short) COMD.MACRO_CALL:
                    strLineAct = strLineAct + MoveTextCom.MacroCmd_Text(CDataBase.MainActDataSim[iFilePt].ActDataLine[iRec].ActDataEmt[i]);
                    break;
                case (short) COMD.CONTROLBLOCK:
                    strLineAct = strLineAct + MoveTextCom.CtrlBlck_Text(CDataBase.MainActDataSim[iFilePt].ActDataLine[iRec].ActDataEmt[i]);
                    break;
                }


                if (bTop)
                    bTop = false;
            }

            // This closing separator follows the last element. With elements A and B, the line
            // reads "&0\n_\nA,B," followed by the marker and "\n".
            strLineAct = strLineAct + "," + MoveTextCom.GetLineEndStr() + "\n";

            return bText;
        }

        /// <summary>
        /// A fixed record: kind 0, number 0, bit 0, and "_" for both the IO name and the
        /// explanation. The reader turns each "_" back into "".
        /// </summary>
        private void MacroDevDumyInfo(out string strLine)
        {
            strLine = "0,0,0,_,_\n";
        }

        /// <summary>
        /// Uses the same index + 1 naming as ActDefFileMakeSave. Index 2 writes "...03.mcr", which
        /// MacroFileReadUnit(3) reads back into MacroDefData[2].
        /// </summary>
        public void MacroActDefFileMakeSave(int iMcPt)
        {
            string strWriteText;

            strWriteText = MakeMacroDefText(iMcPt);

            StreamWriter sw = new StreamWriter(strProjDirCom + @"\" + 
                                        strMacroDefFile + (iMcPt+1).ToString("00") + ".mcr", false,
                                        System.Text.Encoding.GetEncoding("shift_jis"));
            sw.Write(strWriteText);
            sw.Close();
        }

        /// <summary>
        /// The flag line is always "&amp;0", so a reloaded macro always gets bFile_Mukou false,
        /// whatever its value was in memory.
        /// </summary>
        private string MakeMacroDefText(int iMcPt)
        {
            string	strText;
            string	strLine;
            int		i;
            const	int LINE_MAX=1000;


            strText = "&0\n";

            if ((CDataBase.MacroDefData[iMcPt].strSim_Name == "") || (CDataBase.MacroDefData[iMcPt].strSim_Name == null))
                strText = strText + "_\n";
            else
                strText = strText + CDataBase.MacroDefData[iMcPt].strSim_Name + "\n";

            if ((CDataBase.MacroDefData[iMcPt].strSim_Explant == "") || (CDataBase.MacroDefData[iMcPt].strSim_Explant == null))
                strText = strText + "_\n";
            else
                strText = strText + CDataBase.MacroDefData[iMcPt].strSim_Explant + "\n";

            // LINE_MAX 1000 matches the reader's line limit. The loop stops at the first line
            // whose column 1 is empty, so lines after such a gap are not saved.
            for (i = 0; i < LINE_MAX; i++)
            {
                if (!MakeMacroLine(iMcPt, i, out strLine))
                    break;
                strText = strText + strLine;
            }

            strText = strText + "&OUT/IN\n";

            // Writes 40 records through MacroDevInfo: iRec 0 to 19 come from PlcOutDev and 20 to
            // 39 from PlcInDev.
            for (i = 0; i < 40; i++)
            {
                MacroDevInfo(iMcPt, i, out strLine);
                strText = strText + strLine;
            }
            return strText;
        }
        /// <summary>
        /// Unlike MakeActLine, the flag is always "&amp;0" and there is no empty-line shortcut.
        /// When column 1 has image 0, the loop adds nothing and the method returns false. The
        /// caller then drops this line's text and stops.
        /// </summary>
        private bool MakeMacroLine(int iMcPt, int iRec, out string strLineAct)
        {
            bool	bText = false;
            int		i;
            bool	bTop = true;
            const	int	COL_MAX = 20;


            strLineAct = "&0\n";

            if ((CDataBase.MacroDefData[iMcPt].ActDataLine[iRec].ActComment.strComme == "") || (CDataBase.MacroDefData[iMcPt].ActDataLine[iRec].ActComment.strComme == null))
                strLineAct = strLineAct + "_";
            else
                strLineAct = strLineAct + CDataBase.MacroDefData[iMcPt].ActDataLine[iRec].ActComment.strComme;
            strLineAct = strLineAct + "\n";

            for (i=1; i<COL_MAX; i++)
            {
                if (CDataBase.MacroDefData[iMcPt].ActDataLine[iRec].ActDataEmt[i].iActImage == 0)
                    break;

                bText = true;

                if (!bTop)
                    strLineAct = strLineAct + ",";

                // This switch has no case for PULSEGEN, NOP, NOT, RISE, MACRO_CALL or
                // CONTROLBLOCK. An element with any of those codes adds only its comma.
                switch(CDataBase.MacroDefData[iMcPt].ActDataLine[iRec].ActDataEmt[i].sActComd)
                {
                case (short) COMD.INCON:
                    strLineAct = strLineAct + MoveTextCom.InCmd_Text(CDataBase.MacroDefData[iMcPt].ActDataLine[iRec].ActDataEmt[i]);
                    break;
                case (short) COMD.OUTCON:
                    strLineAct = strLineAct + MoveTextCom.OutCmd_Text(CDataBase.MacroDefData[iMcPt].ActDataLine[iRec].ActDataEmt[i]);
                    break;
                case (short) COMD.ONTIMER:
                    strLineAct = strLineAct + MoveTextCom.OnTimer_Text(CDataBase.MacroDefData[iMcPt].ActDataLine[iRec].ActDataEmt[i]);
                    break;
                case (short) COMD.OFFTIMER:
                    strLineAct = strLineAct + MoveTextCom.OffTimer_Text(CDataBase.MacroDefData[iMcPt].ActDataLine[iRec].ActDataEmt[i]);
                    break;

                case (short) COMD.ANGINCON:
                    strLineAct = strLineAct + MoveTextCom.AngInCmd_Text(CDataBase.MacroDefData[iMcPt].ActDataLine[iRec].ActDataEmt[i]);
                    break;
                case (short) COMD.ANGOUTCON:
                    strLineAct = strLineAct + MoveTextCom.AngOutCmd_Text(CDataBase.MacroDefData[iMcPt].ActDataLine[iRec].ActDataEmt[i]);
                    break;
                case (short) COMD.SETVAL:
                    strLineAct = strLineAct + MoveTextCom.SetValCmd_Text(CDataBase.MacroDefData[iMcPt].ActDataLine[iRec].ActDataEmt[i]);
                    break;

                case (short) COMD.ADD:
                    strLineAct = strLineAct + MoveTextCom.AddCmd_Text(CDataBase.MacroDefData[iMcPt].ActDataLine[iRec].ActDataEmt[i]);
                    break;
                case (short) COMD.SUB:
                    strLineAct = strLineAct + MoveTextCom.SubCmd_Text(CDataBase.MacroDefData[iMcPt].ActDataLine[iRec].ActDataEmt[i]);
                    break;
                case (short) COMD.MULT:
                    strLineAct = strLineAct + MoveTextCom.MultCmd_Text(CDataBase.MacroDefData[iMcPt].ActDataLine[iRec].ActDataEmt[i]);
                    break;
                case (short) COMD.DIV:
                    strLineAct = strLineAct + MoveTextCom.DivCmd_Text(CDataBase.MacroDefData[iMcPt].ActDataLine[iRec].ActDataEmt[i]);
                    break;
                case (short) COMD.EQUAL:
                    strLineAct = strLineAct + MoveTextCom.EqualCmd_Text(CDataBase.MacroDefData[iMcPt].ActDataLine[iRec].ActDataEmt[i]);
                    break;
                case (short) COMD.BIG:
                    strLineAct = strLineAct + MoveTextCom.BigCmd_Text(CDataBase.MacroDefData[iMcPt].ActDataLine[iRec].ActDataEmt[i]);
                    break;
                case (short) COMD.SMALL:
                    strLineAct = strLineAct + MoveTextCom.SmallCmd_Text(CDataBase.MacroDefData[iMcPt].ActDataLine[iRec].ActDataEmt[i]);
                    break;
                case (short) COMD.EQUBIG:
                    strLineAct = strLineAct + MoveTextCom.EquBigCmd_Text(CDataBase.MacroDefData[iMcPt].ActDataLine[iRec].ActDataEmt[i]);
                    break;
                case (short) COMD.EQUSMALL:
                    strLineAct = strLineAct + MoveTextCom.EquSmallCmd_Text(CDataBase.MacroDefData[iMcPt].ActDataLine[iRec].ActDataEmt[i]);
                    break;

                case (short)COMD.ANGUP:
                    strLineAct = strLineAct + MoveTextCom.AngUpCmd_Text(CDataBase.MacroDefData[iMcPt].ActDataLine[iRec].ActDataEmt[i]);
                    break;
                case (short)COMD.ANGDOWN:
                    strLineAct = strLineAct + MoveTextCom.AngDwnCmd_Text(CDataBase.MacroDefData[iMcPt].ActDataLine[iRec].ActDataEmt[i]);
                    break;

                case (short) COMD.CNTUP:
                    strLineAct = strLineAct + MoveTextCom.CntUpCmd_Text(CDataBase.MacroDefData[iMcPt].ActDataLine[iRec].ActDataEmt[i]);
                    break;
                case (short) COMD.CNTDOWN:
                    strLineAct = strLineAct + MoveTextCom.CntDownCmd_Text(CDataBase.MacroDefData[iMcPt].ActDataLine[iRec].ActDataEmt[i]);
                    break;

                case (short) COMD.NEXT:
                    strLineAct = strLineAct + MoveTextCom.NextCmd_Text(CDataBase.MacroDefData[iMcPt].ActDataLine[iRec].ActDataEmt[i]);
                    break;
                case (short) COMD.NEXTLF:
                    strLineAct = strLineAct + MoveTextCom.NextLfCmd_Text(CDataBase.MacroDefData[iMcPt].ActDataLine[iRec].ActDataEmt[i]);
                    break;

                case (short) COMD.ANDST:
                    strLineAct = strLineAct + MoveTextCom.AndSt_Text(CDataBase.MacroDefData[iMcPt].ActDataLine[iRec].ActDataEmt[i]);
                    break;
                case (short) COMD.AND:
                    strLineAct = strLineAct + MoveTextCom.And_Text(CDataBase.MacroDefData[iMcPt].ActDataLine[iRec].ActDataEmt[i]);
                    break;
                case (short) COMD.ANDEND:
                    strLineAct = strLineAct + MoveTextCom.AndEnd_Text(CDataBase.MacroDefData[iMcPt].ActDataLine[iRec].ActDataEmt[i]);
                    break;
                case (short) COMD.ORST:
                    strLineAct = strLineAct + MoveTextCom.OrSt_Text(CDataBase.MacroDefData[iMcPt].ActDataLine[iRec].ActDataEmt[i]);
                    break;
                case (short) COMD.OR:
                    strLineAct = strLineAct + MoveTextCom.Or_Text(CDataBase.MacroDefData[iMcPt].ActDataLine[iRec].ActDataEmt[i]);
                    break;
                case (short) COMD.OREND:
                    strLineAct = strLineAct + MoveTextCom.OrEnd_Text(CDataBase.MacroDefData[iMcPt].ActDataLine[iRec].ActDataEmt[i]);
                    break;
                }

                if (bTop)
                    bTop = false;
            }

            strLineAct = strLineAct + "," + MoveTextCom.GetLineEndStr() + "\n";

            return bText;
        }

        /// <summary>
        /// Formats one device record as "kind,number,bit,name,explanation\n", writing "_" for a
        /// null or empty name or explanation.
        /// </summary>
        private void MacroDevInfo(int iMcPt, int iRec, out string strLine)
        {
            const int IO_REC = 20;
            string strIO;
            string strEX;

            // IO_REC splits the 40 record numbers. For example, iRec 7 reads PlcOutDev[7] and iRec
            // 25 reads PlcInDev[5].
            if (iRec < IO_REC)
            {
                if ((CDataBase.MacroDefData[iMcPt].PlcOutDev[iRec].strIoName == "") || (CDataBase.MacroDefData[iMcPt].PlcOutDev[iRec].strIoName == null))
                    strIO = "_";
                else
                    strIO = CDataBase.MacroDefData[iMcPt].PlcOutDev[iRec].strIoName;

                if ((CDataBase.MacroDefData[iMcPt].PlcOutDev[iRec].strExplant == "") || (CDataBase.MacroDefData[iMcPt].PlcOutDev[iRec].strExplant == null))
                    strEX = "_";
                else
                    strEX = CDataBase.MacroDefData[iMcPt].PlcOutDev[iRec].strExplant;

                strLine = CDataBase.MacroDefData[iMcPt].PlcOutDev[iRec].sDevKnd.ToString() + "," +
                          CDataBase.MacroDefData[iMcPt].PlcOutDev[iRec].iDevNmb.ToString() + "," +
                          CDataBase.MacroDefData[iMcPt].PlcOutDev[iRec].iDevBit.ToString() + "," +
                          strIO + "," +
                          strEX + "\n";
                return;
            }

            if ((CDataBase.MacroDefData[iMcPt].PlcInDev[iRec - IO_REC].strIoName == "") || (CDataBase.MacroDefData[iMcPt].PlcInDev[iRec - IO_REC].strIoName == null))
                strIO = "_";
            else
                strIO = CDataBase.MacroDefData[iMcPt].PlcInDev[iRec - IO_REC].strIoName;


            if ((CDataBase.MacroDefData[iMcPt].PlcInDev[iRec - IO_REC].strExplant == "") || (CDataBase.MacroDefData[iMcPt].PlcInDev[iRec - IO_REC].strExplant == null))
                strEX = "_";
            else
                strEX = CDataBase.MacroDefData[iMcPt].PlcInDev[iRec - IO_REC].strExplant;

            strLine = CDataBase.MacroDefData[iMcPt].PlcInDev[iRec - IO_REC].sDevKnd.ToString() + "," +
                      CDataBase.MacroDefData[iMcPt].PlcInDev[iRec - IO_REC].iDevNmb.ToString() + "," +
                      CDataBase.MacroDefData[iMcPt].PlcInDev[iRec - IO_REC].iDevBit.ToString() + "," +
                      strIO + "," +
                      strEX + "\n";
        }

        /// <summary>
        /// Recounts how many command elements in the defined action records call each macro,
        /// storing the counts in CDataBase.iMacroUseN.
        /// </summary>
        public void MacroUseNmbSet()
        {
            int		i, n, c;
            int		iMacroNmb;

            // Only the first 20 counters are cleared, so counting always starts from zero for
            // those slots.
            Array.Clear(CDataBase.iMacroUseN, 0, 20);
            for (i=0; i<200; i++)
            {
                // Only records with bDef set are scanned. MacroTextToMemory sets that flag when it
                // finds the header flag.
                if (CDataBase.MainActDataSim[i].bDef)
                {
                    for (n=0; n<NO_FILE_QTY; n++)
                    {
                        for (c=1; c<20; c++)
                        {
                            // A command code of 0 ends the scan of a line, so elements after it
                            // are not counted.
                            if (CDataBase.MainActDataSim[i].ActDataLine[n].ActDataEmt[c].sActComd == 0) break;
                            if (CDataBase.MainActDataSim[i].ActDataLine[n].ActDataEmt[c].sActComd == (short)COMD.MACRO_CALL)
                            {
                                iMacroNmb = CDataBase.MainActDataSim[i].ActDataLine[n].ActDataEmt[c].iUseMacroNmb;
                                // iUseMacroNmb is 1-based. A call to macro 4 increments
                                // iMacroUseN[3]. A value of 0, or one beyond the array, throws
                                // IndexOutOfRangeException.
                                CDataBase.iMacroUseN[iMacroNmb - 1]++;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Removes "&lt;strMacroDefFile&gt;NN.mcr" for the 0-based index iMcPt, using the same
        /// index + 1 naming as the save. It does nothing if the file is absent.
        /// </summary>
        public void MacroActDefFileDelete(int iMcPt)
        {
            FileInfo	fi;

            fi = new FileInfo(strProjDirCom + @"\" + 
                        strMacroDefFile + (iMcPt+1).ToString("00") + ".mcr");
            if (fi.Exists) fi.Delete();
        }

        /// <summary>
        /// Reads the low four nibbles as decimal digits. For example, 0x1234 gives 1*1000 + 2*100 +
        /// 3*10 + 4 = 1234. Bits above 16 are ignored. Nibbles A to F are not rejected, so 0x00A0
        /// gives 100.
        /// </summary>
        public int BcdToBin(int iBcd)
        {
            int		iLow;
            int		iHigh;
            int		i2;
            int		i3;
            int		iBin;

            iLow = iBcd & 0x000f;
            iHigh= iBcd & 0x00f0;
            i2   = iBcd & 0x0f00;
            i3   = iBcd & 0xf000;

            iHigh = iHigh >> 4;
            i2    = i2 >> 8;
            i3    = i3 >> 12;

            iBin = (i3 * 1000) + (i2 * 100) + (iHigh * 10) + iLow;
            return iBin;
        }

        /// <summary>
        /// Keeps the last four decimal digits and packs each into a nibble. 1234 becomes 0x1234
        /// (4660), and 12345 becomes 0x2345. A negative input keeps its sign through %, so -5
        /// returns -5 rather than a BCD pattern.
        /// </summary>
        public int BinToBcd(int iBin)
        {
            int		iDt;
            int		ib, inp, ino, i3, i2, iHigh, iLow;

            iDt = iBin % 10000;
            ib  = iDt / 1000;
            iDt = iDt % 1000;
            inp = iDt / 100;
            iDt = iDt % 100;
            ino = iDt / 10;
            iDt = iDt % 10;

            i3  = ib  * 0x1000;
            i2  = inp * 0x100;
            iHigh = ino * 0x10;
            iLow  = iDt * 0x1;

            return (i3 + i2 + iHigh + iLow);
        }

        /// <summary>
        /// Scales iVal down by 10 to the power sDp and right-aligns the result in a field iTotalDgt
        /// characters wide. For example, iVal 1234, sDp 2 and width 8 give "   12.34".
        /// </summary>
        public void NmberFormat(out string strNmb, int iVal, short sDp, int iTotalDgt)
        {
            string strDdt;
            int		iLenNun;
            int		iSpc;
            double	dVal;

            strNmb = "";

            // sDp 1 to 5 divide by that power of ten and show exactly that many decimals. Any
            // other sDp, including 0 and negatives, formats the raw value with the empty format
            // string, which .NET treats as the general format. All cases use the current culture's
            // decimal separator.
            switch(sDp)
            {
            case 5:
                dVal = (double)iVal / 100000.0;
                strDdt = dVal.ToString("0.00000");
                break;
            case 4:
                dVal = (double)iVal / 10000.0;
                strDdt = dVal.ToString("0.0000");
                break;
            case 3:
                dVal = (double)iVal / 1000.0;
                strDdt = dVal.ToString("0.000");
                break;
            case 2:
                dVal = (double)iVal / 100.0;
                strDdt = dVal.ToString("0.00");
                break;
            case 1:
                dVal = (double) iVal / 10.0;
                strDdt = dVal.ToString("0.0");
                break;
            default:
                dVal = (double) iVal;
                strDdt = dVal.ToString("");
                break;
            }

            iLenNun = strDdt.Length;

            // A result as long as the width or longer is returned as it is, never cut.
            if (iLenNun >= iTotalDgt)
            {
                strNmb = strDdt;
                return;
            }

            iSpc = iTotalDgt - iLenNun;
            // Gaps of 2 to 9 get that many spaces. Any other gap gets one space, so a 12-character
            // shortfall is padded by one space only.
            switch(iSpc)
            {
            case 9:
                strNmb = "         " + strDdt;
                break;
            case 8:
                strNmb = "        " + strDdt;
                break;
            case 7:
                strNmb = "       " + strDdt;
                break;
            case 6:
                strNmb = "      " + strDdt;
                break;
            case 5:
                strNmb = "     " + strDdt;
                break;
            case 4:
                strNmb = "    " + strDdt;
                break;
            case 3:
                strNmb = "   " + strDdt;
                break;
            case 2:
                strNmb = "  " + strDdt;
                break;
            default:
                strNmb = " " + strDdt;
                break;
            }
        }

        /// <summary>
        /// Casts iVal to short before scaling, so values outside -32768 to 32767 wrap. For example,
        /// 40000 becomes -25536, and with sDp 1 that is shown as "-2553.6". No padding is added.
        /// </summary>
        public void NmberFormatNoSp(out string strNmb, int iVal, short sDp)
        {
            double dVal;
            short sVal;

            sVal = (short) iVal;
            strNmb = "";

            switch(sDp)
            {
            case 5:
                dVal = (double)sVal / 100000.0;
                strNmb = dVal.ToString("0.00000");
                break;
            case 4:
                dVal = (double)sVal / 10000.0;
                strNmb = dVal.ToString("0.0000");
                break;
            case 3:
                dVal = (double)sVal / 1000.0;
                strNmb = dVal.ToString("0.000");
                break;
            case 2:
                dVal = (double)sVal / 100.0;
                strNmb = dVal.ToString("0.00");
                break;
            case 1:
                dVal = (double)sVal / 10.0;
                strNmb = dVal.ToString("0.0");
                break;
            default:
                strNmb = sVal.ToString();
                break;
            }
        }
    }
}
