/*
 * Keeps a fixed 50-slot ring of queued PLC commands plus a 1501-slot ring of write-device entries,
 * and dispatches each communication cycle to one of four protocol handlers chosen by the maker and
 * link settings in CComFunc.EnvSet. Producers call ComiCmdRegs to queue commands. The protocol
 * side drains them through ReadComiReq, and JudComiBlank and JudWriteComnd inspect the queue
 * without consuming it. ComiDefMake rebuilds the 70-entry ComiDef table from the configured input
 * and output address ranges, merging output ranges that overlap, then sets each entry's access
 * type for the selected maker. The restart flags make ComnicaExe idle while the definition is
 * being changed.
 */
using System;
using System.Threading;
using System.Windows.Forms;

namespace PltSim
{
	//-----------------------------------------
	/// <summary>
	/// 通信処理クラス
	/// </summary>
	//-----------------------------------------
	public class CComnica
	{
		//-----------------------------------------
		//--- コンストラクタ
		//-----------------------------------------
		public CComnica(MainForm mainform, DebugForm debugform, CPlcImg plcimg, CComFunc comfunc)
		{
			//--------------------
			//--- PLCアクセスクラス作成
			//--------------------
			MainFormCmi = mainform;
			DebugCmi = debugform;
			PlcImgCmi = plcimg;
			ComFuncCmi = comfunc;

			iWrtDevLen = WRT_DEV_LEN;
			iSendBuffLen = SEND_BUFF_LEN;
			iRecvBuffLen = RECV_BUFF_LEN;

			// Each protocol handler receives this instance, so it can reach the queue and the
			// ComiDef table.
			MitsuLanCmi = new CMitsuLan(this, MainFormCmi, DebugCmi, PlcImgCmi);
			MitsuSioCmi = new CMitsuSio(this, MainFormCmi, DebugCmi, PlcImgCmi);
			OmronLanCmi = new COmronLan(this, MainFormCmi, DebugCmi, PlcImgCmi);
			OmronSioCmi = new COmronSio(this, MainFormCmi, DebugCmi, PlcImgCmi);

			//--- コンストラクタでは通信再開始準備完了
			bWrtCmdRegs = false;

			//--- 通信読み込みポインタ準備
			ComiDef = new COMI_DEF[COMI_DEF_LEN];
			Array.Clear(ComiDef, 0, COMI_DEF_LEN);
			// A kind of -1 marks a free slot; every scan over ComiDef stops at the first such
			// slot.
			for (int ii = 0; ii < COMI_DEF_LEN; ii++) { ComiDef[ii].sDevKnd = -1; }

			//--- 通信バッファ準備
			ComiBuff = new COMI_CMND[COMI_BUF_LEN];
			Array.Clear(ComiBuff, 0, COMI_BUF_LEN);

			//--- 通信書込み領域準備
			SndDev = new WRT_DEV[WRT_DEV_LEN + 1];
			// SndDev is one slot longer than WRT_DEV_LEN because the ring always leaves one slot
			// empty to tell full from empty, so it holds at most 1500 entries.
			Array.Clear(SndDev, 0, WRT_DEV_LEN);
			// Equal write and read indices mean the ring is empty, for both the command ring and
			// the device ring.
			iWrtPoint = iReadPoint = 0;
			iSdDevWritePt = iSdDevReadPt = 0;

			//--- 通信定義中フラグ
			bReStartAck = false;
			dtComdReadTime = DateTime.Now;
		}

		//---------------------------------------
		//--- クラスメンバー変数
		//---------------------------------------
		MainForm MainFormCmi;		//--- メインフォームクラスポインタ
		CMitsuLan MitsuLanCmi;		//--- MITSUBISHIプロトコル(LAN)クラスポインタ
		CMitsuSio MitsuSioCmi;		//--- MITSUBISHIプロトコル(シリアル)クラスポインタ
		COmronLan OmronLanCmi;		//--- OMRONプロトコル(LAN)クラスポインタ
		COmronSio OmronSioCmi;		//--- OMRONプロトコル(シリアル)クラスポインタ
		DebugForm DebugCmi;			//--- デバッグフォームクラスポインタ
		CPlcImg PlcImgCmi;			//--- PLCイメージクラスポインタ
		CComFunc ComFuncCmi;		//--- ツール共通関数クラスポインタ

		/// <summary>
		/// These lengths are public copies of the constants and bound the per-request copy loops in
		/// ComiCmdRegs and ReadComiReq.
		/// </summary>
		public int iWrtDevLen;		//--- 1回の書込みレジスタ数
		public int iSendBuffLen;	//--- 送信データサイズ
		public int iRecvBuffLen;	//--- 受信データサイズ

		//--- あて先定義
		public COMI_DEF[] ComiDef;
		//---定義エリア
		private const int COMI_DEF_LEN = 70;
		//--- バッファサイズ
		private const int COMI_BUF_LEN = 50;
		//--- 一回に書き込むレジスタ数
		private const int WRT_DEV_LEN = 1500;
		//--- 送受信処理長さ
		private const int SEND_BUFF_LEN = 2000;
		private const int RECV_BUFF_LEN = 2000;

		//--- 通信再開始処理中フラグ
		public bool bWrtCmdRegs;
		/// <summary>
		/// Once bReStartAck is set, ComnicaExe returns at once on every call until something
		/// outside this class clears the public field.
		/// </summary>
		public bool bReStartAck;

		//--- 通信バッファ
		private COMI_CMND[] ComiBuff;
		//--- 通信書込みポインタ
		private int iWrtPoint;
		//--- 通信読込みポインタ
		private int iReadPoint;

		//--- 書込みデータバッファ
		private WRT_DEV[] SndDev;
		/// <summary>
		/// Write and read indices into the SndDev ring.
		/// </summary>
		private int iSdDevWritePt;
		private int iSdDevReadPt;

		//--- ウォッチCT
		private DateTime dtComdReadTime;


		//-----------------------------------------
		//--- プロトコル選択
		//-----------------------------------------
		public void ComnicaExe()
		{
			//--------------------
			//--- 通信再開始要求
			//--- 通信定義変更要求
			//--------------------
			if ((CComFunc.bReStartReq == true) && (bReStartAck == false)) { bReStartAck = true; return; }
			// The first call after a restart or port-change request only acknowledges it and
			// returns; later calls then stop at the bReStartAck check.
			if ((CComFunc.bComPortChg == true) && (bReStartAck == false)) { bReStartAck = true; return; }

			//--- 定義中は通信の処理を行わない
			if (bReStartAck == true) return;

			//--------------------
			//--- オムロンプロトコル
			//--------------------
			if (CComFunc.EnvSet.iPlcMaker == 1)
			{
				// Link type 0 is LAN and 1 is serial; any other value runs nothing.
				if (CComFunc.EnvSet.iComiType == 0)
				{
					/*<< OMRON-LAN >>*/
					OmronLanCmi.ComiMainOm();
				}
				else if (CComFunc.EnvSet.iComiType == 1)
				{
					/*<< OMRON-SERIAL >>*/
					OmronSioCmi.ComiMain();
				}


			}
			//--------------------
			//--- 三菱プロトコル
			//--------------------
			else if (CComFunc.EnvSet.iPlcMaker == 2)
			{
				if (CComFunc.EnvSet.iComiType == 0)
				{
					/*<< MITSU-LAN >>*/
					MitsuLanCmi.ComiMain();
				}
				else if (CComFunc.EnvSet.iComiType == 1)
				{
					/*<< MITSU-SERIAL >>*/
					if (CComFunc.EnvSet.iTypeNmb == 2)
					{
						// Serial Mitsubishi traffic runs only when iTypeNmb is 2.
						MitsuSioCmi.ComiMain();
					}
				}
			}
			else
			{
				//--- 未使用
			}
		}


		//-----------------------------------------
		//--- 通信定義の生成
		//-----------------------------------------
		public void ComiDefMake()
		{
			// Wipes and re-marks every slot, so the table is rebuilt from scratch on each call.
			Array.Clear(ComiDef, 0, COMI_DEF_LEN);

			for (int ii = 0; ii < COMI_DEF_LEN; ii++) { ComiDef[ii].sDevKnd = -1; }

			int ii1, ii2;
			int iStrAddr, iEndAddr;
			int iPt = 0;

			ii1 = ii2 = 0;
			//-----------------------------
			//---- 監視を先に設定する
			//-----------------------------
			//--------------------
			//--- 周期アクセスを先に定義
			//--------------------
			for (ii1 = 0; ii1 < 6; ii1++)
			{
				for (ii2 = 0; ii2 < 30; ii2++)
				{
					// A zero end address ends the list for that device kind; ranges after it are
					// ignored.
					if (CComFunc.EnvSet.iInDevEnd[ii1, ii2] == 0) break;
					// Device kinds are numbered 1 to 6 from the row index.
					ComiDef[iPt].sDevKnd = (short)(ii1 + 1);
					ComiDef[iPt].iStartDevAdr = CComFunc.EnvSet.iInDevTop[ii1, ii2];
					ComiDef[iPt].iEndDevAdr = CComFunc.EnvSet.iInDevEnd[ii1, ii2];
					iPt++;
				}
			}

			//--------------------
			//--- 出力書込み定義
			//--------------------
			for (ii1 = 0; ii1 < 6; ii1++)
			{
				for (ii2 = 0; ii2 < 30; ii2++)
				{
					if (CComFunc.EnvSet.iOutDevEnd[ii1, ii2] == 0) break;

					// AdjOverWrap picks the target slot and may widen the range to absorb an
					// overlapping entry of the same kind, so this loop overwrites a slot rather
					// than always appending.
					AdjOverWrap(ii1 + 1, CComFunc.EnvSet.iOutDevTop[ii1, ii2], CComFunc.EnvSet.iOutDevEnd[ii1, ii2], out iStrAddr, out iEndAddr, out iPt);

					ComiDef[iPt].sDevKnd = (short)(ii1 + 1);
					ComiDef[iPt].iStartDevAdr = iStrAddr;
					ComiDef[iPt].iEndDevAdr = iEndAddr;
				}
			}

			//--------------------
			//--- アクセス方式を設定する
			//--------------------
			AccessTypeSet();
		}

		//-----------------------------------------
		//--- 通信定義の調整アクセスのオーバーラップを回避する
		//-----------------------------------------
		private void AdjOverWrap(int iDevKnd, int iOutStrAdr, int iOutEndAdr, out int iStrAdr, out int iEndAdr, out int iPt)
		{
			int ii;
			bool bPtHit = false;

			iStrAdr = iEndAdr = 0;
			iPt = 0;
			//--------------------
			//--- 同じ品種の通信定義ポインタを求める
			//--- 同じ品種が無い場合は、空きを求める
			//--------------------
			for (ii = 0; ii < COMI_DEF_LEN; ii++)
			{
				// Only the first entry of the given kind is compared; later entries of that kind
				// are never checked.
				if (ComiDef[ii].sDevKnd == -1) break;
				if (ComiDef[ii].sDevKnd == iDevKnd)
				{
					bPtHit = true;
					break;
				}
			}
			// No entry of this kind yet, so the range goes unchanged into the first free slot.
			if (bPtHit == false)
			{
				iPt = ii;
				iStrAdr = iOutStrAdr;
				iEndAdr = iOutEndAdr;
				return;
			}

			//----------------------------
			//--- 始点を調整する
			//----------------------------
			if ((iOutStrAdr > ComiDef[ii].iStartDevAdr) && (iOutStrAdr < ComiDef[ii].iEndDevAdr)) { iStrAdr = ComiDef[ii].iStartDevAdr; } else { iStrAdr = iOutStrAdr; }
			//----------------------------
			//--- 終点を調整する
			//----------------------------
			if ((iOutEndAdr > ComiDef[ii].iStartDevAdr) && (iOutEndAdr < ComiDef[ii].iEndDevAdr)) { iEndAdr = ComiDef[ii].iEndDevAdr; } else { iEndAdr = iOutEndAdr; }

			//--- 次回のポインタを入れておく
			if (((iOutStrAdr > ComiDef[ii].iStartDevAdr) && (iOutStrAdr < ComiDef[ii].iEndDevAdr)) || ((iOutEndAdr > ComiDef[ii].iStartDevAdr) && (iOutEndAdr < ComiDef[ii].iEndDevAdr)))
			{
				// Example: existing kind 4 entry 100-200 and output 150-300 give 100-300, written
				// back over that same slot. A range enclosing the existing one, such as 50-300,
				// matches neither test and takes a new slot.
				iPt = ii;
				return;
			}

			//--- ここに来たときは重複無し
			for (ii = 0; ii < COMI_DEF_LEN; ii++)
			{
				if (ComiDef[ii].sDevKnd == -1) break;
			}

			// No overlap: the range goes to the first free slot.
			iPt = ii;
		}

		private void AccessTypeSet()
		{
			//--- オムロンプロトコルの場合
			if (CComFunc.EnvSet.iPlcMaker == 1)
			{
				OmronAccSet();
				//--- 三菱プロトコル
			}
			else if (CComFunc.EnvSet.iPlcMaker == 2)
			{
				MitsuAccSet();
			}
			else
			{
			}
		}
		//-----------------------------------------
		//--- オムロンプロトコルのアクセス方式
		//-----------------------------------------
		private void OmronAccSet()
		{
			// Walks only the first COMI_BUF_LEN slots of ComiDef; kinds without a case keep access
			// type 0 from the earlier Array.Clear.
			for (int ii = 0; ii < COMI_BUF_LEN; ii++)
			{
				switch (ComiDef[ii].sDevKnd)
				{
					// Omron mapping: kinds 1 and 3 get access type 0, kind 2 gets type 2.
					case 1: ComiDef[ii].sAccessType = 0; break;	//--- CIO常時書込
					case 2: ComiDef[ii].sAccessType = 2; break;	//--- WR常時書込み
					case 3: ComiDef[ii].sAccessType = 0; break;	//--- DM常時書込み
					default:
						break;
				}
			}
		}
		//-----------------------------------------
		//--- 三菱プロトコルのアクセス方式
		//-----------------------------------------
		private void MitsuAccSet()
		{
			for (int ii = 0; ii < COMI_BUF_LEN; ii++)
			{
				switch (ComiDef[ii].sDevKnd)
				{
					// Mitsubishi mapping: kinds 1 to 3 get access type 1, kind 4 gets type 2.
					case 1: ComiDef[ii].sAccessType = 1; break;	//--- M常時書込
					case 2: ComiDef[ii].sAccessType = 1; break;	//--- Y常時書込み
					case 3: ComiDef[ii].sAccessType = 1; break;	//--- L常時書込み
					case 4: ComiDef[ii].sAccessType = 2; break;	//--- D常時書込み
					default:
						break;
				}
			}
		}

		//-----------------------------------------
		//--- 通信コマンド書き込みルーチン
		//-----------------------------------------
		public void ComiCmdRegs(int iCmd, int iOpe, WRT_DEV[] WrtDevPt)
		{
			//-----------------------
			//--- 空きを確保して発行する
			//-----------------------
			int ii, iTmpPt;

			//--- あらかじめ空きをセンスする
			iTmpPt = iWrtPoint;
			// Looks two slots ahead because a type 2 command occupies two slots; if either would
			// reach the read index, the ring counts as full.
			iTmpPt++; if (iTmpPt >= COMI_BUF_LEN) iTmpPt = 0;
			//--- 次の位置に読みポインタ位置＝FULL
			if (iTmpPt == iReadPoint) SendWeit(iTmpPt);
			iTmpPt++; if (iTmpPt >= COMI_BUF_LEN) iTmpPt = 0;
			//--- 2つ後ろに読みポインタ位置＝FULL
			if (iTmpPt == iReadPoint) SendWeit(iTmpPt);

			//--- 要求は3種類である 1:書込み 2:書込み(書込回数不定) 3:読出し
			//--- 要求のセットは書込みコマンド
			if (ComiBuff[iWrtPoint].iComiComnd != 0) return;
			// If the slot or slots are still occupied after waiting, the request is dropped
			// without notice.
			if ((iCmd == 2) && (ComiBuff[(iWrtPoint + 1) % COMI_BUF_LEN].iComiComnd != 0)) return;

			ComiBuff[iWrtPoint].iComiComnd = iCmd;
			ComiBuff[iWrtPoint].iComiOpe = iOpe;
			//------------------------------
			//--- 書込み(ワイルド回数)の場合
			//------------------------------
			if (iCmd == 2)
			{
				// Never cleared in this class.
				bWrtCmdRegs = true;         //--- 要求を待たすフラグON

				//--- 変化要求点数はワイルド点数とする
				for (ii = 0; ii < iWrtDevLen; ii++)
				{
					if (WrtDevPt[ii].sDevKnd == -1) break;
					// Stops when the device ring is full; the remaining entries of WrtDevPt are
					// not stored.
					if ((iSdDevWritePt + 1) % SndDev.Length == iSdDevReadPt) break;
					SndDev[iSdDevWritePt] = WrtDevPt[ii];
					iSdDevWritePt++;
					// SndDev keeps one slot empty; entries that do not fit while the ring is full
					// are not stored.
					if (iSdDevWritePt >= SndDev.Length) iSdDevWritePt = 0;
				}

				iWrtPoint++;
				if (iWrtPoint >= COMI_BUF_LEN) iWrtPoint = 0;
				// A type 2 command is always followed by a type 1, ope 1 command in the next slot.
				ComiBuff[iWrtPoint].iComiComnd = 1;
				ComiBuff[iWrtPoint].iComiOpe = 1;
			}

			// Advancing the write index publishes the command; the consumer sees it only through a
			// nonzero iComiComnd at its read index.
			iWrtPoint++;
			if (iWrtPoint >= COMI_BUF_LEN) iWrtPoint = 0;
		}
		//-----------------------------------------
		//--- ここで最大2秒待ちをする
		//-----------------------------------------
		private void SendWeit(int iWrtTmpPtCpy)
		{
			//--- 条件式で抜けられるようにする
			for (int ii = 0; ii < 200; ii++)
			{
				// Waits up to 200 × 10 ms, about 2 s, pumping the message loop, and returns
				// whether or not the slot was freed.
				if (iWrtTmpPtCpy != iReadPoint) break;
				System.Threading.Thread.Sleep(10);
				System.Windows.Forms.Application.DoEvents();
			}
		}
		//-----------------------------------------
		//--- 通信コマンド読み込みルーチン
		//-----------------------------------------
		public bool ReadComiReq(out int iCmd, out int iOpe, ref WRT_DEV[] WrtDevPt)
		{
			//------------------------
			//--- 通信周期索出用タイマー
			//------------------------
			DateTime dtNow = DateTime.Now;
			TimeSpan ts = dtNow.Subtract(dtComdReadTime);
			// ts.Seconds is only the seconds component, not the total; 3.4 s since the last call
			// gives 3 + 2 = 5, and any error forces 2.
			ComFuncCmi.sComiInterval = (short)(ts.Seconds + 2);
			if (MainFormCmi.bPlcComiErr == true) ComFuncCmi.sComiInterval = 2;
			dtComdReadTime = dtNow;

			int ii;

			iCmd = iOpe = 0;
			// An empty slot at the read index means nothing is queued; iCmd and iOpe come back as
			// 0.
			if (ComiBuff[iReadPoint].iComiComnd == 0) return false;

			iCmd = ComiBuff[iReadPoint].iComiComnd;
			iOpe = ComiBuff[iReadPoint].iComiOpe;
			// Zeroing the slot frees it for ComiCmdRegs.
			ComiBuff[iReadPoint].iComiComnd = 0;
			ComiBuff[iReadPoint].iComiOpe = 0;
			//--- データ要求がある場合はコピー
			if (iCmd == 2)
			{
				// The caller's array must hold at least iWrtDevLen entries, or Array.Clear throws.
				Array.Clear(WrtDevPt, 0, iWrtDevLen);

				for (ii = 0; ii < iWrtDevLen; ii++)
				{
					if (iSdDevReadPt == iSdDevWritePt)
					{
						// The entry after the last copied one is marked -1; if all iWrtDevLen
						// entries are filled, no terminator is written.
						WrtDevPt[ii].sDevKnd = -1;
						break;
					}
					// Drains whatever SndDev holds, which may include entries queued with later
					// type 2 commands.
					WrtDevPt[ii] = SndDev[iSdDevReadPt];
					iSdDevReadPt++;
					if (iSdDevReadPt >= SndDev.Length) iSdDevReadPt = 0;
				}
			}

			iReadPoint++;
			if (iReadPoint >= COMI_BUF_LEN) iReadPoint = 0;

			return true;
		}

		//-----------------------------------------------------
		//--- 通信バッファが空いているか(戻り値FALSEの場合は送れない）
		//-----------------------------------------------------
		public bool JudComiBlank()
		{
			// A zero command at the read index means the whole ring is empty.
			if (ComiBuff[iReadPoint].iComiComnd != 0) return false;
			return true;
		}
		//-----------------------------------------------------
		//--- 通信バッファに全量書込み要求があるか
		//-----------------------------------------------------
		public bool JudWriteComnd()
		{
			int iTmpPt = iReadPoint;
			bool b;

			b = false;
			for (int ii = 0; ii < COMI_BUF_LEN; ii++)
			{
				// Scans the pending commands from the read index and stops at the first empty
				// slot.
				if (ComiBuff[iTmpPt].iComiComnd == 0) break;
				if (ComiBuff[iTmpPt].iComiComnd == 2) { b = true; break; }
				iTmpPt++; if (iTmpPt >= COMI_BUF_LEN) iTmpPt = 0;
			}
			return b;
		}
		//-----------------------------------------------------
		//--- 周期タイマセットアップ
		//-----------------------------------------------------
		public void KanshiTimerUp()
		{
			//--- オムロンプロトコルの場合
			if (CComFunc.EnvSet.iPlcMaker == 1)
			{
				// Only the serial handlers have a watch timer; the LAN branches do nothing.
				if (CComFunc.EnvSet.iComiType == 0)
				{
				}
				else if (CComFunc.EnvSet.iComiType == 1)
					OmronSioCmi.KanshiTimerUp();
				//--- 三菱プロトコル
			}
			else if (CComFunc.EnvSet.iPlcMaker == 2)
			{
				if (CComFunc.EnvSet.iComiType == 0)
				{
				}
				else if (CComFunc.EnvSet.iComiType == 1)
					MitsuSioCmi.KanshiTimerUp();
			}
			else
			{
			}
		}
	}
}
