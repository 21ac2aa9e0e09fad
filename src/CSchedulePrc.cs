/*
 * Runs a time-of-day schedule of up to 100 steps. Each step holds an hour, a minute and up to 50
 * set values, and those values are written into simulated device memory when the clock reaches the
 * step's time. The steps and the 50 target addresses live in two arrays where 0xFFFF marks an
 * unset entry. ScheduleDataClear resets both arrays, and ScheduleData_FileRead and
 * ScheduleData_FileWrite move them to and from two comma-separated text files in the project
 * directory. ScheduleActMain is called repeatedly but only acts on every 50th call and only while
 * bSchdlRun is set; it advances iScheduleStep and, when MainFormSchd.bSchedDsp is true, updates
 * the grid of the form given to SchdleFormAdrSet.
 */
using System;
using System.Windows.Forms;

namespace PltSim
{
    //==========================================================
    //            スケジュール運転制御プロセスクラス
    //==========================================================
    public class CSchedulePrc
    {
        //==================== 宣言領域 ===========================
        //--------- クラス宣言 ---------------
        MainForm MainFormSchd;
        /// <summary>
        /// ComFuncSchd supplies the project directory and the text tokenizer used by the readers;
        /// AutoSimSchd receives the scheduled writes.
        /// </summary>
        CComFunc ComFuncSchd;
        CAutoSim AutoSimSchd;
        /// <summary>
        /// Starts null and is set through SchdleFormAdrSet; it is dereferenced only when
        /// MainFormSchd.bSchedDsp is true.
        /// </summary>
        ScheduleForm SchdlFrm;

        /// <summary>
        /// One entry per schedule step (100). A step whose hour or minute is 0xFFFF ends the
        /// schedule, both when saving and when choosing the next step.
        /// </summary>
        public SCHEDULE_DATA[] ScheduleData;
        /// <summary>
        /// Target address for each set-data column: column n of every step is written to
        /// iSch_D_Memory[n]. The first 0xFFFF address ends the output loop, so later columns are
        /// ignored.
        /// </summary>
        public int[] iSch_D_Memory;         //スケジュール用セットデータメモリ初期アドレス(50)

        /// <summary>
        /// Call counter for ScheduleActMain; work is done on every 50th call, e.g. calls 50, 100
        /// and 150.
        /// </summary>
        int iExeTiming;                     //スケジュールタイマクリアタイミング
        /// <summary>
        /// Index of the step waiting for its time. It wraps to 0 after 99 or when the following
        /// step is unset.
        /// </summary>
        public int iScheduleStep;           //スケジュール動作スッテプ
        public bool bSchdlRun;              //スケジュール運転ＲＵＮ状態

        /// <summary>
        /// Time of the previous checked pass, used to notice when the minute has changed between
        /// passes.
        /// </summary>
        private DateTime DtProcSv;          //１分毎のチェック用
        /// <summary>
        /// Incremented step index after the last executed step, taken before the wrap checks. It is
        /// used to refresh the grid once per minute.
        /// </summary>
        public int iNextStep;



        //==========  ＩＮＩＴ CSchedulePrc =================
        public CSchedulePrc(MainForm mainform, CComFunc comfunc, CAutoSim autosim)
        {
            //------- クラス初期化 -----------
            ComFuncSchd = comfunc;
            MainFormSchd = mainform;
            AutoSimSchd = autosim;

            //--------- データ領域初期化 ----------
            ScheduleData = new SCHEDULE_DATA[100];
            // Each element gets its own 50-slot set-data array here, because ScheduleDataClear
            // writes into those arrays.
            for (int iLp = 0; iLp < 100; iLp++)    //スケジュールデータ
                  ScheduleData[iLp].usSh_SetData = new ushort[50];      //セットデータ50個迄
            iSch_D_Memory = new int[50];          //セットデータメモリ格納アドレス
            SchdlFrm = null;
            // Everything starts unset (0xFFFF) until a file is read.
            ScheduleDataClear();
            iExeTiming = 0;
            iScheduleStep = 0;
            bSchdlRun = false;
            iNextStep = 0;
        }

        //--------- フォームアドレス格納 ----------
        public void SchdleFormAdrSet(ScheduleForm scheduleform)
        {
            // Stores the schedule window so ScheduleActMain can mark steps in its grid.
            SchdlFrm = scheduleform;
        }


        //**************** スケジュールデータクリア ******************
        private void ScheduleDataClear()
        {
            //--------- 時刻・セットデータ ----------
            for (int iLp = 0; iLp < 100; iLp++)    //スケジュールデータ
            {
                // 0xFFFF in hour or minute marks the step as unused; MakeTimeAndSetData and
                // ScheduleActMain both treat it as the end of the schedule.
                ScheduleData[iLp].usHour = 0xFFFF;
                ScheduleData[iLp].usMinit = 0xFFFF;
                for (int iLp2 = 0; iLp2 < 50; iLp2++)
                {
                    ScheduleData[iLp].usSh_SetData[iLp2] = 0xFFFF;
                }
            }
            // Unset addresses stop the output loop in ScheduleActMain at the first one.
            for (int iLp = 0; iLp < 50; iLp++)    //セットデータメモリ格納アドレス
            {
                iSch_D_Memory[iLp] = 0xFFFF;
            }
        }


        //**************** スケジュールデータ FileRead ******************
        public void ScheduleData_FileRead()
        {

            // Clearing first means steps and addresses absent from the files keep 0xFFFF rather
            // than values left from a previous load.
            ScheduleDataClear();
            //-------- スケジュールデータ -----------
            string strDir = ComFuncSchd.strProjDirCom + @"\SchedData.txt";
            if (!System.IO.File.Exists(strDir))
            {
                // Without the data file nothing is loaded and the address file is not read either,
                // so every step and address stays 0xFFFF.
                return;
            }

            System.IO.StreamReader myFile = new System.IO.StreamReader(strDir,
                              System.Text.Encoding.Default);
            string strBuf = myFile.ReadToEnd();
            myFile.Close();
            // Parses the whole text at once; the address file is read only after this returns.
            SchData_FileTextToMemory(strBuf);

            //-------- スケジュールアドレス -----------
            strDir = ComFuncSchd.strProjDirCom + @"\SchedAdr.txt";
            if (!System.IO.File.Exists(strDir))
            {
                // With only the address file missing, steps are loaded but every address is
                // 0xFFFF, so ScheduleActMain steps through the times without writing any value.
                return;
            }

            System.IO.StreamReader myFile2 = new System.IO.StreamReader(strDir,
                              System.Text.Encoding.Default);
            strBuf = myFile2.ReadToEnd();
            myFile2.Close();
            SchAdr_FileTextToMemory(strBuf);


        }

        //**************** スケジュールファイル読み込み　Sub ******************
        private void SchData_FileTextToMemory(string strText)
        {
            int iTextBfSize;
            string strUnit;
            int iStpCnt;
            int iDatCnt;

            iTextBfSize = strText.Length;
            // iChrPnt is a cursor shared with ComFuncSchd.GetStringUnit. Resetting it to 0 starts
            // tokenizing at the beginning of strText, and the loop stops once the cursor has moved
            // past the end.
            ComFuncSchd.iChrPnt = 0;

            iStpCnt = iDatCnt = 0;

            // At most 10000 units are examined. Units fill steps in order, 52 per step: hour,
            // minute, then set data 0 to 49.
            for (int iLp = 0; iLp < 10000; iLp++)
            {
                strUnit = ComFuncSchd.GetStringUnit(strText, iTextBfSize);
                if (ComFuncSchd.iChrPnt > iTextBfSize)
                {
                    break;
                }
                // Empty units are skipped without advancing iDatCnt, so they do not push later
                // values into other columns.
                if (strUnit != "")
                {
                    if (iDatCnt == 0)
                    {
                        // The literal FFFF is the saved form of an unset value; anything else is
                        // parsed as decimal, and Convert.ToUInt16 throws on text that is not a
                        // number from 0 to 65535.
                        if (strUnit == "FFFF")
                        {
                            ScheduleData[iStpCnt].usHour = 0xFFFF;
                        }
                        else
                        {
                            ScheduleData[iStpCnt].usHour = Convert.ToUInt16(strUnit);
                        }
                    }
                    else if (iDatCnt == 1)
                    {
                        if (strUnit == "FFFF")
                        {
                            ScheduleData[iStpCnt].usMinit = 0xFFFF;
                        }
                        else
                        {
                            ScheduleData[iStpCnt].usMinit = Convert.ToUInt16(strUnit);
                        }
                    }
                    else
                    {
                        if (strUnit == "FFFF")
                        {
                            // Units 2 to 51 of a step map to set-data columns 0 to 49.
                            ScheduleData[iStpCnt].usSh_SetData[iDatCnt - 2] =
                                                                     0xFFFF;
                        }
                        else
                        {
                            ScheduleData[iStpCnt].usSh_SetData[iDatCnt - 2] =
                                                 Convert.ToUInt16(strUnit);
                        }
                    }
                    iDatCnt++;
                    // Step boundaries come from the unit count alone: after 52 units the next step
                    // begins, e.g. the 53rd unit becomes step 1's hour.
                    if (iDatCnt >= 50 + 2)
                    {
                        iDatCnt = 0;
                        iStpCnt++;
                    }
                }
            }    //--------------- for end -------------
        }



        //**************** スケジュールアドレスファイル読み込み　Sub ******************
        private void SchAdr_FileTextToMemory(string strText)
        {
            int iTextBfSize;
            string strUnit;

            iTextBfSize = strText.Length;
            ComFuncSchd.iChrPnt = 0;


            // Reads at most 50 units, one per address. The slot index advances even when a unit
            // comes back empty, so an empty unit leaves that address at 0xFFFF.
            for (int iLp = 0; iLp < 50; iLp++)
            {
                strUnit = ComFuncSchd.GetStringUnit(strText, iTextBfSize);
                if (ComFuncSchd.iChrPnt > iTextBfSize)
                {
                    break;
                }
                if (strUnit != "")
                {
                    if (strUnit == "FFFF")
                    {
                        iSch_D_Memory[iLp] = 0xFFFF;
                    }
                    else
                    {
                        iSch_D_Memory[iLp] = Convert.ToUInt16(strUnit);
                    }
                }
            }    //--------------- for end -------------
        }



        //*********** 現在スケジュールデータを外部ファイルに保存　Main ************
        public void ScheduleData_FileWrite()
        {
            //======================= スケジュールデータ作成 =====================
            string strWriteBuff = MakeTimeAndSetData();

            //------------------ ファイルに保存 ---------------------
            System.IO.StreamWriter myFile = new System.IO.StreamWriter(
                          ComFuncSchd.strProjDirCom + @"\SchedData.txt", false,
                          System.Text.Encoding.GetEncoding("shift_jis"));
            // The writer was opened with append set to false, so each save replaces the previous
            // schedule file.
            myFile.Write(strWriteBuff);
            myFile.Close();

            //======================= スケジュールアドレス作成 =====================
            strWriteBuff = MakeDmemAdr();

            //------------------ ファイルに保存 ---------------------
            System.IO.StreamWriter myFile2 = new System.IO.StreamWriter(
                          ComFuncSchd.strProjDirCom + @"\SchedAdr.txt", false,
                          System.Text.Encoding.GetEncoding("shift_jis"));
            myFile2.Write(strWriteBuff);
            myFile2.Close();
        }


        //***************** テキストデータ作成 Sub ***************
        //      --- テキスト文字列作成 ---
        private string MakeTimeAndSetData()
        {
            string strTimeDat = "";
            string strHour, strMinit;
            string[] strSh_SetData = new string[50];
            // Stops at the first step with an unset hour or minute, so steps after a gap are not
            // saved; e.g. if step 3 is unset, only steps 0 to 2 are written.
            for (int iLp = 0; iLp < 100; iLp++)     //スケジュールデータ
            {
                //--------- 時刻・セットデータ ----------
                if ((ScheduleData[iLp].usHour == 0xFFFF) ||
                     (ScheduleData[iLp].usMinit == 0xFFFF))
                {
                    break;
                }
                strHour = ScheduleData[iLp].usHour.ToString();
                strMinit = ScheduleData[iLp].usMinit.ToString();
                // Each saved line is hour, minute and all 50 set values joined by commas and ended
                // with \n, i.e. 52 units per line, matching the 52-unit step size the reader
                // counts.
                for (int iLp2 = 0; iLp2 < 50; iLp2++)
                {
                    //--------------- セットデータ -------------
                    if (ScheduleData[iLp].usSh_SetData[iLp2] == 0xFFFF)
                    {
                        // Unset values are written as the literal FFFF, which the reader maps back
                        // to 0xFFFF; the rest are plain decimal.
                        strSh_SetData[iLp2] = "FFFF";
                    }
                    else
                    {
                        strSh_SetData[iLp2] = ScheduleData[iLp].usSh_SetData[iLp2]
                                                                   .ToString();
                    }
                }
                //----------- １ステップ分のテキストデータ -------------
                strTimeDat = strTimeDat + strHour + "," + strMinit + "," + strSh_SetData[0] +
                    "," + strSh_SetData[1] + "," + strSh_SetData[2] + "," + strSh_SetData[3] +
                    "," + strSh_SetData[4] + "," + strSh_SetData[5] + "," + strSh_SetData[6] +
                    "," + strSh_SetData[7] + "," + strSh_SetData[8] + "," + strSh_SetData[9] + 
                    "," + strSh_SetData[10] + "," + strSh_SetData[11] + "," + strSh_SetData[12] +
                    "," + strSh_SetData[13] + "," + strSh_SetData[14] + "," + strSh_SetData[15] +
                    "," + strSh_SetData[16] + "," + strSh_SetData[17] + "," + strSh_SetData[18] +
                    "," + strSh_SetData[19] + "," + strSh_SetData[20] + "," + strSh_SetData[21] +
                    "," + strSh_SetData[22] + "," + strSh_SetData[23] + "," + strSh_SetData[24] +
                    "," + strSh_SetData[25] + "," + strSh_SetData[26] + "," + strSh_SetData[27] +
                    "," + strSh_SetData[28] + "," + strSh_SetData[29] + "," + strSh_SetData[30] +
                    "," + strSh_SetData[31] + "," + strSh_SetData[32] + "," + strSh_SetData[33] +
                    "," + strSh_SetData[34] + "," + strSh_SetData[35] + "," + strSh_SetData[36] +
                    "," + strSh_SetData[37] + "," + strSh_SetData[38] + "," + strSh_SetData[39] + 
                    "," + strSh_SetData[40] + "," + strSh_SetData[41] + "," + strSh_SetData[42] +
                    "," + strSh_SetData[43] + "," + strSh_SetData[44] + "," + strSh_SetData[45] +
                    "," + strSh_SetData[46] + "," + strSh_SetData[47] + "," + strSh_SetData[48] + 
                    "," + strSh_SetData[49] + 
                    "\n";
            }    //--------- for end ---------

            // Returns an empty string when step 0 is unset, which produces an empty file.
            return strTimeDat;
        }


        //--------- ファイル保存用データ作成Sub --------
        private string MakeDmemAdr()
        {
            string strDmemAdr = "";
            // All 50 addresses are always written, each followed by a comma, then a single \n.
            for (int iLp = 0; iLp < 50; iLp++)
            {
                if (iSch_D_Memory[iLp] == 0xFFFF)
                {
                    strDmemAdr = strDmemAdr + "FFFF" + ",";
                }
                else
                {
                    strDmemAdr = strDmemAdr + iSch_D_Memory[iLp].ToString() + ",";
                }
            }
            strDmemAdr = strDmemAdr + "\n";
            return strDmemAdr;
        }


        //**************** スケジュール処理メイン ******************
        public void ScheduleActMain()
        {
            // Divides the call rate by 50; the counter keeps running even while the schedule is
            // stopped.
            iExeTiming++;
            if (iExeTiming >= 50)
            {
                iExeTiming = 0;
                if (bSchdlRun)
                {
                    // Only hour and minute are compared, so a step fires on the first checked pass
                    // inside its minute. Because iScheduleStep advances right away, later passes
                    // in that minute compare against the next step instead.
                    ushort usHour = ScheduleData[iScheduleStep].usHour;
                    ushort usMinit = ScheduleData[iScheduleStep].usMinit;
                    DateTime dtNowTime = DateTime.Now;
                    if ((dtNowTime.Hour == usHour) && (dtNowTime.Minute == usMinit))
                    {

                        //------ データ出力 -------
                        int iNowExeStep = iScheduleStep;

                        //-------- 時刻セット表示 ---------
                        if (MainFormSchd.bSchedDsp == true)
                        {
                            // Passes the 1-based step number and the 0-based index of the step
                            // being executed.
                            SchdlFrm.GridStepDsp(iNowExeStep + 1, iNowExeStep);
                        }

                        //-------- スケジュールステップ更新 ---------
                        iScheduleStep++;
                        // iNextStep takes the incremented index before the wrap checks below.
                        iNextStep = iScheduleStep;
                        // E.g. after executing step 99 the index becomes 100 and wraps to 0.
                        if (iScheduleStep >= 100)      //100超えたら最初から
                        {
                            iScheduleStep = 0;
                        }
                        //---------- 次ステップデータ格納チェック --------
                        if ((ScheduleData[iScheduleStep].usHour == 0xFFFF) ||
                            (ScheduleData[iScheduleStep].usMinit == 0xFFFF))
                        {
                            // E.g. with steps 0 to 4 set, executing step 4 moves the index to 5,
                            // which is unset, so it becomes 0 and step 0 runs again at its time on
                            // a later pass.
                            iScheduleStep = 0;
                        }

                        //--------- データ出力 ---------
                        for (int iLp = 0; iLp < 50; iLp++)
                        {
                            // Columns are walked in order and the loop stops at the first unset
                            // address. A column whose set value is 0xFFFF is skipped, but later
                            // columns still run. Values come from iNowExeStep, captured before the
                            // step index moved.
                            if (iSch_D_Memory[iLp] == 0xFFFF)
                            {
                                break;
                            }
                            else if (ScheduleData[iNowExeStep].usSh_SetData[iLp] != 0xFFFF)
                            {
                                AutoSimSchd.DataDevOPeSet(4, iSch_D_Memory[iLp],
                                     ScheduleData[iNowExeStep].usSh_SetData[iLp]);
                            }
                        }
                    }
                    else if (DtProcSv.Minute != dtNowTime.Minute)
                    {
                        // As above, only while the window is shown: a closed one leaves SchdlFrm null.
                        if (MainFormSchd.bSchedDsp == true &&
                            (ScheduleData[iNextStep].usHour == 0xFFFF ||
                            ScheduleData[iNextStep].usMinit == 0xFFFF))
                        {
                            // Refreshes the grid at most once per new minute, and only when the
                            // step at iNextStep is unset.
                            SchdlFrm.GridStepDsp(-1, iNextStep);
                        }
                    }

                    // Saved on every checked pass while running, so the minute comparison above
                    // sees a change only on the first pass of each new minute.
                    DtProcSv = dtNowTime;
                }   //--------- bSchdlRun if end -------
            }
        }  //------------- ScheduleActMain end ------------
    }
}
