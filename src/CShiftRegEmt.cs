/*
 * Emulates shift registers that move items and their data words along 52 slots, driving bits and
 * words in the simulated PLC memory held by CAutoSim. SftRegDataReadProc fills a working list from
 * CDataBase; SftRegCtrlBlckExe is then called repeatedly with a control block naming one register.
 * Each register cycles through three stages timed from dtBefExeTime. At a quarter of one move
 * time, occupied intermediate switches turn on and pending discharge switches turn off; at three
 * quarters the intermediate switches turn off; at the full time the slots shift by one and output
 * words and discharge switches are written. ObjInput then samples the entry switch for a rising
 * edge that loads slot 0.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;


//==========================================================
//            シフトレジスタエミュレーションクラス
//==========================================================
namespace PltSim
{
    public class CShiftRegEmt
    {
        //==================== 宣言領域 ===========================

        //--------- クラス宣言 -------
        CAutoSim AutoSimSftReg;
        MainForm MainFormSftReg;
        CComFunc ComfuncSftReg;
        CComnica ComnicaSftReg;
        /// <summary>
        /// PlcImgSftReg.iDevTopAdr[kind - 1] is subtracted from a device number to get its word
        /// index in the simulated memory arrays.
        /// </summary>
        CPlcImg PlcImgSftReg;

        //---------- Local ------
        List<SFTREG_EMT> SftRegEmtExe;
        /// <summary>
        /// Working copy of the register being processed: SftRegCtrlBlckExe loads it from the list,
        /// the stage routines change it by ref, and it is stored back at the end.
        /// </summary>
        SFTREG_EMT SftRegEmtExeData;



        //==== ＩＮＩＴ ===
        public CShiftRegEmt(CAutoSim autosim, MainForm mainform, CComFunc comfunc, 
                                          CComnica comnica, CPlcImg plcimg)
        {
            AutoSimSftReg = autosim;
            MainFormSftReg = mainform;
            ComfuncSftReg = comfunc;
            ComnicaSftReg = comnica;
            PlcImgSftReg = plcimg;
        }


        //*********** データ読込‐－３種類読込み処理 *************
        public void SftRegDataReadProc()
        {
            // Replaces the list with the first iSftRegCtrNmb entries of CDataBase.SftRegEmt;
            // SftRegCtrlBlckExe indexes into this list, so this must run first.
            SftRegEmtExe = new List<SFTREG_EMT>();

            int iSftRegTourokNmb = CDataBase.iSftRegCtrNmb;
            for (int iLp = 0; iLp < iSftRegTourokNmb; iLp++)
            {
                SftRegEmtExe.Add( CDataBase.SftRegEmt[iLp] );
            }
        }
        

        //------ シフトレジスタ制御 実行ファンクションブロック -------
        public void SftRegCtrlBlckExe(ACT_DATA_EMT CtrlBlck)
        {
            int iExeNmb;
           
            // iMacroLinkDev is 1-based, e.g. a value of 1 selects list entry 0.
            iExeNmb = CtrlBlck.iMacroLinkDev - 1;
            SftRegEmtExeData = SftRegEmtExe[iExeNmb];
            //--------- スタートトリガ常時チェック ------------
            if (SftRegEmtExeData.sStart == 0)
            {
                // The first call for a register (sStart 0) only sets the timing base and stage. No
                // stage work or input sampling happens on that call.
                SftRegEmtExeData.dtBefExeTime = AutoSimSftReg.dtNowTime;
                SftRegEmtExeData.iCtrlStge = 0;
                // Integer division, e.g. iMoveTime 10 and iShiftQty 3 give iOneMoveTime 3,
                // iOneMoveTime3 2 (9/4) and iOneMoveTime4 0. iShiftQty must be nonzero.
                SftRegEmtExeData.iOneMoveTime = SftRegEmtExeData.iMoveTime /
                                                SftRegEmtExeData.iShiftQty;
                SftRegEmtExeData.iOneMoveTime3 = SftRegEmtExeData.iOneMoveTime * 3 / 4;
                SftRegEmtExeData.iOneMoveTime4 = SftRegEmtExeData.iOneMoveTime / 4;
                SftRegEmtExeData.sStart = 1;
            }
            else
            {

                //------- 経過時間計算 ----------
                TimeSpan ts;
                // Elapsed time is counted from the end of the last stage 2 or from the first call.
                ts = AutoSimSftReg.dtNowTime.Subtract(SftRegEmtExeData.dtBefExeTime);
                // Only the minutes and seconds components are used, so whole hours and fractions
                // of a second drop out; e.g. 1 min 2.8 s gives 62.
                SftRegEmtExeData.iCountTime = (ts.Minutes * 60) + ts.Seconds;

                //======= ステージ毎に処理　iCtrlStge =========
                if (SftRegEmtExeData.iCtrlStge == 0)
                {
                    // All three thresholds share one base: with iOneMoveTime 4, stage 0 acts at 1
                    // s, stage 1 at 3 s and stage 2 at 4 s.
                    Stag0_Proc(ref SftRegEmtExeData);
                }
                else if (SftRegEmtExeData.iCtrlStge == 1)
                {
                    Stag1_Proc(ref SftRegEmtExeData);
                }
                else
                {
                    // Input sampling follows this branch, so an entry seen on the same call as a
                    // shift lands in slot 0 after that slot has been cleared.
                    Stag2_Proc(ref SftRegEmtExeData);
                }

                //-------- 入力処理 -------------
                ObjInput(ref SftRegEmtExeData);
               
            }

            // Stored back so the next call continues from the updated stage, timing and slot data.
            SftRegEmtExe[iExeNmb] = SftRegEmtExeData;
        }

        //************ステージ０処理関数 ***********
        private void Stag0_Proc(ref SFTREG_EMT SftRegData)
        {
            int iOpeNmb;
            short sOpeKind;
            ushort usBytBitPat;

            // The stage advances only after acting, so this runs once per cycle.
            if (SftRegData.iCountTime >= SftRegData.iOneMoveTime4)
            {
                //-------- 中間部全てＯＮ -------
                for (int iLp = 1; iLp < 52; iLp++)
                {
                    // Slots 1 to 51 with a configured switch turn on when occupied; unoccupied
                    // slots are left as they are.
                    if ((SftRegData.Ari_SwDev[iLp].sDevKind != 0) &&
                        (SftRegData.sShiftRegBody[iLp] != 0))
                    {
                        sOpeKind = SftRegData.Ari_SwDev[iLp].sDevKind;
                        // sDevKind is 1-based into the kind dimension; device number minus the
                        // kind's base address gives the word index.
                        iOpeNmb = SftRegData.Ari_SwDev[iLp].iDevNmb -
                                   PlcImgSftReg.iDevTopAdr[sOpeKind - 1];
                        usBytBitPat = ComfuncSftReg.usBitPat[SftRegData.Ari_SwDev[iLp].iDevBit];

                        AutoSimSftReg.usPlcMemorySim[sOpeKind - 1, iOpeNmb] |= usBytBitPat;
                        // The same mask is ORed into usPlcBitOpeSim whether the bit is set or
                        // cleared, marking it as operated on.
                        AutoSimSftReg.usPlcBitOpeSim[sOpeKind - 1, iOpeNmb] |= usBytBitPat;

                    }
                }
                //--------- 排出部処理(排出指示に対する処理に備えて必ず行う) ---------
                for (int iLp = 0; iLp < 50; iLp++)
                {
                    // A memo set in stage 1 is consumed here: the memo is cleared and the
                    // discharge switch that stage 2 turned on is turned off.
                    if (SftRegData.sSideOutMemo[iLp] != 0)
                    {
                        SftRegData.sSideOutMemo[iLp] = 0;
                        if (SftRegData.Haisytsu_SwDev[iLp].sDevKind != 0)
                        {
                            sOpeKind = SftRegData.Haisytsu_SwDev[iLp].sDevKind;
                            iOpeNmb = SftRegData.Haisytsu_SwDev[iLp].iDevNmb -
                                   PlcImgSftReg.iDevTopAdr[sOpeKind - 1];
                            usBytBitPat = ComfuncSftReg.usBitPat[SftRegData.Haisytsu_SwDev[iLp].iDevBit];

                            AutoSimSftReg.usPlcMemorySim[sOpeKind - 1, iOpeNmb] &= (ushort)~usBytBitPat;
                            AutoSimSftReg.usPlcBitOpeSim[sOpeKind - 1, iOpeNmb] |= usBytBitPat;
                        }
                    }
                }
                //------ ステージナンバー更新 --------
                SftRegData.iCtrlStge = 1;
            }
        }


        //************ステージ１処理関数 ***********
        private void Stag1_Proc(ref SFTREG_EMT SftRegData)
        {
            int iOpeNmb;
            short sOpeKind;
            ushort usBytBitPat;
           
            // Until three quarters of the move time, each call polls the discharge mechanisms; at
            // the threshold all intermediate switches go off and stage 2 begins.
            if (SftRegData.iCountTime >= SftRegData.iOneMoveTime3)
            {
                // Turns off every configured intermediate switch, whether or not its slot is
                // occupied.
                for (int iLp = 1; iLp < 52; iLp++)
                {
                    //-------- 中間部全てＯＦＦ -------
                    if (SftRegData.Ari_SwDev[iLp].sDevKind != 0)
                    {
                        sOpeKind = SftRegData.Ari_SwDev[iLp].sDevKind;
                        iOpeNmb = SftRegData.Ari_SwDev[iLp].iDevNmb - 
                                   PlcImgSftReg.iDevTopAdr[sOpeKind - 1];
                        usBytBitPat = ComfuncSftReg.usBitPat[SftRegData.Ari_SwDev[iLp].iDevBit];

                        AutoSimSftReg.usPlcMemorySim[sOpeKind - 1, iOpeNmb] &= (ushort)~usBytBitPat;
                        AutoSimSftReg.usPlcBitOpeSim[sOpeKind - 1, iOpeNmb] |= usBytBitPat;

                    }
                }
                SftRegData.iCtrlStge = 2;
            }
            else
            {
                //------ 排出部の排出機構被排ありのＯＦＦチェック -------
                // 本Sub内で、排出部をここでＯＦＦにしても量が多いと
                //     ３０シーケンス位のリミットでＯＦＦにならないので
                //      排出データクリアと出力データクリアで対処しておく。
                for (int iLp = 0; iLp < 50; iLp++)
                {
                    //-------- 排出部排出機構データ存在時、running中 --------
                    if ((SftRegData.OutMechaDev[iLp].sDevKind != 0) && 
                        (SftRegData.sShiftRegBody[iLp + 1] != 0))
                    {
                        // Mechanism column n watches slot n+1, e.g. OutMechaDev[0] discharges slot
                        // 1.
                        sOpeKind = SftRegData.OutMechaDev[iLp].sDevKind;
                        iOpeNmb = SftRegData.OutMechaDev[iLp].iDevNmb - 
                                   PlcImgSftReg.iDevTopAdr[sOpeKind - 1];
                        usBytBitPat = ComfuncSftReg.usBitPat[SftRegData.OutMechaDev[iLp].iDevBit];

                        // The mechanism bit counts only while no memo is pending for that column,
                        // so a discharge is recorded once per cycle.
                        if (( (AutoSimSftReg.usPlcMemorySim[sOpeKind - 1, iOpeNmb] &
                                                         usBytBitPat) != 0) &&
                            (SftRegData.sSideOutMemo[iLp] == 0))
                        {
                            // The slot is emptied and its data cleared so the stage 2 shift does
                            // not carry the item on; the memo makes stage 2 turn on the discharge
                            // switch.
                            SftRegData.sShiftRegBody[iLp + 1] = 0;
                            SftRegData.sSideOutMemo[iLp] = 1;
                            //-- データクリア　排出シーケンスに備え----
                            SftRegData.usPutOnData[iLp + 1] = 0;
                        }
                    }
                }
            }
            
        }


        //************ステージ２処理関数 ***********
        private void Stag2_Proc(ref SFTREG_EMT SftRegData)
        {
            int iOpeNmb;
            short sOpeKind;
            ushort usBytBitPat;

            // At the full move time the slots shift, output words and discharge switches are
            // written, and a new cycle starts.
            if (SftRegData.iCountTime >= SftRegData.iOneMoveTime)
            {
                //----- データ（前ワードは後ろに、先頭なら零クリア）移動処理 -----
                for (int iLp = 51; iLp > 0; iLp--)
                {
                    // Runs from the high end down so each slot takes its lower neighbour before
                    // that neighbour is overwritten. Slot 51's previous contents are dropped; e.g.
                    // an item in slot 3 moves to slot 4.
                    SftRegData.sShiftRegBody[iLp] =
                                   SftRegData.sShiftRegBody[iLp - 1];
                    SftRegData.usPutOnData[iLp] =       //-- 出力データ移動 -
                                   SftRegData.usPutOnData[iLp - 1];
                }
                // Slot 0 is cleared, both the occupancy flag and usPutOnData[0], until the next
                // entry sets them.
                SftRegData.sShiftRegBody[0] = 0;
                SftRegData.usPutOnData[0] = 0;
                //-------- 中間部ON ------
                for (int iLp = 1; iLp < 52; iLp++)
                {
                    // Every configured output word for slots 1 to 51 is overwritten with that
                    // slot's data, including 0 for an empty slot.
                    if (SftRegData.PutDataOutDev[iLp].sDevKind != 0)
                    {
                        sOpeKind = SftRegData.PutDataOutDev[iLp].sDevKind;
                        iOpeNmb = SftRegData.PutDataOutDev[iLp].iDevNmb -
                            PlcImgSftReg.iDevTopAdr[sOpeKind - 1];
                        //------ データ一致チェック-----
                        ushort usOldData = AutoSimSftReg.usPlcMemorySim[sOpeKind - 1, iOpeNmb];
                        //---------データ出力------
                        AutoSimSftReg.usPlcMemorySim[sOpeKind - 1, iOpeNmb] =
                                                      SftRegData.usPutOnData[iLp];

                        //----- データ不一致時、不一致フラグＯＮ----
                        if (usOldData != AutoSimSftReg.usPlcMemorySim[sOpeKind -1, iOpeNmb])
                        {
                            // The value 2 is ORed into the word flag only when the written value
                            // differs from the old one.
                            AutoSimSftReg.usPlcWordFlgSim[sOpeKind - 1, iOpeNmb] |= 2;
                        }
                    }

                }

                //----------- 排出ステーション側 ON -----------
                for (int iLp = 0; iLp < 50; iLp++)
                {
                    // Discharge switches for memos set in stage 1 turn on here; stage 0 of the
                    // next cycle turns them off and clears the memo.
                    if (SftRegData.sSideOutMemo[iLp] != 0)
                    {
                        if (SftRegData.Haisytsu_SwDev[iLp].sDevKind != 0)
                        {
                            sOpeKind = SftRegData.Haisytsu_SwDev[iLp].sDevKind;
                            iOpeNmb = SftRegData.Haisytsu_SwDev[iLp].iDevNmb -
                                            PlcImgSftReg.iDevTopAdr[sOpeKind - 1];
                            usBytBitPat = ComfuncSftReg.usBitPat[SftRegData.
                                            Haisytsu_SwDev[iLp].iDevBit];

                            AutoSimSftReg.usPlcMemorySim[sOpeKind - 1, iOpeNmb] |=
                                                                      usBytBitPat;

                            AutoSimSftReg.usPlcBitOpeSim[sOpeKind - 1, iOpeNmb] |=
                                                                          usBytBitPat;
                        }
                    }
                }

                SftRegData.iCtrlStge = 0;
                // Resets the timing base, so the next cycle's thresholds count from this moment.
                SftRegData.dtBefExeTime = AutoSimSftReg.dtNowTime;
            }
        }


        //************ 入力処理関数 ***********
        private void ObjInput(ref SFTREG_EMT SftRegData)
        {
            int iOpeNmb;
            short sOpeKind;
            ushort usBytBitPat;

            //-------- 入力時のＲＵＮ状態をチェックし、設定する -------
            sOpeKind = SftRegData.Ari_SwDev[0].sDevKind;
            // Without a configured entry switch no input is taken and usBefAri_0Sw stays
            // unchanged.
            if (sOpeKind == 0)
            {
                return;
            }
            iOpeNmb = SftRegData.Ari_SwDev[0].iDevNmb -
                     PlcImgSftReg.iDevTopAdr[sOpeKind - 1];
            // The mask picks the entry bit within its word. The whole word is later stored in
            // usBefAri_0Sw and masked the same way for the edge test.
            usBytBitPat = ComfuncSftReg.usBitPat[SftRegData.Ari_SwDev[0].iDevBit];
            // A negative offset means the entry switch is unconfigured, so input is skipped and
            // the previous value is not updated. A sDevKind of 0 is skipped in the same way
            // before iDevTopAdr is indexed.
            if (iOpeNmb < 0)
            {
                return;
            }
            //----------- running時 ----------
            if ((AutoSimSftReg.usPlcMemorySim[sOpeKind - 1, iOpeNmb] &
                                           usBytBitPat) != 0)
            {
               //----------- 立ち上がりエッジチェック ---------
               if ( ((AutoSimSftReg.usPlcMemorySim[sOpeKind - 1, iOpeNmb] &
                                         usBytBitPat) != 0) && 
                   ((SftRegData.usBefAri_0Sw & usBytBitPat) == 0) )
               {
                      // A rising edge on the entry bit (on now, off in the stored previous word)
                      // marks slot 0 occupied; holding the bit on across calls adds no further
                      // items.
                      SftRegData.sShiftRegBody[0] = 1;

                      //-------- データ出力データ設定 -----------------
                      short sPutKind = SftRegData.PutDataOutDev[0].sDevKind;         //投入データ出力
                      // If a data source word is configured, its current value travels with the
                      // item; otherwise usPutOnData[0] is left unchanged.
                      if (sPutKind != 0)
                      {
                          int iPutNmb = SftRegData.PutDataOutDev[0].iDevNmb -
                                    PlcImgSftReg.iDevTopAdr[sPutKind - 1];
                          SftRegData.usPutOnData[0] = 
                                    AutoSimSftReg.usPlcMemorySim[sPutKind - 1, iPutNmb];
                      }
               }
            }
           
            //------------- 前データ格納 -------------
            SftRegData.usBefAri_0Sw = AutoSimSftReg.usPlcMemorySim[sOpeKind - 1, iOpeNmb];
        }

    }
}
