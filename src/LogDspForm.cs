/*
 * Reads a log file and shows it as a paged table: the left grid lists each logged device's name,
 * unit and address, and the right grid shows the sampled records of one page, one column per
 * record. LoggingDspInit must run after construction; it parses the file into DspLogDataHead and
 * DspLogData, counts pages, then fills LoggingItmBuff, the page buffer DspLogDataBuff and both
 * grids, in that order. The arrow buttons move one page at a time, and paging relies on iPagePnt
 * and iPageTopPnt staying in step between calls. Two timers refresh the time-range labels, keep
 * the left grid's scroll level with the right grid, and make the window follow the shared
 * minimized flag in CComFunc.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Data.SqlClient;

namespace PltSim
{
    /// <summary>
    /// A section break in the file always starts a new page, so a page holds at most 100 records,
    /// all from one section; for example, sections of 250 and 30 records give 3 + 1 = 4 pages.
    /// </summary>
    public class LogDspForm : Form
    {
        /// <summary>
        /// Shared helper: it supplies the tokenizer (with its cursor iChrPnt), device lookup, BCD
        /// decoding, scaling and number formatting used below.
        /// </summary>
        private CComFunc ComFuncDspLog;

        /// <summary>
        /// Number of logged items, taken as the leading header entries whose sDevKind is nonzero;
        /// it is the row count of the right grid.
        /// </summary>
        private int iLogItmQty;
        /// <summary>
        /// Number of records on the current page (0 to 100), which is also the column count of the
        /// right grid.
        /// </summary>
        private int iTimeColQty;
        /// <summary>
        /// Counts sections: it starts at 1 and is incremented at each "&amp;" break in the data
        /// part.
        /// </summary>
        private int iSectNmb;
        private int iTotalPage;
        /// <summary>
        /// Current page, 1-based; it ranges from 1 to iTotalPage.
        /// </summary>
        private int iDspPage;
        /// <summary>
        /// Index into DspLogData where the next page fill starts; after a page is filled it points
        /// at the first record of the following page.
        /// </summary>
        private int iPagePnt;
        /// <summary>
        /// Start index in DspLogData for each page, indexed by page number minus one; an entry is
        /// written when that page is first filled.
        /// </summary>
        private int[] iPageTopPnt;

        private LOGGING_HEAD DspLogDataHead;
        /// <summary>
        /// Every record of the file in order, including the section-break entries whose timestamp
        /// year is 1.
        /// </summary>
        private List<LOG_UNIT> DspLogData;
        /// <summary>
        /// Display text for each logged item; the first entry with sDevKnd 0 ends the list.
        /// </summary>
        private DIGTAL_DSPBUF[] LoggingItmBuff;
        /// <summary>
        /// Records of the page on screen, at most 100.
        /// </summary>
        private LOG_UNIT[] DspLogDataBuff;

        /// <summary>
        /// Counts ScaleDspTimer ticks so that the labels refresh only on every fifth tick.
        /// </summary>
        private int iDspIntval;

        private System.ComponentModel.IContainer components;
        private DataGridViewEx LogDspDataGridViewExL;
        private DataGridViewEx LogDspDataGridViewExR;
        private Label LeftTimeLabel;
        private Label LeftDateLabel;
        private Label RightTimeLabel;
        private Label RightDateLabel;
        private Label label5;
        private Label PitchLabel;
        private Label label7;
        private Label PageLabel;
        private Button LeftButton;
        private Button RightButton;
        private Label label9;
        private Label label10;
        private Label label11;
        private Timer ScaleDspTimer;
        private Button CsvSaveButton;
        private SaveFileDialog LogCsvSaveFileDialog;
        private Timer SizeTimer;
        private Label label1;

        /// <summary>
        /// The form stays empty until LoggingDspInit is called with a file name.
        /// </summary>
        public LogDspForm(CComFunc comfunc)
        {
            ComFuncDspLog = comfunc;
            this.InitializeComponent();

            DspLogData = new List<LOG_UNIT>();
            DspLogData.Clear();
            // 200 slots, matching the fixed 200 device triples that every file header carries.
            DspLogDataHead.LogDev = new CTRLBLK_INOUT_DEV[200];

            LoggingItmBuff = new DIGTAL_DSPBUF[200];
            Array.Clear(LoggingItmBuff, 0, 200);

            // 100 slots, one per record column of a page.
            DspLogDataBuff = new LOG_UNIT[100];
            Array.Clear(DspLogDataBuff, 0, 100);

            iSectNmb = 1;
            iTotalPage = 1;     //データ読込時に算出
            iDspPage = 1;
            // These are upper bounds; LoggingSpecSet and the page fill routines replace them with
            // the real item and record counts.
            iLogItmQty = 200;
            iTimeColQty = 100;

            // Only run mode 0 gets this title; in other modes the designer title stays.
            if (CDataBase.iRunModeFlg == 0)
            {
                this.Text = "ロギング表示";
            }

            iDspIntval = 0;
        }

        /// <summary>
        /// The grid layout is fixed first, then the label timer starts. Until a file is loaded, the
        /// timer shows the cleared first buffer entry.
        /// </summary>
        private void LogDspForm_Load(object sender, EventArgs e)
        {
            InitDspGrid();

            ScaleDspTimer.Enabled = true;
        }

        /// <summary>
        /// Sets the fixed look of both grids: read-only, not sortable, full-row selection, yellow
        /// on black with dim gray alternate rows.
        /// </summary>
        private void InitDspGrid()   
        {
            int iInitDspHeight;

            DataGridViewTextBoxColumn LItemColumn = new DataGridViewTextBoxColumn();
            LItemColumn.HeaderText = "名称";
            DataGridViewTextBoxColumn LUnitCoumn = new DataGridViewTextBoxColumn();
            LUnitCoumn.HeaderText = "単位";
            DataGridViewTextBoxColumn LAddmspCoumn = new DataGridViewTextBoxColumn();
            LAddmspCoumn.HeaderText = "アドレス";

            LogDspDataGridViewExL.Columns.Add(LItemColumn);
            LogDspDataGridViewExL.Columns.Add(LUnitCoumn);
            LogDspDataGridViewExL.Columns.Add(LAddmspCoumn);

            LogDspDataGridViewExL.RowHeadersVisible = false;
            LogDspDataGridViewExL.Columns[0].Width = 180;
            LogDspDataGridViewExL.Columns[1].Width = 50;
            LogDspDataGridViewExL.Columns[2].Width = 50;
            LogDspDataGridViewExL.Width = 280;
            iInitDspHeight = LogDspDataGridViewExL.RowTemplate.Height;
            LogDspDataGridViewExL.Height = iInitDspHeight * 201;
            // This later assignment sets the final height: 21 template rows, for example 21 × 21 =
            // 441 pixels with the designer's row height of 21.
            LogDspDataGridViewExL.Height = iInitDspHeight * 21;
            LogDspDataGridViewExL.DefaultCellStyle.BackColor = Color.Black;
            LogDspDataGridViewExL.DefaultCellStyle.ForeColor = Color.Yellow;
            LogDspDataGridViewExL.AllowUserToAddRows = false;
            LogDspDataGridViewExL.AllowUserToResizeRows = false;
            LogDspDataGridViewExL.MultiSelect = false;
            LogDspDataGridViewExL.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            foreach (DataGridViewColumn c in LogDspDataGridViewExL.Columns)
            {
                c.SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            LogDspDataGridViewExL.ReadOnly = true;
            // Analog rows are later shaded green per cell, which overrides this alternating color.
            LogDspDataGridViewExL.AlternatingRowsDefaultCellStyle.BackColor = Color.DimGray;
            LogDspDataGridViewExL.CurrentCell = null;

            LogDspDataGridViewExR.RowHeadersVisible = false;
            iInitDspHeight = LogDspDataGridViewExR.RowTemplate.Height;
            // 21 rows plus 20 pixels, e.g. 21 × 21 + 20 = 461, the same as the designer height.
            LogDspDataGridViewExR.Height = (iInitDspHeight * 21) + 20;
            LogDspDataGridViewExR.DefaultCellStyle.BackColor = Color.Black;
            LogDspDataGridViewExR.DefaultCellStyle.ForeColor = Color.Yellow;
            LogDspDataGridViewExR.AllowUserToAddRows = false;
            LogDspDataGridViewExR.AllowUserToResizeColumns = false;
            LogDspDataGridViewExR.AllowUserToResizeRows = false;
            LogDspDataGridViewExR.MultiSelect = false;
            LogDspDataGridViewExR.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            // The right grid gets its columns only in LoggingData_DspSet, which sets NotSortable
            // again after each rebuild.
            foreach (DataGridViewColumn c in LogDspDataGridViewExR.Columns)
            {
                c.SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            foreach (DataGridViewColumn c in LogDspDataGridViewExR.Columns)
            {
                c.SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            LogDspDataGridViewExR.ReadOnly = true;
            LogDspDataGridViewExR.AlternatingRowsDefaultCellStyle.BackColor = Color.DimGray;
            LogDspDataGridViewExR.CurrentCell = null;
        }


        /// <summary>
        /// Public entry point: it returns false when the file is missing or its header fails the
        /// checks, and leaves the grids as they were in that case.
        /// </summary>
        public bool LoggingDspInit(string strLogFileName)
        {
            int i;
            bool bResult;

            bResult = DspLoggingFileRead(strLogFileName);
            if (bResult == false)
            {
                return (bResult);
            }
            LoggingSpecSet();

            // With no data records iTotalPage is 0 and this array is empty, which is why
            // LoggingBuff_1PageSet checks its length.
            iPageTopPnt = new int[iTotalPage];      //各ページ先頭番号配列

            // Order matters: LoggingItmBuff must be filled before the left grid is built, and the
            // first page must be in DspLogDataBuff before LoggingData_DspSet reads it.
            LoggingItmDspBuffSet();
            LoggingBuff_1PageSet();
            LoggingItmGridSet();
            LoggingData_DspSet();

            // The pitch is shown as read from the header, with the unit label beside it.
            PitchLabel.Text = DspLogDataHead.iLogPitch.ToString();
            iDspPage = 1;
            PageLabel.Text = iDspPage.ToString() + "/" + iTotalPage.ToString();
            return (bResult);
        }

        /// <summary>
        /// Counts the header entries up to the first zero sDevKind; if all 200 are nonzero the
        /// count is 200.
        /// </summary>
        private void LoggingSpecSet()
        {
            int iChrPnt;

            for (iChrPnt = 0; iChrPnt < 200; iChrPnt++)
            {
                if (DspLogDataHead.LogDev[iChrPnt].sDevKind == 0)      
                {
                    break;
                }
            }
            iLogItmQty = iChrPnt;
        }


        /// <summary>
        /// Clears the header devices and all records first, so a failed read never leaves data from
        /// the previous file.
        /// </summary>
        private bool DspLoggingFileRead(string strLogFileName)
        {
            Array.Clear(DspLogDataHead.LogDev, 0, 200);

            DspLogData.Clear();

            if (File.Exists(strLogFileName) == false)
            {           //ファイルが存在しないなら終わり
                return (false);
            }
            // The whole file is read as one string in the system default encoding and handed to
            // the token parser.
            StreamReader strStream = new StreamReader(strLogFileName, Encoding.Default);
            String strBuff = strStream.ReadToEnd();
            strStream.Close();

            return (DspLoggingTextToMemory(strBuff));
        }


        /// <summary>
        /// Parses space and newline separated tokens: "LOG_FILE", then 200 triples of kind, number
        /// and bit, then the pitch and "&amp;", then records of one timestamp and 200 values, with
        /// "&amp;" tokens between sections. It returns false on a bad header and true once the data
        /// part ends.
        /// </summary>
        private bool DspLoggingTextToMemory(string strLoggingText)
        {
            int strTextLength;
            string strChr20;                        //スペース＋改行を区切りとして文字列を切り出す
            int i, j;
            LOG_UNIT unitLog;
            int iDataColCount;

            unitLog.dtTimeSp = DateTime.Now;

            strTextLength = strLoggingText.Length;
            // GetStringUnit reads the next token from this shared cursor, so the cursor must be
            // reset before parsing; passing the text length means the text has run out.
            ComFuncDspLog.iChrPnt = 0;
            strChr20 = ComFuncDspLog.GetStringUnit(strLoggingText, strTextLength);      //'LOG_FILE'
            // The first token must be exactly "LOG_FILE", or the file is rejected before anything
            // is stored.
            if (strChr20 != "LOG_FILE")
            {
                return (false);
            }

            //ロギング仕様設定
            for (i = 0; i < 200; i++)
            {
                // All 200 triples are read even when the kind is 0; zero kinds simply mark unused
                // slots.
                strChr20 = ComFuncDspLog.GetStringUnit(strLoggingText, strTextLength);
                if (ComFuncDspLog.iChrPnt > strTextLength)
                {
                    return (false);
                }
                // Convert throws on a non-numeric token, so a malformed header ends in an
                // exception rather than a false result.
                DspLogDataHead.LogDev[i].sDevKind = Convert.ToInt16(strChr20);
                strChr20 = ComFuncDspLog.GetStringUnit(strLoggingText, strTextLength);
                if (ComFuncDspLog.iChrPnt > strTextLength)
                {
                    return (false);
                }
                DspLogDataHead.LogDev[i].iDevNmb = Convert.ToInt32(strChr20);
                strChr20 = ComFuncDspLog.GetStringUnit(strLoggingText, strTextLength);
                if (ComFuncDspLog.iChrPnt > strTextLength)
                {
                    return (false);
                }
                DspLogDataHead.LogDev[i].iDevBit = Convert.ToInt32(strChr20);
            }

            strChr20 = ComFuncDspLog.GetStringUnit(strLoggingText, strTextLength);
            if (ComFuncDspLog.iChrPnt > strTextLength)
            {
                return (false);
            }
            // The logging pitch is shown on PitchLabel next to the seconds label.
            DspLogDataHead.iLogPitch = Convert.ToInt32(strChr20);
            strChr20 = ComFuncDspLog.GetStringUnit(strLoggingText, strTextLength);       //ログファイルヘッダ部の終わり
            if (ComFuncDspLog.iChrPnt > strTextLength)
            {
                return (false);
            }
            // The header must end with "&"; any other token rejects the file.
            if (strChr20 != "&")
            {
                return (false);
            }

            //ログファイルデータ部をメモリに転送する
            iSectNmb = 1;
            // Records read since the last section break, used to count the pages of that section.
            int iCount10 = 0;
            iTotalPage = 0;
            while (true)
            {
                // Each record gets its own array, so entries added to DspLogData never share value
                // storage.
                unitLog.usPlcData = new ushort[200];
                strChr20 = ComFuncDspLog.GetStringUnit(strLoggingText, strTextLength);
                if (ComFuncDspLog.iChrPnt > strTextLength)
                {
                    break;
                }
                // A section break is stored as an entry with timestamp 0001/01/01, whose year of 1
                // lets the paging code recognise it.
                if (strChr20 == "&")
                {       //トリガータイムスタンプをセット
                    strChr20 = "0001/01/01 00:00:00";
                    unitLog.dtTimeSp = DateTime.Parse(strChr20);
                    iSectNmb++;
                    DspLogData.Add(unitLog);
                    // Pages per section round up: 250 records give 250 / 100 = 2, plus 1 for the
                    // remainder of 50, so 3 pages.
                    iTotalPage += iCount10 / 100;
                    if ((iCount10 % 100) != 0)
                    {
                        iTotalPage++;
                    }
                    iCount10 = 0;
                    continue;
                }
                // DateTime.Parse throws on a token that is not a date, for example a stray token
                // where a timestamp is expected.
                unitLog.dtTimeSp = DateTime.Parse(strChr20);
                // If the text ends partway through a record, the values read so far are kept, the
                // rest stay 0, and the record is still added.
                for (i = 0; i < 200; i++)
                {
                    strChr20 = ComFuncDspLog.GetStringUnit(strLoggingText, strTextLength);
                    if (ComFuncDspLog.iChrPnt > strTextLength)
                    {
                        break;
                    }
                    unitLog.usPlcData[i] = Convert.ToUInt16(strChr20);
                }
                DspLogData.Add(unitLog);
                iCount10++;
            }
            // Pages for the last section, which has no closing "&".
            if (iCount10 != 0)
            {
                iTotalPage += iCount10 / 100;
                if ((iCount10 % 100) != 0)
                {
                    iTotalPage++;
                }
            }
            return (true);
        }

        /// <summary>
        /// Looks up each logged device and keeps the text shown in the left grid; a device that is
        /// neither digital nor analog keeps only its kind, with empty texts.
        /// </summary>
        private void LoggingItmDspBuffSet()
        {
            short SelGetDevKnd;
            int iSelGetDevNmb;
            int iSelGetDevBit;
            DIGITAL_ITM DgItem;
            ANALOG_ITM AngItem;
            char cDgAngFlg;

            Array.Clear(LoggingItmBuff, 0, 200);
            for (int iItmP = 0; iItmP < 200; iItmP++)
            {
                if (DspLogDataHead.LogDev[iItmP].sDevKind == 0)
                {
                    break;
                }
                LoggingItmBuff[iItmP].sDevKnd = DspLogDataHead.LogDev[iItmP].sDevKind;
                SelGetDevKnd = DspLogDataHead.LogDev[iItmP].sDevKind;   
                iSelGetDevNmb = DspLogDataHead.LogDev[iItmP].iDevNmb;   
                iSelGetDevBit = DspLogDataHead.LogDev[iItmP].iDevBit;   

                // The lookup returns a digital and an analog item; the one with a nonzero sDevKnd
                // is the one found.
                ComFuncDspLog.GetDevInfoFormDevNmb(out DgItem, out AngItem,
                                            out cDgAngFlg,
                                            SelGetDevKnd,
                                            iSelGetDevNmb,
                                            iSelGetDevBit);
                // Digital items have no unit, and their iDevBit stays 0 from the clear above.
                if (DgItem.sDevKnd != 0)
                {
                    LoggingItmBuff[iItmP].strDigitalName = DgItem.strDigitalName;
                    LoggingItmBuff[iItmP].strAnalogUnit = "";
                    LoggingItmBuff[iItmP].strDgDevNmb = DgItem.strDgDevNmb;
                }
                else if (AngItem.sDevKnd != 0)
                {
                    // Analog items copy their bit number, which the left grid uses to shade their
                    // rows.
                    LoggingItmBuff[iItmP].strDigitalName = AngItem.strAnalogName;
                    LoggingItmBuff[iItmP].strAnalogUnit = AngItem.strUnit;
                    LoggingItmBuff[iItmP].iDevBit = AngItem.iDevBit;
                    LoggingItmBuff[iItmP].strDgDevNmb = AngItem.strAngDevNmb;
                }
            }
        }


        /// <summary>
        /// Rebuilds the left grid with one row per logged item, in header order, so row i lines up
        /// with row i of the right grid.
        /// </summary>
        private void LoggingItmGridSet()
        {
            int i;
            Color bkclr;

            LogDspDataGridViewExL.Rows.Clear();
            for (i = 0; i < 200; i++)
            {
                if (LoggingItmBuff[i].sDevKnd == 0)
                {
                    break;
                }
                LogDspDataGridViewExL.Rows.Add(LoggingItmBuff[i].strDigitalName,
                                                LoggingItmBuff[i].strAnalogUnit,
                                                LoggingItmBuff[i].strDgDevNmb);
            }

            for (i = 0; i < 200; i++)
            {
                if (LoggingItmBuff[i].sDevKnd == 0)
                {
                    break;
                }
                // Rows whose bit is 99 are shaded dark green and green in turn by row index, the
                // same banding that LoggingData_DspSet gives analog cells.
                if (LoggingItmBuff[i].iDevBit == 99)
                {
                    if ((i % 2) == 0)
                    {
                        LogDspDataGridViewExL[0, i].Style.BackColor = Color.DarkGreen;
                        LogDspDataGridViewExL[1, i].Style.BackColor = Color.DarkGreen;
                        LogDspDataGridViewExL[2, i].Style.BackColor = Color.DarkGreen;
                    }
                    else
                    {
                        LogDspDataGridViewExL[0, i].Style.BackColor = Color.Green;
                        LogDspDataGridViewExL[1, i].Style.BackColor = Color.Green;
                        LogDspDataGridViewExL[2, i].Style.BackColor = Color.Green;
                    }
                }
            }
            LogDspDataGridViewExL.CurrentCell = null;
        }

        
        /// <summary>
        /// Fills the first page from the start of DspLogData: up to 100 records, stopping early at
        /// a section break.
        /// </summary>
        private void LoggingBuff_1PageSet()
        {
            int j;
            Color bkclr;

            Array.Clear(DspLogDataBuff, 0, 100);

            int iMaxItms;
            int iLogDataPnt;
            LOG_UNIT unitData;
            int iMaxColPnt;
            iMaxItms = DspLogData.Count;
            // Page 1 always starts at record 0.
            iPagePnt = 0;
            if (iPageTopPnt.Length > 0)
            {
                iPageTopPnt[0] = iPagePnt;  //セクタ単位のページとみなして先頭をセット
            }
            iMaxColPnt = 0;
            while (iPagePnt < iMaxItms)
            {
                if (iMaxColPnt >= 100)
                {
                    break;
                }

                unitData = DspLogData[iPagePnt];
                // A section break ends the page; the pointer moves past it so the next page starts
                // in the next section.
                if (unitData.dtTimeSp.Year == 1)
                {
                    iPagePnt++;
                    break;
                }

                // This copies the whole entry, so the page shares its usPlcData arrays with
                // DspLogData, while the other fill routines copy values into fresh arrays.
                DspLogDataBuff[iMaxColPnt] = DspLogData[iPagePnt];

                iMaxColPnt++;
                iPagePnt++;
            }
            // The number of records filled becomes the number of record columns.
            iTimeColQty = iMaxColPnt;
            // A page that stops at exactly 100 records has not consumed a following break; e.g.
            // with a 100-record section, index 100 holds the break and is skipped here so the next
            // page starts at 101.
            if (iPagePnt < iMaxItms)
            {
                unitData = DspLogData[iPagePnt];
                if (unitData.dtTimeSp.Year == 1)
                {   //念のため、トリガータイムスタンプのときは１つ進めておく。
                    iPagePnt++;
                }
            }
        }

        /// <summary>
        /// Fills the page after the one last filled; it relies on iPagePnt still pointing just past
        /// that page.
        /// </summary>
        private void LoggingBuff_NextPageSet(int iPage)
        {
            int iMaxColPnt;
            int iMaxItms;
            int iLogDataPnt;
            LOG_UNIT unitData;
            int iRecCnt;

            Array.Clear(DspLogDataBuff, 0, 100);
            // Each slot gets a fresh zeroed array, so the page holds copies of the values and not
            // references to DspLogData.
            for (iRecCnt = 0; iRecCnt < 100; iRecCnt++)
            {
                DspLogDataBuff[iRecCnt].usPlcData = new ushort[200];
                Array.Clear(DspLogDataBuff[iRecCnt].usPlcData, 0, 200);
            }
            iMaxItms = DspLogData.Count;
            // The start of this page is recorded here so that ReturnPageSet can later refill it.
            iPageTopPnt[iPage - 1] = iPagePnt;

            iRecCnt = 0;
            while (iPagePnt < iMaxItms)
            {
                if (iRecCnt >= 100)
                {
                    break;
                }

                unitData = DspLogData[iPagePnt];
                if (unitData.dtTimeSp.Year == 1)
                {
                    iPagePnt++;
                    break;
                }

                DspLogDataBuff[iRecCnt].dtTimeSp = DspLogData[iPagePnt].dtTimeSp;
                
                Array.Copy(DspLogData[iPagePnt].usPlcData, DspLogDataBuff[iRecCnt].usPlcData, 200);

                iRecCnt++;
                iPagePnt++;
            }
            // Same stopping rules as the first page: 100 records, a section break, or the end of
            // the data.
            iTimeColQty = iRecCnt;
            if (iPagePnt < iMaxItms)
            {
                unitData = DspLogData[iPagePnt];
                if (unitData.dtTimeSp.Year == 1)
                {   //念のため、トリガータイムスタンプのときは１つ進めておく。
                    iPagePnt++;
                }
            }
        }


        /// <summary>
        /// Refills a page already visited, starting from its recorded start index. On return
        /// iPagePnt again points past that page, so NextPageSet continues correctly afterwards.
        /// </summary>
        private void LoggingBuff_ReturnPageSet(int iPage)
        {
            int iMaxColPnt;
            int iMaxItms;
            int iLogDataPnt;
            LOG_UNIT unitData;
            int iRecCnt;

            Array.Clear(DspLogDataBuff, 0, 100);
            for (iRecCnt = 0; iRecCnt < 100; iRecCnt++)
            {
                DspLogDataBuff[iRecCnt].usPlcData = new ushort[200];
                Array.Clear(DspLogDataBuff[iRecCnt].usPlcData, 0, 200);
            }
            iMaxItms = DspLogData.Count;
            // Valid only for pages already filled; the Left button only reaches pages below the
            // current one.
            iPagePnt = iPageTopPnt[iPage - 1];

            iRecCnt = 0;
            while (iPagePnt < iMaxItms)
            {
                if (iRecCnt >= 100)
                {
                    break;
                }

                unitData = DspLogData[iPagePnt];
                if (unitData.dtTimeSp.Year == 1)
                {
                    iPagePnt++;
                    break;
                }

                DspLogDataBuff[iRecCnt].dtTimeSp = DspLogData[iPagePnt].dtTimeSp;

                Array.Copy(DspLogData[iPagePnt].usPlcData, DspLogDataBuff[iRecCnt].usPlcData, 200);

                iRecCnt++;
                iPagePnt++;
            }
            iTimeColQty = iRecCnt;
            if (iPagePnt < iMaxItms)
            {
                unitData = DspLogData[iPagePnt];
                if (unitData.dtTimeSp.Year == 1)
                {   //念のため、トリガータイムスタンプのときは１つ進めておく。
                    iPagePnt++;
                }
            }
        }

        /// <summary>
        /// Rebuilds the right grid for the current page: one row per logged item, one column per
        /// record, analog values scaled and digital values shown as ON or OFF.
        /// </summary>
        private void LoggingData_DspSet()
        {
            int iResCnt;
            ushort iUShortResult;
            short iShortResult, iShortRaw;
            Color bkclr;

            DIGITAL_ITM DgItem;
            ANALOG_ITM AngItem;
            char cDgAngFlg;
            double dDspData;
            double dWork;
            string strWork;
            int iScaleRecCnt;

            string[] strResults = new string[100];

            Array.Clear(strResults, 0, 100);

            // Rows and columns are rebuilt on every call because the record count differs from
            // page to page.
            LogDspDataGridViewExR.Rows.Clear();
            LogDspDataGridViewExR.Columns.Clear();
            DataGridViewTextBoxColumn ValColumn = new DataGridViewTextBoxColumn();
            // Column "0" is always created, so the grid keeps at least one column even for a page
            // with no records.
            ValColumn.HeaderText = "0";
            LogDspDataGridViewExR.Columns.Add(ValColumn);
            LogDspDataGridViewExR.Columns[0].Width = 50;

            for (iResCnt = 0; iResCnt < iLogItmQty; iResCnt++)
            {
                LogDspDataGridViewExR.Rows.Add("");
            }

            // Columns are numbered by their position on the page; for example 37 records give
            // headers 0 to 36.
            for (iResCnt = 1; iResCnt < iTimeColQty; iResCnt++)
            {
                DataGridViewTextBoxColumn DataCoumn = new DataGridViewTextBoxColumn();
                DataCoumn.HeaderText = iResCnt.ToString() ;
                LogDspDataGridViewExR.Columns.Add(DataCoumn);
                LogDspDataGridViewExR.Columns[iResCnt].Width = 50;
            }

            for (iResCnt = 0; iResCnt < iLogItmQty; iResCnt++)
            {
                // Items with bit 99 or kind 9 count as analog; their scaling constants, direction,
                // type and decimal places are looked up once per redraw.
                if ((DspLogDataHead.LogDev[iResCnt].iDevBit == 99) ||
                    (DspLogDataHead.LogDev[iResCnt].sDevKind == 9)   )
                {
                    ComFuncDspLog.GetDevInfoFormDevNmb(out DgItem, out AngItem,
                                                out cDgAngFlg,
                                                DspLogDataHead.LogDev[iResCnt].sDevKind,
                                                DspLogDataHead.LogDev[iResCnt].iDevNmb,
                                                DspLogDataHead.LogDev[iResCnt].iDevBit);

                    DspLogDataHead.LogDev[iResCnt].dConstA = AngItem.dConstA;
                    DspLogDataHead.LogDev[iResCnt].dConstB = AngItem.dConstB;
                    DspLogDataHead.LogDev[iResCnt].cInOut = cDgAngFlg;
                    DspLogDataHead.LogDev[iResCnt].sAnalogType = AngItem.sAnalogType;
                    DspLogDataHead.LogDev[iResCnt].sDp = AngItem.sDp;
                }
            }

            // The indexer takes column then row, so each cell is record iScaleRecCnt of item
            // iResCnt.
            for (iResCnt = 0; iResCnt < iLogItmQty; iResCnt++)
            {
                for (iScaleRecCnt = 0; iScaleRecCnt < iTimeColQty; iScaleRecCnt++)
                {
                    iUShortResult = DspLogDataBuff[iScaleRecCnt].usPlcData[iResCnt];
                    if (DspLogDataHead.LogDev[iResCnt].iDevBit == 99 ||
                        DspLogDataHead.LogDev[iResCnt].sDevKind == 9 )
                    {
                        // Direction 'I' uses the reverse scaling routine and the other directions
                        // use the forward one.
                        if (DspLogDataHead.LogDev[iResCnt].cInOut == 'I')
                        {
                            // Type 5 holds BCD; other input types are read as a signed value, so
                            // raw 65535 becomes −1.
                            if (DspLogDataHead.LogDev[iResCnt].sAnalogType == 5)
                            {
                                iShortRaw = (short)DspLogDataBuff[iScaleRecCnt].usPlcData[iResCnt];
                                iShortResult = (short)ComFuncDspLog.BcdToBin(iShortRaw);
                            }
                            else
                            {
                                iShortResult = (short)DspLogDataBuff[iScaleRecCnt].usPlcData[iResCnt];
                            }
                            // The cast to int drops what lies below the last decimal place, as the
                            // plant screen does.
                            dDspData = (int)ComFuncDspLog.RevScalingWithSight(iShortResult, 
                                                DspLogDataHead.LogDev[iResCnt].dConstA, 
                                                DspLogDataHead.LogDev[iResCnt].dConstB);
                            LogDspDataGridViewExR[iScaleRecCnt, iResCnt].Value
                                                    = ComFuncDspLog.DoubleToString(dDspData, DspLogDataHead.LogDev[iResCnt].sDp);
                        }
                        else
                        {
                            // In the other direction, type 4 is plain binary and every other type
                            // is decoded from BCD.
                            if (DspLogDataHead.LogDev[iResCnt].sAnalogType == 4)
                            {      //ＰＬＣデータ
                                iShortResult = (short)DspLogDataBuff[iScaleRecCnt].usPlcData[iResCnt];
                            }
                            else
                            {           //ＢＣＤデータ
                                iShortRaw = (short)DspLogDataBuff[iScaleRecCnt].usPlcData[iResCnt];
                                iShortResult = (short)ComFuncDspLog.BcdToBin(iShortRaw);
                            }
                            dDspData = (int)ComFuncDspLog.ScalingWithSight(iShortResult,
                                                        DspLogDataHead.LogDev[iResCnt].dConstA,
                                                        DspLogDataHead.LogDev[iResCnt].dConstB);
                            LogDspDataGridViewExR[iScaleRecCnt, iResCnt].Value
                                                    = ComFuncDspLog.DoubleToString(dDspData, DspLogDataHead.LogDev[iResCnt].sDp);
                        }

                        // Analog cells take the same row banding as the left grid.
                        if ((iResCnt % 2) == 0)
                        {
                            LogDspDataGridViewExR[iScaleRecCnt, iResCnt].Style.BackColor = Color.DarkGreen;
                        }
                        else
                        {
                            LogDspDataGridViewExR[iScaleRecCnt, iResCnt].Style.BackColor = Color.Green;
                        }
                    }               //上記のアナログ項目以外の場合の処理
                    else if (iUShortResult == 0)
                    {
                        // A non-analog value of 0 shows as OFF; any other value shows as ON on an
                        // orange-red background.
                        LogDspDataGridViewExR[iScaleRecCnt, iResCnt].Value = "OFF";
                    }
                    else
                    {
                        LogDspDataGridViewExR[iScaleRecCnt, iResCnt].Value = "ON";
                        LogDspDataGridViewExR[iScaleRecCnt, iResCnt].Style.BackColor = Color.OrangeRed;
                    }
                }
            }
            // No cell is left selected after the rebuild.
            LogDspDataGridViewExR.CurrentCell = null;

            // The new columns are made not sortable, which the initial layout could not do before
            // they existed.
            foreach (DataGridViewColumn c in LogDspDataGridViewExR.Columns)
            {
                c.SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            return;
        }


        /// <summary>
        /// Both timers stop when the form closes.
        /// </summary>
        private void LogDspForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            ScaleDspTimer.Enabled = false;
            SizeTimer.Enabled = false;
        }


        /// <summary>
        /// Runs on each tick of ScaleDspTimer, which has no interval set in the layout and so uses
        /// its default.
        /// </summary>
        private void ScaleDspTimer_Tick(object sender, EventArgs e)
        {
            int iScaleRecCnt, iEndRecCnt;
            string strText;
            int iEndCnt;

            iDspIntval ++;
            // The labels update on every fifth tick; scroll sync below runs on every tick.
            if (iDspIntval >= 5)
            {
                iDspIntval = 0;
                iScaleRecCnt = 0;
                if (iTimeColQty < 100)
                {
                    iEndCnt = iTimeColQty;
                }
                else
                {
                    iEndCnt = 100;
                }
                // The right label uses the last record of the page: 37 records give index 36, and
                // an empty page gives index 0.
                iEndRecCnt = Math.Max(iScaleRecCnt + iEndCnt - 1, 0);
                // The left labels always show the first record of the page.
                strText = DspLogDataBuff[iScaleRecCnt].dtTimeSp.ToString("HH:mm:ss");
                LeftTimeLabel.Text = strText;
                strText = DspLogDataBuff[iScaleRecCnt].dtTimeSp.ToString("yyyy/MM/dd");
                LeftDateLabel.Text = strText;
                strText = DspLogDataBuff[iEndRecCnt].dtTimeSp.ToString("HH:mm:ss");
                RightTimeLabel.Text = strText;
                strText = DspLogDataBuff[iEndRecCnt].dtTimeSp.ToString("yyyy/MM/dd");
                RightDateLabel.Text = strText;

                // The arrows are enabled or disabled from the page number, so a click at either
                // end does nothing.
                if (iDspPage == 1)
                {
                    LeftButton.Enabled = false;
                }
                else
                {
                    LeftButton.Enabled = true;
                }
                if (iDspPage == iTotalPage)
                {
                    RightButton.Enabled = false;
                }
                else
                {
                    RightButton.Enabled = true;
                }
            }
            int iFirstRow;
            // The left grid has no scroll bars, so it is scrolled here to match whatever row the
            // right grid shows first.
            iFirstRow = LogDspDataGridViewExR.FirstDisplayedScrollingRowIndex;
            LogDspDataGridViewExL.FirstDisplayedScrollingRowIndex = iFirstRow;
            return;
        }

        /// <summary>
        /// Moves back one page; ReturnPageSet refills it from its recorded start.
        /// </summary>
        private void LeftButton_Click(object sender, EventArgs e)
        {
            if (iDspPage == 1)
            {
                return;
            }
            // The page number is lowered before the fill because the fill looks up that page's
            // start.
            iDspPage--;
            LoggingBuff_ReturnPageSet(iDspPage);
            LoggingData_DspSet();
            PageLabel.Text = iDspPage.ToString() + "/" + iTotalPage.ToString();
        }

        /// <summary>
        /// Moves forward one page, filling it from where the current page ended.
        /// </summary>
        private void RightButton_Click(object sender, EventArgs e)
        {
            if (iDspPage >= iTotalPage)
            {
                return;
            }
            iDspPage++;
            LoggingBuff_NextPageSet(iDspPage);
            LoggingData_DspSet();
            PageLabel.Text = iDspPage.ToString() + "/" + iTotalPage.ToString();

        }

        private void CsvSaveButton_Click(object sender, EventArgs e)
        {
        }
        
        /// <summary>
        /// Builds CSV text of the whole log: three header lines (names, units, addresses) each with
        /// a leading empty cell for the time column, then one line per entry of DspLogData with its
        /// timestamp and every item value.
        /// </summary>
        private string MakeLogText()
        {
            // The wait cursor and DoEvents calls keep the window responsive while a long string is
            // built.
            Cursor = Cursors.WaitCursor;

            Application.DoEvents();

            string strResult;
            int i, j;
            int iItemQty;
            string iStrWork, iStrUnit, iStrNmb;
            short iShortRaw;
            short iShortResult;
            Color bkclr;

            DIGITAL_ITM DgItem;
            ANALOG_ITM AngItem;
            char cDgAngFlg;
            double dDspData;
            double dWork;

            int iItemCnt, iScaleRecCnt;

            iItemQty = DspLogData.Count;
            // The leading comma leaves the first cell blank above the timestamp column.
            strResult = ",";
            for (i = 0; i < 200; i++)
            {
                if (LoggingItmBuff[i].sDevKnd == 0)
                {
                    break;
                }
                // Looking one entry ahead ends the last item with CRLF instead of a comma.
                if (LoggingItmBuff[i + 1].sDevKnd == 0)
                {
                    strResult += LoggingItmBuff[i].strDigitalName + "\r\n";
                    break;
                }
                strResult += LoggingItmBuff[i].strDigitalName + ",";
            }

            Application.DoEvents();
            
            strResult += ",";
            for (i = 0; i < 200; i++)
            {
                if (LoggingItmBuff[i].sDevKnd == 0)
                {
                    break;
                }
                if (LoggingItmBuff[i + 1].sDevKnd == 0)
                {
                    strResult += LoggingItmBuff[i].strAnalogUnit + "\r\n";
                    break;
                }
                strResult += LoggingItmBuff[i].strAnalogUnit + ",";
            }

            Application.DoEvents();

            strResult += ",";
            for (i = 0; i < 200; i++)
            {
                if (LoggingItmBuff[i].sDevKnd == 0)
                {
                    break;
                }
                if (LoggingItmBuff[i + 1].sDevKnd == 0)
                {
                    strResult += LoggingItmBuff[i].strDgDevNmb + "\r\n";
                    break;
                }
                strResult += LoggingItmBuff[i].strDgDevNmb + ",";
            }
            Application.DoEvents();
            
            // Section-break entries are written too, with timestamp 0001/01/01 00:00:00 and their
            // zeroed values.
            for (iItemCnt = 0; iItemCnt < iItemQty; iItemCnt++)
            {
                Application.DoEvents();
                
                string strMakeTime;
                // The timestamp is built field by field as yyyy/MM/dd HH:mm:ss.
                strMakeTime = DspLogData[iItemCnt].dtTimeSp.Year.ToString("0000") + "/" +
                              DspLogData[iItemCnt].dtTimeSp.Month.ToString("00") + "/" +
                              DspLogData[iItemCnt].dtTimeSp.Day.ToString("00") + " " +
                              DspLogData[iItemCnt].dtTimeSp.Hour.ToString("00") + ":" +
                              DspLogData[iItemCnt].dtTimeSp.Minute.ToString("00") + ":" +
                              DspLogData[iItemCnt].dtTimeSp.Second.ToString("00") + ",";
                strResult += strMakeTime;
                                
                for (i = 0; i < 200; i++)
                {
                    string iStrWork1;
                    if (LoggingItmBuff[i].sDevKnd == 0)
                    {
                        break;
                    }
                    // The line separator is chosen before the value so the last item ends the
                    // line.
                    if (LoggingItmBuff[i + 1].sDevKnd == 0)
                    {
                        iStrWork1 = "\r\n";
                    }
                    else
                    {
                        iStrWork1 = ",";
                    }

                    ushort usPlcData;
                    usPlcData = DspLogData[iItemCnt].usPlcData[i];
                    // Only bit 99 selects the analog path here; the scaling constants it uses are
                    // those stored by LoggingData_DspSet.
                    if (DspLogDataHead.LogDev[i].iDevBit == 99)
                    {
                        if (DspLogDataHead.LogDev[i].cInOut == 'I')
                        {
                            if (DspLogDataHead.LogDev[i].sAnalogType == 5)
                            {
                                iShortRaw = (short)DspLogData[iItemCnt].usPlcData[i];
                                iShortResult = (short)ComFuncDspLog.BcdToBin(iShortRaw);
                            }
                            else
                            {
                                iShortResult = (short)DspLogData[iItemCnt].usPlcData[i];
                            }
                            // The scaled value is truncated toward zero to a short before
                            // formatting.
                            dDspData = (short)ComFuncDspLog.RevScalingWithSight(iShortResult, 
                                                DspLogDataHead.LogDev[i].dConstA, 
                                                DspLogDataHead.LogDev[i].dConstB);
                            strResult += ComFuncDspLog.DoubleToString(dDspData, DspLogDataHead.LogDev[i].sDp) + 
                                        iStrWork1;
                        }
                        else
                        {
                            if (DspLogDataHead.LogDev[i].sAnalogType == 4)
                            {      //ＰＬＣデータ
                                iShortResult = (short)DspLogData[iItemCnt].usPlcData[i];
                            }
                            else
                            {           //ＢＣＤデータ
                                iShortRaw = (short)DspLogData[iItemCnt].usPlcData[i];
                                iShortResult = (short)ComFuncDspLog.BcdToBin(iShortRaw);
                            }
                            dDspData = (short)ComFuncDspLog.ScalingWithSight(iShortResult,
                                    DspLogDataHead.LogDev[i].dConstA,
                                    DspLogDataHead.LogDev[i].dConstB);
                            strResult += ComFuncDspLog.DoubleToString(dDspData, DspLogDataHead.LogDev[i].sDp) + 
                                        iStrWork1;
                        }
                    }
                    else if (usPlcData == 0)
                    {
                        // Non-analog values print as OFF for 0 and ON for anything else, as in the
                        // grid.
                        strResult = strResult + "OFF" + iStrWork1;
                    }
                    else
                    {
                        strResult = strResult + "ON" + iStrWork1;
                    }
                }
            }

            // The normal cursor is restored before the text is returned.
            Cursor = Cursors.Default;
            return (strResult);
        }

        /// <summary>
        /// The size timer starts only once the form is shown, and ticks every 500 ms.
        /// </summary>
        private void LogDspForm_Shown(object sender, EventArgs e)
        {
            SizeTimer.Enabled = true;
        }

        /// <summary>
        /// Makes this form follow the shared flag: it minimizes while the flag is set and restores
        /// from minimized once the flag is cleared.
        /// </summary>
        private void SizeTimer_Tick(object sender, EventArgs e)
        {
            if (CComFunc.bMainMini == true)
            {
                if (this.WindowState != System.Windows.Forms.FormWindowState.Minimized)
                {
                    this.WindowState = System.Windows.Forms.FormWindowState.Minimized;
                }
                return;
            }
            if (this.WindowState == System.Windows.Forms.FormWindowState.Minimized)
            {
                this.WindowState = System.Windows.Forms.FormWindowState.Normal;
            }
        }

        /// <summary>
        /// Restoring this window clears the shared flag, so the next size tick does not minimize it
        /// again; because the flag is static, this also affects any other window that reads it.
        /// </summary>
        private void LogDspForm_SizeChanged(object sender, EventArgs e)
        {
            if (this.WindowState != System.Windows.Forms.FormWindowState.Minimized)
            {
                CComFunc.bMainMini = false;
            }
        }

        /// <summary>
        /// Disposes the timers held in components along with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the controls; the labels and buttons are anchored bottom-left, the right grid
        /// stretches with the window, and the left grid has no scroll bars of its own.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LogDspForm));
            this.LeftTimeLabel = new System.Windows.Forms.Label();
            this.LeftDateLabel = new System.Windows.Forms.Label();
            this.RightTimeLabel = new System.Windows.Forms.Label();
            this.RightDateLabel = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.PitchLabel = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.PageLabel = new System.Windows.Forms.Label();
            this.RightButton = new System.Windows.Forms.Button();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.ScaleDspTimer = new System.Windows.Forms.Timer(this.components);
            this.LeftButton = new System.Windows.Forms.Button();
            this.CsvSaveButton = new System.Windows.Forms.Button();
            this.LogCsvSaveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.SizeTimer = new System.Windows.Forms.Timer(this.components);
            this.LogDspDataGridViewExR = new DataGridViewEx();
            this.LogDspDataGridViewExL = new DataGridViewEx();
            this.label1 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.LogDspDataGridViewExR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LogDspDataGridViewExL)).BeginInit();
            this.SuspendLayout();
            // 
            // LeftTimeLabel
            // 
            this.LeftTimeLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.LeftTimeLabel.BackColor = System.Drawing.SystemColors.Control;
            this.LeftTimeLabel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.LeftTimeLabel.Location = new System.Drawing.Point(255, 507);
            this.LeftTimeLabel.Name = "LeftTimeLabel";
            this.LeftTimeLabel.Size = new System.Drawing.Size(81, 20);
            this.LeftTimeLabel.TabIndex = 2;
            this.LeftTimeLabel.Text = "hh:MM:ss";
            this.LeftTimeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // LeftDateLabel
            // 
            this.LeftDateLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.LeftDateLabel.BackColor = System.Drawing.SystemColors.Control;
            this.LeftDateLabel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.LeftDateLabel.Location = new System.Drawing.Point(255, 529);
            this.LeftDateLabel.Name = "LeftDateLabel";
            this.LeftDateLabel.Size = new System.Drawing.Size(81, 20);
            this.LeftDateLabel.TabIndex = 3;
            this.LeftDateLabel.Text = "yyyy/mm/dd";
            this.LeftDateLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // RightTimeLabel
            // 
            this.RightTimeLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.RightTimeLabel.BackColor = System.Drawing.SystemColors.Control;
            this.RightTimeLabel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.RightTimeLabel.Location = new System.Drawing.Point(923, 507);
            this.RightTimeLabel.Name = "RightTimeLabel";
            this.RightTimeLabel.Size = new System.Drawing.Size(81, 20);
            this.RightTimeLabel.TabIndex = 4;
            this.RightTimeLabel.Text = "hh:MM:ss";
            this.RightTimeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // RightDateLabel
            // 
            this.RightDateLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.RightDateLabel.BackColor = System.Drawing.SystemColors.Control;
            this.RightDateLabel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.RightDateLabel.Location = new System.Drawing.Point(923, 529);
            this.RightDateLabel.Name = "RightDateLabel";
            this.RightDateLabel.Size = new System.Drawing.Size(81, 20);
            this.RightDateLabel.TabIndex = 5;
            this.RightDateLabel.Text = "yyyy/mm/dd";
            this.RightDateLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label5
            // 
            this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label5.AutoSize = true;
            this.label5.ForeColor = System.Drawing.SystemColors.Window;
            this.label5.Location = new System.Drawing.Point(394, 514);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(54, 12);
            this.label5.TabIndex = 6;
            this.label5.Text = "保存ピッチ";
            // 
            // PitchLabel
            // 
            this.PitchLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.PitchLabel.BackColor = System.Drawing.SystemColors.Control;
            this.PitchLabel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.PitchLabel.Location = new System.Drawing.Point(450, 507);
            this.PitchLabel.Name = "PitchLabel";
            this.PitchLabel.Size = new System.Drawing.Size(51, 20);
            this.PitchLabel.TabIndex = 7;
            this.PitchLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label7
            // 
            this.label7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label7.AutoSize = true;
            this.label7.ForeColor = System.Drawing.SystemColors.Window;
            this.label7.Location = new System.Drawing.Point(507, 514);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(17, 12);
            this.label7.TabIndex = 8;
            this.label7.Text = "秒";
            // 
            // PageLabel
            // 
            this.PageLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.PageLabel.BackColor = System.Drawing.SystemColors.Control;
            this.PageLabel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.PageLabel.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.PageLabel.Location = new System.Drawing.Point(657, 509);
            this.PageLabel.Name = "PageLabel";
            this.PageLabel.Size = new System.Drawing.Size(89, 30);
            this.PageLabel.TabIndex = 9;
            this.PageLabel.Text = "999/999";
            this.PageLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // RightButton
            // 
            this.RightButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.RightButton.Image = global::PltSim.Properties.Resources.RightArrow;
            this.RightButton.Location = new System.Drawing.Point(752, 507);
            this.RightButton.Name = "RightButton";
            this.RightButton.Size = new System.Drawing.Size(58, 32);
            this.RightButton.TabIndex = 11;
            this.RightButton.UseVisualStyleBackColor = true;
            this.RightButton.Click += new System.EventHandler(this.RightButton_Click);
            // 
            // label9
            // 
            this.label9.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label9.AutoSize = true;
            this.label9.ForeColor = System.Drawing.SystemColors.Window;
            this.label9.Location = new System.Drawing.Point(257, 491);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(63, 12);
            this.label9.TabIndex = 12;
            this.label9.Text = "左端の時刻";
            // 
            // label10
            // 
            this.label10.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label10.AutoSize = true;
            this.label10.ForeColor = System.Drawing.SystemColors.Window;
            this.label10.Location = new System.Drawing.Point(941, 491);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(63, 12);
            this.label10.TabIndex = 13;
            this.label10.Text = "右端の時刻";
            // 
            // label11
            // 
            this.label11.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label11.AutoSize = true;
            this.label11.ForeColor = System.Drawing.SystemColors.Window;
            this.label11.Location = new System.Drawing.Point(684, 491);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(35, 12);
            this.label11.TabIndex = 14;
            this.label11.Text = "ページ";
            // 
            // ScaleDspTimer
            // 
            this.ScaleDspTimer.Tick += new System.EventHandler(this.ScaleDspTimer_Tick);
            // 
            // LeftButton
            // 
            this.LeftButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.LeftButton.Image = global::PltSim.Properties.Resources.LeftArrow;
            this.LeftButton.Location = new System.Drawing.Point(593, 507);
            this.LeftButton.Name = "LeftButton";
            this.LeftButton.Size = new System.Drawing.Size(58, 32);
            this.LeftButton.TabIndex = 10;
            this.LeftButton.UseVisualStyleBackColor = true;
            this.LeftButton.Click += new System.EventHandler(this.LeftButton_Click);
            // 
            // CsvSaveButton
            // 
            this.CsvSaveButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.CsvSaveButton.Location = new System.Drawing.Point(32, 503);
            this.CsvSaveButton.Name = "CsvSaveButton";
            this.CsvSaveButton.Size = new System.Drawing.Size(60, 30);
            this.CsvSaveButton.TabIndex = 15;
            this.CsvSaveButton.Text = "CSV";
            this.CsvSaveButton.UseVisualStyleBackColor = true;
            this.CsvSaveButton.Visible = false;
            this.CsvSaveButton.Click += new System.EventHandler(this.CsvSaveButton_Click);
            // 
            // SizeTimer
            // 
            this.SizeTimer.Interval = 500;
            this.SizeTimer.Tick += new System.EventHandler(this.SizeTimer_Tick);
            // 
            // LogDspDataGridViewExR
            // 
            this.LogDspDataGridViewExR.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.LogDspDataGridViewExR.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.LogDspDataGridViewExR.Location = new System.Drawing.Point(284, 22);
            this.LogDspDataGridViewExR.Name = "LogDspDataGridViewExR";
            this.LogDspDataGridViewExR.RowTemplate.Height = 21;
            this.LogDspDataGridViewExR.Size = new System.Drawing.Size(770, 461);
            this.LogDspDataGridViewExR.TabIndex = 1;
            // 
            // LogDspDataGridViewExL
            // 
            this.LogDspDataGridViewExL.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.LogDspDataGridViewExL.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.LogDspDataGridViewExL.Location = new System.Drawing.Point(2, 22);
            this.LogDspDataGridViewExL.Name = "LogDspDataGridViewExL";
            this.LogDspDataGridViewExL.RowTemplate.Height = 21;
            this.LogDspDataGridViewExL.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.LogDspDataGridViewExL.Size = new System.Drawing.Size(280, 441);
            this.LogDspDataGridViewExL.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.BackColor = System.Drawing.SystemColors.Control;
            this.label1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label1.Location = new System.Drawing.Point(284, 3);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(770, 18);
            this.label1.TabIndex = 16;
            this.label1.Text = "サンプリング回数";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // LogDspForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.ClientSize = new System.Drawing.Size(1066, 557);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.CsvSaveButton);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.RightButton);
            this.Controls.Add(this.LeftButton);
            this.Controls.Add(this.PageLabel);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.PitchLabel);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.RightDateLabel);
            this.Controls.Add(this.RightTimeLabel);
            this.Controls.Add(this.LeftDateLabel);
            this.Controls.Add(this.LeftTimeLabel);
            this.Controls.Add(this.LogDspDataGridViewExR);
            this.Controls.Add(this.LogDspDataGridViewExL);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "LogDspForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "LogDspForm";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.LogDspForm_FormClosed);
            this.Load += new System.EventHandler(this.LogDspForm_Load);
            this.Shown += new System.EventHandler(this.LogDspForm_Shown);
            this.SizeChanged += new System.EventHandler(this.LogDspForm_SizeChanged);
            ((System.ComponentModel.ISupportInitialize)(this.LogDspDataGridViewExR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LogDspDataGridViewExL)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
