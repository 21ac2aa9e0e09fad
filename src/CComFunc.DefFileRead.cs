/*
 * Loads the simulator's text definition files into the static tables of CDataBase and derives
 * working values from them. Each *TextToMemory method walks one text as a series of tokens from
 * GetStringUnit. The shared character pointer iChrPnt is reset to 0 before each parse and checked
 * after every call, so a parse stops wherever the text runs out. Counts are read first, then the
 * matching Area-set call sizes the tables, then records are read field by field in a fixed order.
 * The Adjust methods run afterwards to turn device strings into numbers and to compute scale
 * constants A and B for y = A * x + B.
 */
namespace PltSim
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using System.IO;
    using System.Text;
    	using System.Runtime.InteropServices;

using System.Collections.Generic;
using System.Globalization;




    public partial class CComFunc
    {


		#region  アナログ出力定義読込 
		/// <summary>
		/// Parses the analog output definition: six '&amp;'-prefixed counts, one per area, and then
		/// blocks that each start with an '&amp;n' area header followed by that area's records of
		/// 21 fields.
		/// </summary>
		private void AngOutTextToMemory(string strDefText)
		{

			int i, j;
			int iTextBufSize;
			
			// iTextBufSize is the stop limit: once iChrPnt passes it after a GetStringUnit call,
			// the parse returns and keeps whatever has already been stored.
			iTextBufSize = strDefText.Length;
			iChrPnt = 0;	// 文字ポインタ初期化
			// The first six tokens must be counts such as "&3". The first token without a leading
			// '&' ends the parse before any table is sized.
			for (i = 0; i < 6; i++)
			{ 
				string strGetLin = GetStringUnit(strDefText, iTextBufSize);
				if (iChrPnt > iTextBufSize)
				{
					return;
				}
			    // strGetLin = 単位際切り出し文字 
			    if (strGetLin[0] != '&') return; // エラー
			    // Strips the '&' so that only the number is converted, for example "&12" gives 12
			    // devices for this area.
			    string strRemvLin = strGetLin.Remove(0,1);
			    CDataBase.iAngOutDevQty[i] = Convert.ToInt32(strRemvLin);	
		    }

		    // The table can only be sized once all six counts are known, so this call must come
		    // between the count pass and the record pass.
		    CDataBase.AngOutDefAreaSet();

		    // Up to 30 area blocks are read. Empty tokens and tokens without '&' take up one of
		    // the 30 passes without reading a block.
		    for (i = 0; i < 30; i++)
		    {
				string strGetLin = GetStringUnit(strDefText, iTextBufSize);
				if (iChrPnt > iTextBufSize)
				{
					return;
				}
			    // strGetLin = 単位際切り出し文字 
			    if (strGetLin == "") continue;
			    if (strGetLin[0] != '&') continue; // エラー
			   
			    string strRemvLin = strGetLin.Remove(0,1);
			    // The header is 1-based and the table is 0-based: "&2" selects area index 1.
			    int iAreaNmb = Convert.ToInt32(strRemvLin) - 1;

			    int iCutPos;
			   
			    // The number of records read for this block is the count given for the same area
			    // in the header pass.
			    int k = CDataBase.iAngOutDevQty[iAreaNmb];
                
			    iCutPos = 0;
			    // j moves on only after the last field of a record, so one record takes 21 tokens.
			    for (j = 0; j < k; )
			    {
					strGetLin = GetStringUnit(strDefText, iTextBufSize);
					if (iChrPnt > iTextBufSize)
					{
						return;
					}
				    // iCutPos is the field position inside the current record. Cases 0 to 20 fill
				    // the fields in file order, and text fields are stored exactly as they appear.
				    switch (iCutPos)
				    {
				  	    case 0:
                            CDataBase.AngOut_Def[iAreaNmb,j].sDevKnd = Convert.ToInt16(strGetLin);
					        iCutPos++;
					        break;
				        case 1:
                            CDataBase.AngOut_Def[iAreaNmb,j].strAngDevNmb = strGetLin;
					        iCutPos++;
					        break;
				        case 2:
                            CDataBase.AngOut_Def[iAreaNmb,j].strAnalogName = strGetLin;
					        iCutPos++;
					        break;
				        case 3:
                            CDataBase.AngOut_Def[iAreaNmb,j].strAngTagName = strGetLin;
					        iCutPos++;
					        break;
				        case 4:
                            CDataBase.AngOut_Def[iAreaNmb,j].sGrpNmb = Convert.ToInt16(strGetLin);
					        iCutPos++;
					        break;
				        case 5:
                            CDataBase.AngOut_Def[iAreaNmb,j].strProperty = strGetLin;
					        iCutPos++;
					        break;
				        case 6:
                            CDataBase.AngOut_Def[iAreaNmb,j].iImgNmb = Convert.ToInt32(strGetLin);
					        iCutPos++;
					        break;
				        case 7:
                            CDataBase.AngOut_Def[iAreaNmb,j].sAnalogType = Convert.ToInt16(strGetLin);
					        iCutPos++;
					        break;
						case 8:
                            CDataBase.AngOut_Def[iAreaNmb,j].sDp = Convert.ToInt16(strGetLin);
					        iCutPos++;
					        break;
				        case 9:
                            CDataBase.AngOut_Def[iAreaNmb,j].strUnit = strGetLin;
					        iCutPos++;
					        break;
				        case 10:
                            CDataBase.AngOut_Def[iAreaNmb,j].iScaleX1 = Convert.ToInt32(strGetLin);
					        iCutPos++;
					        break;
				        case 11:
                            CDataBase.AngOut_Def[iAreaNmb,j].iScaleY1 = Convert.ToInt32(strGetLin);
					        iCutPos++;
					        break;
				        case 12:
                            CDataBase.AngOut_Def[iAreaNmb,j].iScaleX2 = Convert.ToInt32(strGetLin);
					        iCutPos++;
					        break;
				        case 13:
                            CDataBase.AngOut_Def[iAreaNmb,j].iScaleY2 = Convert.ToInt32(strGetLin);
					        iCutPos++;
					        break;
				        case 14:
                            CDataBase.AngOut_Def[iAreaNmb,j].iMinVal = Convert.ToInt32(strGetLin);
					        iCutPos++;
					        break;
				        case 15:
                            CDataBase.AngOut_Def[iAreaNmb,j].iMaxVal = Convert.ToInt32(strGetLin);
					        iCutPos++;
					        break;
				        case 16:
                            CDataBase.AngOut_Def[iAreaNmb,j].iYob1 = Convert.ToInt32(strGetLin);
					        iCutPos++;
					        break;
				        case 17:
                            CDataBase.AngOut_Def[iAreaNmb,j].iYob2 = Convert.ToInt32(strGetLin);
					        iCutPos++;
					        break;
				        case 18:
                            CDataBase.AngOut_Def[iAreaNmb,j].iYob3 = Convert.ToInt32(strGetLin);
					        iCutPos++;
					        break;
				        case 19:
                            CDataBase.AngOut_Def[iAreaNmb,j].iYob4 = Convert.ToInt32(strGetLin);
					        iCutPos++;
					        break;
				        case 20:
                            CDataBase.AngOut_Def[iAreaNmb,j].iYob5 = Convert.ToInt32(strGetLin);
					        // After the 21st field the position wraps to 0 and the next record
					        // begins.
					        iCutPos = 0;
					        j++;
					        break;
				    }
				}
		    }
		}


		// デジタル入力デバイスの番号変換
		private void BitIn_Adjust()
		{
			// For each of the six digital input areas, fills the numeric device number and bit of
			// every defined entry from its device string. The short output u is not used here.
			int i;  // Do not change !!!
			for (i = 0; i < 6; i++)
			{
				int j;
				short u;
				int iDev;
				int ibit;

				int n = CDataBase.iDgtInDevQty[i];
				for (j = 0; j < n; j++)
				{
			
                    // XchgDevStringToInt splits the device text into a device number and a bit
                    // number.
                    XchgDevStringToInt(
                        CDataBase.DgtIn_Def[i,j].strDgDevNmb,
						out u,
						out iDev,
						out ibit);

                    CDataBase.DgtIn_Def[i,j].iDevNmb = iDev;
                    CDataBase.DgtIn_Def[i,j].iDevBit = ibit;
				}
			}
		}


		#endregion


		#region  デジタル出力定義

		// デジタル出力デバイスの番号変換
		private void BitOut_Adjust()
		{
			// Same conversion as for digital inputs, applied to the digital output table with the
			// digital output counts.
			int i;  // Do not change !!!
			for (i = 0; i < 6; i++)
			{
				int j;
				short u;
				int iDev;
				int ibit;

				int n = CDataBase.iDgtOutDevQty[i];
				for (j = 0; j < n; j++)
				{
			
                    // Only iDevNmb and iDevBit are stored back. The first output of the conversion
                    // is discarded.
                    XchgDevStringToInt(
                        CDataBase.DgtOut_Def[i,j].strDgDevNmb,
						out u,
						out iDev,
						out ibit);

                    CDataBase.DgtOut_Def[i,j].iDevNmb = iDev;
                    CDataBase.DgtOut_Def[i,j].iDevBit = ibit;
				}
			}
		}

		#endregion


		#region  アナログ入力定義

		// アナログ入力のデバイス番号変換とスケール定数計算
		private void DataIn_Adjust()
		{
			// Converts analog input device strings and stores the linear scale constants for each
			// defined analog input entry.
			int i;  // Do not change !!!
			for (i = 0; i < 6; i++)
			{
				int j;
				short u;
				int iDev;
				int ibit;

				int n = CDataBase.iAngInDevQty[i];
				for (j = 0; j < n; j++)
				{
			
                    XchgDevStringToInt(
                        CDataBase.AngIn_Def[i,j].strAngDevNmb,
						out u,
						out iDev,
						out ibit);

                    CDataBase.AngIn_Def[i,j].iDevNmb = iDev;
                    CDataBase.AngIn_Def[i,j].iDevBit = ibit;

					
					double dConstA, dConstB;
                    // The arguments are passed in X1, X2, Y1, Y2 order, which matches the
                    // parameter order of CalculScalConst and not the field order in the record.
                    CalculScalConst(
						CDataBase.AngIn_Def[i,j].iScaleX1,
						CDataBase.AngIn_Def[i,j].iScaleX2,
						CDataBase.AngIn_Def[i,j].iScaleY1,
						CDataBase.AngIn_Def[i,j].iScaleY2,
						out dConstA,
						out dConstB);
                    CDataBase.AngIn_Def[i,j].dConstA = dConstA;
                    CDataBase.AngIn_Def[i,j].dConstB = dConstB;
				}
			}
		}



		#endregion


		#region  アナログ出力定義

		// アナログ出力のデバイス番号変換とスケール定数計算
		private void DataOut_Adjust()
		{
			// The analog output counterpart of DataIn_Adjust, run over AngOut_Def with the analog
			// output counts.
			int i;  // Do not change !!!
			for (i = 0; i < 6; i++)
			{
				int j;
				short u;
				int iDev;
				int ibit;

				int n = CDataBase.iAngOutDevQty[i];
				for (j = 0; j < n; j++)
				{
			
                    XchgDevStringToInt(
                        CDataBase.AngOut_Def[i,j].strAngDevNmb,
						out u,
						out iDev,
						out ibit);

                    CDataBase.AngOut_Def[i,j].iDevNmb = iDev;
                    CDataBase.AngOut_Def[i,j].iDevBit = ibit;

					
					double dConstA, dConstB;
                    // The resulting A and B are stored on each entry, so later conversions need no
                    // recalculation from the scale points.
                    CalculScalConst(
						CDataBase.AngOut_Def[i,j].iScaleX1,
						CDataBase.AngOut_Def[i,j].iScaleX2,
						CDataBase.AngOut_Def[i,j].iScaleY1,
						CDataBase.AngOut_Def[i,j].iScaleY2,
						out dConstA,
						out dConstB);
                    CDataBase.AngOut_Def[i,j].dConstA = dConstA;
                    CDataBase.AngOut_Def[i,j].dConstB = dConstB;
				}
			}
		}		

		/// <summary>
		/// Computes A and B for the straight line through (X1, Y1) and (X2, Y2). Example: X1=800,
		/// X2=4000, Y1=0, Y2=100 gives A = 100/3200 = 0.03125 and B = 0 - 0.03125*800 = -25.
		/// </summary>
		public void CalculScalConst(
			int iScaleX1,
			int iScaleX2,
			int iScaleY1,
			int iScaleY2,
			out double dConstA,
			out double dConstB)
		{

			// The defaults A=1 and B=0 make y equal x. They are kept when either span is zero, so
			// no division by zero occurs.
			dConstA = 1;
			dConstB = 0;

			// The differences are taken as double so that the slope division is not an integer
			// division: 100/3200 gives 0.03125 and not 0.
			double dY = iScaleY2 - iScaleY1;
			double dX = iScaleX2 - iScaleX1;

			// A zero Y span also keeps the defaults, even though a flat line would be computable.
			// For example, Y1 = Y2 = 50 still gives A=1 and B=0.
			if (dY != 0 && dX != 0)
			{
				dConstA = dY / dX;
				dConstB = iScaleY1 - dConstA * iScaleX1;
			}
		}

		// 先に数値変換してから計算に利用する場合に利用
		public void CalScalConstDouble(
			double dScaleX1,
			double dScaleX2,
			double dScaleY1,
			double dScaleY2,
			out double dConstA,
			out double dConstB)
		{

			// Same defaults and formula as CalculScalConst, working on values that are already
			// double.
			dConstA = 1;
			dConstB = 0;

			double dY = dScaleY2 - dScaleY1;
			double dX = dScaleX2 - dScaleX1;

			if (dY != 0 && dX != 0)
			{
				dConstA = dY / dX;
				dConstB = dScaleY1 - dConstA * dScaleX1;
			}
		}


		/// <summary>
		/// Resets the system function count, loads the system function definition file, parses it
		/// and then builds the per-group table. If the file is missing, an error box is shown and
		/// the count stays 0.
		/// </summary>
		public void SysFuncFileRead()
		{
			CDataBase.iSysFuncQty = 0;

			// The path is the data folder plus the file name, joined with a backslash.
			string strFullPath = strDataFldPath + "\\" + strSysFuncFile;
			if (!File.Exists(strFullPath))
			{
    			MessageBox.Show("システム機能定義ファイルがありません。", "エラー", 
						MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}

			// The whole file is read with Encoding.Default and closed before parsing, so the
			// parser works only on the string in memory.
			System.IO.StreamReader srRead = new System.IO.StreamReader(strFullPath,
				System.Text.Encoding.Default);

			string strText = srRead.ReadToEnd();
			srRead.Close();
			SysFuncTextToMemory(strText);

			// Must run after parsing, because it groups the SysFuncDef1 entries that were just
			// filled.
			SysFunc_Adjust();
		}





		/// <summary>
		/// Parses the system function text: the first '&amp;n' token within 30 tokens gives the
		/// count, and then records of five fields follow (number, name, explanation, group, image).
		/// </summary>
		private void SysFuncTextToMemory(string strDefText)
		{
			int i, j;
			int iTextBufSize;
			
			iTextBufSize = strDefText.Length;
			iChrPnt = 0;	// 文字ポインタ初期化

			// Empty tokens and tokens without '&' are skipped. If no count appears within 30
			// tokens, the count set by the caller is kept.
			for (i = 0; i < 30; i++)
			{ 
				string strGetLin = GetStringUnit(strDefText, iTextBufSize);
				if (iChrPnt > iTextBufSize)
				{
					return;
				}
			    if (strGetLin == "") continue;
			    if (strGetLin[0] != '&') continue; // エラー
			    CDataBase.iSysFuncQty = Convert.ToInt32(strGetLin.Remove(0,1));	
					break;
		    }

		    // The storage is sized after the count is read and before any record is stored.
		    CDataBase.SysFuncAreaSet();

		    // Each of the 30 passes starts again at record 0 and reads k records. Reading ends at
		    // the return once the text runs out. When k is 0, no tokens are consumed.
		    for (i = 0; i < 30; i++)
		    {
			    int iCutPos;
			   
			    iCutPos = 0;
			    int k = CDataBase.iSysFuncQty;
			    for (j = 0; j < k; )
			    { 
					string strGetLin = GetStringUnit(strDefText, iTextBufSize);
					if (iChrPnt > iTextBufSize)
					{
						return;
					}
				    // Empty tokens are skipped without moving the field position, so blank cells
				    // do not shift the fields.
				    if (strGetLin == "") continue;
				    switch (iCutPos)
				    {
				  	    case 0:
                            CDataBase.SysFuncDef1[j].iFuncNmb = Convert.ToInt32(strGetLin);
					        iCutPos++;
					        break;
				        case 1:
                            CDataBase.SysFuncDef1[j].strName = strGetLin;
					        iCutPos++;
					        break;
				        case 2:
                            CDataBase.SysFuncDef1[j].strExplanat = strGetLin;
					        iCutPos++;
					        break;
				        case 3:
                            CDataBase.SysFuncDef1[j].sFuncGrp = Convert.ToInt16(strGetLin);
					        iCutPos++;
					        break;
				        case 4:
                            CDataBase.SysFuncDef1[j].iFuncImge = Convert.ToInt32(strGetLin);
					        // After the image field, the next record begins.
					        iCutPos = 0;
					        j++;
					        break;
				    }
  			    }
		    }
		}

		/// <summary>
		/// Copies each system function into SysFuncGrp[group, slot], with slots filled in file
		/// order within each group. Example: groups 0, 2, 0 go to [0,0], [2,0] and [0,1].
		/// </summary>
		private void SysFunc_Adjust()
		{
			int i;
			short sFuncGrp;
            // One slot counter for each group. sFuncGrp must be 0 to 3 to index this four-entry
            // array.
            int[] YobiCounter = new int[4];
            Array.Clear(YobiCounter, 0, 4);
			for (i = 0; i < CDataBase.iSysFuncQty; i++)
			{
				sFuncGrp = CDataBase.SysFuncDef1[i].sFuncGrp; 
                // The record is copied by assignment into the next free slot of its group.
                CDataBase.SysFuncGrp[sFuncGrp, YobiCounter[sFuncGrp]] = CDataBase.SysFuncDef1[i];
				YobiCounter[sFuncGrp]++;
			}
		}
		
		#endregion


		#region  データ定義


		/// <summary>
		/// Resets the first iDataQty simulation entries in place: the names are cleared and fresh
		/// zeroed arrays are allocated, replacing any earlier content.
		/// </summary>
		public void ActDefBufAllClear(ref ACT_DATA_SIM[] ActDataSimRf, int iDataQty)
		{
			int i;
			for (i = 0; i < iDataQty; i++)
			{
			    ActDataSimRf[i].strSim_Name    = "";
			    ActDataSimRf[i].strSim_Explant = "";

				int j, k;
				int iEmtQty = 20;
			    // Each simulation gets NO_FILE_QTY lines, and each line has 20 elements.
			    ActDataSimRf[i].ActDataLine = new ACT_DATA[NO_FILE_QTY];
			    for (j = 0; j < NO_FILE_QTY; j++)
			    {
				    ActDataSimRf[i].ActDataLine[j].ActComment.iRow  = 0;
				    ActDataSimRf[i].ActDataLine[j].ActComment.strComme = "";
				    ActDataSimRf[i].ActDataLine[j].ActComment.bMukou  = false;
				    ActDataSimRf[i].ActDataLine[j].ActDataEmt = new ACT_DATA_EMT[iEmtQty]; 	    
				    for (k = 0; k < iEmtQty; k++)
				    {
					    ActDataSimRf[i].ActDataLine[j].ActDataEmt[k].iCol = 0;
					    ActDataSimRf[i].ActDataLine[j].ActDataEmt[k].iRow = 0;
					    ActDataSimRf[i].ActDataLine[j].ActDataEmt[k].iActImage = 0;
					    ActDataSimRf[i].ActDataLine[j].ActDataEmt[k].sKind = 0;
					    ActDataSimRf[i].ActDataLine[j].ActDataEmt[k].sActComd = 0;
					    // Each element gets 15 operation data slots, which is the most that
					    // ActTextToMemory can store per element.
					    ActDataSimRf[i].ActDataLine[j].ActDataEmt[k].iActOpeData = new int[15]; 
                        System.Array.Clear(ActDataSimRf[i].ActDataLine[j].ActDataEmt[k].iActOpeData, 0, 15);
					    ActDataSimRf[i].ActDataLine[j].ActDataEmt[k].dConstA = 0;
					    ActDataSimRf[i].ActDataLine[j].ActDataEmt[k].dConstB = 0;
                        ActDataSimRf[i].ActDataLine[j].ActDataEmt[k].iUseMacroNmb  = 0;
                        ActDataSimRf[i].ActDataLine[j].ActDataEmt[k].iMacroLinkDev = 0;
                        ActDataSimRf[i].ActDataLine[j].ActDataEmt[k].iInputLogic   = 0;

				    }
			    }
			    // Twenty output and twenty input device entries per simulation, cleared to default
			    // values.
			    ActDataSimRf[i].PlcOutDev = new MACRO_DEVINFO[20]; 
			    ActDataSimRf[i].PlcInDev  = new MACRO_DEVINFO[20]; 
                System.Array.Clear(ActDataSimRf[i].PlcOutDev, 0, 20);
                System.Array.Clear(ActDataSimRf[i].PlcInDev, 0, 20);
            }
		}



		/// <summary>
		/// Clears all 200 simulation slots and then loads every numbered action definition file
		/// that exists. A missing number leaves its slot cleared with bDef unset.
		/// </summary>
		public void ActDefFileRead()
		{
			ActDefBufAllClear(ref CDataBase.MainActDataSim, 200);
			int k;
			for (k = 0; k < 200; k++)
			{
				string strFileName;
				int l = k + 1;
				// The number is 1-based and zero-padded to two digits: k=4 gives ...05.csv, and
				// k=149 gives ...150.csv.
				strFileName = strProjDirCom + "\\" + strActDefFile + l.ToString("00") + ".csv";
				if (File.Exists(strFileName))
				{
   					System.IO.StreamReader srRead = new System.IO.StreamReader(strFileName,
						System.Text.Encoding.Default);
					string strText = srRead.ReadToEnd();
					srRead.Close();
					// The slot is passed by ref so that the parser fills the array element itself.
					ActTextToMemory(strText, ref CDataBase.MainActDataSim[k]);
				}
			}
		}

		/// <summary>
		/// Parses one action definition in this order: an '&amp;' flag, a name, an explanation,
		/// then lines of comment and elements up to "&amp;OUT/IN", then the output and input device
		/// lists.
		/// </summary>
		private void ActTextToMemory(string strReadText, ref ACT_DATA_SIM ActDataSimRef)
		{
			int i, j;
			int iTextBufSize;

			iTextBufSize = strReadText.Length;
			iChrPnt = 0;	// 文字ポインタ初期化
			// The first '&' token within 30 sets the disabled flag and marks the slot as defined.
			for (i = 0; i < 30; i++)
			{ 
				string strGetLin = GetStringUnit(strReadText, iTextBufSize);
				if (iChrPnt > iTextBufSize)
				{
					return;
				}
			    if (strGetLin == "") continue;
			    if (strGetLin[0] != '&') continue; // エラー

			    string strRemvLin = strGetLin.Remove(0,1);
				// Only the exact value "0" means enabled. Any other text after '&' sets
				// bFile_Mukou to true.
				if (strRemvLin == "0") 
				{
				    ActDataSimRef.bFile_Mukou = false;
				}
				else
				{
				    ActDataSimRef.bFile_Mukou = true;
				}
				ActDataSimRef.bDef = true;
					break;
		    }

			// シミュレーション名
			string strGetLin2 = GetStringUnit(strReadText, iTextBufSize);
			if (iChrPnt > iTextBufSize)
			{
				return;
			}

			// A single underscore stands for an empty name in the file.
			if (strGetLin2 == "_")
			{
				ActDataSimRef.strSim_Name = "";
			}
			else
			{
				ActDataSimRef.strSim_Name = strGetLin2;
			}

			// シミュレーション説明
			strGetLin2 = GetStringUnit(strReadText, iTextBufSize);
			if (iChrPnt > iTextBufSize)
			{
				return;
			}
			if (strGetLin2 == "_")
			{
				ActDataSimRef.strSim_Explant = "";
			}
			else
			{
			    ActDataSimRef.strSim_Explant = strGetLin2;
			}
			int k;
			int iEmtQty = 20;
			short sCdCdKind;
			int iCode;

            // This string marks the end of the element list of a line.
            string strKakoCdLineFlg = MoveTextCom.GetLineEndStr();
			// コメント領域
			for (i = 0; i < 1000; i++) // ライン数分実施
			{
				string strGetLin = GetStringUnit(strReadText, iTextBufSize);
				if (iChrPnt > iTextBufSize)
				{
					return;
				}
			    // The comment area ends at the "&OUT/IN" marker or when all NO_FILE_QTY lines are
			    // used, whichever comes first.
			    if (strGetLin == "&OUT/IN" || i >= NO_FILE_QTY) break;

				// A line's first token sets its disabled flag only if it starts with '&'.
				// Otherwise the flag keeps its cleared value, but the token is still consumed.
				if (strGetLin != "" && strGetLin[0] == '&')
				{
			        string strRemvLin = strGetLin.Remove(0,1);
					if (strRemvLin == "0") 
					{
				        ActDataSimRef.ActDataLine[i].ActComment.bMukou = false;
					}
					else
					{
				        ActDataSimRef.ActDataLine[i].ActComment.bMukou = true;
					}
			    }

				strGetLin2 = GetStringUnit(strReadText, iTextBufSize);
				if (iChrPnt > iTextBufSize)
				{
					return;
				}
				if (strGetLin2 == "_")
				{
				    ActDataSimRef.ActDataLine[i].ActComment.strComme = "";
				}
				else
				{
			        ActDataSimRef.ActDataLine[i].ActComment.strComme = strGetLin2;
				}
					
				// データ部分
				sCdCdKind = 32; 
				iCode = 0;
				// Up to 20 element slots per line, stored from index 1. Tokens that are empty or
				// do not start with '[' still use up one slot number.
				for (j = 1; j <= iEmtQty; j++) // 定義部品数分実施
				{
					string strGetLin3 = GetStringUnit(strReadText, iTextBufSize);
					if (iChrPnt > iTextBufSize)
					{
						return;
					}
				    if (strGetLin3 == "" || strGetLin3[0] != '[') continue;

				    // The terminator is compared after the '[' check, so it must itself start with
				    // '['.
				    if (strGetLin3 == strKakoCdLineFlg)  // リスト終端コード文字列と一致したら終了
				    {
					    break;
				    }

				    // Get Image Command
                    MoveTextCom.GetCmdCode(strGetLin3, out sCdCdKind, out iCode);
				    ActDataSimRef.ActDataLine[i].ActDataEmt[j].sActComd = sCdCdKind;

				    // Kinds 30 and 31 read the same six fields: column, row, image, kind, macro
				    // number and linked device.
				    if (sCdCdKind == 30)  // 出力マクロ
				    {

						strGetLin3 = GetStringUnit(strReadText, iTextBufSize);
						if (iChrPnt > iTextBufSize)
						{
							return;
						}
					    ActDataSimRef.ActDataLine[i].ActDataEmt[j].iCol = Convert.ToInt32(strGetLin3);

						strGetLin3 = GetStringUnit(strReadText, iTextBufSize);
						if (iChrPnt > iTextBufSize)
						{
							return;
						}
					    ActDataSimRef.ActDataLine[i].ActDataEmt[j].iRow = Convert.ToInt32(strGetLin3);

						strGetLin3 = GetStringUnit(strReadText, iTextBufSize);
						if (iChrPnt > iTextBufSize)
						{
							return;
						}
					    ActDataSimRef.ActDataLine[i].ActDataEmt[j].iActImage = Convert.ToInt32(strGetLin3);

						strGetLin3 = GetStringUnit(strReadText, iTextBufSize);
						if (iChrPnt > iTextBufSize)
						{
							return;
						}
					    ActDataSimRef.ActDataLine[i].ActDataEmt[j].sKind = Convert.ToInt16(strGetLin3);

						strGetLin3 = GetStringUnit(strReadText, iTextBufSize);
						if (iChrPnt > iTextBufSize)
						{
							return;
						}
					    ActDataSimRef.ActDataLine[i].ActDataEmt[j].iUseMacroNmb = Convert.ToInt32(strGetLin3);

						strGetLin3 = GetStringUnit(strReadText, iTextBufSize);
						if (iChrPnt > iTextBufSize)
						{
							return;
						}
					    ActDataSimRef.ActDataLine[i].ActDataEmt[j].iMacroLinkDev = Convert.ToInt32(strGetLin3);
						
				    }
				    else if (sCdCdKind == 31)  // 入力マクロ
				    {
						strGetLin3 = GetStringUnit(strReadText, iTextBufSize);
						if (iChrPnt > iTextBufSize)
						{
							return;
						}
					    ActDataSimRef.ActDataLine[i].ActDataEmt[j].iCol = Convert.ToInt32(strGetLin3);

						strGetLin3 = GetStringUnit(strReadText, iTextBufSize);
						if (iChrPnt > iTextBufSize)
						{
							return;
						}
					    ActDataSimRef.ActDataLine[i].ActDataEmt[j].iRow = Convert.ToInt32(strGetLin3);

						strGetLin3 = GetStringUnit(strReadText, iTextBufSize);
						if (iChrPnt > iTextBufSize)
						{
							return;
						}
					    ActDataSimRef.ActDataLine[i].ActDataEmt[j].iActImage = Convert.ToInt32(strGetLin3);

						strGetLin3 = GetStringUnit(strReadText, iTextBufSize);
						if (iChrPnt > iTextBufSize)
						{
							return;
						}
					    ActDataSimRef.ActDataLine[i].ActDataEmt[j].sKind = Convert.ToInt16(strGetLin3);

						strGetLin3 = GetStringUnit(strReadText, iTextBufSize);
						if (iChrPnt > iTextBufSize)
						{
							return;
						}
					    ActDataSimRef.ActDataLine[i].ActDataEmt[j].iUseMacroNmb = Convert.ToInt32(strGetLin3);

						strGetLin3 = GetStringUnit(strReadText, iTextBufSize);
						if (iChrPnt > iTextBufSize)
						{
							return;
						}
					    ActDataSimRef.ActDataLine[i].ActDataEmt[j].iMacroLinkDev = Convert.ToInt32(strGetLin3);
						
				    }
				    else if (sCdCdKind == 12)  // アニメーション	Dual = 1
				    {
						strGetLin3 = GetStringUnit(strReadText, iTextBufSize);
						if (iChrPnt > iTextBufSize)
						{
							return;
						}
					    ActDataSimRef.ActDataLine[i].ActDataEmt[j].iCol = Convert.ToInt32(strGetLin3);

						strGetLin3 = GetStringUnit(strReadText, iTextBufSize);
						if (iChrPnt > iTextBufSize)
						{
							return;
						}
					    ActDataSimRef.ActDataLine[i].ActDataEmt[j].iRow = Convert.ToInt32(strGetLin3);

						strGetLin3 = GetStringUnit(strReadText, iTextBufSize);
						if (iChrPnt > iTextBufSize)
						{
							return;
						}
					    ActDataSimRef.ActDataLine[i].ActDataEmt[j].iActImage = Convert.ToInt32(strGetLin3);

						strGetLin3 = GetStringUnit(strReadText, iTextBufSize);
						if (iChrPnt > iTextBufSize)
						{
							return;
						}
					    ActDataSimRef.ActDataLine[i].ActDataEmt[j].sKind = Convert.ToInt16(strGetLin3);

						strGetLin3 = GetStringUnit(strReadText, iTextBufSize);
						if (iChrPnt > iTextBufSize)
						{
							return;
						}
					    // Kind 12 ends with one double. The invariant culture means '.' is always
					    // the decimal separator, whatever the PC's locale.
					    ActDataSimRef.ActDataLine[i].ActDataEmt[j].dConstA = Convert.ToDouble(strGetLin3, CultureInfo.InvariantCulture);
				    }
				    else if (sCdCdKind == 6 || sCdCdKind == 7)  // アナログ値計算モニタ＆ライン Dual = 1 
				    {
						strGetLin3 = GetStringUnit(strReadText, iTextBufSize);
						if (iChrPnt > iTextBufSize)
						{
							return;
						}
					    ActDataSimRef.ActDataLine[i].ActDataEmt[j].iCol = Convert.ToInt32(strGetLin3);

						strGetLin3 = GetStringUnit(strReadText, iTextBufSize);
						if (iChrPnt > iTextBufSize)
						{
							return;
						}
					    ActDataSimRef.ActDataLine[i].ActDataEmt[j].iRow = Convert.ToInt32(strGetLin3);

						strGetLin3 = GetStringUnit(strReadText, iTextBufSize);
						if (iChrPnt > iTextBufSize)
						{
							return;
						}
					    ActDataSimRef.ActDataLine[i].ActDataEmt[j].iActImage = Convert.ToInt32(strGetLin3);

						strGetLin3 = GetStringUnit(strReadText, iTextBufSize);
						if (iChrPnt > iTextBufSize)
						{
							return;
						}
					    ActDataSimRef.ActDataLine[i].ActDataEmt[j].sKind = Convert.ToInt16(strGetLin3);

						strGetLin3 = GetStringUnit(strReadText, iTextBufSize);
						if (iChrPnt > iTextBufSize)
						{
							return;
						}
					    // Kinds 6 and 7 carry both A and B and then iCode integers.
					    ActDataSimRef.ActDataLine[i].ActDataEmt[j].dConstA = Convert.ToDouble(strGetLin3, CultureInfo.InvariantCulture);

						strGetLin3 = GetStringUnit(strReadText, iTextBufSize);
						if (iChrPnt > iTextBufSize)
						{
							return;
						}
					    ActDataSimRef.ActDataLine[i].ActDataEmt[j].dConstB = Convert.ToDouble(strGetLin3, CultureInfo.InvariantCulture);

					    // iCode must not exceed the 15 iActOpeData slots allocated by
					    // ActDefBufAllClear.
					    for (k = 0; k < iCode; k++)
					    {
						    strGetLin3 = GetStringUnit(strReadText, iTextBufSize);
						    if (iChrPnt > iTextBufSize)
						    {
							    return;
						    }
						    ActDataSimRef.ActDataLine[i].ActDataEmt[j].iActOpeData[k] = Convert.ToInt32(strGetLin3);
					    }
				    }
				    else
				    {
						strGetLin3 = GetStringUnit(strReadText, iTextBufSize);
						if (iChrPnt > iTextBufSize)
						{
							return;
						}
					    ActDataSimRef.ActDataLine[i].ActDataEmt[j].iCol = Convert.ToInt32(strGetLin3);

						strGetLin3 = GetStringUnit(strReadText, iTextBufSize);
						if (iChrPnt > iTextBufSize)
						{
							return;
						}
					    ActDataSimRef.ActDataLine[i].ActDataEmt[j].iRow = Convert.ToInt32(strGetLin3);

						strGetLin3 = GetStringUnit(strReadText, iTextBufSize);
						if (iChrPnt > iTextBufSize)
						{
							return;
						}
					    ActDataSimRef.ActDataLine[i].ActDataEmt[j].iActImage = Convert.ToInt32(strGetLin3);

						strGetLin3 = GetStringUnit(strReadText, iTextBufSize);
						if (iChrPnt > iTextBufSize)
						{
							return;
						}
					    ActDataSimRef.ActDataLine[i].ActDataEmt[j].sKind = Convert.ToInt16(strGetLin3);

					    // Other kinds read the four common fields and then iCode integers. An
					    // iCode of 0 reads nothing more.
					    if (iCode != 0)
					    {
						    for (k = 0; k < iCode; k++)
						    {
							    strGetLin3 = GetStringUnit(strReadText, iTextBufSize);
						        if (iChrPnt > iTextBufSize)
						        {
							        return;
						        }
							    ActDataSimRef.ActDataLine[i].ActDataEmt[j].iActOpeData[k] = Convert.ToInt32(strGetLin3);
						    }
					    }
				    }
			    } // end j loop 定義部品存在分ループ
		    }  // end i ライン数分ループ

		    // マクロに渡すデバイス定義実施
		    for (k = 0; k < 500; k++)
		    {
			    // Twenty output device entries, each made of five fields: kind, device, bit, I/O
			    // name and explanation.
			    for (i = 0; i < 20; i++) 
			    {
				    for (j = 0; j <500; j++)
				    {
						string strGetLin3 = GetStringUnit(strReadText, iTextBufSize);
						if (iChrPnt > iTextBufSize)
						{
							return;
						}
					    // An empty token still advances j, so a blank field is left at its
					    // previous value and the later fields keep their positions.
					    if (strGetLin3 == "") continue;

					    if (j == 0) // 区分
					    {
						    ActDataSimRef.PlcOutDev[i].sDevKnd = Convert.ToInt16(strGetLin3);
					    }
					    else if (j == 1) // デバイス
					    {
						    ActDataSimRef.PlcOutDev[i].iDevNmb = Convert.ToInt32(strGetLin3);	
					    }
					    else if (j == 2) // ビット
					    {
						    ActDataSimRef.PlcOutDev[i].iDevBit = Convert.ToInt32(strGetLin3);	
					    }
					    else if (j == 3) // I/O 名
					    {
						    ActDataSimRef.PlcOutDev[i].strIoName = strGetLin3;	
					    }
					    else if (j == 4) // 説明
					    {
						    ActDataSimRef.PlcOutDev[i].strExplant = strGetLin3;	
							// Pushing j past 500 ends the field loop after the fifth field, and
							// the next entry starts.
							j = 9999;
					    }
				    }
			    }

			    // Same layout for the twenty input device entries. Each of the 500 outer passes
			    // reads again into entries 0 to 19 until the text runs out.
			    for (i = 0; i < 20; i++) 
			    {
				    for (j = 0; j <500; j++)
				    {
						string strGetLin3 = GetStringUnit(strReadText, iTextBufSize); 
						if (iChrPnt > iTextBufSize)
						{
							return;
						}
					    if (strGetLin3 == "") continue;
					    if (j == 0) // 区分
					    {
						    ActDataSimRef.PlcInDev[i].sDevKnd = Convert.ToInt16(strGetLin3);
					    }
					    else if (j == 1) // デバイス
					    {
						    ActDataSimRef.PlcInDev[i].iDevNmb = Convert.ToInt32(strGetLin3);	
					    }
					    else if (j == 2) // ビット
					    {
						    ActDataSimRef.PlcInDev[i].iDevBit = Convert.ToInt32(strGetLin3);	
					    }
					    else if (j == 3) // I/O 名
					    {
						    ActDataSimRef.PlcInDev[i].strIoName = strGetLin3;	
					    }
					    else if (j == 4) // 説明
					    {
						    ActDataSimRef.PlcInDev[i].strExplant = strGetLin3;	
						    j = 9999;
					    }
				    }
			    }
		    }
		}

		/////////////////////////////////////////////////
		//        マクロ参照データ読み込み             //
		/////////////////////////////////////////////////
		public void MacroDefFileRead()
		{
			int k;
			// Loads up to 20 macro definition files numbered 01 to 20. Unlike ActDefFileRead,
			// nothing is cleared here first, so a slot without a file keeps its existing content.
			for (k = 0; k < 20; k++)
			{
				string strFileName;
				int l = k + 1;
				// Same naming as the action files, but with the .mcr extension and a two-digit
				// number.
				strFileName = strProjDirCom + "\\" + strMacroDefFile + l.ToString("00") + ".mcr";
				if (File.Exists(strFileName))
				{
   					System.IO.StreamReader srRead = new System.IO.StreamReader(strFileName,
						System.Text.Encoding.Default);
					string strText = srRead.ReadToEnd();
					srRead.Close();
					// The file text is parsed straight into the matching MacroDefData slot, passed
					// by ref.
					MacroTextToMemory(strText, ref CDataBase.MacroDefData[k]);
				}
			}
		}

		#endregion

	}	// End of Class

}	// End of Namespace
