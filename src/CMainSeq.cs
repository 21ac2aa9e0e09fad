/*
 * Runs the main sequence tasks in a fixed order on each MainSeqExe call: it counts down five soft
 * timers and fires their actions, serves redraw requests, and carries out a restart or a COM port
 * change once both the simulator and the communication objects have acknowledged. The restart and
 * the port change both wait for the same pair of bReStartAck flags and clear them when they
 * finish. Redraws requested by a restart are only served on the next call, because DisplayProc
 * runs before ReStartProc.
 */
namespace PltSim
{
  public class CMainSeq
  {
    private MainForm MainFormSeq;
    private CAutoSim AutoSimSeq;
    private CComnica ComniSeq;
    private CPlcImg PlcImgSeq;
    private CComFunc ComFuncSeq;

    private bool bCcDspReq;
    private bool bPlantDspReq;

    public CMainSeq(MainForm mainform, CAutoSim autosim, CComnica comni, CPlcImg plcimg, CComFunc comfunc)
    {
      MainFormSeq = mainform;
      AutoSimSeq = autosim;
      ComniSeq = comni;
      PlcImgSeq = plcimg;
      ComFuncSeq = comfunc;
      bPlantDspReq = false;
      bCcDspReq = false;
    }
     public void MainSeqExe()
    {
      SoftTimerProc();
      DisplayProc();
      ReStartProc();
      Type_Comi_Chg();
    }
    /// <summary>
    /// Each nonzero timer is decreased by one per call, and its action fires on the call where it
    /// reaches zero; e.g. a value of 3 fires on the third call. A timer at 0 stays idle.
    /// </summary>
    private void SoftTimerProc()
    {
       for (int i = 0; i < 5; i++)
      {
        if (MainFormSeq.iSoftTimer[i] != 0)
        {
          MainFormSeq.iSoftTimer[i]-- ;
          if (MainFormSeq.iSoftTimer[i] == 0)
          {
            switch (i)
            {
              case 0:
                AutoSimSeq.AutoSimStat();
                break;
              case 1:
                AutoSimSeq.AutoSimStart_Flg();
                break;
              case 2:
                MainFormSeq.MainThreadStart();
                break;
              case 3:
                MainFormSeq.ResetMsgClose();
                break;
              case 4:
                MainFormSeq.Send_Resume();
                break;
            }
          }
        }
      }
    }
    /// <summary>
    /// Each request flag is cleared before its redraw, so a redraw runs once for each request.
    /// </summary>
    private void DisplayProc()
    {
      if (MainFormSeq.bGroupDspReq)
      {
        MainFormSeq.bGroupDspReq = false;
        MainFormSeq.GropuNameDsp();
      }
      if (bCcDspReq)
      {
        bCcDspReq = false;
        MainFormSeq.CcDspRefresh();
      }
      if (bPlantDspReq)
      {
        bPlantDspReq = false;
        MainFormSeq.PlantDspRefresh();
      }
    }


    private void ReStartProc()
    {
      if (!CComFunc.bReStartReq)
        return;
      // The restart waits until both the simulator and the communication side have acknowledged
      // it; until then the request stays pending and is checked again on later calls.
      if (AutoSimSeq.bReStartAck && ComniSeq.bReStartAck)
      {
        // The definitions are rebuilt in order: group data, the control file, the transfer table,
        // device address ranges, and then both PLC image memories.
        CDataBase.GroupPart();
        ComFuncSeq.CtlCentFileRead();
        /* 高速伝送条件ファイルテーブル作成 */
        ComniSeq.ComiDefMake();
        PlcImgSeq.DevTopEndSet();
        PlcImgSeq.PlcImgMemorySet();
        AutoSimSeq.PlcImgMemorySet();
        /* PlcImg復旧要求を受信していたら復旧実行が出来るまで保留とする */
        if (PlcImgSeq.bPlcImg_FukkiReq1 == true)
        {
          // A pending PLC image restore request is moved from flag 1 to flag 2, so it waits until
          // after the rebuild.
          PlcImgSeq.bPlcImg_FukkiReq1 = false;
          PlcImgSeq.bPlcImg_FukkiReq2 = true;
        }
        AutoSimSeq.bReStartAck = false;
        ComniSeq.bReStartAck = false;
        CComFunc.bReStartReq = false;
        bCcDspReq = true;
        bPlantDspReq = true;
      }
    }
    private void Type_Comi_Chg()
    {
      if (CComFunc.bComPortChg == true)
      {
        PortXhgProc();
      }
    }

    /// <summary>
    /// Reopens the COM port only after both acknowledgements, then clears the change request and
    /// both acknowledgements, just as a restart does.
    /// </summary>
    private void PortXhgProc()
    {
      if (AutoSimSeq.bReStartAck && ComniSeq.bReStartAck)
      {
        MainFormSeq.ComPortClose();
        MainFormSeq.ComPortInitOpen();
        CComFunc.bComPortChg = false;
        ComniSeq.bReStartAck = false;
        AutoSimSeq.bReStartAck = false;
      }
    }
  }
}
