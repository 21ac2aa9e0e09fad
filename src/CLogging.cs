/*
 * Records snapshots of up to 200 configured PLC device values in memory while logging runs, and
 * appends them to a text log when it stops. LoggingOnOff flips the operator switch, and switching
 * on calls LoggingReady, which resolves the start and stop trigger devices and empties the buffer.
 * Each LoggingMain call decides whether logging runs, either by following the switch or by
 * checking start and stop conditions against the PLC image. While it runs, a sample is taken each
 * time the configured pitch in seconds has passed. When logging stops the buffer is saved and
 * cleared, and the form is told of every change of state.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.IO;

namespace PltSim
{
  /* 収集データのログ状態ルーチン用変数 */
  public class CLogging
   {

    private MainForm MainFormLog;
    private CPlcImg PlcImgLog;
    private CComFunc ComFuncLog;
    private CAutoSim AutoSimLog;

    /* 収集制御ロギング操作スイッチオンオフ */
    public bool bLoggingSw;

    /// <summary>
    /// Logging state for the current LoggingMain call; bLoggingExe_Sv keeps the value from the
    /// previous call so that starts and stops can be detected as edges.
    /// </summary>
    public bool bLoggingExe;
    public bool bLoggingExe_Sv;
    private DateTime dtNowTimeLog;
    private DateTime dtBefTimeLog;
    private short sStDevKnd;
    private int iStDevNmb;
    private int iStDevBit;
    /// <summary>
    /// Mask used to pick the start trigger bit out of its PLC word; LoggingReady sets it to 0 when
    /// the bit number is 16 or more, and the masked value is then always 0.
    /// </summary>
    private ushort usStartBit;
    private Char cStInOut;
    private Double dConstASt;
    private Double dConstBSt;
    private short sStpDevKnd;
    private int iStpDevNmb;
    private int iStpDevBit;
    private ushort usStopBit;
    private Char cStpInOut;
    private Double dConstAStp;
    private Double dConstBStp;
    /// <summary>
    /// Last masked value seen on the start trigger (usStopDevBit does the same for the stop
    /// trigger); a digital trigger fires only when the value differs from this.
    /// </summary>
    private ushort usStartDevBit;
    private ushort usStopDevBit;
    /// <summary>
    /// Samples collected during the current run, written out and cleared by LoggingMain when
    /// logging stops.
    /// </summary>
    private List<LOG_UNIT> LogData = new List<LOG_UNIT>();
    /// <summary>
    /// Guard flag that makes a LoggingMain call return at once while another one is still running.
    /// </summary>
    public bool bLogProc;
    /// <summary>
    /// Number of samples taken in the current run; it is reset when logging starts and caps a run
    /// at 20000 samples.
    /// </summary>
    private int iLogCount;

    public CLogging(MainForm mainform, CPlcImg plcimg, CAutoSim autosim, CComFunc comfunc)
  {
      MainFormLog = mainform;
      PlcImgLog = plcimg;
      ComFuncLog = comfunc;
      AutoSimLog = autosim;
      bLoggingSw = false;
      bLoggingExe = false;
      bLoggingExe_Sv = false;
      usStartBit = 0x01;
      usStopBit = 0x01;
      usStartDevBit = 0x00;
      usStopDevBit = 0x00;
      bLogProc = false;
      iLogCount = 0;
    }

    /// <summary>
    /// Toggles the operator switch and returns its new state; only switching on re-initialises the
    /// triggers and empties the buffer, so a new run does not include old samples.
    /// </summary>
    public bool LoggingOnOff()
    {
      if (!bLoggingSw)
      {
        bLoggingSw = true;
        LoggingReady();
      }
      else
        bLoggingSw = false;
      return (bLoggingSw);
    }

    public void LoggingReady( )
   {

      /* ロギング開始時トリガー初期化  */
      ComFuncLog.XchgDevStringToInt(CDataBase.LoggingDef.strStDevNmb,out sStDevKnd, out iStDevNmb, out iStDevBit);
      // Turns the bit number into a mask, e.g. bit 3 takes usBitPat[3]; numbers of 16 or more give
      // mask 0.
      if (iStDevBit < 16)
      {
        usStartBit = ComFuncLog.usBitPat[iStDevBit];
      }
      else
      {
        usStartBit = 0x00;
      }
      DIGITAL_ITM DigitalItmLg;
      ANALOG_ITM AnalogItmLg;
      Char cInOut;
      ComFuncLog.GetDevInfoFormDevNmb(out DigitalItmLg, out AnalogItmLg, out cInOut, sStDevKnd, iStDevNmb, iStDevBit);
      // The scaling constants are copied only when the start trigger is analog; otherwise the
      // previous values are kept.
      if (CDataBase.LoggingDef.bStAnalog)
      {
        dConstASt = (Double)AnalogItmLg.dConstA;
        dConstBSt = (Double)AnalogItmLg.dConstB;
      }
      cStInOut = cInOut; /* 入力製子のオペレータ設定 */

      /* ロギング終了時トリガー初期化  */
      ComFuncLog.XchgDevStringToInt(CDataBase.LoggingDef.strStpDevNmb, out sStpDevKnd, out iStpDevNmb, out iStpDevBit);
      if (iStpDevBit < 16)
      {
        usStopBit = ComFuncLog.usBitPat[iStpDevBit];
      }
      else
      {
        usStopBit = 0x00;
      }
      ComFuncLog.GetDevInfoFormDevNmb(out DigitalItmLg, out AnalogItmLg, out cInOut, sStpDevKnd, iStpDevNmb, iStpDevBit);
      if (CDataBase.LoggingDef.bStpAnalog)
      {
        dConstAStp = (Double)AnalogItmLg.dConstA;
        dConstBStp = (Double)AnalogItmLg.dConstB;
      }
      cStpInOut = cInOut; /* 入力製子のオペレータ設定 */
      LogData.Clear();
    }
    /// <summary>
    /// One logging cycle: it timestamps the cycle, decides the run state, samples if running, then
    /// acts on a change of state compared with the previous call.
    /// </summary>
    public void LoggingMain()
    {
      if (bLogProc) return;
      bLogProc = true;
      dtNowTimeLog = System.DateTime.Now;
      JudLoggingExe();
      if (bLoggingExe) LoggingExe();
      /* 収集制御ロギング実行後処理 */
      if ((bLoggingExe != bLoggingExe_Sv) && (!bLoggingExe))
      {
        // Logging has just stopped, so the collected samples are written out before the buffer is
        // cleared.
        LoggingDataFileSave();
        LogData.Clear();
        MainFormLog.LoggingOffDsp();
      }

      if ((bLoggingExe != bLoggingExe_Sv) && bLoggingExe)
      {
        MainFormLog.LogginOn_Dsp();
      }
      // Saving the state here lets the next call detect the next start or stop edge.
      bLoggingExe_Sv = bLoggingExe;
      bLogProc = false;
    }

    /// <summary>
    /// Without the logging-control option, logging simply follows the operator switch and the start
    /// and stop conditions are ignored.
    /// </summary>
    private void JudLoggingExe()
    {
      if (!CDataBase.LoggingDef.bLoggingCtrl)
      {
        bLoggingExe = bLoggingSw;
        return;
      }
      JudLogging_OnOff();
    }

    /* ロギング起動停止判定 */
    private void JudLogging_OnOff()
    {
      /* ロギングスイッチオフの場合 */
      if (!bLoggingSw)
      {
        bLoggingExe = false;
        return;
      }
      /* ロギング停止条件が成立した場合 */
      if (JudOffCnd())
      {
        // The stop condition is checked before the start condition, so it wins when both hold in
        // the same cycle.
        bLoggingExe = false;
        return;
      }
      /* 開始条件指定をしていない場合 */
      if (!CDataBase.LoggingDef.bStartUse)
      {
        // The sample counter is reset only on the transition into logging, so a run that is
        // already going keeps its count.
        if (!bLoggingExe)
          iLogCount = 0;
        bLoggingExe = true;
        return;
      }
      /* ロギング開始条件が成立した場合 */
      if (Jud_OnCnd())
      {
        if (!bLoggingExe)
          iLogCount = 0;
        bLoggingExe = true;
      }
      else
        bLoggingExe = false;
    }


    /// <summary>
    /// Returns true when logging must stop. With no stop device set, the result is just the inverse
    /// of the switch.
    /// </summary>
    private bool JudOffCnd()
    {
      /* ロギング停止指定をしていない場合 */
      if (!CDataBase.LoggingDef.bStopUse)
      {
        if (bLoggingSw)
          return false;
        return true;
      }
      /* ロギング起動停止何れかの指定をしていて、ロギングスイッチがオフの場合 */
      /* 実行ロギング停止条件となる */
      int iDevNmb;
      ushort usPlcVal;
      Double dVal;
      ushort usPlcVal2;
      bool bRet;
      if (!CDataBase.LoggingDef.bStpAnalog)
      {
        /* フラットデバイスの場合 */
        iDevNmb = (iStpDevNmb - PlcImgLog.iDevTopAdr[sStpDevKnd - 1]);
        // Reads the stop trigger's word at its offset from the start of its device kind (kinds are
        // 1-based), then masks out the trigger bit.
        usPlcVal2 = (ushort)(PlcImgLog.usPlcMemory[sStpDevKnd - 1, iDevNmb] & usStopBit);
        // Edge detection: e.g. if the stored value is 0 and the bit is now set, the masked value
        // is non-zero, so the result is bOnStop; the same value on the next cycle gives false.
        if (usPlcVal2 != usStopDevBit)
        {
          if (usPlcVal2 != 0)
          {
            /* onの場合 */
            bRet = CDataBase.LoggingDef.bOnStop;
          }
          else
          {
            /* offの場合 */
            bRet = !CDataBase.LoggingDef.bOnStop;
          }
        }
        else
          bRet = false;
        usStopDevBit = (ushort)usPlcVal2;
      }
      else
      {
        /* アナログデバイスの場合 */
        iDevNmb = (iStpDevNmb - PlcImgLog.iDevTopAdr[sStpDevKnd - 1]);
        // For an analog stop device, input devices ('I') use the reverse scaling and other devices
        // the forward scaling, both with the stop constants that LoggingReady read.
        usPlcVal = PlcImgLog.usPlcMemory[sStpDevKnd - 1, iDevNmb];
        /* 演算結果がプラスのときに単位変換する。入力カードのときは逆変換を行い、マイナス入力時はプラスに変換して演算されるようにする */
        if (cStpInOut == 'I')
          dVal = ComFuncLog.RevScalingWithSight(usPlcVal, dConstAStp, dConstBStp);
        else
          dVal = ComFuncLog.ScalingWithSight(usPlcVal, dConstAStp, dConstBStp);

        // bStopUpp selects the direction: stop at or above dStopVal, or at or below it; the check
        // is made on every cycle, not only on a change.
        if (CDataBase.LoggingDef.bStopUpp)
        {
          if (dVal >= (Double)CDataBase.LoggingDef.dStopVal)
          {
            bRet = true;
          }
          else
            return (false);
        }
        else
        {
          if (dVal <= (Double)CDataBase.LoggingDef.dStopVal)
          {
            bRet = true;
          }
          else
            return (false);


        }
     }
      return (bRet);
    }

    private bool Jud_OnCnd()
    {
      // Once logging is running the start condition stays true, so only the stop condition or the
      // switch can end a run.
      if (bLoggingExe)
        return true;
      /* ロギング開始指定をしていない場合 */
      if (!CDataBase.LoggingDef.bStartUse)
      {
        return bLoggingSw;
      }
      /* ロギング起動停止何れかの指定をしていて、ロギングスイッチがオフの場合 */
      /* 実行ロギング開始条件となる */
      int iDevNmb;
      ushort usPlcVal;
      Double dVal;
      ushort usPlcVal2;
      bool bRet;
      if (!CDataBase.LoggingDef.bStAnalog)
      {
        /* フラットデバイスの場合 */
        iDevNmb = (iStDevNmb - PlcImgLog.iDevTopAdr[sStDevKnd - 1]);
        // Same edge detection as the stop trigger: a change to non-zero yields bOnStart, a change
        // to zero yields its inverse, and no change yields false.
        usPlcVal2 = (ushort)(PlcImgLog.usPlcMemory[sStDevKnd - 1, iDevNmb] & usStartBit);
        if (usPlcVal2 != usStartDevBit)
        {
          if (usPlcVal2 != 0)
          {
            /* onの場合 */
            bRet = CDataBase.LoggingDef.bOnStart;
          }
          else
          {
            /* offの場合 */
            bRet = !CDataBase.LoggingDef.bOnStart;
          }
        }
        else
          bRet = false;
        usStartDevBit = usPlcVal2;
      }
      else
      {
        /* アナログデバイスの場合 */
        iDevNmb = (iStDevNmb - PlcImgLog.iDevTopAdr[sStDevKnd - 1]);
        usPlcVal = PlcImgLog.usPlcMemory[sStDevKnd - 1, iDevNmb];
        /* 演算結果がプラスのときに単位変換する。入力カードのときは逆変換を行い、マイナス入力時はプラスに変換して演算されるようにする */
        if (cStInOut == 'I')
          dVal = ComFuncLog.RevScalingWithSight(usPlcVal, dConstASt, dConstBSt);
        else
          dVal = ComFuncLog.ScalingWithSight(usPlcVal, dConstASt, dConstBSt);

        if (CDataBase.LoggingDef.bStartUpp)
        {
          if (dVal >= (Double)CDataBase.LoggingDef.dStartVal)
          {
            bRet = true;
          }
          else
            return (false);
        }
        else
        {
          if (dVal <= (Double)CDataBase.LoggingDef.dStartVal)
          {
            bRet = true;
          }
          else
            return (false);

        }
      }
      return (bRet);


    }

    /// <summary>
    /// Takes at most one sample per call, and none when the pitch is 0 or the run already has 20000
    /// samples.
    /// </summary>
    private void LoggingExe()
    {
      if (CDataBase.LoggingDef.iLogPitch == 0)
        return;
      if (iLogCount >= 20000)
        return;
      LOG_UNIT LogDataSp = new LOG_UNIT();
      int i;
      int iDevNmb;
      int iDevBit;
      ushort usPlcVal;
      short sDevKnd;
      TimeSpan ts = dtNowTimeLog.Subtract(dtBefTimeLog);
      // Elapsed time is counted from its hours, minutes and seconds only; e.g. with a pitch of 5,
      // a gap of 00:00:07 gives 7 >= 5 and a sample is taken.
      if ((ts.Hours * 3600 + ts.Minutes * 60 + ts.Seconds) >= CDataBase.LoggingDef.iLogPitch)
      {
        LogDataSp.usPlcData = new ushort[200];
        /* 200ワードクリア */
        Array.Clear(LogDataSp.usPlcData, 0, 200);

        LogDataSp.dtTimeSp = dtNowTimeLog;
        // Entries are read in order until the first one whose device kind is 0, so the slots after
        // it stay 0 in the sample.
        for (i = 0; i < 200 && CDataBase.LoggingDef.LogDev[i].sDevKind != 0; i++)
        {
          sDevKnd = CDataBase.LoggingDef.LogDev[i].sDevKind;
          iDevNmb = CDataBase.LoggingDef.LogDev[i].iDevNmb;
          iDevBit = CDataBase.LoggingDef.LogDev[i].iDevBit;
          // Kinds 9 and 8 are read from rows 1 and 0 of usInMemorySim using the raw device number,
          // while the other kinds use an offset into usPlcMemorySimLog.
          if (sDevKnd != 9 && sDevKnd != 8)
          {
            iDevNmb = (iDevNmb - PlcImgLog.iDevTopAdr[sDevKnd - 1]);
            LogDataSp.usPlcData[i] = AutoSimLog.usPlcMemorySimLog[sDevKnd - 1, iDevNmb];
          }
          else if (sDevKnd == 9)
          {
            LogDataSp.usPlcData[i] = AutoSimLog.usInMemorySim[(1), iDevNmb];
          }
          else
          {
            LogDataSp.usPlcData[i] = AutoSimLog.usInMemorySim[(0), iDevNmb];
          }
          /* フラットデバイス、出力データの場合支灯状態を0,1に正規化 */
          if (iDevBit != 99 && sDevKnd != 9 && sDevKnd != 8)
          {
            // Bit number 99 keeps the whole word; any other bit turns the value into 0 or 1. A bit
            // of 16 or more gives mask 0 and so always 0.
            if (iDevBit < 16)
            {
              usPlcVal = ComFuncLog.usBitPat[iDevBit];
            }
            else
            {
              usPlcVal = 0x00;
            }
            if ((LogDataSp.usPlcData[i] & usPlcVal) != 0)
            {
              LogDataSp.usPlcData[i] = 1;
            }
            else
            {
              LogDataSp.usPlcData[i] = 0;
            }
          }	 //アナログデバイスの時は何もしない 
        }
        LogData.Add(LogDataSp);
        iLogCount++;
        dtBefTimeLog = dtNowTimeLog;
      }
    }


    /// <summary>
    /// Builds the whole log text in memory and passes it to LogDataTextFileWrite; a wait cursor is
    /// shown while this runs and restored at the end.
    /// </summary>
    public void LoggingDataFileSave()
   {
      int i,j;
      int iAsgEdt;
      String strIn;
      String strIn1;
      Cursor cur;
      cur = Cursor.Current;
      Cursor.Current = Cursors.WaitCursor;
      string strFileName = CDataBase.LoggingDef.strSaveFolder + "\\" + CDataBase.LoggingDef.strLogFileName;
      strIn = "";
      // The header (the LOG_FILE marker, 200 lines of device kind, number and bit, then the pitch)
      // is added only when the file at folder plus name does not yet exist.
      if (!File.Exists(strFileName))
      {
        strIn = "LOG_FILE" + "\n";
        for (j = 0; j < 200; j++)
        {
          strIn = strIn + CDataBase.LoggingDef.LogDev[j].sDevKind + "," + CDataBase.LoggingDef.LogDev[j].iDevNmb + "," + CDataBase.LoggingDef.LogDev[j].iDevBit + "\n";
        }
        strIn = strIn + CDataBase.LoggingDef.iLogPitch + "\n";
      }
      // Each save starts with an "&" line, so several runs appended to one file can be told apart.
      strIn = strIn + "&" + "\n";
      iAsgEdt = LogData.Count;
      for (j = 0; j < iAsgEdt; j++)
      {
        /* LOGで保存する時間データ */

        strIn = strIn + LogData[j].dtTimeSp.Year.ToString("0000") + "/" + LogData[j].dtTimeSp.Month.ToString("00") + "/" + LogData[j].dtTimeSp.Day.ToString("00") + " " + LogData[j].dtTimeSp.Hour.ToString("00") + ":" + LogData[j].dtTimeSp.Minute.ToString("00") + ":" + LogData[j].dtTimeSp.Second.ToString("00") + "," ;
        /* LOGで保存するデータ */
        strIn1 = "";
        // The loop writes entries 0 to 198 with commas after them, and the line after it writes
        // entry 199 with the newline, giving 200 values per row.
        for (i = 0; i < 199; i++)
        {
          strIn1 = strIn1 + LogData[j].usPlcData[ i] + ",";
        }
        strIn1 = strIn1 + LogData[j].usPlcData[i] + "\n";
        strIn = strIn + strIn1;
        // Lets the form handle pending messages between rows while a long log is being built.
        Application.DoEvents();
      }
      ComFuncLog.LogDataTextFileWrite(strIn);
      Cursor.Current = cur;
    }
  }
}
