/*
 * Simulates tank levels for a plant simulator by moving an analog output value over time and
 * switching sensor bits as that value crosses thresholds. TankDataReadProc must run first: it
 * builds the TankEmtExe list of tank blocks and, for graph-driven blocks (sBaseAct 8), loads their
 * value tables and step intervals. Each later call to TankCtrlBlckExe takes one block into the
 * shared TankEmtExeData field and reads its input bits, which can start or stop it. It then runs
 * the linear/polyline or graph helper, updates the sensor switches and stores the block back in
 * the list. The helpers share TankEmtExeData and the dYdelta field; TankCtrlBlckExe uses dYdelta
 * to decide when to advance the block's last-processing time.
 */
using System;
using System.Collections.Generic;

namespace PltSim
{

	/// -----------------------------------------------------------------------------
	/// Class	 : CTankEmt
	/// 
	/// -----------------------------------------------------------------------------
	/// <summary>
	/// タンク制御クラス
	/// タンク制御シミュレーションを実装するクラスです。
	/// </summary>
	/// -----------------------------------------------------------------------------
	public class CTankEmt
	{
		
		/// <summary>
		/// Provides the simulated PLC word memory, internal memory, flag arrays and the current
		/// simulation time (dtNowTime) used by every step.
		/// </summary>
		private CAutoSim AutoSimTank;		// 自動シミュレータ、スレッドにわたり用
		private MainForm MainFormTank;			// メイン画面、スレッドにわたり用
		private CComFunc ComfuncTank;		// 共通関数用クラス、スレッドにわたり用
		private CComnica ComnicaTank;		// 外部インターフェースクラス、スレッドにわたり用
		/// <summary>
		/// Supplies the top address of each device kind, so a device number minus iDevTopAdr[kind -
		/// 1] gives the column in the simulated memory arrays.
		/// </summary>
		private CPlcImg PlcImgTank;			// PLCイメージクラス、スレッドにわたり用
		/// <summary>
		/// Holds one entry per tank block; a block number N from the control data is stored at
		/// index N - 1.
		/// </summary>
		private List<TANK_EMT> TankEmtExe;		// ブロック差分データ（リストのため配列として使用）

		/// <summary>
		/// Working entry for the block being processed in TankCtrlBlckExe; the private helpers read
		/// and change it, and TankCtrlBlckExe writes it back to the list when done. The dYdelta
		/// field below holds the last change computed by a helper; zero means the output did not
		/// move this cycle.
		/// </summary>
		private TANK_EMT TankEmtExeData;
		// タンク制御処理用

		private double dYdelta;			// Y値変化量

		/// -----------------------------------------------------------------------------
		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <remarks>
		/// パラメータの初期化を行います。
		/// </remarks>
		/// <param name="autosim">自動シミュレータ基底クラス</param>
		/// <param name="mainform">メインフォーム</param>
		/// <param name="comfunc">共通関数用クラス</param>
		/// <param name="comnica">外部インターフェースクラス</param>
		/// <param name="plcimg">PLCイメージクラス</param>
		/// -----------------------------------------------------------------------------
		public CTankEmt(CAutoSim autosim, MainForm mainform, CComFunc comfunc, CComnica comnica, CPlcImg plcimg)
		{
			// 本クラスにて使うクラスを入れる
			AutoSimTank = autosim;
			MainFormTank = mainform;
			ComfuncTank = comfunc;
			ComnicaTank = comnica;
			PlcImgTank = plcimg;
			
			// ブロック実行用のパラメータを初期化する
			dYdelta = 0.0;
		}
		
		/// -----------------------------------------------------------------------------
		/// <summary>
		/// タンク制御データファイル toデータメモリ処理を行う
		/// </summary>
		/// <remarks>
		/// タンク制御データファイル toデータメモリ処理
		/// </remarks>
		/// -----------------------------------------------------------------------------
		public void TankDataReadProc()
		{
			int i;
			int iLineNmb; //バイト数=行数*2
			string strDataFile;
			TANK_EMT myTANK_EMT;
			int iTankCtrlNmb;
			DIGITAL_ITM myDIGITAL_ITM;
			ANALOG_ITM myANALOG_ITM;
			char cDp;

			// 各データを各スレッドにわたり使われるように設定する
			TankEmtExe = new List<TANK_EMT>();
			// The list is rebuilt from CDataBase on each call, so per-block runtime state from
			// earlier runs is replaced by the database entries.
			iTankCtrlNmb = CDataBase.iTankCtrlNmb; // 判定回数設定
			for (i = 0; i < iTankCtrlNmb; i++)
			{
				// 各データを取り込む
				TankEmtExe.Add(CDataBase.TankEmt[i]);
				//実際のタンク処理用構造体に差分処理
			}

			// タンクについての処理を行う
			for (i = 0; i < iTankCtrlNmb; i++)
			{
				//                 ＯＲＧＩＮデータ読込サブ
				if (TankEmtExe[i].sBaseAct == 8 && TankEmtExe[i].strDataFileName != "")
				{
					// Only graph-control blocks that name a data file are prepared; the entry is
					// read into a local, updated and written back to the list.
					myTANK_EMT = TankEmtExe[i];
					// GetLineNmb returns the line count and passes the resolved file path out
					// through strDataFile; that path and count then drive VariDataToMemory.
					iLineNmb = ComfuncTank.GetLineNmb(out strDataFile, TankEmtExe[i].strDataFileName);
					ComfuncTank.GetDevInfoFormDevNmb(out myDIGITAL_ITM, out myANALOG_ITM, out cDp, TankEmtExe[i].sOutDevKnd, TankEmtExe[i].iOutDevNmb, TankEmtExe[i].iOutDevBit);
					// The output device's decimal-point setting (sDp) is passed so the file's
					// values load on the same scale as that analog item.
					ComfuncTank.VariDataToMemory(out myTANK_EMT.iVariData, strDataFile, iLineNmb, myANALOG_ITM.sDp);
					myTANK_EMT.iDataQty = iLineNmb;
					// An empty file gives a count of zero, and the step count then falls back to
					// 100 so the playback loop still has a range.
					if (myTANK_EMT.iDataQty == 0)
					{
						myTANK_EMT.iDataQty = 100;
					}
					// The step interval is a two-digit number built from sStepTime and converted
					// to seconds by sUnit (0 s, 1 min, 2 h). Example: sStepTime {1, 5} with sUnit
					// 1 gives 15 * 60 = 900 seconds; any other sUnit leaves iPlaySetp unchanged.
					if (myTANK_EMT.sUnit == 0)
					{
						// 秒としておく
						myTANK_EMT.iPlaySetp = myTANK_EMT.sStepTime[0] * 10 + myTANK_EMT.sStepTime[1];
					}
					else if (myTANK_EMT.sUnit == 1)
					{
						// 分で
						myTANK_EMT.iPlaySetp = (myTANK_EMT.sStepTime[0] * 10 + myTANK_EMT.sStepTime[1]) * 60;
					}
					else if (myTANK_EMT.sUnit == 2)
					{
						// 時間で
						myTANK_EMT.iPlaySetp = (myTANK_EMT.sStepTime[0] * 10 + myTANK_EMT.sStepTime[1]) * 3600;
					}
					// Without this write-back the loaded table, count and interval would stay only
					// in the local.
					TankEmtExe[i] = myTANK_EMT;
				}
			}
			return;
		}
		
		/// -----------------------------------------------------------------------------
		/// <summary>
		/// タンク制御処理を行う
		/// </summary>
		/// <remarks>
		/// タンク制御処理を行う
		/// </remarks>
		/// <param name="CtrlBlck">Dad用制御ブロック差分</param>
		/// -----------------------------------------------------------------------------
		public void TankCtrlBlckExe(ACT_DATA_EMT CtrlBlck)
		{
			// タンク定義のブロック番号をセットする
			int iBlkNo = (int)CtrlBlck.iMacroLinkDev - 1;
			// iMacroLinkDev is a 1-based block number, so 1 selects TankEmtExe[0].
			TankEmtExeData = TankEmtExe[iBlkNo];
			
			// デバイスにより値を設定する
			short sDevKind;
			int iDevNmb, iDevBit1;
			// An input kind of 0 means the input is not set up; the last value is kept in
			// sInputBef1 before reading, so an edge can be detected below.
			if (TankEmtExeData.sInDevKnd1 != 0)
			{
				TankEmtExeData.sInputBef1 = TankEmtExeData.sInput1;
				sDevKind = TankEmtExeData.sInDevKnd1;
				iDevNmb = TankEmtExeData.iInDevNmb1;
				iDevBit1 = TankEmtExeData.iInDevBit1;
				int iOfst = iDevNmb - PlcImgTank.iDevTopAdr[sDevKind - 1];
				// Reads one bit: the word at row kind - 1 and the computed offset, masked with the
				// pattern for iInDevBit1; any set bit gives input 1.
				if ((AutoSimTank.usPlcMemorySim[sDevKind - 1, iOfst] & ComfuncTank.usBitPat[iDevBit1]) != 0)
				{
					TankEmtExeData.sInput1 = 1;
				}
				else
				{
					TankEmtExeData.sInput1 = 0;
				}
			}
			if (TankEmtExeData.sInDevKnd2 != 0)
			{
				TankEmtExeData.sInputBef2 = TankEmtExeData.sInput2;
				sDevKind = TankEmtExeData.sInDevKnd2;
				iDevNmb = TankEmtExeData.iInDevNmb2;
				iDevBit1 = TankEmtExeData.iInDevBit2;
				int iOfst = iDevNmb - PlcImgTank.iDevTopAdr[sDevKind - 1];
				if ((AutoSimTank.usPlcMemorySim[sDevKind - 1, iOfst] & ComfuncTank.usBitPat[iDevBit1]) != 0)
				{
					TankEmtExeData.sInput2 = 1;
				}
				else
				{
					TankEmtExeData.sInput2 = 0;
				}
			}
			// Run処理モードで処理を行う - 
			ushort OutVal;
			DIGITAL_ITM myDIGITAL_ITM;
			ANALOG_ITM myANALOG_ITM;
			char cDp;
			
			if (TankEmtExeData.bRun == false)
			{
				// A stopped block starts only on a rising edge (0 to 1) of either input; a level
				// that stays on does not restart it.
				if ((TankEmtExeData.sInput1 == 1 && TankEmtExeData.sInputBef1 == 0) || (TankEmtExeData.sInput2 == 1 && TankEmtExeData.sInputBef2 == 0))
				{
					// Both times are set to now, so elapsed time since start and time since the
					// last change both begin at zero.
					TankEmtExeData.dtStartTime = AutoSimTank.dtNowTime;
					TankEmtExeData.dtBefProcTime = AutoSimTank.dtNowTime;
					TankEmtExeData.bRun = true;
					// bJustRun makes the graph helper emit its first table value at once; dYdelta
					// is cleared so no stale change carries over.
					TankEmtExeData.bJustRun = true;
					dYdelta = 0.0;
					sDevKind = TankEmtExeData.sOutDevKnd;
					iDevNmb = TankEmtExeData.iOutDevNmb;
					iDevBit1 = TankEmtExeData.iOutDevBit;
					// Device kind 9 is read from internal memory instead of PLC memory.
					if (sDevKind != 9)
					{
						int iOfst = iDevNmb - PlcImgTank.iDevTopAdr[sDevKind - 1];
						OutVal = AutoSimTank.usPlcMemorySim[sDevKind - 1,iOfst];
						ComfuncTank.GetDevInfoFormDevNmb(out myDIGITAL_ITM, out myANALOG_ITM, out cDp, sDevKind, iDevNmb, iDevBit1);
						// Analog type 5 holds BCD in the word, so it is decoded before being
						// reverse-scaled to engineering units with constants A and B.
						if (myANALOG_ITM.sAnalogType == 5)
						{
							OutVal = (ushort)ComfuncTank.BcdToBin(OutVal);
						}
						TankEmtExeData.iOutVal = (int)ComfuncTank.RevScalingWithSight(OutVal, myANALOG_ITM.dConstA, myANALOG_ITM.dConstB);
					}
					else
					{
						// For kind 9 the start value is internal memory row 1 plus dUpB1.
						TankEmtExeData.iOutVal = AutoSimTank.usInMemorySim[1,iDevNmb];
						TankEmtExeData.iOutVal += (int)TankEmtExeData.dUpB1;
					}
					// dOutVal becomes the running value that GetOutVal adds to or subtracts from
					// on each cycle.
					TankEmtExeData.dOutVal = TankEmtExeData.iOutVal;
				}
			}
			else
			{
				// A running block stops here only when it has two inputs and both are off; with
				// one input this branch never clears bRun.
				if (TankEmtExeData.sInputQty == 2)
				{
					if (TankEmtExeData.sInput1 == 0 && TankEmtExeData.sInput2 == 0)
					{
						TankEmtExeData.bRun = false;
					}
				}
			}

			TankEmtExeData.tSpanPass = AutoSimTank.dtNowTime - TankEmtExeData.dtStartTime;
			// sBaseAct 1, 2 and 3 use the time-based line control, 8 uses the data-file graph; any
			// other value moves no output, and dYdelta keeps its prior value.
			switch (TankEmtExeData.sBaseAct)
			{
				case 1: //Up時間制御
				case 2: //Down時間制御
				case 3: //UpDown時間制御
					LineUpDwnCtrlProc();
					break;
				case 8: //グラフ制御
					DataFileUpDwnCtrlProc();
					break;
			}

			// The last-processing time moves only when the output changed, so the next GetOutVal
			// measures the interval from that change; while dYdelta stays zero the interval keeps
			// growing.
			if (dYdelta != 0.0)
			{
				TankEmtExeData.dtBefProcTime = AutoSimTank.dtNowTime;
			}

			// Switches run every cycle, even when the block is stopped, using the current output
			// device value; the block is then stored back in the list.
			SenserSwitchProc();

			// 終了後の後処理
			TankEmtExe[iBlkNo] = TankEmtExeData;
			return;
		}

		/// -----------------------------------------------------------------------------
		/// <summary>
		/// 線形タンク制御処理をする
		/// </summary>
		/// <remarks>
		/// 線形タンク制御処理をする
		/// </remarks>
		/// -----------------------------------------------------------------------------
		private void LineUpDwnCtrlProc()
		{
			// 運転中かどうかを確認
			if (TankEmtExeData.bRun)
			{
			}
			else
			{
				return;
			}
			// Clearing bJustRun here marks that the first running cycle has passed.
			TankEmtExeData.bJustRun = false;
			
			// 現在経過時間を計算
			TankEmtExeData.tSpanPass = AutoSimTank.dtNowTime - TankEmtExeData.dtStartTime;

			// 最初のフロアで用いる処理
			ushort usVal;
			short sDevKind;
			int iDevNmb, iOfst;
			double dBefOut;
			DIGITAL_ITM myDIGITAL_ITM;
			ANALOG_ITM myANALOG_ITM;
			char cDp;
			bool bUpTime = false;
			//アップダウン表示用

			dBefOut = TankEmtExeData.dOutVal;
			// Whole seconds since start pick the polyline segment, while GetOutVal measures the
			// step size from dtBefProcTime.
			TankEmtExeData.dOutVal = GetOutVal(TankEmtExeData, (int)TankEmtExeData.tSpanPass.TotalSeconds, dBefOut, ref bUpTime);
			TankEmtExeData.iOutVal = (int)TankEmtExeData.dOutVal;

			// 加工を行った時のみ、センサスイッチのオン/オフ調整を行いたい（ここは関数化してはいけない・・・センサスイッチOn/OFFする為の調整をしているので）
			if (dBefOut != TankEmtExeData.dOutVal)
			{
				// When the move passes a switch threshold, the value is held at that threshold for
				// this cycle, so SenserSwitchProc sees it exactly.
				TankEmtExeData.dOutVal = SenserSetAdj(TankEmtExeData.dOutVal, dBefOut, bUpTime);
				TankEmtExeData.iOutVal = (int)TankEmtExeData.dOutVal;

				sDevKind = TankEmtExeData.sOutDevKnd;
				// デバイスに設定のみ行う
				if (sDevKind != 9)
				{
					ComfuncTank.GetDevInfoFormDevNmb(out myDIGITAL_ITM, out myANALOG_ITM, out cDp, sDevKind, TankEmtExeData.iOutDevNmb, 99);
					// The engineering value is scaled to the raw word with constants A and B, then
					// BCD-encoded for analog type 5.
					usVal = (ushort)ComfuncTank.ScalingWithSight(TankEmtExeData.iOutVal, myANALOG_ITM.dConstA, myANALOG_ITM.dConstB);
					if (myANALOG_ITM.sAnalogType == 5)
					{
						usVal = (ushort)ComfuncTank.BinToBcd(usVal);
					}
					// Kind 0 has no memory row, so nothing is written; otherwise the word is
					// stored and bit value 2 is set in its flag word.
					if (sDevKind != 0)
					{
						iDevNmb = TankEmtExeData.iOutDevNmb;
						iOfst = iDevNmb - PlcImgTank.iDevTopAdr[sDevKind - 1];
						AutoSimTank.usPlcMemorySim[sDevKind - 1,iOfst] = usVal;
						AutoSimTank.usPlcWordFlgSim[sDevKind - 1,iOfst] |= (ushort)2;
					}
				}
				else
				{
					iDevNmb = TankEmtExeData.iOutDevNmb;
					// Kind 9 outputs go to internal memory row 1 unscaled.
					AutoSimTank.usInMemorySim[1,iDevNmb] = (ushort)TankEmtExeData.iOutVal;
				}
			}
			return;
		}

		/// -----------------------------------------------------------------------------
		/// <summary>
		/// センサ調整値を返す
		/// </summary>
		/// <remarks>
		/// センサ調整値を返す
		/// </remarks>
		/// <param name="dNextInVal">処理後の値</param>
		/// <param name="dBefVal">処理前の値</param>
		/// <param name="bUpTime">上昇時かどうか</param>
		/// <returns>センサ値調整値</returns>
		/// -----------------------------------------------------------------------------
		private double SenserSetAdj(double dNextInVal, double dBefVal, bool bUpTime)
		{
			double dNextVal = dNextInVal;
			// Both values are cut to short before comparison, so thresholds are compared against
			// the integer parts.
			short sNextVal = (short)dNextInVal;
			short sBefVal = (short)dBefVal;
			// At most 20 switch entries are scanned; the first with kind 0 ends the list, and the
			// first threshold found wins, off value checked before on value.
			for (var i = 0; i < 20; i++)
			{
				if (TankEmtExeData.SwitchDev[i].sDevKind == 0)
				{
					// 未入力なら
					break;
				}
				if (bUpTime)
				{
					// Up時
					short sVal = TankEmtExeData.SwitchDev[i].sOffVal;
					// Strictly between: rising from 48 to 53 with sOnVal 50 returns 50. On the
					// next cycle the previous value is 50, so 50 no longer qualifies and the level
					// moves on.
					if (sVal > sBefVal && sVal < sNextVal)
					{
						dNextVal = sVal;
						break;
					}
					sVal = TankEmtExeData.SwitchDev[i].sOnVal;
					if (sVal > sBefVal && sVal < sNextVal)
					{
						dNextVal = sVal;
						break;
					}
				}
				else
				{
					// Dwon時
					short sVal = TankEmtExeData.SwitchDev[i].sOffVal;
					// Falling mirror: from 53 to 48 with sOffVal 50 returns 50.
					if (sVal < sBefVal && sVal > sNextVal)
					{
						dNextVal = sVal;
						break;
					}
					sVal = TankEmtExeData.SwitchDev[i].sOnVal;
					if (sVal < sBefVal && sVal > sNextVal)
					{
						dNextVal = sVal;
						break;
					}
				}
			}

			return dNextVal;
		}

		
		/// -----------------------------------------------------------------------------
		/// <summary>
		/// タンク（線形）の取るべき値を返す
		/// </summary>
		/// <remarks>
		/// タンク（線形）の取るべき値を返す
		/// </remarks>
		/// <param name="TankEmtExeData">Dad用制御ブロック差分</param>
		/// <param name="iSeconds">前フロアから経過した秒数</param>
		/// <param name="dBefOut">直前の処理値</param>
		/// <param name="bUpTime">上昇かどうかを返す</param>
		/// <returns>エンコード値</returns>
		/// -----------------------------------------------------------------------------
		private double GetOutVal(TANK_EMT TankEmtExeData, int iSeconds, double dBefOut, ref bool bUpTime)
		{
			double dOutVal = 0.0;
			bUpTime = true;
			int iChangePoint = 0;
			// The step size comes from time since the last change, not since start, so each cycle
			// adds only the growth for its own interval.
			TimeSpan tSpan = AutoSimTank.dtNowTime - TankEmtExeData.dtBefProcTime;
			// Built from the minutes, seconds and milliseconds parts of the span; 2 s 500 ms gives
			// 2.5.
			double dSeconds = (double)tSpan.Minutes * 60 + (double)tSpan.Seconds + (double)tSpan.Milliseconds / 1000;
			//経過時間


			if (TankEmtExeData.sBaseAct == 1)
			{
				// Up処理なら
				bUpTime = true;
				// Curve type 6 is a single line; otherwise the change point iUpXData[1] is
				// converted to seconds by iUpGrfTimeUnit (1 minutes, 2 hours).
				if (TankEmtExeData.sCurveType == 6)
				{
					// 線形の場合
					dYdelta = TankEmtExeData.dUpA1 * dSeconds + TankEmtExeData.dUpB1;
				}
				else
				{
					// 折れ線の場合
					// 何秒で切り替えるかを算出
					iChangePoint = TankEmtExeData.iUpXData[1];
					if (TankEmtExeData.iUpGrfTimeUnit == 1)
					{
						// 分単位の場合
						iChangePoint *= 60;
					}
					else if (TankEmtExeData.iUpGrfTimeUnit == 2)
					{
						// 時間単位の場合
						iChangePoint *= 3600;
					}
					// Elapsed seconds since start past the change point select the second
					// segment's coefficients A2, B2.
					if (iSeconds > iChangePoint)
					{
						dYdelta = TankEmtExeData.dUpA2 * dSeconds + TankEmtExeData.dUpB2;
					}
					else
					{
						dYdelta = TankEmtExeData.dUpA1 * dSeconds + TankEmtExeData.dUpB1;
					}
				}
				// Example: dUpA1 0.5, dUpB1 0, 2 seconds since the last change and 40 before gives
				// 40 + 1.0 = 41.
				dOutVal = dBefOut + dYdelta;
			}
			else if (TankEmtExeData.sBaseAct == 2)
			{
				// Down処理なら
				bUpTime = false;
				// Down uses the Dwn coefficients and the same change-point rule, and subtracts the
				// delta.
				if (TankEmtExeData.sCurveType == 6)
				{
					// 線形の場合
					dYdelta = TankEmtExeData.dDwnA1 * dSeconds + TankEmtExeData.dDwnB1;
				}
				else
				{
					// 折れ線の場合
					// 何秒で切り替えるかを算出
					iChangePoint = TankEmtExeData.iDwnXData[1];
					if (TankEmtExeData.iDwnGrfTimeUnit == 1)
					{
						// 分単位の場合
						iChangePoint *= 60;
					}
					else if (TankEmtExeData.iDwnGrfTimeUnit == 2)
					{
						// 時間単位の場合
						iChangePoint *= 3600;
					}
					if (iSeconds > iChangePoint)
					{
						dYdelta = TankEmtExeData.dDwnA2 * dSeconds + TankEmtExeData.dDwnB2;
					}
					else
					{
						dYdelta = TankEmtExeData.dDwnA1 * dSeconds + TankEmtExeData.dDwnB1;
					}
				}
				dOutVal = dBefOut - dYdelta;
			}
			else if (TankEmtExeData.sBaseAct == 3)
			{
				// UpDown処理
				if (TankEmtExeData.sInputQty == 1)
				{
					// With one input, sMode 4 rises while input 1 is on; any other mode rises
					// while input 1 is off.
					if (TankEmtExeData.sMode == 4)
					{
						// リバース
						if (TankEmtExeData.sInput1 == 1)
						{
							bUpTime = true;
						}
						else
						{
							bUpTime = false;
						}
					}
					else
					{
						// Up優先
						if (TankEmtExeData.sInput1 == 1)
						{
							bUpTime = false;
						}
						else
						{
							bUpTime = true;
						}
					}
				}
				else
				{
					// With two inputs, input 1 wins over input 2; if neither is on, bUpTime stays
					// true from its default.
					if (TankEmtExeData.sInput1 == 1)
					{
						bUpTime = true;
					}
					else if (TankEmtExeData.sInput2 == 1)
					{
						bUpTime = false;
					}
				}
				// In UpDown mode only the slopes are used; the B offsets are not added.
				if (bUpTime)
				{
					if (TankEmtExeData.sCurveType == 6)
					{
						// 線形の場合
						dYdelta = TankEmtExeData.dUpA1 * dSeconds;
					}
					else
					{
						// 折れ線の場合
						// 何秒で切り替えるかを算出
						iChangePoint = TankEmtExeData.iUpXData[1];
						if (TankEmtExeData.iUpGrfTimeUnit == 1)
						{
							// 分単位の場合
							iChangePoint *= 60;
						}
						else if (TankEmtExeData.iUpGrfTimeUnit == 2)
						{
							// 時間単位の場合
							iChangePoint *= 3600;
						}
						if (iSeconds > iChangePoint)
						{
							dYdelta = TankEmtExeData.dUpA2 * dSeconds;
						}
						else
						{
							dYdelta = TankEmtExeData.dUpA1 * dSeconds;
						}
					}
					dOutVal = dBefOut + dYdelta;
				}
				else
				{
					if (TankEmtExeData.sCurveType == 6)
					{
						// 線形の場合
						dYdelta = TankEmtExeData.dDwnA1 * dSeconds;
					}
					else
					{
						// 折れ線の場合
						// 何秒で切り替えるかを算出
						iChangePoint = TankEmtExeData.iDwnXData[1];
						if (TankEmtExeData.iDwnGrfTimeUnit == 1)
						{
							// 分単位の場合
							iChangePoint *= 60;
						}
						else if (TankEmtExeData.iDwnGrfTimeUnit == 2)
						{
							// 時間単位の場合
							iChangePoint *= 3600;
						}
						if (iSeconds > iChangePoint)
						{
							dYdelta = TankEmtExeData.dDwnA2 * dSeconds;
						}
						else
						{
							dYdelta = TankEmtExeData.dDwnA1 * dSeconds;
						}
					}
					dOutVal = dBefOut - dYdelta;
				}
			}

			// 上下限を調整する（上下限指令が出ていれば）
			if (dOutVal < TankEmtExeData.iLowerLevel)
			{
				// The lower bound always applies, so a down move below iLowerLevel stops there.
				dOutVal = TankEmtExeData.iLowerLevel;
			}
			else if (dOutVal > TankEmtExeData.iUpperLevel && TankEmtExeData.iUpperLevel != 0)
			{
				// An upper level of 0 disables the upper bound.
				dOutVal = TankEmtExeData.iUpperLevel;
			}

			return dOutVal;
		}

		/// -----------------------------------------------------------------------------
		/// <summary>
		/// センサスイッチ処理をする
		/// </summary>
		/// <remarks>
		/// 登録されている各センサスイッチについてオン/オフ処理をする
		/// </remarks>
		/// -----------------------------------------------------------------------------
		private void SenserSwitchProc()
		{
			// Same list rule as SenserSetAdj: up to 20 entries, ending at the first with kind 0.
			for (var i = 0; i < 20; i++)
			{
				if (TankEmtExeData.SwitchDev[i].sDevKind == 0)
				{
					// 未入力なら
					break;
				}
				// Passed by ref so the switch's sBefOut, sDoInhi and start time are saved in
				// TankEmtExeData.
				SenserSwitchOnOff(ref TankEmtExeData.SwitchDev[i]);
			}
		}

		/// -----------------------------------------------------------------------------
		/// <summary>
		/// センサスイッチ処理をする
		/// </summary>
		/// <remarks>
		/// センサスイッチ処理をする
		/// </remarks>
		/// <param name="SenSwitch">スイッチ部設定データ</param>
		/// -----------------------------------------------------------------------------
		private void SenserSwitchOnOff(ref CTRL_BLK_DEV SenSwitch)
		{
			//現在値の取得
			short sDevKind;
			DIGITAL_ITM myDIGITAL_ITM;
			ANALOG_ITM myANALOG_ITM;
			short sOut;
			int iOut, iOfst, iBitPos;
			ushort usVal, usBitData;
			double dVal;
			char cDp;
			
			//   指示計デバイスから引っ張る
			ComfuncTank.GetDevInfoFormDevNmb(out myDIGITAL_ITM, out myANALOG_ITM, out cDp, TankEmtExeData.sOutDevKnd, TankEmtExeData.iOutDevNmb, TankEmtExeData.iOutDevBit);
			// The current value is read back from the output device memory, so it reflects this
			// cycle's writes.
			sDevKind = myANALOG_ITM.sDevKnd;
			if (sDevKind != 9)
			{
				iOfst = myANALOG_ITM.iDevNmb - PlcImgTank.iDevTopAdr[sDevKind - 1];
				usVal = AutoSimTank.usPlcMemorySim[sDevKind - 1, iOfst];
				if (myANALOG_ITM.sAnalogType == 5)
				{
					usVal = (ushort)ComfuncTank.BcdToBin(usVal);
				}
				dVal = ComfuncTank.RevScalingWithSight(usVal, myANALOG_ITM.dConstA, myANALOG_ITM.dConstB);
				// The reverse-scaled value is divided by the item's decimal places and cut to
				// short for comparison with the switch thresholds.
				sOut = (short)ComfuncTank.IntToDoubleDiv((int)dVal, myANALOG_ITM.sDp);
			}
			else
			{
				iOut = (short)AutoSimTank.usInMemorySim[1,myANALOG_ITM.iDevNmb];
				//CPU内部メモリー
				sOut = (short)ComfuncTank.IntToDoubleDiv(iOut, myANALOG_ITM.sDp);
			}

			// The switch device string is parsed into kind, number and bit; usVal keeps the word
			// as it was before this call.
			ComfuncTank.XchgDevStringToInt(SenSwitch.strDevNmb, out sDevKind, out iOut, out iBitPos);
			iOfst = iOut - PlcImgTank.iDevTopAdr[sDevKind - 1];
			usVal = AutoSimTank.usPlcMemorySim[sDevKind - 1, iOfst];
			usBitData = ComfuncTank.usBitPat[iBitPos];
		
			// Different on and off values form a band: with On 20 and Off 80, a value of 50 sets
			// the bit and 90 clears it; bounds are inclusive.
			if (SenSwitch.sOnVal != SenSwitch.sOffVal)
			{
				if (SenSwitch.sOnVal < SenSwitch.sOffVal)
				{
					// OnからOFFの間の時オンにする
					if (sOut >= SenSwitch.sOnVal && sOut <= SenSwitch.sOffVal)
					{
						AutoSimTank.usPlcMemorySim[sDevKind - 1, iOfst] |= usBitData;
					}
					else
					{
						AutoSimTank.usPlcMemorySim[sDevKind - 1, iOfst] &= (ushort)~usBitData;
					}
				}
				else
				{
					// OffからOnの間の時オフにする
					if (sOut >= SenSwitch.sOffVal && sOut <= SenSwitch.sOnVal)
					{
						// When On is above Off, the bit is cleared inside [Off, On] and set
						// outside it.
						AutoSimTank.usPlcMemorySim[sDevKind - 1, iOfst] &= (ushort)~usBitData;
					}
					else
					{
						AutoSimTank.usPlcMemorySim[sDevKind - 1, iOfst] |= usBitData;
					}
				}
			}
			else
			{
				// On,Off値が等しいものは、オンオフ動作のため、オンタイムが0なら
				if (SenSwitch.usOnTime == 0)
				{
					// Equal on/off values with no on-time act as a plain threshold: on at or above
					// the value.
					if (sOut >= SenSwitch.sOnVal)
					{
						AutoSimTank.usPlcMemorySim[sDevKind - 1, iOfst] |= usBitData;
					}
					else
					{
						AutoSimTank.usPlcMemorySim[sDevKind - 1, iOfst] &= (ushort)~usBitData;
					}
				}
				else if ((usVal & usBitData) != 0)
				{
					// オンタイムがあり、動作中なら、、オンタイムがたっていれば
					TimeSpan tSpan = AutoSimTank.dtNowTime - SenSwitch.dtSwStartTime;
					// With an on-time and the bit already on, the bit is cleared once usOnTime
					// seconds have passed since it was set, and sDoInhi is reset to allow a new
					// pulse.
					if (tSpan.TotalSeconds >= SenSwitch.usOnTime)
					{
						AutoSimTank.usPlcMemorySim[sDevKind - 1, iOfst] &= (ushort)~usBitData;
						SenSwitch.sDoInhi = 0;
					}
				}
				else if (SenSwitch.sDoInhi == 0)
				{
					// オンタイムあり、、動作中でないなら
					//上昇時・・・
					if (SenSwitch.sBefOut <= sOut)
					{
						// Rising through the on value (inclusive of both ends) starts a timed
						// pulse; sDoInhi blocks another start until the pulse ends.
						if (SenSwitch.sOnVal >= SenSwitch.sBefOut && SenSwitch.sOnVal <= sOut)
						{
							// オンタイムあり、、上昇時でオン設定値を越えた
							SenSwitch.sDoInhi = 1;
							AutoSimTank.usPlcMemorySim[sDevKind - 1, iOfst] |= usBitData;
							SenSwitch.dtSwStartTime = AutoSimTank.dtNowTime;
						}
						else
						{
							SenSwitch.sDoInhi = 0;
						}
					}
					else
					{
						// ダウン時
						if (SenSwitch.sOffVal >= sOut && SenSwitch.sOffVal <= SenSwitch.sBefOut)
						{
							// オンタイムあり、、下降時でOff値を切った

							SenSwitch.sDoInhi = 1;
							// Falling through the off value also starts a pulse, so the bit is
							// set, not cleared, on the way down.
							AutoSimTank.usPlcMemorySim[sDevKind - 1, iOfst] |= usBitData;
							SenSwitch.dtSwStartTime = AutoSimTank.dtNowTime;
						}
						else
						{
							SenSwitch.sDoInhi = 0;
						}
					}
				}
			}
			// The value is kept for the next call's direction and crossing tests.
			SenSwitch.sBefOut = sOut;

			// Only a bit that actually changed is marked in the bit-operation array.
			if ((usVal & usBitData) != (AutoSimTank.usPlcMemorySim[sDevKind - 1, iOfst] & usBitData))
			{
				AutoSimTank.usPlcBitOpeSim[sDevKind - 1, iOfst] |= usBitData;
			}
			// 実際にデバイスにのみ反映する・・・(外部出力もする）
			// (マクロでセットしたビットは反映されるが他が来たときに反映される）
			return;
		}
		
		/// -----------------------------------------------------------------------------
		/// <summary>
		/// グラフ制御処理を行う
		/// </summary>
		/// <remarks>
		/// グラフ制御処理を行う
		/// </remarks>
		/// -----------------------------------------------------------------------------
		private void DataFileUpDwnCtrlProc()
		{
			// 運転中かどうかを確認
			if (TankEmtExeData.bRun == false)
			{
				return;
			}
			
			//具体的処理・・・一定時間毎にデータを取り出す
			if (TankEmtExeData.bJustRun)
			{
				// [運転中]　最初のサイクルで処理する
				TankEmtExeData.bJustRun = false;
				TankEmtExeData.iNowStep = 0;
				// The first running cycle resets to step 0 and forces output by setting dYdelta to
				// 1.
				dYdelta = 1.0;
			}
			else
			{
				//現在経過時間を確認
				TimeSpan tSpan = AutoSimTank.dtNowTime - TankEmtExeData.dtBefProcTime;
				// A step advances only after iPlaySetp seconds since the last change, so with 900
				// each table value is held at least 900 seconds.
				if (tSpan.TotalSeconds >= TankEmtExeData.iPlaySetp)
				{
					TankEmtExeData.iNowStep++;
					// Past the last step, bRepat restarts from 0; otherwise the last value is
					// held.
					if (TankEmtExeData.iNowStep >= TankEmtExeData.iDataQty)
					{
						// 最後の点
						if (TankEmtExeData.bRepat)
						{
							TankEmtExeData.iNowStep = 0;
						}
						else
						{
							TankEmtExeData.iNowStep = TankEmtExeData.iDataQty - 1;
						}
					}
					dYdelta = 1.0;
				}
				else
				{
					// Zero means no output write this cycle and leaves dtBefProcTime unchanged.
					dYdelta = 0.0;
				}
			}
			
			//出力設定更新処理
			// 最初のフロアで用いる処理
			ushort usVal;
			short sDevKind;
			int iDevNmb, iOfst;
			DIGITAL_ITM myDIGITAL_ITM;
			ANALOG_ITM myANALOG_ITM;
			char cDp;
			if (dYdelta != 0.0)
			{
				// Table values are used directly as the output value.
				TankEmtExeData.iOutVal = TankEmtExeData.iVariData[TankEmtExeData.iNowStep];
				sDevKind = TankEmtExeData.sOutDevKnd;
				// デバイスに設定のみ行う
				if (sDevKind != 9)
				{
					ComfuncTank.GetDevInfoFormDevNmb(out myDIGITAL_ITM, out myANALOG_ITM, out cDp, sDevKind, TankEmtExeData.iOutDevNmb, 99);
					// Only data type 9 is scaled with constants A and B; other types are written
					// as raw words.
					if (TankEmtExeData.sDataType == 9)
					{
						usVal = (ushort)ComfuncTank.ScalingWithSight(TankEmtExeData.iOutVal, myANALOG_ITM.dConstA, myANALOG_ITM.dConstB);
					}
					else
					{
						usVal = (ushort)TankEmtExeData.iOutVal;
					}
					if (myANALOG_ITM.sAnalogType == 5)
					{
						usVal = (ushort)ComfuncTank.BinToBcd(usVal);
					}
					if (sDevKind != 0)
					{
						iDevNmb = TankEmtExeData.iOutDevNmb;
						iOfst = iDevNmb - PlcImgTank.iDevTopAdr[sDevKind - 1];
						AutoSimTank.usPlcMemorySim[sDevKind - 1, iOfst] = usVal;
						AutoSimTank.usPlcWordFlgSim[sDevKind - 1, iOfst] |= (ushort)2;
					}
				}
				else
				{
					// Kind 9 outputs go unscaled to internal memory row 1.
					iDevNmb = TankEmtExeData.iOutDevNmb;
					AutoSimTank.usInMemorySim[1, iDevNmb] = (ushort)TankEmtExeData.iOutVal;
				}
			}
		}
	}
}
