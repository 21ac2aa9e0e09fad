/*
 * Stores shift register control blocks as numbered CSV text files in the project directory, loads
 * them back into the shared database, and provides helpers for increase/decrease control blocks
 * and interface device lookup. Saving formats a record with SaveSftRegCtrlText and writes it. It
 * then records the file name in the CDataBase.CtrlAdmin slot for the block's sequence number, and
 * CtrlAdminFileSave persists that table; deleting undoes both steps. Loading finds the
 * highest-numbered file, parses each file through SftRegTextToMemory and passes the result to
 * CDataBase.SftRegSaveDataBase, filling gaps with cleared records. SftRegTextToMemory and
 * VariDataToMemory share the iChrPnt cursor with GetStringUnit, so each resets it before parsing,
 * and device strings are resolved through GetDevInfo against the CDataBase definition tables.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace PltSim
{
	public partial class CComFunc
	{
		//増減制御ブロック編集領域クリア
		public void EditBuffClear(out TANK_EMT TankEmt)
		{
			// Resets the increase/decrease control block edit buffer and allocates fresh arrays,
			// so the result never shares arrays with an earlier buffer.
			TankEmt.sStepTime = new short[2];
			TankEmt.iUpXData = new int[3];
			TankEmt.iUpYData = new int[3];
			TankEmt.iDwnXData = new int[3];
			TankEmt.iDwnYData = new int[3];
			// The loop below sets the fields of each of the twenty switch device slots, and each
			// start time is set to today rather than DateTime's minimum value.
			TankEmt.SwitchDev = new CTRL_BLK_DEV[20];
			Array.Clear(TankEmt.SwitchDev, 0, 20);
			TankEmt.sCtrlBlkType = 0;
			TankEmt.sBlkSeqNmb = 0;
			TankEmt.sCtrlNmbInBlck = 0;
			TankEmt.strCtrlBlkName = "";
			TankEmt.strCtrlExplant = "";
			TankEmt.sBaseAct = 0;
			TankEmt.sInputQty = 0;
			TankEmt.sMode = 0;
			TankEmt.sInDevKnd1 = 0;
			TankEmt.iInDevNmb1 = 0;
			TankEmt.iInDevBit1 = 0;
			TankEmt.sInDevKnd2 = 0;
			TankEmt.iInDevNmb2 = 0;
			TankEmt.iInDevBit2 = 0;
			TankEmt.sOutDevKnd = 0;
			TankEmt.iOutDevNmb = 0;
			TankEmt.iOutDevBit = 0;
			TankEmt.sCurveType = 0;
			TankEmt.strDataFileName = "";
			TankEmt.sDataType = 0;
			TankEmt.sStepTime[0] = 0;
			TankEmt.sStepTime[1] = 0;
			TankEmt.sUnit = 0;
			TankEmt.bRepat = false;
			var loopTo = 3 - 1;
			for (int i = 0; i <= loopTo; i++)
			{
				TankEmt.iUpXData[i] = 0;
				TankEmt.iUpYData[i] = 0;
				TankEmt.iDwnXData[i] = 0;
				TankEmt.iDwnYData[i] = 0;
			}
			TankEmt.iImgNmb = 0;
			TankEmt.iUpGrfTimeUnit = 0;
			TankEmt.iDwnGrfTimeUnit = 0;
			TankEmt.iUpperLevel = 0;
			TankEmt.iLowerLevel = 0;
			var loopTo1 = 20 - 1;
			for (int i1 = 0; i1 <= loopTo1; i1++)
			{
				TankEmt.SwitchDev[i1].sDevKind = 0;
				TankEmt.SwitchDev[i1].strDevNmb = "";
				TankEmt.SwitchDev[i1].sOnVal = 0;
				TankEmt.SwitchDev[i1].sOffVal = 0;
				TankEmt.SwitchDev[i1].usOnTime = 0;
				TankEmt.SwitchDev[i1].dtSwStartTime = DateTime.Today;
				TankEmt.SwitchDev[i1].sBefOut = 0;
				TankEmt.SwitchDev[i1].sDoInhi = 0;
			}
			TankEmt.sExeTime = 0;
			TankEmt.iVariData = null;
			TankEmt.iDataQty = 0;
			TankEmt.iNowStep = 0;
			TankEmt.iPlaySetp = 1;
			TankEmt.iOutVal = 0;
			TankEmt.dOutVal = 0d;
			TankEmt.sInput1 = 0;
			TankEmt.sInput2 = 0;
			TankEmt.sInputBef1 = 0;
			TankEmt.sInputBef2 = 0;
			TankEmt.dtStartTime = DateTime.Today;
			// Subtracting the start time from itself gives a zero TimeSpan, so elapsed time starts
			// at zero.
			TankEmt.tSpanPass = TankEmt.dtStartTime.Subtract(TankEmt.dtStartTime);
			TankEmt.dtBefProcTime = DateTime.Today;
			TankEmt.bRun = false;
			TankEmt.bJustRun = false;
			TankEmt.dUpA1 = TankEmt.dUpB1 = TankEmt.dUpA2 = TankEmt.dUpB2 = 0d;
			TankEmt.dDwnA1 = TankEmt.dDwnB1 = TankEmt.dDwnA2 = TankEmt.dDwnB2 = 0d;
		}

		//切換レジスタ制御ブロックファイル削除
		public void SftRegCtrlFileDelete(SFTREG_EMT SftRegEmt)
		{
			// Builds the same path as SftRegCtrlFileSave; for example, block number 7 gives
			// strSftRegCtrlFile + "07.csv". File.Delete does not throw when the file is already
			// absent.
			System.IO.File.Delete(strProjDirCom + @"\" + strSftRegCtrlFile + SftRegEmt.sCtrlNmbInBlck.ToString("00") + ".csv");
			// sBlkSeqNmb is 1-based, so the slot at sBlkSeqNmb - 1 is reset, and CtrlAdminFileSave
			// writes the updated table out so the change survives a reload.
			CDataBase.CtrlAdmin[SftRegEmt.sBlkSeqNmb - 1].sCtrlBlkType = 0;
			CDataBase.CtrlAdmin[SftRegEmt.sBlkSeqNmb - 1].sCtrlNmbInBlck = 0;
			CDataBase.CtrlAdmin[SftRegEmt.sBlkSeqNmb - 1].strCtrlBlkFile = "";
			CtrlAdminFileSave();
		}

		//切換レジスタ制御ブロックファイル保存
		public void SftRegCtrlFileSave(SFTREG_EMT SftRegEmt)
		{
			// The whole record is built in memory and written in one go; with append set to false,
			// any earlier file of that number is overwritten, and the text is encoded in
			// shift_jis.
			string strSaveText = SaveSftRegCtrlText(SftRegEmt);
			var wrt = new StreamWriter(strProjDirCom + @"\" + strSftRegCtrlFile + SftRegEmt.sCtrlNmbInBlck.ToString("00") + ".csv", false, Encoding.GetEncoding("shift_jis"));
			wrt.Write(strSaveText);
			wrt.Close();
			// The admin slot keeps only the file name without the directory, which is the same
			// name the delete path rebuilds.
			string strCtrlBlkFileName = strSftRegCtrlFile + SftRegEmt.sCtrlNmbInBlck.ToString("00") + ".csv";
			CDataBase.CtrlAdmin[SftRegEmt.sBlkSeqNmb - 1].sCtrlBlkType = SftRegEmt.sCtrlBlkType;
			CDataBase.CtrlAdmin[SftRegEmt.sBlkSeqNmb - 1].sCtrlNmbInBlck = SftRegEmt.sCtrlNmbInBlck;
			CDataBase.CtrlAdmin[SftRegEmt.sBlkSeqNmb - 1].strCtrlBlkFile = strCtrlBlkFileName;
			// The admin table is persisted only after the file write, so the saved table points at
			// a file that exists.
			CtrlAdminFileSave();
		}

		//切換レジスタ制御ブロック用文字列編集
		private string SaveSftRegCtrlText(SFTREG_EMT SftRegEmt)
		{
			string SaveSftRegCtrlText = default;
			// Record layout, one item per line: "type,seq,number", then name, then memo, then
			// "shift qty,move time,image". These are followed by 52 Ari_SwDev, 50 Haisytsu_SwDev,
			// 52 PutDataOutDev and 50 OutMechaDev lines of "kind,device", 208 lines in all.
			// SftRegTextToMemory reads them back in exactly this order, so the two methods must
			// change together.
			SaveSftRegCtrlText = SftRegEmt.sCtrlBlkType.ToString() + "," + SftRegEmt.sBlkSeqNmb.ToString() + "," + SftRegEmt.sCtrlNmbInBlck.ToString() + "\n";
			string strName;
			string strMemo;
			// An empty name or memo is written as "_", so neither line is left blank.
			if (SftRegEmt.strCtrlBlkName == "")
				strName = "_";
			else
				strName = SftRegEmt.strCtrlBlkName;
			if (SftRegEmt.strCtrlExplant == "")
				strMemo = "_";
			else
				strMemo = SftRegEmt.strCtrlExplant;
			SaveSftRegCtrlText = SaveSftRegCtrlText + strName + "\n" + strMemo + "\n";
			SaveSftRegCtrlText = SaveSftRegCtrlText + SftRegEmt.iShiftQty.ToString() + "," + SftRegEmt.iMoveTime.ToString() + "," + SftRegEmt.iImgNmb.ToString() + "\n";
			for (int i = 0; i < 52; i++)
			{
				// A null or empty device number is written as "_", which the reader turns back
				// into an empty string. The loop bounds must match the array sizes allocated in
				// SftRegEditBuffClear.
				if (SftRegEmt.Ari_SwDev[i].strDevNmb == "" | SftRegEmt.Ari_SwDev[i].strDevNmb is null)
					strName = "_";
				else
					strName = SftRegEmt.Ari_SwDev[i].strDevNmb;
				SaveSftRegCtrlText = SaveSftRegCtrlText + SftRegEmt.Ari_SwDev[i].sDevKind.ToString() + "," + strName + "\n";
			}
			for (int i1 = 0; i1 < 50; i1++)
			{
				if (SftRegEmt.Haisytsu_SwDev[i1].strDevNmb == "" | SftRegEmt.Haisytsu_SwDev[i1].strDevNmb is null)
					strName = "_";
				else
					strName = SftRegEmt.Haisytsu_SwDev[i1].strDevNmb;
				SaveSftRegCtrlText = SaveSftRegCtrlText + SftRegEmt.Haisytsu_SwDev[i1].sDevKind.ToString() + "," + strName + "\n";
			}
			for (int i2 = 0; i2 < 52; i2++)
			{
				if (SftRegEmt.PutDataOutDev[i2].strDevNmb == "" | SftRegEmt.PutDataOutDev[i2].strDevNmb is null)
					strName = "_";
				else
					strName = SftRegEmt.PutDataOutDev[i2].strDevNmb;
				SaveSftRegCtrlText = SaveSftRegCtrlText + SftRegEmt.PutDataOutDev[i2].sDevKind.ToString() + "," + strName + "\n";
			}
			for (int i3 = 0; i3 < 50; i3++)
			{
				if (SftRegEmt.OutMechaDev[i3].strDevNmb == "" | SftRegEmt.OutMechaDev[i3].strDevNmb is null)
					strName = "_";
				else
					strName = SftRegEmt.OutMechaDev[i3].strDevNmb;
				SaveSftRegCtrlText = SaveSftRegCtrlText + SftRegEmt.OutMechaDev[i3].sDevKind.ToString() + "," + strName + "\n";
			}
			return SaveSftRegCtrlText;
		}

		//ファイルの読み込み
		private void SftRegCtrlFileRead()
		{
			string strFileName;
			string strSrcText;

			int iLastBlk = 0;
			// Scans down from 50 for the highest-numbered existing file. For example, with only 01
			// and 03 present, iLastBlk becomes 3; with none present it stays 0 and nothing is
			// loaded.
			for (int i = 50; i >= 1; i -= 1)
			{
				strFileName = strProjDirCom + @"\" + strSftRegCtrlFile + i.ToString("00") + ".csv";
				if (System.IO.File.Exists(strFileName))
				{
					iLastBlk = i;
					break;
				}
			}

			// Every number from 1 to iLastBlk gets a database entry: existing files are parsed,
			// and a gap such as 02 in the example gets a cleared record that carries only its
			// number.
			for (int i = 1; i <= iLastBlk; i++)
			{
				strFileName = strProjDirCom + @"\" + strSftRegCtrlFile + i.ToString("00") + ".csv";
				SFTREG_EMT SftRegEmt;
				if (System.IO.File.Exists(strFileName))
				{
					var sr = new StreamReader(strFileName, Encoding.Default);
					strSrcText = sr.ReadToEnd();
					sr.Close();
					SftRegTextToMemory(strSrcText, out SftRegEmt);
					CDataBase.SftRegSaveDataBase(SftRegEmt);
				}
				else
				{
					SftRegEditBuffClear(out SftRegEmt);
					SftRegEmt.sCtrlNmbInBlck = (short)i;
					CDataBase.SftRegSaveDataBase(SftRegEmt);
				}
			}
		}

		//切換レジスタ制御ブロック用文字列の解析
		private void SftRegTextToMemory(string strText, out SFTREG_EMT SftRegEmtData)
		{
			// Clearing first means that any early return below leaves the unread fields at their
			// cleared values.
			SftRegEditBuffClear(out SftRegEmtData);
			int iLength = strText.Length;
			// iChrPnt is a field shared with GetStringUnit, so it must be reset for each new text.
			// A value past iLength after a call means the text ran out, and the parse ends with
			// whatever has been read so far.
			iChrPnt = 0;
			string buf = GetStringUnit(strText, iLength);
			if (iChrPnt > iLength)
				return;
			// Convert.ToInt16 throws FormatException on non-numeric text and OverflowException
			// outside -32768 to 32767, and the exception propagates to the caller of the load.
			SftRegEmtData.sCtrlBlkType = System.Convert.ToInt16(buf);

			buf = GetStringUnit(strText, iLength);
			if (iChrPnt > iLength)
				return;
			SftRegEmtData.sBlkSeqNmb = System.Convert.ToInt16(buf);

			buf = GetStringUnit(strText, iLength);
			if (iChrPnt > iLength)
				return;
			SftRegEmtData.sCtrlNmbInBlck = System.Convert.ToInt16(buf);
			buf = GetStringUnit(strText, iLength);
			if (iChrPnt > iLength)
				return;
			SftRegEmtData.strCtrlBlkName = buf;
			buf = GetStringUnit(strText, iLength);
			if (iChrPnt > iLength)
				return;
			SftRegEmtData.strCtrlExplant = buf;
			buf = GetStringUnit(strText, iLength);
			if (iChrPnt > iLength)
				return;
			SftRegEmtData.iShiftQty = System.Convert.ToInt32(buf);
			buf = GetStringUnit(strText, iLength);
			if (iChrPnt > iLength)
				return;
			SftRegEmtData.iMoveTime = System.Convert.ToInt32(buf);
			buf = GetStringUnit(strText, iLength);
			if (iChrPnt > iLength)
				return;
			SftRegEmtData.iImgNmb = System.Convert.ToInt32(buf);
			for (int i = 0; i < 52; i++)
			{
				buf = GetStringUnit(strText, iLength);
				if (iChrPnt > iLength)
					return;
				SftRegEmtData.Ari_SwDev[i].sDevKind = System.Convert.ToInt16(buf);
				buf = GetStringUnit(strText, iLength);
				if (iChrPnt > iLength)
					return;
				// "_" is the placeholder SaveSftRegCtrlText writes for an empty device number.
				if (buf == "_")
					buf = "";
				SftRegEmtData.Ari_SwDev[i].strDevNmb = buf;
			}
			for (int i1 = 0; i1 < 50; i1++)
			{
				buf = GetStringUnit(strText, iLength);
				if (iChrPnt > iLength)
					return;
				SftRegEmtData.Haisytsu_SwDev[i1].sDevKind = System.Convert.ToInt16(buf);
				buf = GetStringUnit(strText, iLength);
				if (iChrPnt > iLength)
					return;
				if (buf == "_")
					buf = "";
				SftRegEmtData.Haisytsu_SwDev[i1].strDevNmb = buf;
			}
			for (int i2 = 0; i2 < 52; i2++)
			{
				buf = GetStringUnit(strText, iLength);
				if (iChrPnt > iLength)
					return;
				SftRegEmtData.PutDataOutDev[i2].sDevKind = System.Convert.ToInt16(buf);
				buf = GetStringUnit(strText, iLength);
				if (iChrPnt > iLength)
					return;
				if (buf == "_")
					buf = "";
				SftRegEmtData.PutDataOutDev[i2].strDevNmb = buf;
			}
			for (int i3 = 0; i3 < 50; i3++)
			{
				buf = GetStringUnit(strText, iLength);
				if (iChrPnt > iLength)
					return;
				SftRegEmtData.OutMechaDev[i3].sDevKind = System.Convert.ToInt16(buf);
				buf = GetStringUnit(strText, iLength);
				if (iChrPnt > iLength)
					return;
				if (buf == "_")
					buf = "";
				SftRegEmtData.OutMechaDev[i3].strDevNmb = buf;
			}

			// After all fields are read, each non-empty device string is resolved to a device
			// number and bit. A string that matches no definition leaves both at 0, because
			// GetDevInfo returns cleared items in that case.
			DIGITAL_ITM DgtlItm;
			ANALOG_ITM AngItm;
			for (int i4 = 0; i4 < 52; i4++)
			{
				if (SftRegEmtData.Ari_SwDev[i4].strDevNmb != "")
				{
					GetDevInfo(out DgtlItm, out AngItm, SftRegEmtData.Ari_SwDev[i4].strDevNmb);
					SftRegEmtData.Ari_SwDev[i4].iDevNmb = DgtlItm.iDevNmb;
					SftRegEmtData.Ari_SwDev[i4].iDevBit = DgtlItm.iDevBit;
				}
			}
			for (int i5 = 0; i5 < 50; i5++)
			{
				if (SftRegEmtData.Haisytsu_SwDev[i5].strDevNmb != "")
				{
					GetDevInfo(out DgtlItm, out AngItm, SftRegEmtData.Haisytsu_SwDev[i5].strDevNmb);
					SftRegEmtData.Haisytsu_SwDev[i5].iDevNmb = DgtlItm.iDevNmb;
					SftRegEmtData.Haisytsu_SwDev[i5].iDevBit = DgtlItm.iDevBit;
				}
			}
			for (int i6 = 0; i6 < 52; i6++)
			{
				if (SftRegEmtData.PutDataOutDev[i6].strDevNmb != "")
				{
					GetDevInfo(out DgtlItm, out AngItm, SftRegEmtData.PutDataOutDev[i6].strDevNmb);
					// Unlike the other three lists, PutDataOutDev takes its number and bit from
					// the analog result, so a digital device here resolves to 0 and 0.
					SftRegEmtData.PutDataOutDev[i6].iDevNmb = AngItm.iDevNmb;
					SftRegEmtData.PutDataOutDev[i6].iDevBit = AngItm.iDevBit;
				}
			}
			for (int i7 = 0; i7 < 50; i7++)
			{
				if (SftRegEmtData.OutMechaDev[i7].strDevNmb != "")
				{
					GetDevInfo(out DgtlItm, out AngItm, SftRegEmtData.OutMechaDev[i7].strDevNmb);
					SftRegEmtData.OutMechaDev[i7].iDevNmb = DgtlItm.iDevNmb;
					SftRegEmtData.OutMechaDev[i7].iDevBit = DgtlItm.iDevBit;
				}
			}
		}

		/// <summary>
		/// The sizes 52, 50, 52 and 50 set how many device entries the save and parse loops walk,
		/// so changing a size means changing the matching loop bounds too.
		/// </summary>
		public void SftRegEditBuffClear(out SFTREG_EMT SftRegEdit)
		{
			SftRegEdit.sCtrlBlkType = 0;
			SftRegEdit.sBlkSeqNmb = 0;
			SftRegEdit.sCtrlNmbInBlck = 0;
			SftRegEdit.strCtrlBlkName = "";
			SftRegEdit.strCtrlExplant = "";
			SftRegEdit.iShiftQty = 0;
			SftRegEdit.iMoveTime = 0;
			SftRegEdit.iImgNmb = 0;
			SftRegEdit.Ari_SwDev = new CTRLBLK_INOUT_DEV[52];
			SftRegEdit.Haisytsu_SwDev = new CTRLBLK_INOUT_DEV[50];
			SftRegEdit.PutDataOutDev = new CTRLBLK_INOUT_DEV[52];
			SftRegEdit.OutMechaDev = new CTRLBLK_INOUT_DEV[50];
			Array.Clear(SftRegEdit.Ari_SwDev, 0, 52);
			Array.Clear(SftRegEdit.Haisytsu_SwDev, 0, 50);
			Array.Clear(SftRegEdit.PutDataOutDev, 0, 52);
			Array.Clear(SftRegEdit.OutMechaDev, 0, 50);
			SftRegEdit.usOutMechaDevBef = new UInt16[50];
			Array.Clear(SftRegEdit.usOutMechaDevBef, 0, 50);
			SftRegEdit.sSideOutMemo = new short[50];
			Array.Clear(SftRegEdit.sSideOutMemo, 0, 50);
			SftRegEdit.sExeTime = 0;
			SftRegEdit.dtBefExeTime = DateTime.Today;
			SftRegEdit.iOneMoveTime = 0;
			SftRegEdit.iOneMoveTime3 = 0;
			SftRegEdit.iOneMoveTime4 = 0;
			SftRegEdit.sShiftRegBody = new short[52];
			SftRegEdit.usPutOnData = new UInt16[52];
			Array.Clear(SftRegEdit.sShiftRegBody, 0, 52);
			Array.Clear(SftRegEdit.usPutOnData, 0, 52);
			SftRegEdit.iCountTime = 0;
			SftRegEdit.iCtrlStge = 0;
			SftRegEdit.sStart = 0;
			SftRegEdit.usBefAri_0Sw = 0;
		}

		//増減制御の入出力傾きと定数を算定
		public void SetGrfCurveConst(ref TANK_EMT TankEmt, short sDp)
		{
			// Works on copies of the three points, so converting X to seconds does not change the
			// stored graph data.
			int[] iUdX = new int[3];
			int[] iDdX = new int[3];
			int[] iUdY = new int[3];
			int[] iDdY = new int[3];
			double[] dUdY = new double[3];
			double[] dDdY = new double[3];

			Array.Copy(TankEmt.iUpXData, iUdX, 3);
			Array.Copy(TankEmt.iDwnXData, iDdX, 3);
			Array.Copy(TankEmt.iUpYData, iUdY, 3);
			Array.Copy(TankEmt.iDwnYData, iDdY, 3);

			//	X座標データを秒に変換

			if (TankEmt.iUpGrfTimeUnit == 1)
			{
				// Unit 1 scales minutes to seconds and unit 2 scales hours to seconds; any other
				// unit leaves X unchanged. For example, unit 1 turns {0, 2, 5} into {0, 120, 300}.
				for (int i = 0; i < 3; i++)
					iUdX[i] *= 60;
			}
			else if (TankEmt.iUpGrfTimeUnit == 2)
			{
				for (int i = 0; i < 3; i++)
					iUdX[i] *= 3600;
			}
			if (TankEmt.iDwnGrfTimeUnit == 1)
			{
				for (int i = 0; i < 3; i++)
					iDdX[i] *= 60;
			}
			else if (TankEmt.iDwnGrfTimeUnit == 2)
			{
				for (int i = 0; i < 3; i++)
					iDdX[i] *= 3600;
			}
			//	Y座標データを実数に変換
			for (int i = 0; i < 3; i++)
			{
				dUdY[i] = iUdY[i];
				dDdY[i] = iDdY[i];
			}

			// sBaseAct 1 computes only the rising constants, 2 only the falling ones, and 3 both;
			// any other value leaves all constants unchanged.
			if (TankEmt.sBaseAct == 1 | TankEmt.sBaseAct == 3)
			{
				//	上昇形成
				if (TankEmt.sCurveType == 6)
				{
					//	ヒステリシスタイプ
					TankEmt.dUpA1 = (dUdY[2] - dUdY[0]) / ((double)iUdX[2] - (double)iUdX[0]);
					// Curve type 6 uses one straight line from point 0 to point 2 with intercept
					// y0, ignores point 1, and copies that intercept into dUpB2.
					TankEmt.dUpB1 = dUdY[0];
					TankEmt.dUpB2 = TankEmt.dUpB1;
				}
				else
				{
					//	２折れ線タイプ
					TankEmt.dUpA1 = (dUdY[1] - dUdY[0]) / ((double)iUdX[1] - (double)iUdX[0]);
					// Two segments: A1 is the slope from point 0 to point 1 with intercept y0, and
					// A2 is the slope from point 1 to point 2. For example, X {0, 120, 300} and Y
					// {0, 40, 100} give A1 = 40/120 ≈ 0.333 and A2 = 60/180 ≈ 0.333. Equal X
					// values make these double divisions produce Infinity or NaN rather than
					// throw.
					TankEmt.dUpB1 = dUdY[0];
					TankEmt.dUpA2 = (dUdY[2] - dUdY[1]) / ((double)iUdX[2] - (double)iUdX[1]);
					TankEmt.dUpB2 = 0;
				}
			}
			if (TankEmt.sBaseAct == 2 | TankEmt.sBaseAct == 3)
			{
				//	下降形成
				if (TankEmt.sCurveType == 6)
				{
					//	ヒステリシスタイプ
					TankEmt.dDwnA1 = (dDdY[2] - dDdY[0]) / ((double)iDdX[2] - (double)iDdX[0]);
					// The intercept is y2 minus the span times the slope, which works out to y0.
					// For example, X {0, 60, 120} and Y {100, 50, 0} give A1 = -100/120 ≈ -0.833
					// and B1 = 0 - 120 × -0.833 = 100.
					TankEmt.dDwnB1 = dDdY[2] - ((double)iDdX[2] - (double)iDdX[0]) * TankEmt.dDwnA1;
					TankEmt.dDwnB2 = TankEmt.dDwnB1;
				}
				else
				{
					//	２折れ線タイプ
					TankEmt.dDwnA1 = (dDdY[2] - dDdY[1]) / ((double)iDdX[2] - (double)iDdX[1]);
					// For the falling two-segment curve, A1 is the later slope from point 1 to
					// point 2 with B1 = 0. A2 is the earlier slope from point 0 to point 1, and B2
					// is y1 minus its span times A2, which again equals y0.
					TankEmt.dDwnB1 = 0;
					TankEmt.dDwnA2 = (dDdY[1] - dDdY[0]) / ((double)iDdX[1] - (double)iDdX[0]);
					TankEmt.dDwnB2 = dDdY[1] - ((double)iDdX[1] - (double)iDdX[0]) * TankEmt.dDwnA2;
				}
			}
		}

		//インターフェイスデバイス情報の分解
		public void GetDevInfo(out DIGITAL_ITM DgtlItm, out ANALOG_ITM AngItm, string strDevNmb)
		{
			short sDevKnd;
			int iDevNmb;
			int iDevBit;
			// Splits the device string into kind, number and bit, then looks these up; the in/out
			// direction the lookup reports is discarded here.
			XchgDevStringToInt(strDevNmb, out sDevKnd, out iDevNmb, out iDevBit);
			char cInOut;
			GetDevInfoFormDevNmb(out DgtlItm, out AngItm, out cInOut, sDevKnd, iDevNmb, iDevBit);
		}

		//感知記号、デバイス番号、ビット番号からインターフェイス情報の取り出し
		public void GetDevInfoFormDevNmb(out DIGITAL_ITM DgtlItm, out ANALOG_ITM AngItm, out char cInOut, short sDevKnd, int iDevNmb, int iDevBit)
		{
			// Both items start cleared with direction 'I', so a kind of zero or below, or a number
			// and bit that match no definition, returns empty items marked as input.
			ClearDgtl(out DgtlItm);
			ClearAng(out AngItm);
			cInOut = 'I';
			if (sDevKnd <= 0)
				return;

			//制御タイトルと変動弁デバイス
			if (sDevKnd == 8)
			{
				// Kind 8 reads row 0 of the inner device table as a digital output, using iDevNmb
				// directly as the column index, so the number must lie within that table.
				DgtlItm.strDgDevNmb = CDataBase.InnerDev_Def[0, iDevNmb].strInnDevNmb;
				DgtlItm.strDigitalName = CDataBase.InnerDev_Def[0, iDevNmb].strInnDevName;
				DgtlItm.sDevKnd = sDevKnd;
				DgtlItm.iDevNmb = iDevNmb;
				DgtlItm.iDevBit = iDevBit;
				cInOut = 'O';
			}
			//	制御テキスト表示デバイス
			else if (sDevKnd == 9)
			{
				// Kind 9 reads row 1 as an analog output of type 4; dConstA is the reciprocal of
				// DcPtFact for the item's decimal places, and dConstB is 0.
				AngItm.strAngDevNmb = CDataBase.InnerDev_Def[1, iDevNmb].strInnDevNmb;
				AngItm.strAnalogName = CDataBase.InnerDev_Def[1, iDevNmb].strInnDevName;
				AngItm.strUnit = CDataBase.InnerDev_Def[1, iDevNmb].strUnit;
				AngItm.sDp = CDataBase.InnerDev_Def[1, iDevNmb].sDp;
				AngItm.sDevKnd = sDevKnd;
				AngItm.iDevNmb = iDevNmb;
				AngItm.iDevBit = iDevBit;
				AngItm.dConstA = 1 / (double)DcPtFact(AngItm.sDp);
				AngItm.dConstB = 0;
				cInOut = 'O';
				AngItm.sAnalogType = 4;
			}
			//	通常の I/O インターフェイスデバイス
			else
			{
				// Other kinds index row sDevKnd - 1 and search digital inputs, then digital
				// outputs, then analog inputs, then analog outputs. The first entry whose number
				// and bit both match is copied whole and ends the search, so a match in an earlier
				// table hides any later one.
				for (int i = 0; i < CDataBase.iDgtInDefMax; i++)
				{
					if (CDataBase.DgtIn_Def[sDevKnd - 1, i].iDevNmb == iDevNmb & CDataBase.DgtIn_Def[sDevKnd - 1, i].iDevBit == iDevBit)
					{
						DgtlItm = CDataBase.DgtIn_Def[sDevKnd - 1, i];
						cInOut = 'I';
						return;
					}
				}
				for (int i = 0; i < CDataBase.iDgtOutDefMax; i++)
				{
					if (CDataBase.DgtOut_Def[sDevKnd - 1, i].iDevNmb == iDevNmb & CDataBase.DgtOut_Def[sDevKnd - 1, i].iDevBit == iDevBit)
					{
						DgtlItm = CDataBase.DgtOut_Def[sDevKnd - 1, i];
						cInOut = 'O';
						return;
					}
				}
				for (int i = 0; i < CDataBase.iAngInDefMax; i++)
				{
					if (CDataBase.AngIn_Def[sDevKnd - 1, i].iDevNmb == iDevNmb & CDataBase.AngIn_Def[sDevKnd - 1, i].iDevBit == iDevBit)
					{
						AngItm = CDataBase.AngIn_Def[sDevKnd - 1, i];
						cInOut = 'I';
						return;
					}
				}
				for (int i = 0; i < CDataBase.iAngOutDefMax; i++)
				{
					if (CDataBase.AngOut_Def[sDevKnd - 1, i].iDevNmb == iDevNmb & CDataBase.AngOut_Def[sDevKnd - 1, i].iDevBit == iDevBit)
					{
						AngItm = CDataBase.AngOut_Def[sDevKnd - 1, i];
						cInOut = 'O';
						return;
					}
				}
			}
		}

		//デジタルインターフェイスデバイスの構造体クリア
		private void ClearDgtl(out DIGITAL_ITM DgtlItm)
		{
			// These zero and empty values are what callers receive when a lookup finds nothing.
			DgtlItm.sDevKnd = 0;
			DgtlItm.strDgDevNmb = "";
			DgtlItm.strDigitalName = "";
			DgtlItm.strDgTagName = "";
			DgtlItm.sGrpNmb = 0;
			DgtlItm.strProperty = "";
			DgtlItm.iImgNmb = 0;
			DgtlItm.sDigitalType = 0;
			DgtlItm.sActType = 0;
			DgtlItm.sCuplNmb = 0;
			DgtlItm.iYob1 = DgtlItm.iYob2 = DgtlItm.iYob3 = DgtlItm.iYob4 = DgtlItm.iYob5 = 0;
			DgtlItm.iDevNmb = DgtlItm.iDevBit = 0;
			DgtlItm.usBitPat = 0;
		}

		//アナログインターフェイスの構造体クリア
		private void ClearAng(out ANALOG_ITM AngItm)
		{
			AngItm.sDevKnd = 0;
			AngItm.strAngDevNmb = "";
			AngItm.strAnalogName = "";
			AngItm.strAngTagName = "";
			AngItm.sGrpNmb = 0;
			AngItm.strProperty = "";
			AngItm.iImgNmb = 0;
			AngItm.sAnalogType = 0;
			AngItm.sDp = 0;
			AngItm.strUnit = "";
			AngItm.iScaleX1 = AngItm.iScaleX2 = AngItm.iScaleY1 = AngItm.iScaleY2 = 0;
			AngItm.iMaxVal = AngItm.iMinVal = 0;
			AngItm.iYob1 = AngItm.iYob2 = AngItm.iYob3 = AngItm.iYob4 = AngItm.iYob5 = 0;
			AngItm.iDevNmb = AngItm.iDevBit = 0;
			AngItm.dConstA = AngItm.dConstB = 0;
		}

		//	テキストファイルの行数を求める
		public int GetLineNmb(out string strDataText, string strFileName)
		{
			int iRtn = 0;
			strDataText = "";
			// A missing file shows an error box and returns 0 with empty text. A count of 0 passed
			// to VariDataToMemory makes it allocate NO_FILE_QTY zeros.
			if (!System.IO.File.Exists(strFileName))
			{
				MessageBox.Show("増減制御ブロックのデータファイルがありません。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return iRtn;
			}

			var sr = new StreamReader(strFileName, Encoding.Default);
			strDataText = sr.ReadToEnd();
			sr.Close();
			int iLength = strDataText.Length;
			// Counts only '\n', so a last line without a trailing newline is not counted:
			// "1\n2\n3" gives 2, while "1\n2\n3\n" gives 3.
			for (int i = 0; i < iLength; i++)
			{
				if (strDataText[i] == '\n')
					iRtn += 1;
			}

			return iRtn;
		}

		//可変形成データファイルのメモリへの取り出し
		public void VariDataToMemory(out int[] iVariDataAr, string strDataText, int iQty, short sDp)
		{
			// With no count, a zero-filled array of NO_FILE_QTY entries is returned instead of a
			// null or empty array.
			if (iQty == 0)
			{
				iQty = NO_FILE_QTY;
				iVariDataAr = new int[iQty];
				Array.Clear(iVariDataAr, 0, iQty);
				return;
			}
			iVariDataAr = new int[iQty];
			Array.Clear(iVariDataAr, 0, iQty);

			int iLength = strDataText.Length;
			// Resets the shared cursor used by GetStringUnit; if the text runs out early, the loop
			// stops and the remaining entries stay 0.
			iChrPnt = 0;
			for (int i = 0; i < iQty; i++)
			{
				string buf = GetStringUnit(strDataText, iLength);
				if (iChrPnt > iLength)
					break;
				// Each value is parsed as a double in the current culture, scaled by
				// DcPtFact(sDp), and truncated toward zero by the int cast. For example, a factor
				// of 10 turns "12.34" into 123 and "-1.25" into -12.
				double dNumber = Convert.ToDouble(buf);
				int iPtFact = DcPtFact(sDp);
				iVariDataAr[i] = (int)(dNumber * iPtFact);
			}
		}

		public string DevNameOrgan(string strDevName)
		{
			// Cuts the name at the first ".99" and drops everything after it, so "AB.991" becomes
			// "AB"; a name without ".99" is returned unchanged, and a null name throws on IndexOf.
			string strRet = strDevName;
			int iPst = strDevName.IndexOf(".99");
			if (iPst != -1)
				strRet = strDevName.Remove(iPst);
			return strRet;
		}
	}
}
