/*
 * Runs a cyclic simulation of plant behaviour against a six-row image of PLC device memory. Each
 * AutoSimExe call merges the latest PLC image into a working copy and executes the enabled
 * scenario files element by element as ladder-like logic. It then writes changed words back and
 * hands them to CComnica.ComiCmdRegs. Scenario outputs, manual edits and internal memory sit in
 * separate arrays, and flag bits (0x0002 for a changed word, one bit per changed bit) carry
 * changes from one stage to the next. Shared accumulators iWrkOnOff, dWrkData, iWrkDpInfo and
 * sArithComd hold the running rung result and numeric value while a row is evaluated.
 * PlcImgMemorySet must run before the first cycle, and scenario and macro data load at the start
 * of a cycle when their read flags, such as those raised by AutoSimStat, are set.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows.Forms;


namespace PltSim
{
    /// <summary>
    /// Call order matters: PlcImgMemorySet must run before AutoSimExe, RsumClsPnt before a
    /// FukkiReq3 request reaches RsumDataPlcSend, and a scenario load through bAutoSimDataRead
    /// before anything reads ActDataSimExe, including the monitor clear in AutoSimExe.
    /// </summary>
    public class CAutoSim
    {
        /// <summary>
        /// Supplies usBitPat and the BCD and scaling helpers used by the contact, output, analog,
        /// ramp and counter handlers.
        /// </summary>
        private CComFunc ComFuncSim;
        /// <summary>
        /// Communication object: gives the write-list length, the busy checks JudWriteComnd and
        /// JudComiBlank, and ComiCmdRegs, which receives the device lists built here.
        /// </summary>
        private CComnica ComiSim;
        /// <summary>
        /// Holds the live PLC memory image, the top address of each device kind and the lock and
        /// change flag arrays; most arrays in this class are sized from its iDevMemLen.
        /// </summary>
        private CPlcImg PlcImgSim;
        private MainForm MainFormSim;
        /// <summary>
        /// Tank and shift-register models; both are handed this instance at construction and are
        /// driven from CtrlBlckDataRead and Logic_CTRL.
        /// </summary>
        private CTankEmt TankEmtSim;
        private CShiftRegEmt  SftRegEmtSim;
        /// <summary>
        /// Set by RsumClsPnt; RsumDataPlcSend compares its usPlcMemoryRs image with the live image.
        /// </summary>
        private CRsumData RsumDataSim;
        /// <summary>
        /// Paint list owner; PaintDataMoni is filled by ActViewDataSet_Sim and ActMoniAllClear.
        /// </summary>
        private CActPaint ActPaintSim;
        /// <summary>
        /// Up to two attached action-definition forms; a slot is null when nothing is attached, and
        /// iDspCond1 and iDspCond2 track their display state.
        /// </summary>
        private Mogi_ActDefForm MogiActDefFormSim1;
        private Mogi_ActDefForm MogiActDefFormSim2;

        /// <summary>
        /// Working copy of PLC memory. The row is the device kind minus one and the column is the
        /// offset from that kind's top address. The scenario reads and writes here during a cycle.
        /// </summary>
        public ushort[,] usPlcMemorySim;	//擬似工程用保存レジスタ（plc)
        /// <summary>
        /// Per-word flags: bit 0x0002 marks a word that OpeDevSendRegs must put in the write list,
        /// and it is cleared as the word is taken.
        /// </summary>
        public ushort[,] usPlcWordFlgSim;	//擬似工程用ワード変更フラグ(plc)
        /// <summary>
        /// Copy of usPlcMemorySim from the previous cycle, taken at the start of PlcMemoryCopy so
        /// pending scenario outputs can be restored over the fresh PLC image.
        /// </summary>
        public ushort[,] usPlcMemorySim_Wk;     //擬似工程用保存レジスタ（plc)

        /// <summary>
        /// Snapshot of usPlcMemorySim taken right after the models run each cycle; no method in
        /// this class reads it.
        /// </summary>
        public ushort[,] usPlcMemorySimLog;     //擬似工程用保存レジスタ（plc)


        /// <summary>
        /// Bits set by Logic_OUT, and 0x0002 set by the word writers, mark scenario outputs the PLC
        /// has not yet confirmed. PlcMemoryCopy keeps re-applying them until the live image
        /// matches, and a stop request clears them all.
        /// </summary>
        private ushort[,] usPlcSimOpe;             //擬似工程用操作ビット(plc)
        /// <summary>
        /// Per-bit change marks from Logic_OUT; PutBackPlcMem consumes them, locks the bit and
        /// turns them into a word flag.
        /// </summary>
        public ushort[,] usPlcBitOpeSim;           //擬似工程用ビット操作ビット(plc)

        /// <summary>
        /// Values set by BitDevOPeSet and DataDevOPeSet, kept apart from the scenario copy until
        /// PutBackPlcMemScr merges them.
        /// </summary>
        public ushort[,] usPlcMemManSim;              //擬似工程用保存レジスタ（plc)(手動）
        /// <summary>
        /// Bit 0x0002 marks a word changed by DataDevOPeSet; PutBackPlcMemScr clears it once the
        /// word is copied.
        /// </summary>
        public ushort[,] usPlcWordFlgManSim;	//擬似工程用ワード変更フラグ(plc)(手動）
        /// <summary>
        /// Per-bit marks from BitDevOPeSet telling PutBackPlcMemScr which bits of usPlcMemManSim to
        /// copy.
        /// </summary>
        public ushort[,] usPlcBitOpeManSim;            //擬似工程用ビット操作ビット(plc)(手動）

        /// <summary>
        /// Internal device memory of 2 x 500 entries. Row 0 holds bit devices, tested on bit 0. Row
        /// 1 holds word values used by the analog, ramp and counter handlers.
        /// </summary>
        public ushort[,] usInMemorySim;		//擬似工程用保存レジスタ（内部保存用）
        /// <summary>
        /// Copy of usInMemorySim taken before the models run, so InnerMemo_Henka can tell whether
        /// this cycle changed it.
        /// </summary>
        public ushort[,] usInMemorySim_Sv;		//擬似工程用保存レジスタ（内部保存用）

        /// <summary>
        /// Timestamp of the current cycle. Every timer, pulse and ramp measures elapsed time
        /// against it, so all elements in one cycle see the same instant.
        /// </summary>
        public DateTime dtNowTime;
        public DateTime dtBefTime;

        /// <summary>
        /// One-shot reload requests: SimulationExeMain and CtrlBlckDataRead clear each flag when
        /// they handle it, so a set flag causes one reload on the next cycle.
        /// </summary>
        public bool bAutoSimDataRead;   //自動実行用擬似工程データ読込
        public bool bMacroDataRead;     //マクロ実行
        public bool bTankDataRead;      //タンクモデル読込
        public bool bUpDwnCntRead;      //カウンタモデル読込
        public bool bSftRegRead;        //シフトレジスタモデル
        public bool bTransDataRead;     //搬送モデル

        /// <summary>
        /// Toggle request: the next AutoSimExe flips bAutoSimExe between running and stopped and
        /// clears this flag.
        /// </summary>
        public bool bRunStopReq;        //自動実行STOP/ON 要求
        /// <summary>
        /// Once true, AutoSimExe returns right after its start/stop handling every cycle; no method
        /// in this class sets it back to false.
        /// </summary>
        public bool bReStartAck;        //自動実行再開Ack
        /// <summary>
        /// When set, the next SimulationExeMain loads the ActionInit soft timer with 20 and clears
        /// this flag.
        /// </summary>
        public bool bActResetExe;       //アクション画面の状態リセット実行
        /// <summary>
        /// When set, AutoSimExe repaints the monitor as cleared and drops the request.
        /// </summary>
        public bool bActMoniClearReq;    //アクション画面表示クリア要求

        /// <summary>
        /// Command of the element just executed; Logic_OUT reads it to hold an output after a
        /// rising-edge element. It is reset at the start of SimulationExe, not per row, so a row
        /// begins with the last command of the previous row.
        /// </summary>
        private short sBefCommnd;

        /// <summary>
        /// Device list of ComiSim.iWrtDevLen entries, shared by OpeDevSendRegs, RsumDataPlcSend and
        /// RegsReadComd; an entry with kind -1 ends the used part.
        /// </summary>
        private WRT_DEV[] SndDevRegs;
        /// <summary>
        /// Executable copy of the 200 scenario files built by ActDataSimRead; timer, edge and
        /// display state is stored in its elements.
        /// </summary>
        private ACT_DATA_SIM[] ActDataSimExe;
        /// <summary>
        /// Executable copy of the 20 macros built by MacroDataRead and run by Logic_MACRO.
        /// </summary>
        private ACT_DATA_SIM[] MacroDefExe;
        /// <summary>
        /// Per-link device mapping and macro timer state, indexed by an element's iMacroLinkDev.
        /// </summary>
        private List<MACRO_DEV_EMT> MacroRealDevExe;

        /// <summary>
        /// True while scenario files are executed each cycle.
        /// </summary>
        public bool bAutoSimExe;     //自動実行中？
        /// <summary>
        /// Value of bAutoSimExe at the end of the last cycle, compared with the current value to
        /// detect a start or stop.
        /// </summary>
        bool bAutoSimExeSv;          //自動実行中？

        /// <summary>
        /// Running logic result of the current row; contacts, timers and compares replace it, and
        /// outputs act on it.
        /// </summary>
        int iWrkOnOff;      //演算結果
        /// <summary>
        /// Accumulated result of an OR/AND branch block, copied into iWrkOnOff when the block ends.
        /// </summary>
        int iAndOrWrk;      //And or処理 演算結果保存
        /// <summary>
        /// Numeric accumulator fed by analog reads, set values and ramps, combined through
        /// sArithComd and written out by analog outputs.
        /// </summary>
        double dWrkData;      //演算作業用
        /// <summary>
        /// Number of decimal places implied in dWrkData; WorkArea_Calcul aligns incoming values to
        /// it.
        /// </summary>
        int iWrkDpInfo;     //小数点情報

        /// <summary>
        /// Pending arithmetic or comparison command set by Logic_Arithmetic or Logic_FuctProc;
        /// WorkArea_Calcul applies it to the next value and then writes back 32.
        /// </summary>
        short sArithComd;   //演算処理
        /// <summary>
        /// Raised by InnerMemo_Henka when internal memory changed this cycle; it triggers a panel
        /// refresh.
        /// </summary>
        bool bHenkaIM;      //内部メモリー更新
        /// <summary>
        /// Raised when a manual bit edit is written into the live image while bPlcComiErr is true;
        /// it triggers a panel refresh.
        /// </summary>
        bool bHenka_Manu;   //Ｐｌｃメモリー更新（シナリオ操作以外）

        /// <summary>
        /// Display state per form slot: 0 means no form, 1 attached but paused, 2 live.
        /// SimulationExe pushes monitor data only in state 2.
        /// </summary>
        int iDspCond1;
        int iDspCond2;
        
        /// <summary>
        /// Stores the collaborators and starts stopped with no read requests. Memory arrays are not
        /// allocated here, so PlcImgMemorySet must be called before AutoSimExe or any handler that
        /// touches them.
        /// </summary>
        public CAutoSim(MainForm mainform, CComFunc comfunc, CComnica comnica, CPlcImg plcimg, CActPaint actpaint)
        {
            ComFuncSim = comfunc;
            ComiSim = comnica;
            PlcImgSim = plcimg;
            MainFormSim = mainform;
            ActPaintSim=actpaint;

            MogiActDefFormSim1 = null;
            MogiActDefFormSim2 = null;

            // Both models receive this instance; the shift-register model also gets the same
            // collaborators.
            TankEmtSim = new CTankEmt(this, MainFormSim, ComFuncSim, ComiSim, PlcImgSim);
            this.SftRegEmtSim = new CShiftRegEmt(this, this.MainFormSim, this.ComFuncSim, this.ComiSim, this.PlcImgSim);
            // Sized once from ComiSim.iWrtDevLen; no method in this class resizes it later.
            this.SndDevRegs = new WRT_DEV[ComiSim.iWrtDevLen];

            this.bAutoSimExe = false;
            this.bAutoSimExeSv = false;
            this.bAutoSimDataRead = false;
            this.bMacroDataRead = false;
            this.bTankDataRead = false;
            this.bUpDwnCntRead = false;
            this.bSftRegRead = false;
            this.bTransDataRead = false;
            // Starts with the same value WorkArea_Calcul writes back after each use.
            this.sArithComd = 32;
            this.bRunStopReq = false;
            this.bReStartAck = false;
            this.bHenkaIM = false;
            this.bHenka_Manu = false;
            this.bActResetExe = false;
            this.dWrkData = 0;
            iWrkDpInfo = 0;
            bActMoniClearReq = false;


            this.iDspCond1 = 0;
            this.iDspCond2 = 0;

        }

        /// <summary>
        /// Allocates fresh zeroed 6 x iDevMemLen arrays for every working area and 2 x 500 internal
        /// memory. Calling it again discards all pending flags, scenario outputs and internal
        /// values. The copy loops elsewhere use the current iDevMemLen, so it must be called again
        /// whenever that length changes.
        /// </summary>
        public void PlcImgMemorySet()
        {
            this.usPlcMemorySim = new ushort[6, this.PlcImgSim.iDevMemLen];
            Array.Clear(this.usPlcMemorySim, 0, 6 * this.PlcImgSim.iDevMemLen);
            this.usPlcWordFlgSim = new ushort[6, this.PlcImgSim.iDevMemLen];
            Array.Clear(this.usPlcWordFlgSim, 0, 6 * this.PlcImgSim.iDevMemLen);
            this.usPlcBitOpeSim = new ushort[6, this.PlcImgSim.iDevMemLen];
            Array.Clear(this.usPlcBitOpeSim, 0, 6 * this.PlcImgSim.iDevMemLen);

            this.usPlcMemManSim = new ushort[6, this.PlcImgSim.iDevMemLen];
            Array.Clear(this.usPlcMemManSim, 0, 6 * this.PlcImgSim.iDevMemLen);
            this.usPlcWordFlgManSim = new ushort[6, this.PlcImgSim.iDevMemLen];
            Array.Clear(this.usPlcWordFlgManSim, 0, 6 * this.PlcImgSim.iDevMemLen);
            this.usPlcBitOpeManSim = new ushort[6, this.PlcImgSim.iDevMemLen];
            Array.Clear(this.usPlcBitOpeManSim, 0, 6 * this.PlcImgSim.iDevMemLen);
            this.usPlcSimOpe = new ushort[6, this.PlcImgSim.iDevMemLen];
            Array.Clear(this.usPlcSimOpe, 0, 6 * this.PlcImgSim.iDevMemLen);



            this.usPlcMemorySim_Wk = new ushort[6, this.PlcImgSim.iDevMemLen];
            Array.Clear(this.usPlcMemorySim_Wk, 0, 6 * this.PlcImgSim.iDevMemLen);
            this.usPlcMemorySimLog = new ushort[6, this.PlcImgSim.iDevMemLen];
            Array.Clear(this.usPlcMemorySimLog, 0, 6 * this.PlcImgSim.iDevMemLen);

            // Internal memory has a fixed 500 entries per row whatever the PLC size; handlers
            // index it by device number directly.
            this.usInMemorySim = new ushort[2, 500];
            Array.Clear(this.usInMemorySim, 0, 2 * 500);
            this.usInMemorySim_Sv = new ushort[2, 500];
            Array.Clear(this.usInMemorySim_Sv, 0, 2 * 500);
        }

        /// <summary>
        /// Must be called before a FukkiReq3 request is handled, because RsumDataPlcSend reads
        /// RsumDataSim.usPlcMemoryRs.
        /// </summary>
        public void RsumClsPnt(CRsumData resumdata)
        {
            this.RsumDataSim = resumdata;
        }

        /// <summary>
        /// Attaches or detaches a form: slot 1 when iNmb is 1, slot 2 for any other number.
        /// Attaching sets the slot to 1 (paused) even if it was live. Passing null sets it to 0, so
        /// SimulationExe no longer dereferences that slot.
        /// </summary>
        public void MogiActDefForm_ClsPnt(Mogi_ActDefForm mogi_act,int iNmb)
        {
            if (iNmb == 1)
            {
                this.MogiActDefFormSim1 = mogi_act;
                if (mogi_act == null)
                {
                    this.iDspCond1 = 0;
                }
                else
                {
                    this.iDspCond1 = 1;
                }
            }
            else
            {
                this.MogiActDefFormSim2 = mogi_act;
                if (mogi_act == null)
                {
                    this.iDspCond2 = 0;
                }
                else
                {
                    this.iDspCond2 = 1;
                }
            }
        }

        /// <summary>
        /// Moves paused slots to live. Slots with no form stay at 0, so a form attached later needs
        /// another call to go live.
        /// </summary>
        public void MogiActDspStartSet()
        {
            if (this.iDspCond1 == 1)
            {
                this.iDspCond1 = 2;
            }
            if (this.iDspCond2 == 1)
            {
                this.iDspCond2 = 2;
            }
        }

        /// <summary>
        /// Moves live slots back to paused without detaching their forms.
        /// </summary>
        public void MogiActDspPause()
        {
            if (this.iDspCond1 == 2)
            {
                this.iDspCond1 = 1;
            }
            if (this.iDspCond2 == 2)
            {
                this.iDspCond2 = 1;
            }
        }

        /// <summary>
        /// One simulation cycle, meant to be called periodically. The PLC image is merged into
        /// usPlcMemorySim before the models run. Scenario and manual changes are then written back
        /// and sent, and only after that is a register read requested and the display refreshed.
        /// Early returns skip all of this while a restart is acknowledged or the communication
        /// object is busy.
        /// </summary>
        public void AutoSimExe()
        {
            // dtBefTime keeps the previous cycle's time; dtNowTime becomes the instant all timers
            // in this cycle compare against.
            this.dtBefTime = dtNowTime;
            this.dtNowTime = DateTime.Now;

            // Start/stop is handled before the busy checks, so a request is consumed even in a
            // cycle that returns early.
            if (bRunStopReq )
            {
                bRunStopReq = false;
                if (bAutoSimExe)
                {
                    bAutoSimExe = false;

                    // Clearing usPlcSimOpe stops PlcMemoryCopy from re-asserting outputs the
                    // scenario set before the stop.
                    Array.Clear(this.usPlcSimOpe, 0, 6 * this.PlcImgSim.iDevMemLen);    //状態リセット
                }
                else
                {
                    bAutoSimExe = true;

                    // Starting seeds the working copy from the live image, so the first scan sees
                    // current PLC values.
                    Array.Copy(PlcImgSim.usPlcMemory, usPlcMemorySim, 6 * PlcImgSim.iDevMemLen);
                }
            }

            // A restart request or port change sets bReStartAck and ends the cycle; from then on
            // the check below returns every cycle.
            if (CComFunc.bReStartReq && !bReStartAck)
            {
                bReStartAck = true;
                
                return;
            }
            if (CComFunc.bComPortChg && !bReStartAck)
            {
                bReStartAck = true;

                return;
            }
            if (bReStartAck)
            {
                return;
            }

            //構成が行われるまでスルーする(構成中はアクセス不能）
            if (ComiSim.JudWriteComnd()==true)
            {
                // Skipped while the communication object reports a write in progress, so nothing
                // is copied, run or sent during it.
                return;
            }

            // With a communication error the live image is copied as it is, without the
            // pending-output merge of PlcMemoryCopy. In that state the write-back methods below
            // also update PlcImgSim.usPlcMemory directly.
            if (MainFormSim.bPlcComiErr == true)
            {
                Array.Copy(PlcImgSim.usPlcMemory, usPlcMemorySim, 6 * PlcImgSim.iDevMemLen);
            }
            else
            {
                //シミュレーション用処理モデル読込
                PlcMemoryCopy();
            }
            //シミュレーション用内部メモリＤＢコピー
            Array.Copy(usInMemorySim, usInMemorySim_Sv, 2*500);

            //シミュレーションモデル実行
            SimulationExeMain();

            //デバッグ用保存
            Array.Copy(this.usPlcMemorySim, this.usPlcMemorySimLog, 6 * PlcImgSim.iDevMemLen);

            //擬似工程用処理レジスタの書き戻し
            PutBackPlcMem();

            //画面操作による値取り込み
            PutBackPlcMemScr();

            //操作デバイス送信
            OpeDevSendRegs();

            //復旧要求３本目はシナリオイニシャル
            if (PlcImgSim.bPlcImg_FukkiReq3)
            {
                // The request flag is cleared first, so the scenario-start registers are sent once
                // per request.
                PlcImgSim.bPlcImg_FukkiReq3 = false;
                RsumDataPlcSend();  //シナリオイニシャルデバイス送信
            }

            //レジスタ値のリード要求の有無判定
            RegsReadComd();

            //内部メモリー更新要求フラグセット判定
            InnerMemo_Henka();

            // Collects the three change sources, so PlantDspValReNew runs at most once per cycle.
            bool bDspWrk = false;

            //パネル更新
            if (PlcImgSim.bHenka == true)
            {
                PlcImgSim.bHenka = false;
                bDspWrk=true;
            }
            if (bHenkaIM == true)
            {
                bHenkaIM = false;
                bDspWrk = true;
            }
            if (bHenka_Manu == true)
            {
                bHenka_Manu = false;
                bDspWrk = true;
            }

            if (bDspWrk == true)
            {
                //値更新
                (MainFormSim).PlantDspValReNew();
            }
            //自動実行表示アイコン状態設定
            if ((bAutoSimExe != bAutoSimExeSv))
            {
                // Runs only on the cycle where the run state changed; a stop also repaints the
                // monitor as cleared.
                MainFormSim.AutoSimDsplay(bAutoSimExe);

                if (bAutoSimExe == false)
                {
                    
                    ActMoniAllClear();  //自動実行表示クリア
                }
            }

            // Explicit clear request, checked after the stop-edge clear, so both can run in the
            // same cycle.
            if (this.bActMoniClearReq == true)
            {
                this.bActMoniClearReq = false;
                ActMoniAllClear();
            }

            //自動実行表示アイコン状態設定
            bAutoSimExeSv = bAutoSimExe;


        }


        //PLCメモリコピー処理
        private void PlcMemoryCopy()
        {
            // Saves last cycle's working copy, then replaces the working copy with the live image.
            // For each unit marked in usPlcSimOpe, a live value equal to last cycle's value clears
            // the mark; otherwise last cycle's value is put back, so a scenario output survives
            // until the PLC reports it. Example: bit 3 of a row-1 word is marked, last cycle had
            // it at 1 and the PLC still reports 0, so bit 3 is set to 1 again. Once the PLC
            // reports 1, the mark is dropped.
            Array.Copy(usPlcMemorySim, usPlcMemorySim_Wk, 6 * PlcImgSim.iDevMemLen);
            Array.Copy(PlcImgSim.usPlcMemory, usPlcMemorySim, 6 * PlcImgSim.iDevMemLen);

            int iDevKnd;
            int iDevNmb;
            int iBit;
            ushort unitWk;

            // iPlcMaker 1 merges row 1 per bit and rows 2 and 3 as whole words; 2 merges rows 1
            // and 2 per bit and row 4 as whole words. Any other value leaves the fresh live image
            // untouched.
            if (CComFunc.EnvSet.iPlcMaker == 1)
            {
                //三菱用　レジスとはビットをマージしない
                iDevKnd = 1;
                // Per-bit pass: unitWk walks from 0x0001 to 0x8000, so each of the 16 bits is
                // merged on its own.
                for (iDevNmb = 0; iDevNmb < PlcImgSim.iDevMemLen; iDevNmb++)
                {
                    unitWk = 0x0001;
                    for (iBit = 0; iBit < 16; iBit++)
                    {
                        if ((usPlcSimOpe[iDevKnd, iDevNmb] & unitWk) != 0)
                        {

                            // The masks limit the comparison to one bit, so the other bits of the
                            // word keep their live values.
                            if ((usPlcMemorySim[iDevKnd, iDevNmb] & unitWk) == (usPlcMemorySim_Wk[iDevKnd, iDevNmb] & unitWk))
                            {
                                //ひとつ前と同じならば何もしない                     
                                usPlcSimOpe[iDevKnd, iDevNmb] &= (ushort)~unitWk;

                            }
                            else
                            {
                                // Clearing and then ORing copies just this bit from last cycle's
                                // value.
                                usPlcMemorySim[iDevKnd, iDevNmb] &= (ushort)(~unitWk);
                                usPlcMemorySim[iDevKnd, iDevNmb] |= (ushort)(usPlcMemorySim_Wk[iDevKnd, iDevNmb] & unitWk);
                            }

                        }

                        unitWk <<= 1;
                    }
                }
                // Word rows use bit 0x0002 of usPlcSimOpe as a whole-word mark; when the live word
                // matches, the whole mark word is zeroed.
                iDevKnd = 2;
                for (iDevNmb = 0; iDevNmb < PlcImgSim.iDevMemLen; iDevNmb++)
                {
                    if ((usPlcSimOpe[iDevKnd, iDevNmb] & 2) != 0)
                    {

                        if (usPlcMemorySim[iDevKnd, iDevNmb] == usPlcMemorySim_Wk[iDevKnd, iDevNmb])
                        {
                            usPlcSimOpe[iDevKnd, iDevNmb] = 0;
                        }
                        else
                        {
                            usPlcMemorySim[iDevKnd, iDevNmb] = usPlcMemorySim_Wk[iDevKnd, iDevNmb];
                        }
                    }
                }
                iDevKnd = 3;
                for (iDevNmb = 0; iDevNmb < PlcImgSim.iDevMemLen; iDevNmb++)
                {
                    if ((usPlcSimOpe[iDevKnd, iDevNmb] & 2) != 0)
                    {

                        if (usPlcMemorySim[iDevKnd, iDevNmb] == usPlcMemorySim_Wk[iDevKnd, iDevNmb])
                        {
                            usPlcSimOpe[iDevKnd, iDevNmb] = 0;
                        }
                        else
                        {
                            usPlcMemorySim[iDevKnd, iDevNmb] = usPlcMemorySim_Wk[iDevKnd, iDevNmb];
                        }
                    }
                }
            }
            else if (CComFunc.EnvSet.iPlcMaker == 2)
            {
                //オムロン用　レジスとはビットをマージする
                //メモリ
                //１　ビットタイプ
                iDevKnd = 1;
                for (iDevNmb = 0; iDevNmb < PlcImgSim.iDevMemLen; iDevNmb++)
                {
                    unitWk = 0x0001;
                    for (iBit = 0; iBit < 16; iBit++)
                    {
                        if ((usPlcSimOpe[iDevKnd, iDevNmb] & unitWk) != 0)
                        {

                            if ((usPlcMemorySim[iDevKnd, iDevNmb] & unitWk) == (usPlcMemorySim_Wk[iDevKnd, iDevNmb] & unitWk))
                            {
                                //ひとつ前と同じならば何もしない                     
                                usPlcSimOpe[iDevKnd, iDevNmb] &= (ushort)~unitWk;

                            }
                            else
                            {
                                usPlcMemorySim[iDevKnd, iDevNmb] &= (ushort)(~unitWk);
                                usPlcMemorySim[iDevKnd, iDevNmb] |= (ushort)(usPlcMemorySim_Wk[iDevKnd, iDevNmb] & unitWk);
                            }

                        }

                        unitWk <<= 1;
                    }
                }
                //２　レジスタタイプ（ビットもレジスターに入る）
                iDevKnd = 2;
                // For this maker, row 2 is merged bit by bit, because bits are also held in
                // register words.
                for (iDevNmb = 0; iDevNmb < PlcImgSim.iDevMemLen; iDevNmb++)
                {
                    unitWk = 0x0001;
                    for (iBit = 0; iBit < 16; iBit++)
                    {
                        if ((usPlcSimOpe[iDevKnd, iDevNmb] & unitWk) != 0)
                        {

                            if ((usPlcMemorySim[iDevKnd, iDevNmb] & unitWk) == (usPlcMemorySim_Wk[iDevKnd, iDevNmb] & unitWk))
                            {
                                //ひとつ前と同じならば何もしない                     
                                usPlcSimOpe[iDevKnd, iDevNmb] &= (ushort)~unitWk;

                            }
                            else
                            {
                                usPlcMemorySim[iDevKnd, iDevNmb] &= (ushort)(~unitWk);
                                usPlcMemorySim[iDevKnd, iDevNmb] |= (ushort)(usPlcMemorySim_Wk[iDevKnd, iDevNmb] & unitWk);
                            }

                        }

                        unitWk <<= 1;
                    }
                }
                // Row 4 is merged as whole words for this maker.
                iDevKnd = 4;
                for (iDevNmb = 0; iDevNmb < PlcImgSim.iDevMemLen; iDevNmb++)
                {
                    if ((usPlcSimOpe[iDevKnd, iDevNmb] & 2) != 0)
                    {

                        if (usPlcMemorySim[iDevKnd, iDevNmb] == usPlcMemorySim_Wk[iDevKnd, iDevNmb])
                        {
                            usPlcSimOpe[iDevKnd, iDevNmb] = 0;
                        }
                        else
                        {
                            usPlcMemorySim[iDevKnd, iDevNmb] = usPlcMemorySim_Wk[iDevKnd, iDevNmb];
                        }
                    }
                }
            }
        }

        //内部メモリー変化判定
        private void InnerMemo_Henka()
        {
            // Sets bHenkaIM when any of the 1000 internal values differs from the snapshot taken
            // before the models ran; the scan stops at the first difference.
            int idat;
            int iDev;
            bHenkaIM = false;
            for (iDev = 0; iDev < 2; iDev++)
            {
                for (idat = 0; idat < 500; idat++)
                {
                    if (usInMemorySim_Sv[iDev, idat] != usInMemorySim[iDev, idat])
                    {
                        bHenkaIM = true;
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Prepares a fresh run: stops execution, stamps both times with the same instant and
        /// raises the scenario, macro, tank, shift-register and transport read flags for the next
        /// cycle. The counter flag is left as it is.
        /// </summary>
        public void AutoSimStat()
        {
            this.dtNowTime = DateTime.Now;
            this.dtBefTime = dtNowTime;

            this.bAutoSimExe = false;   //シナリオ機能停止
            this.bAutoSimDataRead = true;
            this.bMacroDataRead = true;
            this.bTankDataRead = true;
            this.bSftRegRead = true;
            this.bTransDataRead = true;

            // A non-zero iSimStMode loads the AutoSimStart soft timer with 20; no method here
            // starts execution directly.
            if (CComFunc.EnvSet.iSimStMode != 0)
            {
                MainFormSim.iSoftTimer[(int)eSftWork.AutoSimStart] = 20;
            }
        }

        /// <summary>
        /// Stops without the cleanup done for a toggle request: usPlcSimOpe marks are kept. The
        /// monitor is cleared on the next cycle through the run-state edge check.
        /// </summary>
        public void AutoSimStop()
        {
            this.bAutoSimExe = false;
        }

        /// <summary>
        /// Sets running directly; unlike the toggle request, it does not seed usPlcMemorySim from
        /// the live image.
        /// </summary>
        public void AutoSimStart_Flg()
        {
            this.bAutoSimExe = true;
        }


        //レジスタリード要求
        private void RegsReadComd()
        {
            //送信ポート中はここへは来ないが、念のため
            if (ComiSim.JudComiBlank() == true)
            {
                // Passes the shared SndDevRegs buffer with command 1 when JudComiBlank reports
                // true. At that point the buffer still holds the list built by the send step
                // earlier in this cycle.
                ComiSim.ComiCmdRegs(1, 0, SndDevRegs);     //読込
            }

        }

        //擬似工程用実行シナリオによるビット変更
        public void BitDevOPeSet(short sDevKnd, int iDevNmb, int iDevBit, bool blOnOff)
        {

            // Turns the absolute device number into a column: with a top address of 100 for that
            // kind, device 105 lands at offset 5. sDevKnd is 1-based, so row sDevKnd - 1 is used.
            // The change mark is set even when the bit already had the requested value.
            int iAdrOfset = iDevNmb - this.PlcImgSim.iDevTopAdr[(sDevKnd) - 1];
            ushort unitWk;

            // Bits 16 and above give an empty mask, so the value is left unchanged and no bit is
            // marked.
            if (iDevBit < 16)
            {
                unitWk = ComFuncSim.usBitPat[iDevBit];
            }
            else
            {
                unitWk = 0;
            }

            if (blOnOff == true)
            {
                //ビットＯｎ
                this.usPlcMemManSim[(sDevKnd) - 1, iAdrOfset] |= unitWk;

            }
            else
            {
                //ビットＯｆｆ
                this.usPlcMemManSim[(sDevKnd) - 1, iAdrOfset] &= (ushort)(~unitWk);

            }
            //ビット変化情報セット
            this.usPlcBitOpeManSim[(sDevKnd) - 1, iAdrOfset] |= unitWk;
        }

        //擬似工程用実行シナリオによるデータ変更
        public void DataDevOPeSet(short sDevKnd, int iDevNmb, int iVal)
        {

            // Internal-device writes go straight to row 1 of usInMemorySim at the given number,
            // with no top-address offset. Other kinds are stored in usPlcMemManSim and marked with
            // 0x0002 for PutBackPlcMemScr.
            if ((sDevKnd) != (int)eWordKind.DevKnd08_InnerDev)
            {
                int iAdrOfset = iDevNmb - this.PlcImgSim.iDevTopAdr[(sDevKnd) - 1];

                // The cast keeps the low 16 bits, so -1 is stored as 0xFFFF and 70000 as 4464.
                this.usPlcMemManSim[(sDevKnd) - 1, iAdrOfset] = (ushort)iVal;

                //ワード変更セット
                this.usPlcWordFlgManSim[(sDevKnd) - 1, iAdrOfset] |= 0x0002;
            }
            else
            {
                //内部メモリに保存
                this.usInMemorySim[1, iDevNmb] = (ushort)iVal;
            }
        }


        //擬似工程用処理レジスタの書き戻し
        public void PutBackPlcMem()
        {
            // Processes scenario changes after the models ran. First pass: a flagged word whose
            // target is locked in usPlcWordFlgLock loses its flag and is not sent; other flagged
            // words get a 0x0002 mark in usPlcBitFlgLock and, under a communication error, are
            // copied into the live image. Second pass: a marked bit is dropped when locked;
            // otherwise it is copied into the live image under a communication error, locked and
            // turned into a word flag for OpeDevSendRegs.
            int iDevKnd;
            int iDevNmb;
            int iBit;
            ushort unitWk;
            bool bWordChg;

            for (iDevKnd = 0; iDevKnd < 6; iDevKnd++)
            {
                for (iDevNmb = 0; iDevNmb < PlcImgSim.iDevMemLen; iDevNmb++)
                {
                    if ((usPlcWordFlgSim[iDevKnd, iDevNmb] & 0x0002) != 0)
                    {
                        //ワード変更あり
                        if ((PlcImgSim.usPlcWordFlgLock[iDevKnd, iDevNmb] & 0x0002) != 0)
                        {
                             //ワード変更ターゲットロック中はスルーする為のフラグをOFFする
                            usPlcWordFlgSim[iDevKnd, iDevNmb] &= 0xFFFD;
                        }
                        else
                        {
                            if (MainFormSim.bPlcComiErr == true)
                            {
                                PlcImgSim.usPlcMemory[iDevKnd, iDevNmb] = usPlcMemorySim[iDevKnd, iDevNmb];
                            }
                            //ワードロックセット
                            PlcImgSim.usPlcBitFlgLock[iDevKnd, iDevNmb] |= 0x0002;
                        }
                    }
                }
            }

            //ビットシフト対応
            for (iDevKnd = 0; iDevKnd < 6; iDevKnd++)
            {
                for (iDevNmb = 0; iDevNmb < PlcImgSim.iDevMemLen; iDevNmb++)
                {
                    bWordChg = false;
                    unitWk = 0x0001;
                    for (iBit = 0; iBit < 16; iBit++)
                    {   
                        // Bits are handled one at a time, so a lock on one bit does not hold back
                        // the others in the same word.
                        if ((usPlcBitOpeSim[iDevKnd, iDevNmb] & unitWk) != 0)
                        {
                            //ビット変更あり
                            if ((PlcImgSim.usPlcBitFlgLock[iDevKnd, iDevNmb] & unitWk) != 0)
                            {
                                usPlcBitOpeSim[iDevKnd, iDevNmb] &= (ushort)(~unitWk);    //ビット変更ターゲットロック中はスルー
                            }
                            else
                            {
                                if ((usPlcMemorySim[iDevKnd, iDevNmb] & unitWk) != 0)
                                {
                                    if (MainFormSim.bPlcComiErr == true)
                                    {
                                        PlcImgSim.usPlcMemory[iDevKnd, iDevNmb] |= unitWk;            //ビットＯｎ
                                    }
                                }
                                else
                                {
                                    if (MainFormSim.bPlcComiErr == true)
                                    {
                                        PlcImgSim.usPlcMemory[iDevKnd, iDevNmb] &= (ushort)~unitWk;            //ビットＯｆｆ
                                    }
                                }
                                // Any accepted bit turns into a send request for the whole word,
                                // because OpeDevSendRegs lists whole words with bit 0.
                                bWordChg = true;
                                usPlcBitOpeSim[iDevKnd, iDevNmb] &= (ushort)~unitWk;
                                PlcImgSim.usPlcBitFlgLock[iDevKnd, iDevNmb] |= unitWk;
                            }
                        }
                        unitWk <<= 1;
                    }
                    if (bWordChg)
                    {
                        usPlcWordFlgSim[iDevKnd, iDevNmb] |= 0x0002;
                    }
                }
            }
        }

        //擬似工程用操作レジスタの書き戻し
        public void PutBackPlcMemScr()
        {

            // Merges manual edits from BitDevOPeSet and DataDevOPeSet into the working copy after
            // the scenario has run, so a manual value wins over a scenario output in the same
            // cycle. Changed words and bits get the 0x0002 word flag for OpeDevSendRegs. Under a
            // communication error the live image is updated as well.
            int iDevKnd;
            int iDevNmb;
            int iBit;
            ushort unitWk;
            bool bWordChg;

            for (iDevKnd = 0; iDevKnd < 6; iDevKnd++)
            {
                for (iDevNmb = 0; iDevNmb < PlcImgSim.iDevMemLen; iDevNmb++)
                {
                    // A manual word edit overwrites the whole word in the working copy, and the
                    // manual flag is cleared, so each edit is applied once.
                    if ((usPlcWordFlgManSim[iDevKnd, iDevNmb] & 0x0002) != 0)
                    {
                        //ワード変更あり
                        if (MainFormSim.bPlcComiErr == true)
                        {
                            //実機の状態のワードも更新し、センシングを防止
                            PlcImgSim.usPlcMemory[iDevKnd, iDevNmb] = usPlcMemManSim[iDevKnd, iDevNmb];
                        }
                        //シミュレーションメモリ モデル読込レジスタの更新
                        usPlcMemorySim[iDevKnd, iDevNmb] = usPlcMemManSim[iDevKnd, iDevNmb];

                        //手動ワード変更フラグを落とす
                        usPlcWordFlgManSim[iDevKnd, iDevNmb] &= 0xFFFD;

                        //シナリオ処理で使うので、フラグはここでは落とさない
                        usPlcWordFlgSim[iDevKnd, iDevNmb] |= 0x0002;

                    }
                }
            }

            //ビットシフト対応
            for (iDevKnd = 0; iDevKnd < 6; iDevKnd++)
            {
                for (iDevNmb = 0; iDevNmb < PlcImgSim.iDevMemLen; iDevNmb++)
                {
                    bWordChg = false;
                    unitWk = 0x0001;
                    for (iBit = 0; iBit < 16; iBit++)
                    {
                        // Manual bits are copied one by one, leaving the other bits of the word as
                        // the scenario left them.
                        if ((usPlcBitOpeManSim[iDevKnd, iDevNmb] & unitWk) != 0)
                        {
                            //ビット変更あり
                            if ((usPlcMemManSim[iDevKnd, iDevNmb] & unitWk) != 0)
                            {
                                //PLCビットOn
                                if (MainFormSim.bPlcComiErr == true)
                                {
                                    PlcImgSim.usPlcMemory[iDevKnd, iDevNmb] |= unitWk;
                                }
                                //シミュレーションメモリ モデル読込レジスタの更新
                                usPlcMemorySim[iDevKnd, iDevNmb] |= unitWk;
                                
                            }
                            else
                            {
                                //PLCビットOff
                                if (MainFormSim.bPlcComiErr == true)
                                {
                                    PlcImgSim.usPlcMemory[iDevKnd, iDevNmb] &= (ushort)~unitWk;
                                }
                                //シミュレーションメモリ モデル読込レジスタの更新
                                usPlcMemorySim[iDevKnd, iDevNmb] &= (ushort)~unitWk;
                            }
                            bWordChg = true;
                            usPlcBitOpeManSim[iDevKnd, iDevNmb] &= (ushort)(~unitWk);

                            // Change marks in PlcImgSim.usPlcBitChg and the refresh request are
                            // raised only when the live image was written here.
                            if (MainFormSim.bPlcComiErr == true)
                            {
                                PlcImgSim.usPlcBitChg[iDevKnd, iDevNmb] |= unitWk;
                                bHenka_Manu = true;
                            }
                        }
                        unitWk <<= 1;
                    }
                    if (bWordChg)
                    {
                        //シナリオ処理で使うので、フラグはここでは落とさない
                        usPlcWordFlgSim[iDevKnd, iDevNmb] |= 0x0002;
                    }

                }
            }
        }

        //擬似主作レジスタ送信
        private void OpeDevSendRegs()
        {
            // Builds a write list of every word flagged 0x0002 in usPlcWordFlgSim, clearing each
            // flag as it is taken. The list goes to ComiSim.ComiCmdRegs with command 2 when it is
            // not empty. Each entry carries the 1-based kind, the absolute address, bit 0, the
            // working-copy value and access type 2.
            int iDevKnd;
            int iDevNmb;
            int iSendNmb;
            bool bWriteReq;

            // Clearing the shared buffer removes entries left by the previous send or by
            // RsumDataPlcSend.
            Array.Clear(SndDevRegs, 0, ComiSim.iWrtDevLen);
            iSendNmb = 0;
            bWriteReq = false;

            for (iDevKnd = 0; iDevKnd < 6; iDevKnd++)
            {
                for (iDevNmb = 0; iDevNmb < PlcImgSim.iDevMemLen; iDevNmb++)
                {
                    if ((usPlcWordFlgSim[iDevKnd, iDevNmb] & 0x0002) != 0)
                    {
                        //ワード変更あり

                        //フラグ落とす
                        usPlcWordFlgSim[iDevKnd, iDevNmb] &= 0xFFFD;

                        SndDevRegs[iSendNmb].sDevKnd = (short)(iDevKnd + 1);
                        // Reverses the column offset: column 5 of a kind whose top address is 100
                        // is sent as address 105.
                        SndDevRegs[iSendNmb].iDevAdr = (int)(iDevNmb + PlcImgSim.iDevTopAdr[iDevKnd]);
                        SndDevRegs[iSendNmb].iDevBit = 0;
                        SndDevRegs[iSendNmb].usVal = usPlcMemorySim[iDevKnd, iDevNmb];
                        SndDevRegs[iSendNmb].sAcceType = 2;
                        iSendNmb++;
                        bWriteReq = true;
                    }
                }
            }

            // Kind -1 marks the end of the list; it is written even when nothing is sent.
            SndDevRegs[iSendNmb].sDevKnd = -1;
            if (bWriteReq == true)
            {
                ComiSim.ComiCmdRegs(2, 0, SndDevRegs);     //書込
            }
            
        }

        //擬似主作レジスタ送信
        public void RsumDataPlcSend()
        {
            // Lists every word where the stored scenario-start image usPlcMemoryRs differs from
            // the live image, with the stored value. The list goes to ComiCmdRegs with command 2
            // when at least one word differs.
            int iDevKnd;
            int iDevNmb;
            int iSendNmb;
            bool bWriteReq;

            Array.Clear(SndDevRegs, 0, ComiSim.iWrtDevLen);
            iSendNmb = 0;
            bWriteReq = false;

            //現在のレジスタを復元するためではなく、シナリオスタートに戻すため
            //保存時のシナリオスタートのレジスタと現在のＰＬＣレジスタを比較する
            int isize = RsumDataSim.usPlcMemoryRs.Length/6;
            // Both images have 6 rows, so Length / 6 gives columns per row. Only columns present
            // in both are compared: with 1000 stored and 800 live columns, columns 0 to 799 are
            // checked.
            int isize2 = PlcImgSim.usPlcMemory.Length/6;
            int iNmb;
            if(isize<isize2 ){
                iNmb=isize;
            }
            else{
                iNmb=isize2;
            }

            for (iDevKnd = 0; iDevKnd < 6; iDevKnd++)
            {
                for (iDevNmb = 0; iDevNmb < iNmb; iDevNmb++)
                {
                    if (RsumDataSim.usPlcMemoryRs[iDevKnd, iDevNmb] != PlcImgSim.usPlcMemory[iDevKnd, iDevNmb])
                    {
                        SndDevRegs[iSendNmb].sDevKnd = (short)(iDevKnd + 1);
                        SndDevRegs[iSendNmb].iDevAdr = (int)(iDevNmb + PlcImgSim.iDevTopAdr[iDevKnd]);
                        SndDevRegs[iSendNmb].iDevBit = 0;
                        SndDevRegs[iSendNmb].usVal = RsumDataSim.usPlcMemoryRs[iDevKnd, iDevNmb];
                        SndDevRegs[iSendNmb].sAcceType = 2;
                        iSendNmb++;
                        // The index is held at iWrtDevLen - 1, so it never runs past the buffer;
                        // the end marker below is written at that same index.
                        if (iSendNmb >= ComiSim.iWrtDevLen)
                        {
                            iSendNmb = ComiSim.iWrtDevLen - 1;
                        }
                        bWriteReq = true;
                    }
                }
            }

            SndDevRegs[iSendNmb].sDevKnd = -1;
            if (bWriteReq == true)
            {
                ComiSim.ComiCmdRegs(2, 0, SndDevRegs);     //書込
            }

        }


        //擬似主作実行
        private void SimulationExeMain()
        {
            //擬似工程用擬似工程ファイル読込処理
            //100行、20アクション（Dataline、Dataemt）
            if (bAutoSimDataRead == true)
            {
                // Each reload flag is cleared before its load runs, so a load that throws is not
                // attempted again on later cycles.
                bAutoSimDataRead = false;
                ActDataSimRead();
            }
            if (bMacroDataRead == true)
            {
                bMacroDataRead = false;
                MacroDataRead();
            }

            //制御ブロック設定データ読み込み
            CtrlBlckDataRead();

            // The reset request is passed on as the ActionInit soft timer with 20; the reset
            // itself is not done in this method.
            if (bActResetExe)
            {
                bActResetExe = false;
                MainFormSim.iSoftTimer[(int)eSftWork.ActionInit] = 20;
            }

            // Scenario files execute only while running; the data loads above still happen while
            // stopped.
            if (bAutoSimExe == true)
            {
                SimulationExe();
            }
        }

        /// <summary>
        /// Loads tank and shift-register configuration when requested; the counter and transport
        /// flags are just cleared, with no load.
        /// </summary>
        private void CtrlBlckDataRead()
        {
            if (bTankDataRead == true)
            {
                bTankDataRead = false;
                TankEmtSim.TankDataReadProc();
            }
            if (bUpDwnCntRead == true)
            {
                bUpDwnCntRead = false;
            }
            if (bSftRegRead == true)
            {
                bSftRegRead = false;
                this.SftRegEmtSim.SftRegDataReadProc();
            }
            if (bTransDataRead == true)
            {
                bTransDataRead = false;
            }

        }

        //擬似工程用擬似工程データ読込処理
        private void ActDataSimRead()
        {
            // Rebuilds the executable scenario set from CDataBase.MainActDataSim: 200 files of 100
            // rows of 20 elements, each element with its own 15-int data array, plus 20 input and
            // 20 output device entries per file. Fresh arrays are allocated, so timer, edge and
            // count state in iActOpeData restarts from the database values. Fields not copied,
            // such as start times and display logic, start at their defaults.
            int iActRowMax = 20;

            //シミュレーション用アクションデータ格納領域のメモリ確保
            int i, j, k;
            this.ActDataSimExe = new ACT_DATA_SIM[200];

            for (i = 0; i < 200; i++)
            {
                this.ActDataSimExe[i].ActDataLine = new ACT_DATA[100];
                for (j = 0; j < 100; j++)
                {
                    this.ActDataSimExe[i].ActDataLine[j].ActDataEmt = new ACT_DATA_EMT[iActRowMax];
                    for (k = 0; k < iActRowMax; k++)
                    {
                        // Each element gets its own array, so runtime writes into iActOpeData
                        // leave the database copy unchanged.
                        this.ActDataSimExe[i].ActDataLine[j].ActDataEmt[k].iActOpeData = new int[15];
                    }
                }
                this.ActDataSimExe[i].PlcOutDev = new MACRO_DEVINFO[20];
                this.ActDataSimExe[i].PlcInDev = new MACRO_DEVINFO[20];
            }


            //シミュレーション用アクションデータ格納領域に代入する。
            for (i = 0; i < 200; i++)
            {
                this.ActDataSimExe[i].bDef  = CDataBase.MainActDataSim[i].bDef;
                this.ActDataSimExe[i].bFile_Mukou=CDataBase.MainActDataSim[i].bFile_Mukou;
                this.ActDataSimExe[i].strSim_Name = CDataBase.MainActDataSim[i].strSim_Name;
                this.ActDataSimExe[i].strSim_Explant = CDataBase.MainActDataSim[i].strSim_Explant;

                for (j = 0; j < 100; j++)
                {
                    this.ActDataSimExe[i].ActDataLine[j].ActComment = CDataBase.MainActDataSim[i].ActDataLine[j].ActComment;
                    for (k = 0; k < iActRowMax; k++)
                    {
                        //各項目セット
                        this.ActDataSimExe[i].ActDataLine[j].ActDataEmt[k].iCol = CDataBase.MainActDataSim[i].ActDataLine[j].ActDataEmt[k].iCol;
                        this.ActDataSimExe[i].ActDataLine[j].ActDataEmt[k].iRow = CDataBase.MainActDataSim[i].ActDataLine[j].ActDataEmt[k].iRow ;
                        this.ActDataSimExe[i].ActDataLine[j].ActDataEmt[k].iActImage = CDataBase.MainActDataSim[i].ActDataLine[j].ActDataEmt[k].iActImage;
                        this.ActDataSimExe[i].ActDataLine[j].ActDataEmt[k].sKind = CDataBase.MainActDataSim[i].ActDataLine[j].ActDataEmt[k].sKind;
                        this.ActDataSimExe[i].ActDataLine[j].ActDataEmt[k].sActComd = CDataBase.MainActDataSim[i].ActDataLine[j].ActDataEmt[k].sActComd;
                        this.ActDataSimExe[i].ActDataLine[j].ActDataEmt[k].sActComd = CDataBase.MainActDataSim[i].ActDataLine[j].ActDataEmt[k].sActComd;
                        this.ActDataSimExe[i].ActDataLine[j].ActDataEmt[k].iUseMacroNmb = CDataBase.MainActDataSim[i].ActDataLine[j].ActDataEmt[k].iUseMacroNmb;
                        this.ActDataSimExe[i].ActDataLine[j].ActDataEmt[k].iMacroLinkDev = CDataBase.MainActDataSim[i].ActDataLine[j].ActDataEmt[k].iMacroLinkDev;
                        // Fifteen values are copied; a database array shorter than 15 makes
                        // Array.Copy throw.
                        Array.Copy(CDataBase.MainActDataSim[i].ActDataLine[j].ActDataEmt[k].iActOpeData, this.ActDataSimExe[i].ActDataLine[j].ActDataEmt[k].iActOpeData, (int)15);
                        this.ActDataSimExe[i].ActDataLine[j].ActDataEmt[k].dConstA= CDataBase.MainActDataSim[i].ActDataLine[j].ActDataEmt[k].dConstA;
                        this.ActDataSimExe[i].ActDataLine[j].ActDataEmt[k].dConstB= CDataBase.MainActDataSim[i].ActDataLine[j].ActDataEmt[k].dConstB;
                    }
                    Array.Copy(CDataBase.MainActDataSim[i].PlcOutDev, this.ActDataSimExe[i].PlcOutDev, (int)20);
                    Array.Copy(CDataBase.MainActDataSim[i].PlcInDev, this.ActDataSimExe[i].PlcInDev, (int)20);
                }
            }
        }

        //************マクロ処理の展開*********************
        private void MacroDataRead()
        {
            // Builds the executable macros from CDataBase.MacroDefData in the same way as the
            // scenario files, but with 20 macros of 20 rows, and then loads the macro device
            // mapping list.
            int iActRowMax = 20;
            int i,j,k;
            this.MacroDefExe=new ACT_DATA_SIM[20];
            for (i = 0; i < 20; i++)
            {
                this.MacroDefExe[i].ActDataLine = new ACT_DATA[20];
                for (j = 0; j < 20; j++)
                {
                    this.MacroDefExe[i].ActDataLine[j].ActDataEmt = new ACT_DATA_EMT[iActRowMax];
                    for (k = 0; k < iActRowMax; k++)
                    {
                        this.MacroDefExe[i].ActDataLine[j].ActDataEmt[k].iActOpeData = new int[15];
                    }
                }
                this.MacroDefExe[i].PlcOutDev = new MACRO_DEVINFO[20];
                this.MacroDefExe[i].PlcInDev = new MACRO_DEVINFO[20];
            }

            int iUseMacroQtyNow;
            int iMcRealDevAssignNmb;
            // Timer slot numbers start at 1 and run across all macros, rows and elements in order:
            // two delays in macro 0 and one in macro 3 get 1, 2 and 3 in iActOpeData[5].
            iMcRealDevAssignNmb=1;
            //ベース実行ファイルをシミュレーション用実行ファイルにコピー
            for (i = 0; i < 20; i++)
            {
                this.MacroDefExe[i].strSim_Name = CDataBase.MacroDefData[i].strSim_Name;
                this.MacroDefExe[i].strSim_Explant = CDataBase.MacroDefData[i].strSim_Explant;
                for (j = 0; j < 20; j++)
                {
                    this.MacroDefExe[i].ActDataLine[j].ActComment = CDataBase.MacroDefData[i].ActDataLine[j].ActComment;
                    for (k = 0; k < iActRowMax; k++)
                    {
                        //各項目セット
                        this.MacroDefExe[i].ActDataLine[j].ActDataEmt[k].iCol = CDataBase.MacroDefData[i].ActDataLine[j].ActDataEmt[k].iCol;
                        this.MacroDefExe[i].ActDataLine[j].ActDataEmt[k].iRow = CDataBase.MacroDefData[i].ActDataLine[j].ActDataEmt[k].iRow;
                        this.MacroDefExe[i].ActDataLine[j].ActDataEmt[k].iActImage = CDataBase.MacroDefData[i].ActDataLine[j].ActDataEmt[k].iActImage;
                        this.MacroDefExe[i].ActDataLine[j].ActDataEmt[k].sKind = CDataBase.MacroDefData[i].ActDataLine[j].ActDataEmt[k].sKind;
                        this.MacroDefExe[i].ActDataLine[j].ActDataEmt[k].sActComd = CDataBase.MacroDefData[i].ActDataLine[j].ActDataEmt[k].sActComd;
                        this.MacroDefExe[i].ActDataLine[j].ActDataEmt[k].iUseMacroNmb = CDataBase.MacroDefData[i].ActDataLine[j].ActDataEmt[k].iUseMacroNmb ;
                        this.MacroDefExe[i].ActDataLine[j].ActDataEmt[k].iMacroLinkDev = CDataBase.MacroDefData[i].ActDataLine[j].ActDataEmt[k].iMacroLinkDev;
                        Array.Copy(CDataBase.MacroDefData[i].ActDataLine[j].ActDataEmt[k].iActOpeData, this.MacroDefExe[i].ActDataLine[j].ActDataEmt[k].iActOpeData, (int)15);
                        this.MacroDefExe[i].ActDataLine[j].ActDataEmt[k].dConstA = CDataBase.MacroDefData[i].ActDataLine[j].ActDataEmt[k].dConstA;
                        this.MacroDefExe[i].ActDataLine[j].ActDataEmt[k].dConstB = CDataBase.MacroDefData[i].ActDataLine[j].ActDataEmt[k].dConstB;

                        if (this.MacroDefExe[i].ActDataLine[j].ActDataEmt[k].sActComd == (int)eActCommand.OnDelay || this.MacroDefExe[i].ActDataLine[j].ActDataEmt[k].sActComd == (int)eActCommand.OffDelay)
                        {
                            //上位プログラムから引き渡し用にフィールド変更
                            this.MacroDefExe[i].ActDataLine[j].ActDataEmt[k].iActOpeData[5] = iMcRealDevAssignNmb;
                            iMcRealDevAssignNmb++;
                        }

                    }
                    Array.Copy(CDataBase.MacroDefData[i].PlcOutDev, this.MacroDefExe[i].PlcOutDev, (int)20);
                    Array.Copy(CDataBase.MacroDefData[i].PlcInDev, this.MacroDefExe[i].PlcInDev, (int)20);
                }
            }

            //マクロ実機デバイスの格納
            this.MacroRealDevExe = new List<MACRO_DEV_EMT>();
            // The mapping list holds the first iMacroUseQtyNow entries of CDataBase.MacroRealDev;
            // an element's iMacroLinkDev indexes into it.
            iUseMacroQtyNow=CDataBase.iMacroUseQtyNow;
            for (i = 0; i < iUseMacroQtyNow; i++)
            {
                this.MacroRealDevExe.Add(CDataBase.MacroRealDev[i]);
            }
        }

        //擬似工程用実行シナリオの実行
        private void SimulationExe() 
        {
            // Scans the enabled scenario files (bDef set, bFile_Mukou clear) in file order and
            // each of their 100 rows in order. Within a row, elements 1 to 19 run left to right
            // with iWrkOnOff as the running result, and a Comment element or an end condition
            // stops the row. After each file, its monitor data goes to any live form showing it.
            int i, j, k;
            Int32 iExeComdNum=0;
            bool bEnd;
            int iFileMax;
            int iRowMax;
            int iArgComdNum;
            sBefCommnd = (short)eActCommand.None;
            iFileMax = 200;
            iRowMax = 100;
            iArgComdNum = 20;

            bool bTimerInit;
            bTimerInit = false;
            for (i = 0; i < iFileMax; i++)
            {
                if (ActDataSimExe[i].bDef == true && ActDataSimExe[i].bFile_Mukou == false)
                {
                    for (j = 0; j < iRowMax; j++)
                    {
                        // After an OR/AND block, the rows it consumed are skipped. Example: an OR
                        // at row 5 whose block used rows 6 and 7 returns 3; the loop moves to row
                        // 6 and adds 2, so execution resumes at row 8.
                        if (iExeComdNum > 0)
                        {
                            j += (Int32)(iExeComdNum - 1);
                        }

                        iExeComdNum = 0;

                        // A row flagged bMukou is skipped, and the state left by the previous row
                        // stays as it is.
                        if (ActDataSimExe[i].ActDataLine[j].ActComment.bMukou == false)
                        {
                            //AndorにのってないTimeerがあった為、TimeがON残りしたので対策する
                            if (bTimerInit == false)
                            {
                                // A new row normally starts On with the numeric accumulator at 0.
                                // A row that ended with _SP_SPACE1 carries both into this row as a
                                // continuation, and that carry is used once.
                                dWrkData = 0;   //演算作業用
                                iWrkOnOff = (int)eOnOff.On;   //演算結果
                            }
                            else
                            {
                                bTimerInit = false;
                            }

                            // The decimal-place count is reset on every row, including a
                            // continuation row.
                            iWrkDpInfo = 0;

                            bEnd = false;
                            // All display marks are reset first, so elements after an early stop
                            // show eLogic.None.
                            for (k = 1; k < iArgComdNum; k++)
                            {
                                ActDataSimExe[i].ActDataLine[j].ActDataEmt[k].iInputLogic = (int)eLogic.None;
                            }

                            // bSV_Read turns true at the first And in the row. Before it, an
                            // AnlgOut element reads its device like AnlgIn; after it, the
                            // accumulator is written out.
                            bool bSV_Read=false;
                            for (k = 1; k < iArgComdNum; k++)
                            {
                                // A Comment element marks the end of the row's elements.
                                if (ActDataSimExe[i].ActDataLine[j].ActDataEmt[k].sActComd == (int)eActCommand.Comment)
                                {
                                    bEnd = true;
                                    break;

                                }
                                switch (ActDataSimExe[i].ActDataLine[j].ActDataEmt[k].sActComd)
                                {
                                    case (int)eActCommand.CTRL:
                                        Logic_CTRL( ActDataSimExe[i].ActDataLine[j].ActDataEmt[k]);
                                        break;
                                    case (int)eActCommand.MACRO :
                                        Logic_MACRO(ActDataSimExe[i].ActDataLine[j].ActDataEmt[k]);
                                        break;
                                    case (int)eActCommand.In:    //入力？判定
                                        // A rung that runs on to its coil after an Off And stays
                                        // Off: a later contact must not turn it back on.
                                        if (sBefCommnd != (short)eActCommand.And || iWrkOnOff != (int)eOnOff.Off)
                                        {
                                            Logic_IN( ActDataSimExe[i].ActDataLine[j].ActDataEmt[k]);
                                        }
                                        break;
                                    case (int)eActCommand.Out:  //出力
                                        Logic_OUT( ActDataSimExe[i].ActDataLine[j].ActDataEmt[k]);
                                        break;
                                    case (int)eActCommand.OnDelay:  //On Delay
                                        Logic_TIMER_OnDly( ref ActDataSimExe[i].ActDataLine[j].ActDataEmt[k]);
                                        break;
                                    case (int)eActCommand.OffDelay:  //Off Delay
                                        Logic_TIMER_Off_Dly(ref ActDataSimExe[i].ActDataLine[j].ActDataEmt[k]);
                                        break;
                                    case (int)eActCommand.Local:  //Pulse
                                        // The pulse handler receives the element two places to the
                                        // right as well as its own.
                                        PulseGen(ref ActDataSimExe[i].ActDataLine[j].ActDataEmt[k], ActDataSimExe[i].ActDataLine[j].ActDataEmt[k+2]);
                                        break;
                                    case (int)eActCommand.AnlgIn:  //アナログ入力
                                        Logic_AnalogIn(ActDataSimExe[i].ActDataLine[j].ActDataEmt[k]);
                                        break;
                                    case (int)eActCommand.AnlgOut:  //アナログ出力
                                        if (bSV_Read == false)
                                        {
                                            Logic_AnalogIn(ActDataSimExe[i].ActDataLine[j].ActDataEmt[k]);
                                        }
                                        else
                                        {
                                            Logic_AnalogOut(ActDataSimExe[i].ActDataLine[j].ActDataEmt[k]);
                                        }
                                        break;
                                    case (int)eActCommand.SetVal:  //値設定
                                        Logic_SetVal(ActDataSimExe[i].ActDataLine[j].ActDataEmt[k]);
                                        break;
                                    case (int)eActCommand.Up:  //ライン上昇
                                        Logic_LineUp(ref ActDataSimExe[i].ActDataLine[j].ActDataEmt[k]);
                                        break;
                                    case (int)eActCommand.Down:  //ライン下降
                                        Logic_LineDown(ref ActDataSimExe[i].ActDataLine[j].ActDataEmt[k]);
                                        break;
                                    case (int)eActCommand.CountUp:  //アップカウント
                                        Logic_CountUp(ref ActDataSimExe[i].ActDataLine[j].ActDataEmt[k]);
                                        break;
                                    case (int)eActCommand.CountDwn:  //ダウンカウント
                                        Logic_CountDown(ref ActDataSimExe[i].ActDataLine[j].ActDataEmt[k]);
                                        break;
                                    case (int)eActCommand.ArithAdd:   //演算
                                    case (int)eActCommand.ArithSub:   //演算
                                    case (int)eActCommand.ArithMul:   //演算
                                    case (int)eActCommand.ArithDiv:   //演算
                                        Logic_Arithmetic(ActDataSimExe[i].ActDataLine[j].ActDataEmt[k]);
                                        break;
                                    case (int)eActCommand.FuncEq:    //FuncArithComdセット               
                                    case (int)eActCommand.FuncPlus:    //FuncArithComdセット               
                                    case (int)eActCommand.FuncMinus:    //FuncArithComdセット               
                                    case (int)eActCommand.FuncPlusEq:    //FuncArithComdセット               
                                    case (int)eActCommand.FuncMinusEq:    //FuncArithComdセット               
                                        Logic_FuctProc(ActDataSimExe[i].ActDataLine[j].ActDataEmt[k]);
                                        break;
                                    // An And checks how the rung ends. If the last element is an
                                    // Out, Up, Down, CountUp or CountDwn, the row keeps running
                                    // with an Off result so those handlers see Off; otherwise an
                                    // Off result ends the row here.
                                    case (int)eActCommand.And:   //ANDの入り口               
                                        bSV_Read=true;
                                        short sLastlogic=Get_LastLogic(i, j, k);
                                        switch (sLastlogic)
                                        {
                                            case (short)eActCommand.Out:
                                            case (short)eActCommand.Up:
                                            case (short)eActCommand.Down:
                                            case (short)eActCommand.CountUp:
                                            case (short)eActCommand.CountDwn:
                                                break;
                                            default:
                                                if (iWrkOnOff == (int)eOnOff.Off)
                                                {
                                                    bEnd = true;
                                                }
                                                break;
                                        }
                                        break;

                                    // The OR block handler runs the branch rows below and leaves
                                    // their combined result in iWrkOnOff; its returned row count
                                    // drives the skip at the top of the row loop.
                                    case (int)eActCommand.OR:   //ORの入り口               
                                    case (int)eActCommand.OR_MACRO:   //ORの入り口               
                                        Logic_AndOrProc(i, j, k, out iExeComdNum);
                                        break;

                                    // _SP_SPACE1 ends the row and tells the next row to keep this
                                    // row's result.
                                    case (int)eActCommand._SP_SPACE1:   //無し 
                                        bTimerInit=true;
                                        bEnd = true;
                                        break;
                                    case (int)eActCommand.Interver:   //反転
                                        Logic_Invert(ActDataSimExe[i].ActDataLine[j].ActDataEmt[k]);
                                        break;
                                    // After an edge check, an Off result ends the row unless the
                                    // rung ends in an Out, which must still run to see Off.
                                    case (int)eActCommand.UpEdge:   //立ち上がり
                                        Logic_RiseEd(ActDataSimExe[i].ActDataLine[j].ActDataEmt[k]);
                                        short sLastlogic2=Get_LastLogic(i, j, k);
                                        if(sLastlogic2!=(short)eActCommand.Out){
                                            if(iWrkOnOff==(int)eOnOff.Off ){
                                                bEnd=true;
                                            }
                                        }
                                        break;
                                }
                                // Each executed element stores the result after it for monitoring,
                                // and its command becomes sBefCommnd for the next element.
                                ActDataSimExe[i].ActDataLine[j].ActDataEmt[k].iInputLogic = iWrkOnOff;
                                sBefCommnd = ActDataSimExe[i].ActDataLine[j].ActDataEmt[k].sActComd;

                                if (bEnd == true)
                                {
                                    break;
                                }
                            }

                        }
                    }

                    // Only live forms (state 2) editing this file, whose number is i + 1, receive
                    // monitor data, and it is rebuilt for each such form.
                    if (iDspCond1 == 2 && this.MogiActDefFormSim1.iEditScrNmb == i + 1)
                    {
                        this.ActViewDataSet_Sim(i);
                        this.MogiActDefFormSim1.SimActionDsp();
                    }
                    if (iDspCond2 == 2 && this.MogiActDefFormSim2.iEditScrNmb == i + 1)
                    {
                        this.ActViewDataSet_Sim(i);
                        this.MogiActDefFormSim2.SimActionDsp();
                    }
                }
            }

        }

        //モニタリング
        private void ActViewDataSet_Sim(int iAFil)
        {
            // Fills ActPaintSim.PaintDataMoni with one line segment per displayed element of file
            // iAFil. A segment is red when the element's stored result is On and gray otherwise,
            // and the list ends with an ePaint.None entry.
            int i, j;
            int iPaintNmb = 0;
            int iActCntMax;
            int iColX, iRowY;
            int iColor;
            bool bOrMode = false;

            iActCntMax = 20;  //アクション数は２０に固定
            int iColC;
            int iColNmb;
            for (j = 0; j < 100; j++)
            {
                for (i = 0; i < iActCntMax; i++)
                {
                    // Two columns share one 200-pixel step: iCol 3 gives step 1 at x 400, and iCol
                    // 4 the same step plus 150, so x 550.
                    iColNmb = (ActDataSimExe[iAFil].ActDataLine[j].ActDataEmt[i].iCol - 1) / 2;
                    iColC = (ActDataSimExe[iAFil].ActDataLine[j].ActDataEmt[i].iCol - 1) % 2;
                    iColX = 200 + 200 * iColNmb;
                    if (iColC != 0)
                    {
                        iColX += 150;
                    }

                    // Rows are 85 pixels apart starting at 25, and the segment sits 6 pixels above
                    // the next row: iRow 2 gives iRowY 195 and a line at y 274.
                    iRowY = 25 + 85 * ActDataSimExe[iAFil].ActDataLine[j].ActDataEmt[i].iRow;

                    if (ActDataSimExe[iAFil].ActDataLine[j].ActDataEmt[i].iActImage != 0)
                    {
                        if (ActDataSimExe[iAFil].ActDataLine[j].ActDataEmt[i].iInputLogic == (int)eOnOff.On)
                        {
                            iColor = (int)ActDspCol.Red;
                        }
                        else
                        {
                            iColor = (int)ActDspCol.Gray;
                        }

                        // Odd element indexes draw the long segment from x + 10 to x + 140; even
                        // ones draw the short segment from x + 10 to x + 40.
                        if (i % 2 != 0)
                        {
                            this.ActPaintSim.PaintDataMoni[iPaintNmb].usKind = (ushort)ePaint.Line;
                            this.ActPaintSim.PaintDataMoni[iPaintNmb].iColor = iColor;
                            this.ActPaintSim.PaintDataMoni[iPaintNmb].iX1 = iColX + 10;
                            this.ActPaintSim.PaintDataMoni[iPaintNmb].iY1 = iRowY + 85 - 6;
                            this.ActPaintSim.PaintDataMoni[iPaintNmb].iX2 = iColX + 150 - 10;
                            this.ActPaintSim.PaintDataMoni[iPaintNmb].iY2 = iRowY + 85 - 6;
                            this.ActPaintSim.PaintDataMoni[iPaintNmb].usLineWid = 3;
                        }
                        else
                        {
                            this.ActPaintSim.PaintDataMoni[iPaintNmb].usKind = (ushort)ePaint.Line;
                            this.ActPaintSim.PaintDataMoni[iPaintNmb].iColor = iColor;
                            this.ActPaintSim.PaintDataMoni[iPaintNmb].iX1 = iColX + 10;
                            this.ActPaintSim.PaintDataMoni[iPaintNmb].iY1 = iRowY + 85 - 6;
                            this.ActPaintSim.PaintDataMoni[iPaintNmb].iX2 = iColX + 50 - 10;
                            this.ActPaintSim.PaintDataMoni[iPaintNmb].iY2 = iRowY + 85 - 6;
                            this.ActPaintSim.PaintDataMoni[iPaintNmb].usLineWid = 3;
                        }

                        iPaintNmb++;
                    }
                    else
                    {
                        //コネクタ
                        if (ActDataSimExe[iAFil].ActDataLine[j].ActDataEmt[i].iActOpeData[0] != 0 || bOrMode == true)
                        {
                            // A connector without an image is drawn gray only when iActOpeData[0]
                            // is non-zero or an earlier odd connector set bOrMode. bOrMode carries
                            // over between rows.
                            iColor = (int)ActDspCol.Gray;
                            if (i % 2 != 0)
                            {
                                this.ActPaintSim.PaintDataMoni[iPaintNmb].usKind = (ushort)ePaint.Line;
                                this.ActPaintSim.PaintDataMoni[iPaintNmb].iColor = iColor;
                                this.ActPaintSim.PaintDataMoni[iPaintNmb].iX1 = iColX + 10;
                                this.ActPaintSim.PaintDataMoni[iPaintNmb].iY1 = iRowY + 85 - 6;
                                this.ActPaintSim.PaintDataMoni[iPaintNmb].iX2 = iColX + 150 - 10;
                                this.ActPaintSim.PaintDataMoni[iPaintNmb].iY2 = iRowY + 85 - 6;
                                this.ActPaintSim.PaintDataMoni[iPaintNmb].usLineWid = 3;

                                bOrMode = true;
                            }
                            else
                            {
                                this.ActPaintSim.PaintDataMoni[iPaintNmb].usKind = (ushort)ePaint.Line;
                                this.ActPaintSim.PaintDataMoni[iPaintNmb].iColor = iColor;
                                this.ActPaintSim.PaintDataMoni[iPaintNmb].iX1 = iColX + 10;
                                this.ActPaintSim.PaintDataMoni[iPaintNmb].iY1 = iRowY + 85 - 6;
                                this.ActPaintSim.PaintDataMoni[iPaintNmb].iX2 = iColX + 50 - 10;
                                this.ActPaintSim.PaintDataMoni[iPaintNmb].iY2 = iRowY + 85 - 6;
                                this.ActPaintSim.PaintDataMoni[iPaintNmb].usLineWid = 3;

                                bOrMode = false;
                            }

                            iPaintNmb++;
                        }
                    }
                }
            }
            // The ePaint.None entry marks where this pass's list ends.
            this.ActPaintSim.PaintDataMoni[iPaintNmb].usKind = (ushort)ePaint.None;
        }

        //自動実行中モニタリングクリア
        private void ActMoniAllClear()
        {
            // Redraws the monitor all gray, writing one segment for each of the 100 x 20 element
            // positions of file index 0, whether or not they hold anything. It then asks each
            // attached form, live or paused, to repaint. It reads ActDataSimExe, so scenario data
            // must already be loaded.
            int i, j;
            int iPaintNmb = 0;
            int iActCntMax;
            int iColX, iRowY;
            int iRow;

            iRow = 100;
            iActCntMax = 20;  //アクション数は２０に固定
            int iColC;
            int iColNmb;
            for (j = 0; j < iRow; j++)
            {
                for (i = 0; i < iActCntMax; i++)
                {
                    // Uses the same column and row geometry as ActViewDataSet_Sim, so the gray
                    // lines cover the positions the live view colors.
                    iColNmb = (ActDataSimExe[0].ActDataLine[j].ActDataEmt[i].iCol - 1) / 2;
                    iColC = (ActDataSimExe[0].ActDataLine[j].ActDataEmt[i].iCol - 1) % 2;
                    iColX = 200 + 200 * iColNmb;
                    if (iColC != 0)
                    {
                        iColX += 150;
                    }

                    iRowY = 25 + 85 * ActDataSimExe[0].ActDataLine[j].ActDataEmt[i].iRow;
                    if (i % 2 != 0)
                    {
                        this.ActPaintSim.PaintDataMoni[iPaintNmb].usKind = (ushort)ePaint.Line;
                        this.ActPaintSim.PaintDataMoni[iPaintNmb].iColor = (int)ActDspCol.Gray;
                        this.ActPaintSim.PaintDataMoni[iPaintNmb].iX1 = iColX + 10;
                        this.ActPaintSim.PaintDataMoni[iPaintNmb].iY1 = iRowY + 85 - 6;
                        this.ActPaintSim.PaintDataMoni[iPaintNmb].iX2 = iColX + 150 - 10;
                        this.ActPaintSim.PaintDataMoni[iPaintNmb].iY2 = iRowY + 85 - 6;
                        this.ActPaintSim.PaintDataMoni[iPaintNmb].usLineWid = 3;
                    }
                    else
                    {
                        this.ActPaintSim.PaintDataMoni[iPaintNmb].usKind = (ushort)ePaint.Line;
                        this.ActPaintSim.PaintDataMoni[iPaintNmb].iColor = (int)ActDspCol.Gray;
                        this.ActPaintSim.PaintDataMoni[iPaintNmb].iX1 = iColX + 10;
                        this.ActPaintSim.PaintDataMoni[iPaintNmb].iY1 = iRowY + 85 - 6;
                        this.ActPaintSim.PaintDataMoni[iPaintNmb].iX2 = iColX + 50 - 10;
                        this.ActPaintSim.PaintDataMoni[iPaintNmb].iY2 = iRowY + 85 - 6;
                        this.ActPaintSim.PaintDataMoni[iPaintNmb].usLineWid = 3;
                    }
                    iPaintNmb++;

                }
            }
            if (this.MogiActDefFormSim1 != null)
            {
                this.MogiActDefFormSim1.SimActionDsp();
            }
            if (this.MogiActDefFormSim2 != null)
            {
                this.MogiActDefFormSim2.SimActionDsp();
            }
        }

        //最終ロジック解析
        private short Get_LastLogic(int iFl,int irow,int icol)
        {
            // Returns the command of the element just before the first Comment in row irow,
            // searching from column icol. If that command is _SP_SPACE1, the rung continues, so
            // the search moves on to the next row from column 1. Returns 2 when irow is already
            // 100 or more.
            short LastLogic=2;
            for (; irow < 100; irow++)
            {
                // With no Comment in the row the loop ends at 20, so element 19 is taken as the
                // last.
                for (int icolMax = 20; icol < icolMax; icol++)
                {
                    if (this.ActDataSimExe[iFl].ActDataLine[irow].ActDataEmt[icol].sActComd ==
                        (int)eActCommand.Comment)
                    {
                        break;
                    }
                }
                // icol - 1 is the element just before the Comment that was found.
                LastLogic = this.ActDataSimExe[iFl].ActDataLine[irow].ActDataEmt[icol - 1].sActComd;
                if (LastLogic != (int)eActCommand._SP_SPACE1)  //無しならば前の処理の続き
                {
                    break;
                }
                icol = 1;
            }

            return LastLogic;

        }

        //デバイスの扱いによって実デバイスの変更
        private void GetRealDeviceNmb(out short sKind,out int iDevNmb,out int iDevBit,short sKindIn, int iDevNmbIn, int iDevBitIn, int iLinkNmb)
        {
            // Maps a device reference to the device actually used. Bit 99 means no bit and becomes
            // 0. Non-macro kinds come back unchanged. Macro kinds are looked up in the first 10
            // InDev or OutDev entries of MacroRealDevExe[iLinkNmb] by kind, number and normalized
            // bit, and the first match supplies the real kind, number and bit. With no match, the
            // macro reference comes back unchanged.
            sKind = sKindIn;
            iDevNmb = iDevNmbIn;
            iDevBit = iDevBitIn;


            if (iDevBit == 99)
            {
                //ビット指定なし
                iDevBit = 0;
            }
            if (sKindIn != (int)eDevKind.MacroIn && sKindIn != (int)eDevKind.MacroGvIn
                && sKindIn != (int)eDevKind.MacroOut && sKindIn != (int)eDevKind.MacroGvOut)
            {
                return;
            }

            int i;
            if (sKindIn == (int)eDevKind.MacroIn || sKindIn == (int)eDevKind.MacroGvIn)
            {
                // Input kinds search InDev and output kinds search OutDev; iLinkNmb must index an
                // existing list entry.
                for (i = 0; i < 10; i++)
                {
                    if (this.MacroRealDevExe[iLinkNmb].InDev[i].sDevKnd == sKindIn &&
                        this.MacroRealDevExe[iLinkNmb].InDev[i].iDevNmb == iDevNmbIn &&
                        this.MacroRealDevExe[iLinkNmb].InDev[i].iDevBit == iDevBit)
                    {
                        sKind = this.MacroRealDevExe[iLinkNmb].InDev[i].sKindReal;
                        iDevNmb = this.MacroRealDevExe[iLinkNmb].InDev[i].iDevNmbReal;
                        iDevBit = this.MacroRealDevExe[iLinkNmb].InDev[i].iDevBitReal;
                        return;
                    }
                }
            }
            else
            {
                for (i = 0; i < 10; i++)
                {
                    if (this.MacroRealDevExe[iLinkNmb].OutDev[i].sDevKnd == sKindIn &&
                        this.MacroRealDevExe[iLinkNmb].OutDev[i].iDevNmb == iDevNmbIn &&
                        this.MacroRealDevExe[iLinkNmb].OutDev[i].iDevBit == iDevBit)
                    {
                        sKind = this.MacroRealDevExe[iLinkNmb].OutDev[i].sKindReal;
                        iDevNmb = this.MacroRealDevExe[iLinkNmb].OutDev[i].iDevNmbReal;
                        iDevBit = this.MacroRealDevExe[iLinkNmb].OutDev[i].iDevBitReal;
                        return;
                    }
                }

            }

        }


        //入力判定処理
        private void Logic_IN( ACT_DATA_EMT InActData)
        {
            //ビットと判定結果が同じ場合はOn
            //ビットと判定結果が違う場合はOff

            short sKind;
            // Evaluates a contact. iActOpeData[3] of 1 closes when the device bit is set and 0
            // closes when it is clear; any other value gives Off. The result replaces iWrkOnOff
            // outright.
            int iDevNmb;
            int iDevBit;

            // Data fields: [0] kind, [1] device number, [2] bit; the link number resolves macro
            // devices.
            GetRealDeviceNmb(out sKind, out iDevNmb, out iDevBit, (short)InActData.iActOpeData[0], InActData.iActOpeData[1], InActData.iActOpeData[2], InActData.iMacroLinkDev);
            //条件成立判定
            if (sKind >= (int)eDevKind.MacroIn)
            {
                // A kind at or above MacroIn after mapping evaluates Off.
                iWrkOnOff = (int)eOnOff.Off;
                return;
            }

            // PLC kinds below InnerDev are read from the working copy, offset by the kind's top
            // address.
            if (sKind < (int)eDevKind.InnerDev)
            {
                int iDevSbt;
                iDevSbt = iDevNmb - PlcImgSim.iDevTopAdr[sKind - 1];



                if ((usPlcMemorySim[sKind - 1, iDevSbt] & ComFuncSim.usBitPat[iDevBit]) != 0)
                {
                    if (InActData.iActOpeData[3] == 1)
                    {
                        iWrkOnOff = (int)eOnOff.On;
                    }
                    else
                    {
                        iWrkOnOff = (int)eOnOff.Off;
                    }
                }
                else
                {
                    if (InActData.iActOpeData[3] == 0)
                    {
                        iWrkOnOff = (int)eOnOff.On;
                    }
                    else
                    {
                        iWrkOnOff = (int)eOnOff.Off;
                    }

                }

                return;
            }

            // Internal bit devices use row 0 of internal memory and test bit 0 alone.
            if (sKind == (int)eDevKind.InnerDev)
            {
                //内部メモリのビット０で判定
                if ((usInMemorySim[0, iDevNmb] & 0x0001) != 0)
                {
                    if (InActData.iActOpeData[3] == 1)
                    {
                        iWrkOnOff = (int)eOnOff.On;
                    }
                    else
                    {
                        iWrkOnOff = (int)eOnOff.Off;
                    }
                }
                else
                {
                    if (InActData.iActOpeData[3] == 0)
                    {
                        iWrkOnOff = (int)eOnOff.On;
                    }
                    else
                    {
                        iWrkOnOff = (int)eOnOff.Off;
                    }

                }

                return;
            }
        }

        #region  Logic_OUT
        //出力処理
        private void Logic_OUT( ACT_DATA_EMT OutActData)
        {
 
            //出力処理
            short sKind;
            // Drives one output bit from iWrkOnOff. iActOpeData[3] of 1 sets the bit when the rung
            // is On and clears it when Off; other values invert that. iActOpeData[4] of 2 keeps
            // the bit while the rung is Off, and an inverted output also keeps its bit when the
            // previous element was an UpEdge. A change is recorded for PutBackPlcMem and
            // PlcMemoryCopy.
            int iDevNmb;
            int iDevBit;
            GetRealDeviceNmb(out sKind, out iDevNmb, out iDevBit, (short)OutActData.iActOpeData[0], OutActData.iActOpeData[1], OutActData.iActOpeData[2], OutActData.iMacroLinkDev);
            // A kind at or above MacroIn sets the rung Off and writes nothing.
            if (sKind >= (int)eDevKind.MacroIn)
            {
                this.iWrkOnOff = (int)eOnOff.Off;
                return;
            }

            if (sKind < (int)eDevKind.InnerDev)
            {
                int iDevSbt;
                ushort unitWk;

                iDevSbt = iDevNmb - PlcImgSim.iDevTopAdr[sKind - 1];
                // Value before the write, compared at the end to detect a change.
                ushort usMemVal = this.usPlcMemorySim[sKind - 1, iDevSbt];

                // Bits 16 and above give an empty mask, so nothing is written or marked.
                if (iDevBit < 16)
                {
                    unitWk = ComFuncSim.usBitPat[iDevBit];
                }
                else
                {
                    unitWk = 0;
                }

                if (this.iWrkOnOff == 1)
                {
                    //sKind番目のデバイス配列のiDevSbt番目のワードにビットDevBitをこめて出力します。

                    if (OutActData.iActOpeData[3] == 1)
                    {
                        this.usPlcMemorySim[sKind - 1, iDevSbt] |= unitWk;
                    }
                    else
                    {
                        this.usPlcMemorySim[sKind - 1, iDevSbt] &= (ushort)(~unitWk);
                    }
                }
                else
                {
                    // An Off rung with data field [4] other than 2 resets the output; with 2, the
                    // output holds its state.
                    if (OutActData.iActOpeData[4] != 2)
                    {
                        //オン状態保持出力以外

                        if (OutActData.iActOpeData[3] == 1)
                        {
                            this.usPlcMemorySim[sKind - 1, iDevSbt] &= (ushort)(~unitWk);
                        }
                        else
                        {
                            if (sBefCommnd != (short)eActCommand.UpEdge)
                            {
                                //１つ前の命令が立ち上がり検出でない
                                this.usPlcMemorySim[sKind - 1, iDevSbt] |= unitWk;
                            }
                        }
                    }
                }


                // Marks are set only when the bit actually changed, so an output rewritten with
                // the same value each cycle produces no send.
                if ((usMemVal & unitWk) != (this.usPlcMemorySim[sKind - 1, iDevSbt] & unitWk))
                {
                    //ビットのＯＮＯＦＦ状態が変化した時のみメモリに保存する
                    this.usPlcBitOpeSim[sKind - 1, iDevSbt] |= unitWk;
                    this.usPlcSimOpe[sKind - 1, iDevSbt] |= unitWk;
                }

                return;
            }

            if (sKind == (int)eDevKind.InnerDev)
            {
                // Internal outputs use row 0: setting stores exactly 1, replacing the whole word,
                // while clearing ANDs with 0x00FE, which also clears the upper byte. No change
                // marks are made for internal devices.
                if (this.iWrkOnOff == (int)eOnOff.On)
                {
                    if (OutActData.iActOpeData[3] == 1)
                    {
                        this.usInMemorySim[0, iDevNmb] = 0x0001;
                    }
                    else
                    {
                        this.usInMemorySim[0, iDevNmb] &= 0x00FE;
                    }
                }
                else
                {
                    if (OutActData.iActOpeData[4] != 2)
                    {
                        //オン状態保持出力以外
                        if (OutActData.iActOpeData[3] == 1)
                        {
                            this.usInMemorySim[0, iDevNmb] &= 0x00FE;
                        }
                        else
                        {
                            this.usInMemorySim[0, iDevNmb] = 0x0001;
                        }
                    }


                }
            }
        }
        #endregion

        //論理時間処理
        private void Logic_TIMER_OnDly(ref ACT_DATA_EMT TimeActData)
        {

            // On-delay timer: SCAN_INPUT1 stores the last input, WR_SCAN the output, SCAN_INPUT2
            // the preset in seconds and DEGREE the elapsed seconds. An Off input resets input and
            // output and gives Off. A rising input sets the start time; while the output is still
            // Off the elapsed time is compared with the preset, and once On it stays On until the
            // input drops.
            if (this.iWrkOnOff == (int)eOnOff.Off)
            {
                TimeActData.iActOpeData[(int)OPEWRT_ACTDAT.SCAN_INPUT1] = iWrkOnOff;
                TimeActData.iActOpeData[(int)OPEWRT_ACTDAT.WR_SCAN] = (int)eOnOff.Off;
            }
            else
            {
                if (TimeActData.iActOpeData[(int)OPEWRT_ACTDAT.SCAN_INPUT1] == (int)eOnOff.Off)
                {
                    TimeActData.dtStartTime = this.dtNowTime;
                }
                TimeActData.iActOpeData[(int)OPEWRT_ACTDAT.SCAN_INPUT1] = iWrkOnOff;
                if (TimeActData.iActOpeData[(int)OPEWRT_ACTDAT.WR_SCAN] == (int)eOnOff.Off)
                {
                    TimeActData.tSpanPass = this.dtNowTime.Subtract(TimeActData.dtStartTime);
                    // Only the Minutes and Seconds parts of the span are used, so 2 min 5 s counts
                    // as 125. With a preset of 5, a start at t and a scan at t + 6 s give 6, and
                    // the output turns On.
                    TimeActData.iActOpeData[(int)OPEWRT_ACTDAT.DEGREE] = TimeActData.tSpanPass.Minutes * 60 + TimeActData.tSpanPass.Seconds;

                    if (TimeActData.iActOpeData[(int)OPEWRT_ACTDAT.DEGREE] >= TimeActData.iActOpeData[(int)OPEWRT_ACTDAT.SCAN_INPUT2])
                    {
                        TimeActData.iActOpeData[(int)OPEWRT_ACTDAT.WR_SCAN] = (int)eOnOff.On;
                    }
                    else
                    {
                        TimeActData.iActOpeData[(int)OPEWRT_ACTDAT.WR_SCAN] = (int)eOnOff.Off;
                    }
                }
            }

            // The timer output becomes the rung result for the following elements.
            this.iWrkOnOff = TimeActData.iActOpeData[(int)OPEWRT_ACTDAT.WR_SCAN];

        }

        //論理時間処理
        private void Logic_TIMER_Off_Dly(ref ACT_DATA_EMT TimeActData)
        {
            // Mirror of the on-delay: an On input forces the output On. A falling input sets the
            // start time, and the output stays On until the Off time reaches the preset, then
            // stays Off until the input rises again.
            if (this.iWrkOnOff == (int)eOnOff.On)
            {
                TimeActData.iActOpeData[(int)OPEWRT_ACTDAT.SCAN_INPUT1] = iWrkOnOff;
                TimeActData.iActOpeData[(int)OPEWRT_ACTDAT.WR_SCAN] = (int)eOnOff.On;
            }
            else
            {
                // A falling input shows as SCAN_INPUT1 still at 1 from the last scan.
                if (TimeActData.iActOpeData[(int)OPEWRT_ACTDAT.SCAN_INPUT1] == 1)
                {
                    TimeActData.dtStartTime = this.dtNowTime;
                }
                TimeActData.iActOpeData[(int)OPEWRT_ACTDAT.SCAN_INPUT1] = iWrkOnOff;
                if (TimeActData.iActOpeData[(int)OPEWRT_ACTDAT.WR_SCAN] == (int)eOnOff.On)
                {
                    // Uses the same seconds count as the on-delay, from the Minutes and Seconds
                    // parts alone.
                    TimeActData.tSpanPass = this.dtNowTime.Subtract(TimeActData.dtStartTime);
                    TimeActData.iActOpeData[(int)OPEWRT_ACTDAT.DEGREE] = TimeActData.tSpanPass.Minutes * 60 + TimeActData.tSpanPass.Seconds;

                    if (TimeActData.iActOpeData[(int)OPEWRT_ACTDAT.DEGREE] >= TimeActData.iActOpeData[(int)OPEWRT_ACTDAT.SCAN_INPUT2])
                    {
                        TimeActData.iActOpeData[(int)OPEWRT_ACTDAT.WR_SCAN]= (int)eOnOff.Off;
                    }
                    else
                    {
                        TimeActData.iActOpeData[(int)OPEWRT_ACTDAT.WR_SCAN] = (int)eOnOff.On;
                    }
                }
            }

            this.iWrkOnOff = TimeActData.iActOpeData[(int)OPEWRT_ACTDAT.WR_SCAN];

        }

        //Pulse処理
        private void PulseGen(ref ACT_DATA_EMT PulseActData, ACT_DATA_EMT NextActData)
        {
            // Generates a repeating pulse while the rung is On. WR_SCAN marks that a phase is
            // being timed, WR_SCAN1 is the pulse output and RD_SCAN1 holds the phase's elapsed
            // seconds. An Off rung resets both flags and leaves iWrkOnOff Off.
            if (this.iWrkOnOff == (int)eOnOff.Off)
            {
                PulseActData.iActOpeData[(int)OPEWRT_ACTDAT.WR_SCAN1] = (int)eOnOff.Off;
                PulseActData.iActOpeData[(int)OPEWRT_ACTDAT.WR_SCAN] = (int)eOnOff.Off;
                return;
            }

            // The first On scan of a phase only records the start time, so each phase starts
            // counting one scan after the previous one ended.
            if (PulseActData.iActOpeData[(int)OPEWRT_ACTDAT.WR_SCAN] == (int)eOnOff.Off)
            {
                PulseActData.iActOpeData[(int)OPEWRT_ACTDAT.WR_SCAN] = (int)eOnOff.On;
                PulseActData.dtStartTime = this.dtNowTime;
            }
            else
            {
                PulseActData.tSpanPass = this.dtNowTime.Subtract(PulseActData.dtStartTime);
                PulseActData.iActOpeData[(int)OPEWRT_ACTDAT.RD_SCAN1] = PulseActData.tSpanPass.Minutes * 60 + PulseActData.tSpanPass.Seconds;


                // While the output is Off, it turns On when elapsed exceeds iActOpeData[1]; while
                // On, it turns Off when elapsed exceeds iActOpeData[0]. Both tests are strictly
                // greater: with iActOpeData[1] of 2, the output turns On at the first scan 3 or
                // more whole seconds into the phase.
                if (PulseActData.iActOpeData[(int)OPEWRT_ACTDAT.WR_SCAN1] == (int)eOnOff.Off)
                {
                    if (PulseActData.iActOpeData[(int)OPEWRT_ACTDAT.RD_SCAN1] > PulseActData.iActOpeData[1])
                    {
                        PulseActData.iActOpeData[(int)OPEWRT_ACTDAT.WR_SCAN1] = (int)eOnOff.On;
                        PulseActData.iActOpeData[(int)OPEWRT_ACTDAT.WR_SCAN] = (int)eOnOff.Off;

                    }
                }
                else
                {
                    if (PulseActData.iActOpeData[(int)OPEWRT_ACTDAT.RD_SCAN1] > PulseActData.iActOpeData[0])
                    {
                        PulseActData.iActOpeData[(int)OPEWRT_ACTDAT.WR_SCAN1] = (int)eOnOff.Off;
                        PulseActData.iActOpeData[(int)OPEWRT_ACTDAT.WR_SCAN] = (int)eOnOff.Off;
                    }
                }
            }
            // The pulse output, not the phase flag, becomes the rung result.
            this.iWrkOnOff = PulseActData.iActOpeData[(int)OPEWRT_ACTDAT.WR_SCAN1];
        }

        //論理時間処理
        private void Logic_TIMER_OnDly_Mcr(ACT_DATA_EMT TimeActData)
        {
            // On-delay used inside macros. Its state lives in
            // MacroRealDevExe[iMacroLinkDev].DataDev rather than in the element, so callers with
            // different links keep separate timing. The slot is the 1-based number read from
            // WKAREA_NOW.
            int iMcNmb = TimeActData.iMacroLinkDev;
            int iTmNmb = TimeActData.iActOpeData[(int)OPEWRT_ACTDAT.WKAREA_NOW];
            MACRO_DEV_EMT MacroDevWk = this.MacroRealDevExe[iMcNmb];

            // An input of 0 resets the slot's output; an input after a stored 0 stamps the start
            // time.
            if (this.iWrkOnOff == 0)
            {
                //立ち下がり
                MacroDevWk.DataDev[iTmNmb - 1].iOnOff = iWrkOnOff;
                MacroDevWk.DataDev[iTmNmb - 1].iTimerOut = 0;

            }
            else
            {
                if (MacroDevWk.DataDev[iTmNmb - 1].iOnOff == 0)
                {
                    //立ち上がり
                    MacroDevWk.DataDev[iTmNmb - 1].dtStartTime = this.dtNowTime;
                }
                MacroDevWk.DataDev[iTmNmb - 1].iOnOff = iWrkOnOff;

                // The output latches at 1 once the whole-second elapsed time reaches the preset,
                // and is recalculated only while it is 0.
                if (MacroDevWk.DataDev[iTmNmb - 1].iTimerOut == 0)
                {
                    MacroDevWk.DataDev[iTmNmb - 1].tSpanPass = this.dtNowTime.Subtract(MacroDevWk.DataDev[iTmNmb - 1].dtStartTime);
                    if ((MacroDevWk.DataDev[iTmNmb - 1].tSpanPass.Minutes * 60 + MacroDevWk.DataDev[iTmNmb - 1].tSpanPass.Seconds) >= TimeActData.iActOpeData[(int)OPEWRT_ACTDAT.SCAN_INPUT2])
                    {
                        MacroDevWk.DataDev[iTmNmb - 1].iTimerOut = 1;
                    }
                    else
                    {
                        MacroDevWk.DataDev[iTmNmb - 1].iTimerOut = 0;
                    }
                }
            }
            this.iWrkOnOff = MacroDevWk.DataDev[iTmNmb - 1].iTimerOut;
            // The local copy is stored back into the list, which keeps the slot state when
            // MACRO_DEV_EMT is a value type.
            this.MacroRealDevExe[iMcNmb] = MacroDevWk;

        }

        //論理時間処理
        private void Logic_TIMER_Off_Dly_Mcr(ACT_DATA_EMT TimeActData)
        {
            // Off-delay counterpart for macros using the same slot storage: an input of 1 forces
            // output 1, a falling input stamps the start, and the output drops to 0 when the Off
            // time reaches the preset.
            int iMcNmb = TimeActData.iMacroLinkDev;
            int iTmNmb = TimeActData.iActOpeData[(int)OPEWRT_ACTDAT.WKAREA_NOW];
            MACRO_DEV_EMT MacroDevWk = this.MacroRealDevExe[iMcNmb];
            if (this.iWrkOnOff == 1)
            {
                //立ち上がり
                MacroDevWk.DataDev[iTmNmb - 1].iOnOff = iWrkOnOff;
                MacroDevWk.DataDev[iTmNmb - 1].iTimerOut = 1;
            }
            else
            {
                //立ち下がり
                if (MacroDevWk.DataDev[iTmNmb - 1].iOnOff == 1)
                {
                    MacroDevWk.DataDev[iTmNmb - 1].dtStartTime = this.dtNowTime;
                }
                MacroDevWk.DataDev[iTmNmb - 1].iOnOff = iWrkOnOff;

                if (MacroDevWk.DataDev[iTmNmb - 1].iTimerOut == 1)
                {
                    MacroDevWk.DataDev[iTmNmb - 1].tSpanPass = this.dtNowTime.Subtract(MacroDevWk.DataDev[iTmNmb - 1].dtStartTime);
                    if ((MacroDevWk.DataDev[iTmNmb - 1].tSpanPass.Minutes * 60 + MacroDevWk.DataDev[iTmNmb - 1].tSpanPass.Seconds) >= TimeActData.iActOpeData[(int)OPEWRT_ACTDAT.SCAN_INPUT2])
                    {
                        MacroDevWk.DataDev[iTmNmb - 1].iTimerOut = 0;
                    }
                    else
                    {
                        MacroDevWk.DataDev[iTmNmb - 1].iTimerOut = 1;
                    }
                }

            }
            this.iWrkOnOff = MacroDevWk.DataDev[iTmNmb - 1].iTimerOut;
            this.MacroRealDevExe[iMcNmb] = MacroDevWk;
        }

        //アナログ入力処理
        private void Logic_AnalogIn(ACT_DATA_EMT AngInActData)
        {
            // Reads a word device into the numeric accumulator through WorkArea_Calcul, so a
            // pending arithmetic or comparison command applies to the value read. A kind at or
            // above MacroIn resets the accumulator to 0 with no decimal places instead.
            short sKind;

            int iDevNmb;
            int iDevBit;
            ushort usVal;
            GetRealDeviceNmb(out sKind, out iDevNmb, out iDevBit, (short)AngInActData.iActOpeData[0], AngInActData.iActOpeData[1], AngInActData.iActOpeData[2], AngInActData.iMacroLinkDev);

            if (sKind >= (int)eDevKind.MacroIn)
            {
                dWrkData = 0;   //演算作業用
                this.iWrkDpInfo = 0;
                return;          //マクロ入力デバイスは条件未定義
            }

            int iOfset;
            double dA;
            double dB;
            double dScal;
            short sAnalogType;
            short sDpTrg;
            int iScalMinData;
            int iScalMaxData;

            if (sKind != (int)eWordKind.DevKnd08_InnerDev)
            {
                //擬似工程用アナログ取り込み処理
                iOfset = iDevNmb - PlcImgSim.iDevTopAdr[sKind - 1];
                // Scaling for reads comes from the AngOut_Def table (mode 'O'); factor 1 and
                // offset 0 apply when no entry matches.
                this.GetScallingParam(out dA, out dB, out sAnalogType, out sDpTrg, out iScalMinData, out iScalMaxData, sKind, iDevNmb, 'O');

                // BCD words are decoded before scaling; other words are read as signed, so raw
                // 0xFFFF with factor 1 and offset 0 gives -1.
                if (sAnalogType == (short)eAnalogType.TypeBcd)
                {
                    usVal = usPlcMemorySim[sKind - 1, iOfset];
                    usVal = (ushort)ComFuncSim.BcdToBin(usVal);
                    dScal = usVal * dA + dB;
                }
                else
                {
                    dScal = (short)usPlcMemorySim[sKind - 1, iOfset] * dA + dB;
                }
                this.WorkArea_Calcul(dScal, sDpTrg);
                return;

            }
            else
            {
                //内部メモリからの取り込み
                short sVal = (short)usInMemorySim[1, iDevNmb];
                // Internal words are read from row 1 as signed values with no scaling.
                sDpTrg = 0;   //内部メモリの取り込みは小数点ＯＦＦ状態のみ
                dScal = (double)sVal;
                this.WorkArea_Calcul(dScal, sDpTrg);
                return;
            }
        }


        //アナログ出力処理
        private void Logic_AnalogOut(ACT_DATA_EMT AngOutActData)
        {

            // Writes the numeric accumulator to a word device when the rung is On; an Off rung
            // leaves both the device and the accumulator untouched.
            if (this.iWrkOnOff == (int)eOnOff.Off)
            {
                return;
            }

            short sKind;
            int iDevNmb;
            int iDevBit;
            GetRealDeviceNmb(out sKind, out iDevNmb, out iDevBit, (short)AngOutActData.iActOpeData[0], AngOutActData.iActOpeData[1], AngOutActData.iActOpeData[2], AngOutActData.iMacroLinkDev);

            // A kind at or above MacroIn resets the accumulator instead of writing.
            if (sKind >= (int)eDevKind.MacroIn)
            {
                dWrkData = 0;   //演算作業用    
                this.iWrkDpInfo = 0;
                return;          //マクロ入力デバイスは条件未定義
            }

            double dA;
            double dB;
            short sAnalogType;
            short sDpTrg;
            int iScalMinData;
            int iScalMaxData;

            if (sKind != (int)eWordKind.DevKnd08_InnerDev)
            {
                int iOfset;
                ushort DevVal;

                //アナログ出力時の飽和　及びビットシフト処理
                this.GetScallingParam(out dA, out dB, out sAnalogType, out sDpTrg, out iScalMinData, out iScalMaxData, sKind, iDevNmb, 'I');
                //値のシフト
                if (sDpTrg < iWrkDpInfo)
                {
                    // Aligns the accumulator to the decimal places from the AngIn_Def table (mode
                    // 'I'). Example: 1234 held with 2 places (12.34), sent to a 1-place device,
                    // becomes 123.4, and with factor 1 and offset 0 the ushort cast stores 123.
                    dWrkData = DigitAlignmentDiv(dWrkData, iWrkDpInfo-sDpTrg);
                }
                else if (sDpTrg > iWrkDpInfo)
                {
                    dWrkData = DigitAlignment(dWrkData, sDpTrg - iWrkDpInfo);
                }
                //逆算
                DevVal = (ushort)((dWrkData) * dA + dB);
                // BCD targets are encoded after scaling.
                if (sAnalogType == (int)eAnalogType.TypeBcd)
                {
                    DevVal = (ushort)ComFuncSim.BinToBcd(DevVal);
                }

                //擬似工程用アナログ出力処理
                iOfset = iDevNmb- PlcImgSim.iDevTopAdr[sKind-1];

                // Compared with the live image, not the working copy: a different value is written
                // and flagged for sending and confirmation, while an equal one has its send flag
                // cleared.
                if ((DevVal) != this.PlcImgSim.usPlcMemory[sKind - 1, iOfset])
                {
                    //変更がある場合は変更フラグをセット
                    usPlcMemorySim[sKind - 1, iOfset] = DevVal;
                    //ワード変更セット
                    this.usPlcWordFlgSim[sKind - 1, iOfset] |= 0x0002;
                    this.usPlcSimOpe[sKind - 1, iOfset] |= 0x0002;
                }
                else
                {
                    //変更がない場合は変更なしセット
                    this.usPlcWordFlgSim[sKind - 1, iOfset] &= 0xFFFD;
                }

                return;
            }
            else
            {
                //内部メモリへの出力処理
                usInMemorySim[1, iDevNmb] = (ushort)dWrkData;

            }
        }

        //スケーリング取得処理
        private void GetScallingParam(out double dA, out double dB, out short sAnalogType, out short sDp, out int iMinVal, out int iMaxVal, short sKind, int iDevNmb, char cMode)
        {
            // Returns scaling for one device; the defaults are factor 1, offset 0, integer type, 0
            // decimal places and a range of 0 to 32767.
            dA = (double)1;
            dB = (double)0;
            sAnalogType = (short)eAnalogType.TypeInt;
            sDp = (short)0;
            iMinVal = 0;
            iMaxVal = 32767;
            // Internal devices take only the decimal places from InnerDev_Def row 1; the other
            // outputs keep their defaults.
            if (sKind == (int)eWordKind.DevKnd08_InnerDev)
            {
                sDp = CDataBase.InnerDev_Def[1, iDevNmb].sDp;
                return;
            }

            int i;

            // Mode 'O' searches AngOut_Def and any other character searches AngIn_Def, in the row
            // for the kind and up to that table's count; the first entry with a matching device
            // number wins.
            if (cMode == 'O')
            {
                //アナログ出力定義
                for (i = 0; i < CDataBase.iAngOutDefMax; i++)
                {
                    if (CDataBase.AngOut_Def[sKind - 1, i].iDevNmb == iDevNmb)
                    {
                        dA = CDataBase.AngOut_Def[sKind - 1, i].dConstA;
                        dB = CDataBase.AngOut_Def[sKind - 1, i].dConstB;
                        sAnalogType = CDataBase.AngOut_Def[sKind - 1, i].sAnalogType;
                        sDp = CDataBase.AngOut_Def[sKind - 1, i].sDp;
                        iMinVal = CDataBase.AngOut_Def[sKind - 1, i].iMinVal;
                        iMaxVal = CDataBase.AngOut_Def[sKind - 1, i].iMaxVal;
                        return;
                    }
                }
            }
            else
            {
                //アナログ入力定義
                for (i = 0; i < CDataBase.iAngInDefMax; i++)
                {
                    if (CDataBase.AngIn_Def[sKind - 1, i].iDevNmb == iDevNmb)
                    {
                        dA = CDataBase.AngIn_Def[sKind - 1, i].dConstA;
                        dB = CDataBase.AngIn_Def[sKind - 1, i].dConstB;
                        sAnalogType = CDataBase.AngIn_Def[sKind - 1, i].sAnalogType;
                        sDp = CDataBase.AngIn_Def[sKind - 1, i].sDp;
                        iMinVal = CDataBase.AngIn_Def[sKind - 1, i].iMinVal;
                        iMaxVal = CDataBase.AngIn_Def[sKind - 1, i].iMaxVal;
                        return;
                    }
                }

            }
        }

        /// <summary>
        /// Ramps a word upward while the rung is On. On the scan the rung turns On, the element
        /// stores the start time, the device's current raw value, and the scaling and range, in its
        /// WORK fields. Each later On scan sets the value to the start value plus elapsed seconds
        /// times dConstA plus dConstB, converts it back to raw and caps it. WORK6 remembers the
        /// rung state for the edge test.
        /// </summary>
        private void Logic_LineUp(ref ACT_DATA_EMT LineUpActData)
        {
            // An Off rung just records WORK6 as Off, so the next On scan starts a new ramp from
            // the value present then.
            if (this.iWrkOnOff == (int)eOnOff.Off)
            {
                LineUpActData.iActOpeData[(int)ACTDAT_LINE.WORK6] =iWrkOnOff;
                return;
            }

            int iElapTimSec;
            int iOpeScal;
            double dA,dB;
            short sAnalogType;
            ushort usVal;
            short sDataKind;
            int iDevNmb;
            int iMinDataSight;
            int iMaxDataSight;
            short sDp;

            // The DEVKND and DEVNMB fields of the element name the word being ramped.
            sDataKind = (short)LineUpActData.iActOpeData[(int)ACTDAT_LINE.DEVKND];
            iDevNmb = LineUpActData.iActOpeData[(int)ACTDAT_LINE.DEVNMB];
            int iOfset;

            // Internal devices use the device number directly as the index into row 1.
            if (sDataKind != (int)eWordKind.DevKnd08_InnerDev)
            {
                iOfset = iDevNmb - PlcImgSim.iDevTopAdr[sDataKind - 1];
            }
            else
            {
                iOfset = iDevNmb;
            }

            // WORK6 Off means the previous scan was Off, so this is the ramp's first On scan.
            if (LineUpActData.iActOpeData[(int)ACTDAT_LINE.WORK6] == (int)eOnOff.Off)
            {
                LineUpActData.dtStartTime = dtNowTime;
                if (sDataKind != (int)eWordKind.DevKnd08_InnerDev)
                {
                    LineUpActData.iActOpeData[(int)ACTDAT_LINE.WORK1] = this.usPlcMemorySim[sDataKind - 1, iOfset];
                }
                else
                {
                    LineUpActData.iActOpeData[(int)ACTDAT_LINE.WORK1] = this.usInMemorySim[1, iOfset];
                }
                this.GetScallingParam(out dA, out dB, out sAnalogType, out sDp, out iMinDataSight, out iMaxDataSight, sDataKind, iDevNmb, 'I');
                //->ガードＲＧ代入

                LineUpActData.dConstA1 = dA;
                LineUpActData.dConstB1 = dB;
                LineUpActData.iActOpeData[(int)ACTDAT_LINE.WORK2] = (int)sAnalogType;
                LineUpActData.iActOpeData[(int)ACTDAT_LINE.WORK4] = (int)sDp;
                // WORK7 and WORK8 hold the range limits converted with the same factor and offset:
                // a range of 0 to 1000 with factor 2 and offset 10 gives 2010 and 10.
                LineUpActData.iActOpeData[(int)ACTDAT_LINE.WORK7] = (int)(iMaxDataSight * dA + dB);
                LineUpActData.iActOpeData[(int)ACTDAT_LINE.WORK8] = (int)(iMinDataSight * dA + dB);

                // WK3 holds the start value in the scaled units used for the ramp arithmetic.
                LineUpActData.iActOpeData[(int)ACTDAT_LINE.WK3] = (int)this.ComFuncSim.RevScalingWithSight(LineUpActData.iActOpeData[(int)ACTDAT_LINE.WORK1],
                    LineUpActData.dConstA1, LineUpActData.dConstB1);
                //<-ガードＲＧ代入
            }

            // Stored after the edge test, so the next scan compares against this scan's state.
            LineUpActData.iActOpeData[(int)ACTDAT_LINE.WORK6] = iWrkOnOff;
            LineUpActData.tSpanPass = dtNowTime.Subtract(LineUpActData.dtStartTime);
            //秒を取得
            iElapTimSec = LineUpActData.tSpanPass.Minutes * 60 + LineUpActData.tSpanPass.Seconds;

            // With WK3 at 100, dConstA at 2 and dConstB at 0, a scan 7 s after the start gives
            // 114, before the decimal and scaling helpers turn it back into a raw value.
            iOpeScal =
                LineUpActData.iActOpeData[(int)ACTDAT_LINE.WK3] +
                (int)(iElapTimSec * LineUpActData.dConstA + LineUpActData.dConstB);

            double dOpeVal = this.ComFuncSim.IntToDoubleMult(iOpeScal, (short)LineUpActData.iActOpeData[(int)ACTDAT_LINE.WORK4]);
            usVal = (ushort)this.ComFuncSim.ScalingWithSight(dOpeVal, LineUpActData.dConstA1, LineUpActData.dConstB1);

            // Integer PLC words are overwritten with the ramp value; the cap applies only when
            // WORK7 and WORK8 differ, and it compares as signed 16-bit.
            if (LineUpActData.iActOpeData[(int)ACTDAT_LINE.WORK2] != (int)eAnalogType.TypeBcd)
            {
                //int
                if (sDataKind != (int)eWordKind.DevKnd08_InnerDev)
                {
                    usPlcMemorySim[sDataKind - 1, iOfset] = usVal;
                    if (LineUpActData.iActOpeData[(int)ACTDAT_LINE.WORK7] != LineUpActData.iActOpeData[(int)ACTDAT_LINE.WORK8])
                    {
                        if ((short)usPlcMemorySim[sDataKind - 1, iOfset] > (short)LineUpActData.iActOpeData[(int)ACTDAT_LINE.WORK7])
                        {
                            usPlcMemorySim[sDataKind - 1, iOfset] = (ushort)LineUpActData.iActOpeData[(int)ACTDAT_LINE.WORK7];
                        }
                    }
                    this.dWrkData = this.ComFuncSim.RevScalingWithSight(
                        this.usPlcMemorySim[sDataKind - 1, iOfset],
                        LineUpActData.dConstA1, LineUpActData.dConstB1);
                }
                else
                {
                    // Internal words are capped at WORK7 with a signed comparison, whatever WORK8
                    // is.
                    if ((short)usVal >= (short)LineUpActData.iActOpeData[(int)ACTDAT_LINE.WORK7])
                    {
                        usInMemorySim[1, iDevNmb] = (ushort)LineUpActData.iActOpeData[(int)ACTDAT_LINE.WORK7];
                    }
                    else
                    {
                        usInMemorySim[1, iDevNmb] = usVal;
                    }
                    this.dWrkData = usInMemorySim[1, iDevNmb];
                }
            }
            else
            {
                //bcd
                int iWrk;
                // BCD words are decoded, usVal is added, and the sum is capped at WORK7 and
                // re-encoded.
                iWrk = this.ComFuncSim.BcdToBin(usPlcMemorySim[sDataKind - 1, iOfset]);
                iWrk += (int)usVal;
                if (iWrk > LineUpActData.iActOpeData[(int)ACTDAT_LINE.WORK7])
                {
                    iWrk = LineUpActData.iActOpeData[(int)ACTDAT_LINE.WORK7];
                }
                this.dWrkData = this.ComFuncSim.RevScalingWithSight(
                    iWrk,
                    LineUpActData.dConstA1, LineUpActData.dConstB1);
                usPlcMemorySim[sDataKind - 1, iOfset] = (ushort)ComFuncSim.BinToBcd(iWrk);

            }

            //ワード入力
            if (sDataKind != (int)eWordKind.DevKnd08_InnerDev)
            {
                //ワード変更セット
                this.usPlcWordFlgSim[sDataKind - 1, iOfset] |= 0x0002;
                // PLC targets are flagged on each On scan, for sending and for the PlcMemoryCopy
                // merge.
                this.usPlcSimOpe[sDataKind - 1, iOfset] |= 0x0002;
            }
        }

        /// <summary>
        /// Downward counterpart of Logic_LineUp with the same start capture and the same
        /// elapsed-time formula, applying dConstA and dConstB as given. The limit checked is WORK8
        /// instead of WORK7.
        /// </summary>
        private void Logic_LineDown(ref ACT_DATA_EMT LineUpActData)
        {
            if (this.iWrkOnOff == (int)eOnOff.Off)
            {
                LineUpActData.iActOpeData[(int)ACTDAT_LINE.WORK6] = this.iWrkOnOff;
                return;
            }

            int iElapTimSec;
            int iOpeScal;
            double dA, dB;
            short sAnalogType;
            ushort usVal;
            short sDataKind;
            int iDevNmb;
            int iMinDataSight;
            int iMaxDataSight;
            short sDp;

            sDataKind = (short)LineUpActData.iActOpeData[(int)ACTDAT_LINE.DEVKND];
            iDevNmb = LineUpActData.iActOpeData[(int)ACTDAT_LINE.DEVNMB];
            int iOfset;
            if (sDataKind != (int)eWordKind.DevKnd08_InnerDev)
            {
                iOfset = iDevNmb - this.PlcImgSim.iDevTopAdr[sDataKind - 1];
            }
            else
            {
                iOfset = iDevNmb;
            }

            if (LineUpActData.iActOpeData[(int)ACTDAT_LINE.WORK6] == (int)eOnOff.Off)
            {
                LineUpActData.dtStartTime = this.dtNowTime;
                if (sDataKind != (int)eWordKind.DevKnd08_InnerDev)
                {
                    LineUpActData.iActOpeData[(int)ACTDAT_LINE.WORK1] = this.usPlcMemorySim[sDataKind - 1, iOfset];
                }
                else
                {
                    LineUpActData.iActOpeData[(int)ACTDAT_LINE.WORK1] = this.usInMemorySim[1, iOfset];
                }
                this.GetScallingParam(out dA, out dB, out sAnalogType, out sDp, out iMinDataSight, out iMaxDataSight, sDataKind, iDevNmb, 'I');


                //->ガードＲＧ代入
                LineUpActData.dConstA1 = dA;
                LineUpActData.dConstB1 = dB;
                LineUpActData.iActOpeData[(int)ACTDAT_LINE.WORK2] = (int)sAnalogType;
                LineUpActData.iActOpeData[(int)ACTDAT_LINE.WORK4] = (int)sDp;
                LineUpActData.iActOpeData[(int)ACTDAT_LINE.WORK7] = (int)(iMaxDataSight * dA + dB);
                LineUpActData.iActOpeData[(int)ACTDAT_LINE.WORK8] = (int)(iMinDataSight * dA + dB);

                LineUpActData.iActOpeData[(int)ACTDAT_LINE.WK3] = (int)this.ComFuncSim.RevScalingWithSight(LineUpActData.iActOpeData[(int)ACTDAT_LINE.WORK1], 
                    LineUpActData.dConstA1, LineUpActData.dConstB1);
                //<-ガードＲＧ代入

            }

            LineUpActData.iActOpeData[(int)ACTDAT_LINE.WORK6] = iWrkOnOff;
            LineUpActData.tSpanPass = dtNowTime.Subtract(LineUpActData.dtStartTime);
            //秒を取得
            iElapTimSec = LineUpActData.tSpanPass.Minutes * 60 + LineUpActData.tSpanPass.Seconds;

            iOpeScal =
                LineUpActData.iActOpeData[(int)ACTDAT_LINE.WK3] +
                (int)(iElapTimSec * LineUpActData.dConstA + LineUpActData.dConstB);

            double dOpeVal = this.ComFuncSim.IntToDoubleMult(iOpeScal, (short)LineUpActData.iActOpeData[(int)ACTDAT_LINE.WORK4]);
            usVal = (ushort)this.ComFuncSim.ScalingWithSight(dOpeVal, LineUpActData.dConstA1, LineUpActData.dConstB1);

            if (LineUpActData.iActOpeData[(int)ACTDAT_LINE.WORK2] != (int)eAnalogType.TypeBcd)
            {
                //int
                if (sDataKind != (int)eWordKind.DevKnd08_InnerDev)
                {
                    usPlcMemorySim[sDataKind - 1, iOfset] = usVal;
                    // With a range, values below WORK8 are raised to it; with no range, values
                    // negative as signed 16-bit are set to 0.
                    if (LineUpActData.iActOpeData[(int)ACTDAT_LINE.WORK7] != LineUpActData.iActOpeData[(int)ACTDAT_LINE.WORK8])
                    {
                        if ((short)usPlcMemorySim[sDataKind - 1, iOfset] < (short)LineUpActData.iActOpeData[(int)ACTDAT_LINE.WORK8])
                        {
                            usPlcMemorySim[sDataKind - 1, iOfset] = (ushort)LineUpActData.iActOpeData[(int)ACTDAT_LINE.WORK8];
                        }
                    }
                    else if ((short)usPlcMemorySim[sDataKind - 1, iOfset] < 0)
                    {
                        usPlcMemorySim[sDataKind - 1, iOfset] = 0;
                    }
                    this.dWrkData = this.ComFuncSim.RevScalingWithSight(
                        usPlcMemorySim[sDataKind - 1, iOfset],
                        LineUpActData.dConstA1, LineUpActData.dConstB1);
                }
                else
                {
                    // Internal words are floored at WORK8 with a signed comparison.
                    usInMemorySim[1, iDevNmb] = usVal;
                    if ((short)usInMemorySim[1, iDevNmb] < (short)LineUpActData.iActOpeData[(int)ACTDAT_LINE.WORK8])
                    {
                        usInMemorySim[1, iDevNmb] = (ushort)LineUpActData.iActOpeData[(int)ACTDAT_LINE.WORK8];
                    }
                    dWrkData = usInMemorySim[1, iDevNmb];
                }
            }
            else
            {
                //bcd
                int iWrk;
                // BCD words have usVal subtracted from the decoded value and are floored at WORK8.
                iWrk = this.ComFuncSim.BcdToBin(usPlcMemorySim[sDataKind - 1, iOfset]);
                iWrk -= (int)usVal;
                if (iWrk < LineUpActData.iActOpeData[(int)ACTDAT_LINE.WORK8])
                {
                    iWrk = LineUpActData.iActOpeData[(int)ACTDAT_LINE.WORK8];
                }
                this.dWrkData = this.ComFuncSim.RevScalingWithSight(
                    iWrk,
                    LineUpActData.dConstA1, LineUpActData.dConstB1);
                usPlcMemorySim[sDataKind - 1, iOfset] = (ushort)ComFuncSim.BinToBcd(iWrk);

            }
            //ワード入力
            if (sDataKind != (int)eWordKind.DevKnd08_InnerDev)
            {
                //ワード変更セット
                this.usPlcWordFlgSim[sDataKind - 1, iOfset] |= 0x0002;
                this.usPlcSimOpe[sDataKind - 1, iOfset] |= 0x0002;
            }
        }

        //アップカウント処理
        private void Logic_CountUp(ref ACT_DATA_EMT LineUpActData)
        {
            // Adds one step per rising edge of the rung: the step in CON_A3 is scaled to raw using
            // the device's decimal places and scaling, added to the device and capped at WORK7.
            // The rung result is left unchanged, and WORK6 stores it for the next edge test.
            if (this.iWrkOnOff == (int)eOnOff.Off)
            {
                LineUpActData.iActOpeData[(int)ACTDAT_LINE.WORK6] = this.iWrkOnOff;
                return;
            }

            int iOfWr;
            double dA, dB;
            short sAnalogType;
            ushort usVal;
            short sDataKind;
            int iDevNmb;
            int iMaxDataSight;
            int iMinDataSight;
            short sDp;
            //立ち上がり時のみカウント
            if (LineUpActData.iActOpeData[(int)ACTDAT_LINE.WORK6] == (int)eOnOff.Off)
            {
                // Everything below runs only on the scan where the rung goes from Off to On, so
                // holding it On counts once.
                sDataKind = (short)LineUpActData.iActOpeData[(int)ACTDAT_LINE.DEVKND];
                iDevNmb = LineUpActData.iActOpeData[(int)ACTDAT_LINE.DEVNMB];
                int iOfset;
                if (sDataKind != (int)eWordKind.DevKnd08_InnerDev)
                {
                    iOfset = iDevNmb - this.PlcImgSim.iDevTopAdr[sDataKind - 1];
                    //値の取得
                    LineUpActData.iActOpeData[(int)ACTDAT_LINE.WORK1] = this.usPlcMemorySim[sDataKind - 1, iOfset];
                }
                else
                {
                    iOfset = iDevNmb;
                    //値の取得
                    LineUpActData.iActOpeData[(int)ACTDAT_LINE.WORK1] = usInMemorySim[1, iOfset];
                }

                this.GetScallingParam(out dA, out dB, out sAnalogType, out sDp, out iMinDataSight, out iMaxDataSight, sDataKind, iDevNmb, 'I');

                //->ガードＲＧ代入
                LineUpActData.iActOpeData[(int)ACTDAT_LINE.WORK2] = (int)sAnalogType;
                LineUpActData.iActOpeData[(int)ACTDAT_LINE.WORK4] = (int)sDp;
                LineUpActData.iActOpeData[(int)ACTDAT_LINE.WORK7] = (int)(iMaxDataSight * dA + dB);
                LineUpActData.iActOpeData[(int)ACTDAT_LINE.WORK8] = (int)(iMinDataSight * dA + dB);
                LineUpActData.dConstA1 = dA;
                LineUpActData.dConstB1 = dB;

                iOfWr = LineUpActData.iActOpeData[(int)ACTDAT_LINE.CON_A3];

                double dOfWr = this.ComFuncSim.IntToDoubleMult(iOfWr, (short)LineUpActData.iActOpeData[(int)ACTDAT_LINE.WORK4]);
                usVal = (ushort)this.ComFuncSim.ScalingWithSight(dOfWr, LineUpActData.dConstA1, LineUpActData.dConstB1);

                if (LineUpActData.iActOpeData[(int)ACTDAT_LINE.WORK2] != (int)eAnalogType.TypeBcd)
                {
                    //int
                    if (sDataKind != (int)eWordKind.DevKnd08_InnerDev)
                    {
                        // The ushort addition wraps past 65535 before the cap is checked; the cap
                        // compares unsigned and applies only when WORK7 and WORK8 differ.
                        usPlcMemorySim[sDataKind - 1, iOfset] += usVal;
                        if (LineUpActData.iActOpeData[(int)ACTDAT_LINE.WORK7] != LineUpActData.iActOpeData[(int)ACTDAT_LINE.WORK8])
                        {
                            if (usPlcMemorySim[sDataKind - 1, iOfset] > LineUpActData.iActOpeData[(int)ACTDAT_LINE.WORK7])
                            {
                                usPlcMemorySim[sDataKind - 1, iOfset] = (ushort)LineUpActData.iActOpeData[(int)ACTDAT_LINE.WORK7];
                            }
                        }
                        this.dWrkData = this.ComFuncSim.RevScalingWithSight(usPlcMemorySim[sDataKind - 1, iOfset], LineUpActData.dConstA1, LineUpActData.dConstB1);
                    }
                    else
                    {
                        // Internal counts have no cap.
                        usInMemorySim[1, iDevNmb] += usVal;
                        dWrkData = usInMemorySim[1, iDevNmb];
                    }
                }
                else
                {
                    //bcd
                    int iWrk;
                    // BCD counts are decoded, increased, capped at WORK7 and re-encoded.
                    iWrk = this.ComFuncSim.BcdToBin(usPlcMemorySim[sDataKind - 1, iOfset]);
                    iWrk += (int)usVal;
                    if (iWrk > LineUpActData.iActOpeData[(int)ACTDAT_LINE.WORK7])
                    {
                        iWrk = LineUpActData.iActOpeData[(int)ACTDAT_LINE.WORK7];
                    }
                    this.dWrkData = this.ComFuncSim.RevScalingWithSight(iWrk, LineUpActData.dConstA1, LineUpActData.dConstB1);

                    usPlcMemorySim[sDataKind - 1, iOfset] = (ushort)ComFuncSim.BinToBcd(iWrk);
                }

                //ワード入力
                if (sDataKind != (int)eWordKind.DevKnd08_InnerDev)
                {
                    //ワード変更セット
                    this.usPlcWordFlgSim[sDataKind - 1, iOfset] |= 0x0002;
                    this.usPlcSimOpe[sDataKind - 1, iOfset] |= 0x0002;
                }
                //<-ガードＲＧ代入


            }
            LineUpActData.iActOpeData[(int)ACTDAT_LINE.WORK6] = iWrkOnOff;
        }

        //ダウンカウント処理
        private void Logic_CountDown(ref ACT_DATA_EMT LineUpActData)
        {
             // Subtracts one scaled CON_A3 step per rising edge of the rung and floors the result,
             // mirroring Logic_CountUp.
             if (this.iWrkOnOff == (int)eOnOff.Off)
            {
                LineUpActData.iActOpeData[(int)ACTDAT_LINE.WORK6] = this.iWrkOnOff;
                return;
            }

            int iOfWr;
            double dA, dB;
            short sAnalogType;
            ushort usVal;
            short sDataKind;
            int iDevNmb;
            int iMaxDataSight;
            int iMinDataSight;
            short sDp;
            if (LineUpActData.iActOpeData[(int)ACTDAT_LINE.WORK6] == (int)eOnOff.Off)
            {
                sDataKind = (short)LineUpActData.iActOpeData[(int)ACTDAT_LINE.DEVKND];
                iDevNmb = LineUpActData.iActOpeData[(int)ACTDAT_LINE.DEVNMB];
                int iOfset;
                if (sDataKind != (int)eWordKind.DevKnd08_InnerDev)
                {
                    iOfset = iDevNmb - this.PlcImgSim.iDevTopAdr[sDataKind - 1];

                    //値の取得
                    LineUpActData.iActOpeData[(int)ACTDAT_LINE.WORK1] = this.usPlcMemorySim[sDataKind - 1, iOfset];
                }
                else
                {
                    iOfset = iDevNmb;

                    //値の取得
                    LineUpActData.iActOpeData[(int)ACTDAT_LINE.WORK1] = usInMemorySim[1, iOfset];
                }
                GetScallingParam(out dA, out dB, out sAnalogType, out sDp, out iMinDataSight, out iMaxDataSight, sDataKind, iDevNmb, 'I');

                //->ガードＲＧ代入
                LineUpActData.iActOpeData[(int)ACTDAT_LINE.WORK2] = (int)sAnalogType;
                LineUpActData.iActOpeData[(int)ACTDAT_LINE.WORK4] = (int)sDp;
                LineUpActData.iActOpeData[(int)ACTDAT_LINE.WORK7] = (int)(iMaxDataSight * dA + dB);
                LineUpActData.iActOpeData[(int)ACTDAT_LINE.WORK8] = (int)(iMinDataSight * dA + dB);
                LineUpActData.dConstA1 = dA;
                LineUpActData.dConstB1 = dB;

                iOfWr = LineUpActData.iActOpeData[(int)ACTDAT_LINE.CON_A3];
                double dOfWr = this.ComFuncSim.IntToDoubleMult(iOfWr, (short)LineUpActData.iActOpeData[(int)ACTDAT_LINE.WORK4]);
                usVal = (ushort)this.ComFuncSim.ScalingWithSight(dOfWr, LineUpActData.dConstA1, LineUpActData.dConstB1);

                if (LineUpActData.iActOpeData[(int)ACTDAT_LINE.WORK2] != (int)eAnalogType.TypeBcd)
                {
                    //int
                    if (sDataKind != (int)eWordKind.DevKnd08_InnerDev)
                    {
                        // The ushort subtraction wraps below 0, so 0 - 1 gives 65535, which the
                        // signed checks below read as -1: with a range it is raised to WORK8, and
                        // without one it is set to 0.
                        usPlcMemorySim[sDataKind - 1, iOfset] -= usVal;
                        if (LineUpActData.iActOpeData[(int)ACTDAT_LINE.WORK7] != LineUpActData.iActOpeData[(int)ACTDAT_LINE.WORK8])
                        {
                            if ((short)usPlcMemorySim[sDataKind - 1, iOfset] < LineUpActData.iActOpeData[(int)ACTDAT_LINE.WORK8])
                            {
                                usPlcMemorySim[sDataKind - 1, iOfset] = (ushort)LineUpActData.iActOpeData[(int)ACTDAT_LINE.WORK8];
                            }
                        }
                        else if ((short)usPlcMemorySim[sDataKind - 1, iOfset] < 0)
                        {
                            usPlcMemorySim[sDataKind - 1, iOfset] = 0;
                        }
                        this.dWrkData = this.ComFuncSim.RevScalingWithSight(usPlcMemorySim[sDataKind - 1, iOfset], LineUpActData.dConstA1, LineUpActData.dConstB1);
                    }
                    else
                    {
                        // Internal counts have no floor.
                        usInMemorySim[1, iDevNmb] -= usVal;
                        dWrkData = usInMemorySim[1, iDevNmb];
                    }
                }
                else
                {
                    //bcd
                    int iWrk;
                    iWrk = this.ComFuncSim.BcdToBin(usPlcMemorySim[sDataKind - 1, iOfset]);
                    iWrk -= (int)usVal;
                    if (iWrk < LineUpActData.iActOpeData[(int)ACTDAT_LINE.WORK8])
                    {
                        iWrk = LineUpActData.iActOpeData[(int)ACTDAT_LINE.WORK8];
                    }
                    this.dWrkData = this.ComFuncSim.RevScalingWithSight(iWrk, LineUpActData.dConstA1, LineUpActData.dConstB1);

                    usPlcMemorySim[sDataKind - 1, iOfset] = (ushort)ComFuncSim.BinToBcd(iWrk);

                }

                //ワード入力
                if (sDataKind != (int)eWordKind.DevKnd08_InnerDev)
                {
                    //ワード変更セット
                    this.usPlcWordFlgSim[sDataKind - 1, iOfset] |= 0x0002;
                    this.usPlcSimOpe[sDataKind - 1, iOfset] |= 0x0002;
                }
                //<-ガードＲＧ代入

            }

            LineUpActData.iActOpeData[(int)ACTDAT_LINE.WORK6] = this.iWrkOnOff;
        }

        //論理反転処理
        private void Logic_Invert(ACT_DATA_EMT ArithmetActData)
        {
            // Flips the rung result; the element argument is not used.
            if (this.iWrkOnOff == (int)eOnOff.Off)
            {
                this.iWrkOnOff = (int)eOnOff.On;
            }
            else
            {
                this.iWrkOnOff = (int)eOnOff.Off;
            }

        }

        //論理立ち上がり
        private void Logic_RiseEd(ACT_DATA_EMT RiseEdActData)
        {
            // Passes On for one scan per rising edge, with iActOpeData[0] as the previous-input
            // memory. Inputs Off, On, On, Off, On give Off, On, Off, Off, On. The struct parameter
            // is a copy, but its iActOpeData array is the stored element's array, so the memory
            // persists between scans.
            if (this.iWrkOnOff == (int)eOnOff.On)
            {
                if (RiseEdActData.iActOpeData[0] == (int)eOnOff.Off)
                {
                    RiseEdActData.iActOpeData[0] = (int)eOnOff.On;
                }
                else
                {
                    this.iWrkOnOff = (int)eOnOff.Off;
                }
            }
            else
            {
                RiseEdActData.iActOpeData[0] = (int)eOnOff.Off;
            }
        }

        //論理OR AND　処理
        private void Logic_AndOrProc(int iFl, int irow, int icol, out int iAndOrTm)
        {
            // Evaluates an OR/AND block whose branches are the rows below irow, each scanned from
            // element 1. A branch row ends at AND_END, which ANDs its value into iAndOrWrk, or at
            // OR_END, which ORs it. The block ends at AND_END_MACRO or OR_END_MACRO. The block
            // result becomes iWrkOnOff, and iAndOrTm returns 1 plus the branch rows read, which
            // SimulationExe uses to skip them.
            int iActCntMax;
            iAndOrTm = 1;   //１はＯｒの入り口分
            //Ａｎｄ，Ｏｒの入り口
            //条件成立判定
            iAndOrWrk = this.iWrkOnOff;
            // Branches begin on the row after the OR element.
            irow++;

            iActCntMax = 20;  //アクション数は２０に固定
            int j;
            bool bEnd = false;

            // At most 20 branch rows are read; without a closing marker the returned count is 22.
            for (j = 0; j < iActCntMax; j++)
            {
                // Element 0 of each branch row is not executed.
                icol = 1;     //先頭はＯｒ　＆　Ａｎｄだからスルー
                for (; icol < iActCntMax; icol++)
                {
                    //Ａｎｄ，Ｏｒ終了処理
                    if (ActDataSimExe[iFl].ActDataLine[irow].ActDataEmt[icol].sActComd == (int)ACT_COMD_KND.AND_END)
                    {
                        // The branch value is combined into iAndOrWrk, which started as the rung
                        // result entering the block.
                        this.iAndOrWrk &= iWrkOnOff;
                        //表示ロジック
                        ActDataSimExe[iFl].ActDataLine[irow].ActDataEmt[icol].iInputLogic = iWrkOnOff;
                        irow++;
                        break;
                    }
                    if (ActDataSimExe[iFl].ActDataLine[irow].ActDataEmt[icol].sActComd == (int)ACT_COMD_KND.AND_END_MACRO)
                    {
                        this.iAndOrWrk &= iWrkOnOff;
                        //表示ロジック
                        ActDataSimExe[iFl].ActDataLine[irow].ActDataEmt[icol].iInputLogic = iWrkOnOff;
                        bEnd = true;
                        break;
                    }
                    if (ActDataSimExe[iFl].ActDataLine[irow].ActDataEmt[icol].sActComd == (int)ACT_COMD_KND.OR_END)
                    {
                        this.iAndOrWrk |= iWrkOnOff;
                        //表示ロジック
                        ActDataSimExe[iFl].ActDataLine[irow].ActDataEmt[icol].iInputLogic = iWrkOnOff;
                        irow++;
                        break;
                    }
                    if (ActDataSimExe[iFl].ActDataLine[irow].ActDataEmt[icol].sActComd == (int)ACT_COMD_KND.OR_END_MACRO)
                    {
                        this.iAndOrWrk |= iWrkOnOff;
                        //表示ロジック
                        ActDataSimExe[iFl].ActDataLine[irow].ActDataEmt[icol].iInputLogic = iWrkOnOff;
                        bEnd = true;
                        break;
                    }
                    // Branch rows handle a subset of element kinds; Up, Down, the counters, CTRL,
                    // MACRO and OR have no case here and are passed over, though their display
                    // value is still stored.
                    if (ActDataSimExe[iFl].ActDataLine[irow].ActDataEmt[icol].sActComd == (int)eActCommand.In)
                    {
                        Logic_IN(ActDataSimExe[iFl].ActDataLine[irow].ActDataEmt[icol]);
                    }
                    else if (ActDataSimExe[iFl].ActDataLine[irow].ActDataEmt[icol].sActComd == (int)eActCommand.Out)
                    {
                        Logic_OUT(ActDataSimExe[iFl].ActDataLine[irow].ActDataEmt[icol]);
                    }
                    else if (ActDataSimExe[iFl].ActDataLine[irow].ActDataEmt[icol].sActComd == (int)eActCommand.OnDelay)
                    {
                        Logic_TIMER_OnDly(ref ActDataSimExe[iFl].ActDataLine[irow].ActDataEmt[icol]);
                    }
                    else if (ActDataSimExe[iFl].ActDataLine[irow].ActDataEmt[icol].sActComd == (int)eActCommand.OffDelay)
                    {
                        Logic_TIMER_Off_Dly(ref ActDataSimExe[iFl].ActDataLine[irow].ActDataEmt[icol]);
                    }
                    else if (ActDataSimExe[iFl].ActDataLine[irow].ActDataEmt[icol].sActComd == (int)eActCommand.Local)
                    {
                        PulseGen(ref ActDataSimExe[iFl].ActDataLine[irow].ActDataEmt[icol], ActDataSimExe[iFl].ActDataLine[irow].ActDataEmt[icol + 2]);
                    }
                    else if (ActDataSimExe[iFl].ActDataLine[irow].ActDataEmt[icol].sActComd == (int)eActCommand.AnlgIn)
                    {
                        Logic_AnalogIn(ActDataSimExe[iFl].ActDataLine[irow].ActDataEmt[icol]);
                    }
                    else if (ActDataSimExe[iFl].ActDataLine[irow].ActDataEmt[icol].sActComd == (int)eActCommand.AnlgOut)
                    {
                        Logic_AnalogOut(ActDataSimExe[iFl].ActDataLine[irow].ActDataEmt[icol]);
                    }
                    else if (ActDataSimExe[iFl].ActDataLine[irow].ActDataEmt[icol].sActComd == (int)eActCommand.SetVal)
                    {
                        Logic_SetVal(ActDataSimExe[iFl].ActDataLine[irow].ActDataEmt[icol]);
                    }
                    else if (ActDataSimExe[iFl].ActDataLine[irow].ActDataEmt[icol].sActComd == (int)eActCommand.ArithAdd ||
                        ActDataSimExe[iFl].ActDataLine[irow].ActDataEmt[icol].sActComd == (int)eActCommand.ArithSub ||
                        ActDataSimExe[iFl].ActDataLine[irow].ActDataEmt[icol].sActComd == (int)eActCommand.ArithMul ||
                        ActDataSimExe[iFl].ActDataLine[irow].ActDataEmt[icol].sActComd == (int)eActCommand.ArithDiv)
                    {
                        Logic_Arithmetic(ActDataSimExe[iFl].ActDataLine[irow].ActDataEmt[icol]);
                    }
                    else if (ActDataSimExe[iFl].ActDataLine[irow].ActDataEmt[icol].sActComd == (int)eActCommand.FuncEq ||
                        ActDataSimExe[iFl].ActDataLine[irow].ActDataEmt[icol].sActComd == (int)eActCommand.FuncPlus ||
                        ActDataSimExe[iFl].ActDataLine[irow].ActDataEmt[icol].sActComd == (int)eActCommand.FuncMinus ||
                        ActDataSimExe[iFl].ActDataLine[irow].ActDataEmt[icol].sActComd == (int)eActCommand.FuncPlusEq ||
                        ActDataSimExe[iFl].ActDataLine[irow].ActDataEmt[icol].sActComd == (int)eActCommand.FuncMinusEq)
                    {
                        Logic_FuctProc(ActDataSimExe[iFl].ActDataLine[irow].ActDataEmt[icol]);
                    }
                    else if (ActDataSimExe[iFl].ActDataLine[irow].ActDataEmt[icol].sActComd == (int)eActCommand.And)
                    {
                        // An Off result before an analog read, analog write or set value marks the
                        // block to end, but only after the current row finishes; the rest of that
                        // row still runs.
                        short s;
                        s = ActDataSimExe[iFl].ActDataLine[irow].ActDataEmt[icol + 1].sActComd;
                        if (s == (int)eActCommand.AnlgIn ||
                            s == (int)eActCommand.AnlgOut ||
                            s == (int)eActCommand.SetVal)
                        {
                            if (this.iWrkOnOff == (int)eOnOff.Off)
                            {
                                bEnd = true;

                            }
                        }
                    }
                    else if (ActDataSimExe[iFl].ActDataLine[irow].ActDataEmt[icol].sActComd == (int)eActCommand._SP_SPACE1)
                    {
                        // _SP_SPACE1 looks at element 1 of the next row instead of the next
                        // element.
                        short s;
                        s = ActDataSimExe[iFl].ActDataLine[irow+1].ActDataEmt[1].sActComd;
                        if (s == (int)eActCommand.AnlgIn ||
                            s == (int)eActCommand.AnlgOut ||
                            s == (int)eActCommand.SetVal)
                        {
                            if (this.iWrkOnOff == (int)eOnOff.Off)
                            {
                                bEnd = true;
                            }
                        }
                    }
                    else if (ActDataSimExe[iFl].ActDataLine[irow].ActDataEmt[icol].sActComd == (int)eActCommand.Interver)
                    {
                        Logic_Invert(ActDataSimExe[iFl].ActDataLine[irow].ActDataEmt[icol]);
                    }
                    else if (ActDataSimExe[iFl].ActDataLine[irow].ActDataEmt[icol].sActComd == (int)eActCommand.UpEdge)
                    {
                        Logic_RiseEd(ActDataSimExe[iFl].ActDataLine[irow].ActDataEmt[icol]);
                        short s;
                        s = ActDataSimExe[iFl].ActDataLine[irow].ActDataEmt[icol + 1].sActComd;
                        if (s == (int)eActCommand.AnlgIn ||
                            s == (int)eActCommand.AnlgOut ||
                            s == (int)eActCommand.SetVal)
                        {
                            if (this.iWrkOnOff == (int)eOnOff.Off)
                            {
                                bEnd = true;

                            }
                        }

                    }

                    //表示ロジック
                    ActDataSimExe[iFl].ActDataLine[irow].ActDataEmt[icol].iInputLogic = iWrkOnOff;

                }
                if (bEnd == true)
                {
                    break;
                }

            }
            // With branch rows 6 and 7 and the closing marker on the second, j ends at 1 and the
            // count returned is 3.
            iAndOrTm += j+1;//(1はＯｒの入り口分)
            this.iWrkOnOff = iAndOrWrk;

        }

        //値設定処理
        private void Logic_SetVal(ACT_DATA_EMT AngOutActData)
        {
            // Feeds the element's dConstA with 0 decimal places, so a pending command applies to
            // the constant.
            WorkArea_Calcul(AngOutActData.dConstA, 0);

        }

        /// <summary>
        /// 演算処理計算
        /// </summary>
        /// <param name="dInData"></param>
        /// <param name="sInDataDp"></param>
        private void WorkArea_Calcul(double dInData, short sInDataDp)
        {
            // Aligns decimal places before combining. If the accumulator has more places, the
            // input is scaled up; if fewer, the accumulator is scaled up and takes the input's
            // places. Example: 125 at 1 place (12.5) plus input 3 at 0 places under ArithAdd
            // scales the input to 30, giving 155 at 1 place (15.5).
            if (this.iWrkDpInfo > sInDataDp)
            {
                dInData = DigitAlignment(dInData, iWrkDpInfo - sInDataDp);
            }
            else if (this.iWrkDpInfo < sInDataDp)
            {
                this.dWrkData = DigitAlignment(dWrkData, sInDataDp - iWrkDpInfo);
                this.iWrkDpInfo = sInDataDp;
            }
            else
            {
                //そのままでＯＫ
            }

            // sArithComd is set by an arithmetic or comparison element placed before a value
            // element. The four arithmetic commands combine values, the five comparisons decide
            // iWrkOnOff alone, and any other value loads the input with its places.
            if (this.sArithComd == (int)eActCommand.ArithAdd)
            {
                dWrkData += dInData;
            }
            else if (this.sArithComd == (int)eActCommand.ArithSub)
            {
                dWrkData -= dInData;
            }
            else if (this.sArithComd == (int)eActCommand.ArithMul)
            {
                dWrkData *= dInData;
            }
            else if (this.sArithComd == (int)eActCommand.ArithDiv)
            {
                // Division follows double rules: dividing by 0 gives positive or negative
                // infinity, or NaN when the accumulator is also 0.
                dWrkData /= dInData;
            }
            else if (this.sArithComd == (int)eActCommand.FuncEq)
            {
                // Comparisons keep the rung On only when it was On and the condition holds; they
                // never turn an Off rung On. FuncPlus tests greater than, FuncMinus less than,
                // FuncPlusEq at least and FuncMinusEq at most. Example: accumulator 40, then
                // FuncPlus with 30, keeps the rung On.
                if (dWrkData == dInData)
                {
                    if (this.iWrkOnOff == (int)eOnOff.On )
                    {
                        iWrkOnOff = (int)eOnOff.On;
                    }
                    else
                    {
                        iWrkOnOff = (int)eOnOff.Off;
                    }
                }
                else
                {
                    iWrkOnOff = (int)eOnOff.Off;
                }
            }
            else if (this.sArithComd == (int)eActCommand.FuncPlus)
            {
                if (dWrkData > dInData)
                {
                    if (this.iWrkOnOff == (int)eOnOff.On)
                    {
                        iWrkOnOff = (int)eOnOff.On;
                    }
                    else
                    {
                        iWrkOnOff = (int)eOnOff.Off;
                    }
                }
                else
                {
                    iWrkOnOff = (int)eOnOff.Off;
                }
            }
            else if (this.sArithComd == (int)eActCommand.FuncMinus)
            {
                if (dWrkData < dInData)
                {
                    if (this.iWrkOnOff == (int)eOnOff.On)
                    {
                        iWrkOnOff = (int)eOnOff.On;
                    }
                    else
                    {
                        iWrkOnOff = (int)eOnOff.Off;
                    }
                }
                else
                {
                    iWrkOnOff = (int)eOnOff.Off;
                }
            }
            else if (this.sArithComd == (int)eActCommand.FuncPlusEq)
            {
                if (dWrkData >= dInData)
                {
                    if (this.iWrkOnOff == (int)eOnOff.On)
                    {
                        iWrkOnOff = (int)eOnOff.On;
                    }
                    else
                    {
                        iWrkOnOff = (int)eOnOff.Off;
                    }
                }
                else
                {
                    iWrkOnOff = (int)eOnOff.Off;
                }
            }
            else if (this.sArithComd == (int)eActCommand.FuncMinusEq)
            {
                if (dWrkData <= dInData)
                {
                    if (this.iWrkOnOff == (int)eOnOff.On)
                    {
                        iWrkOnOff = (int)eOnOff.On;
                    }
                    else
                    {
                        iWrkOnOff = (int)eOnOff.Off;
                    }
                }
                else
                {
                    iWrkOnOff = (int)eOnOff.Off;
                }
            }
            else
            {
                // With no command pending, the value and its decimal places replace the
                // accumulator.
                dWrkData = dInData;
                iWrkDpInfo = sInDataDp;
            }
            // Reset after every call, so a command applies to a single value.
            this.sArithComd = 32;
        }


        //桁合わせ処理
        private double DigitAlignment(double dData, int iDcep)
        {
            // Multiplies by 10 to the power iDcep for counts 1 to 5; any other count, including 0
            // or a negative one, returns the value unchanged.
            double wk = dData;
            switch (iDcep)
            {
                case 1:
                    wk = dData * 10;
                    break;
                case 2:
                    wk = dData * 100;
                    break;
                case 3:
                    wk = dData * 1000;
                    break;
                case 4:
                    wk = dData * 10000;
                    break;
                case 5:
                    wk = dData * 100000;
                    break;
            }
            return wk;
        }

        //桁合わせ処理
        private double DigitAlignmentDiv(double dData, int iDcep)
        {
            // Division counterpart: 1234 with a count of 2 gives 12.34; counts outside 1 to 5
            // return the value unchanged.
            double wk = dData;
            switch (iDcep)
            {
                case 1:
                    wk = dData / 10;
                    break;
                case 2:
                    wk = dData / 100;
                    break;
                case 3:
                    wk = dData / 1000;
                    break;
                case 4:
                    wk = dData / 10000;
                    break;
                case 5:
                    wk = dData / 100000;
                    break;
            }
            return wk;
        }

        //演算出力処理
        private void Logic_Arithmetic(ACT_DATA_EMT ArithmetActData)
        {

            //演算出力処理
            this.sArithComd = ArithmetActData.sActComd;

        }

        //数値比較処理
        private void Logic_FuctProc(ACT_DATA_EMT ArithmetActData)
        {

            //数値比較処理
            this.sArithComd = ArithmetActData.sActComd;

        }

        //***************マクロ処理*******************
        private void Logic_MACRO(ACT_DATA_EMT MacroData)
        {
            // Runs macro iUseMacroNmb (1-based) in the context of the calling element. Each
            // executed element takes the caller's iMacroLinkDev, so macro devices map to that
            // caller's real devices and macro timers use its slots. Rows 0 to 19 run in order,
            // elements 1 to 19 until a Comment. The rung result is not reset between rows, and
            // commands without a case are ignored.
            int i, j, k;
            int iTmAdr;
            iTmAdr = 0;
            int iActCntMax;
            iActCntMax = 20;  //アクション数は２０に固定

            j = MacroData.iUseMacroNmb - 1;//マクロファイル番号
            for (k = 0; k < 20; k++)
            {
                // Skips the branch rows consumed by an OR block, as SimulationExe does.
                if (iTmAdr > 0)
                {
                    k += iTmAdr - 1;
                }

                iTmAdr = 0;
                for (i = 1; i < iActCntMax; i++)
                {

                    if (MacroDefExe[j].ActDataLine[k].ActDataEmt[i].sActComd == (int)eActCommand.Comment)
                    {
                        break;
                    }

                    switch (MacroDefExe[j].ActDataLine[k].ActDataEmt[i].sActComd)
                    {
                        case (int)eActCommand.In:  //接点
                            // The link number is written into the stored macro element, so it
                            // keeps the last caller's link until another call overwrites it.
                            this.MacroDefExe[j].ActDataLine[k].ActDataEmt[i].iMacroLinkDev = MacroData.iMacroLinkDev;
                            Logic_IN(MacroDefExe[j].ActDataLine[k].ActDataEmt[i]);
                            break;
                        case (int)eActCommand.Out:  //出力
                            MacroDefExe[j].ActDataLine[k].ActDataEmt[i].iMacroLinkDev = MacroData.iMacroLinkDev;
                            Logic_OUT(MacroDefExe[j].ActDataLine[k].ActDataEmt[i]);
                            break;
                        case (int)eActCommand.OnDelay:  //TIMER
                            MacroDefExe[j].ActDataLine[k].ActDataEmt[i].iMacroLinkDev = MacroData.iMacroLinkDev;
                            Logic_TIMER_OnDly_Mcr(MacroDefExe[j].ActDataLine[k].ActDataEmt[i]);
                            //論理時間処理
                            break;
                        case (int)eActCommand.OffDelay:  //TIMER
                            MacroDefExe[j].ActDataLine[k].ActDataEmt[i].iMacroLinkDev = MacroData.iMacroLinkDev;
                            Logic_TIMER_Off_Dly_Mcr(MacroDefExe[j].ActDataLine[k].ActDataEmt[i]);
                            //論理時間処理
                            break;
                        case (int)eActCommand.OR:   //ORの入り口               
                        case (int)eActCommand.OR_MACRO:   //ORの入り口               
                            // Macro OR blocks use their own handler, which reads branch rows from
                            // the same macro.
                            Logic_AndOrProc_Mcr(MacroData, j, k, i, out iTmAdr);
                            break;
                        case (int)eActCommand.AnlgIn:  //アナログ入力処理
                            MacroDefExe[j].ActDataLine[k].ActDataEmt[i].iMacroLinkDev = MacroData.iMacroLinkDev;
                            Logic_AnalogIn(MacroDefExe[j].ActDataLine[k].ActDataEmt[i]);
                            break;
                        case (int)eActCommand.AnlgOut:  //アナログ出力処理
                            //マクロ用アナログ出力処理
                            MacroDefExe[j].ActDataLine[k].ActDataEmt[i].iMacroLinkDev = MacroData.iMacroLinkDev;
                            Logic_AnalogOut(MacroDefExe[j].ActDataLine[k].ActDataEmt[i]);
                            break;
                        case (int)eActCommand.SetVal:  //値入力処理
                            MacroDefExe[j].ActDataLine[k].ActDataEmt[i].iMacroLinkDev = MacroData.iMacroLinkDev;
                            Logic_SetVal(MacroDefExe[j].ActDataLine[k].ActDataEmt[i]);
                            break;
                        case (int)eActCommand.ArithAdd:   //演算
                        case (int)eActCommand.ArithSub:   //演算
                        case (int)eActCommand.ArithMul:   //演算
                        case (int)eActCommand.ArithDiv:   //演算
                            MacroDefExe[j].ActDataLine[k].ActDataEmt[i].iMacroLinkDev = MacroData.iMacroLinkDev;
                            Logic_Arithmetic(MacroDefExe[j].ActDataLine[k].ActDataEmt[i]);
                            break;
                        case (int)eActCommand.FuncEq:    //FuncArithComdセット               
                        case (int)eActCommand.FuncPlus:    //FuncArithComdセット               
                        case (int)eActCommand.FuncMinus:    //FuncArithComdセット               
                        case (int)eActCommand.FuncPlusEq:    //FuncArithComdセット               
                        case (int)eActCommand.FuncMinusEq:    //FuncArithComdセット               
                            MacroDefExe[j].ActDataLine[k].ActDataEmt[i].iMacroLinkDev = MacroData.iMacroLinkDev;
                            Logic_FuctProc(MacroDefExe[j].ActDataLine[k].ActDataEmt[i]);
                            break;
                    }
                }
            }
        }

        //論理OR AND　処理
        private void Logic_AndOrProc_Mcr(ACT_DATA_EMT MacroData, int iMc, int irow, int icol, out int iAndOrTm)
        {
            // Macro version of the OR/AND block, with the same branch and marker rules and the
            // same row count. Only contacts, outputs and the macro timers run here; And elements
            // are skipped and no display values are stored.
            int iActCntMax;
            iAndOrTm = 1;   //１はＯｒの入り口分
            //Ａｎｄ，Ｏｒの入り口
            //条件成立判定
            iAndOrWrk = this.iWrkOnOff;
            irow++;

            iActCntMax = 20;  //アクション数は２０に固定
            int j;
            bool bEnd = false;

            for (j = 0; j < iActCntMax; j++)
            {
                icol = 1;     //先頭はＯｒ　＆　Ａｎｄだからスルー
                for (; icol < iActCntMax; icol++)
                {

                    //Ａｎｄ，Ｏｒ終了処理
                    if (MacroDefExe[iMc].ActDataLine[irow].ActDataEmt[icol].sActComd == (int)ACT_COMD_KND.AND_END)
                    {
                        this.iAndOrWrk &= iWrkOnOff;
                        irow++;
                        break;
                    }
                    if (MacroDefExe[iMc].ActDataLine[irow].ActDataEmt[icol].sActComd == (int)ACT_COMD_KND.AND_END_MACRO)
                    {
                        this.iAndOrWrk &= iWrkOnOff;
                        bEnd = true;
                        break;
                    }
                    if (MacroDefExe[iMc].ActDataLine[irow].ActDataEmt[icol].sActComd == (int)ACT_COMD_KND.OR_END)
                    {
                        this.iAndOrWrk |= iWrkOnOff;
                        irow++;
                        break;
                    }
                    if (MacroDefExe[iMc].ActDataLine[irow].ActDataEmt[icol].sActComd == (int)ACT_COMD_KND.OR_END_MACRO)
                    {
                        this.iAndOrWrk |= iWrkOnOff;
                        bEnd = true;
                        break;
                    }
                    if (MacroDefExe[iMc].ActDataLine[irow].ActDataEmt[icol].sActComd == (int)eActCommand.And)
                    {
                        continue;
                    }
                            
                    if (MacroDefExe[iMc].ActDataLine[irow].ActDataEmt[icol].sActComd == (int)eActCommand.In)
                    {
                        MacroDefExe[iMc].ActDataLine[irow].ActDataEmt[icol].iMacroLinkDev = MacroData.iMacroLinkDev;
                        Logic_IN(MacroDefExe[iMc].ActDataLine[irow].ActDataEmt[icol]);
                    }
                    else if (MacroDefExe[iMc].ActDataLine[irow].ActDataEmt[icol].sActComd == (int)eActCommand.Out)
                    {
                        MacroDefExe[iMc].ActDataLine[irow].ActDataEmt[icol].iMacroLinkDev = MacroData.iMacroLinkDev;
                        Logic_OUT(MacroDefExe[iMc].ActDataLine[irow].ActDataEmt[icol]);
                    }
                    else if (MacroDefExe[iMc].ActDataLine[irow].ActDataEmt[icol].sActComd == (int)eActCommand.OnDelay)
                    {
                        MacroDefExe[iMc].ActDataLine[irow].ActDataEmt[icol].iMacroLinkDev = MacroData.iMacroLinkDev;
                        Logic_TIMER_OnDly_Mcr(MacroDefExe[iMc].ActDataLine[irow].ActDataEmt[icol]);
                    }
                    else if (MacroDefExe[iMc].ActDataLine[irow].ActDataEmt[icol].sActComd == (int)eActCommand.OffDelay)
                    {
                        MacroDefExe[iMc].ActDataLine[irow].ActDataEmt[icol].iMacroLinkDev = MacroData.iMacroLinkDev;
                        Logic_TIMER_Off_Dly_Mcr(MacroDefExe[iMc].ActDataLine[irow].ActDataEmt[icol]);
                    }
                }
                if (bEnd == true)
                {
                    break;
                }

            }
            // The returned count lets Logic_MACRO skip the branch rows.
            iAndOrTm += j + 1;//(1はＯｒの入り口分)
            this.iWrkOnOff = iAndOrWrk;

        }

        //*******************************************
        //制御処理実行
        private void Logic_CTRL(ACT_DATA_EMT CtrlBlck)
        {
            // Control-block elements pick a model by iUseMacroNmb: TANK goes to the tank model and
            // SFT_3 to the shift-register model, and other values do nothing. The rung result is
            // not consulted here.
            switch (CtrlBlck.iUseMacroNmb)
            {
                case (int)eCtrlType.TANK:
                    this.TankEmtSim.TankCtrlBlckExe(CtrlBlck);
                    break;
                case (int)eCtrlType.SFT_3:
                    this.SftRegEmtSim.SftRegCtrlBlckExe(CtrlBlck);
                    break;
            }

        }


    }
}
