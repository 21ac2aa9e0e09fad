/*
 * Edits one simulated-action definition held as a grid of 100 rows by 20 columns in
 * ActEditData_Sub: column 0 carries the row comment and its bMukou flag, odd columns hold element
 * cells and even columns from 2 hold link cells. ActEdit_Dsp copies entry iMySimFilePt out of
 * Mogi_ListForm into that buffer and paints it. Clicks set the selection fields, and the public
 * *Set methods write the selected cell and repaint it. Erase, insert, delete and paste first
 * snapshot the buffer into ActEditData_Save for one undo step. Saving runs the checks in
 * JudEditActErr and, only when they all return 0, writes the buffer back and sets the simulator's
 * reload flags; repaints go through short timers so bursts of requests become one refresh.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace PltSim
{
    public partial class Mogi_ActDefForm : Form
    {
        /// <summary>
        /// Owning list form: source and destination of the definitions (ActDataSim), and provider
        /// of the device search, scroll offsets and file writing used below.
        /// </summary>
        Mogi_ListForm Mogi_LstDef;
        /// <summary>
        /// Painter for the grid; most cell drawing calls pass it the char 'A' and iMyMainSub.
        /// </summary>
        CActPaint ActPaint_MogiDef;
        /// <summary>
        /// Element palette opened by right-clicking an element or link cell; bActPaletDsp records
        /// whether it is open so it can be closed before another one opens.
        /// </summary>
        ActPaletteForm ActPaletDef;
        /// <summary>
        /// Shared helpers used here for popup placement, cell pixel rectangles, device-string
        /// parsing and release of macro devices.
        /// </summary>
        CComFunc ComFuncActDef;
        /// <summary>
        /// Editor opened by double-clicking a macro cell.
        /// </summary>
        ComActDefineForm ComActDef;
        /// <summary>
        /// Simulator whose display is paused while the grid paints, resumed after DspDelayTimer
        /// fires, and told to reload its data after a save.
        /// </summary>
        CAutoSim AutoSimDef;
        /// <summary>
        /// Row/column selector shown by the insert and delete buttons; bColRowSelectDsp tracks
        /// whether it is open.
        /// </summary>
        ColRowSelectForm ColRowMogiAct;
        /// <summary>
        /// Comment entry form for column 0; bComInDsp tracks whether it is open.
        /// </summary>
        CommentSetForm CommentMogi;
        /// <summary>
        /// Tank_MogiAct and the editors declared below it are created with new each time a
        /// double-click opens one.
        /// </summary>
        Tank_CtrlForm Tank_MogiAct;
        /// <summary>
        /// Search form toggled by SearchButton; bSrchForm tracks whether it is open.
        /// </summary>
        SerchForm SerchFormMogi;
        LinearUpDownForm LinearMogi;
        BitActSetForm BitActSetMogi;
        DelayTimerForm DelayTimerMogi;
        PulseEmtForm PulseEmtMogi;
        ImmedValueForm ImmedValueMogi;
        UpDownCntSetForm UpDwnCntMogi;

        /// <summary>
        /// GDI raster-operation code for a plain source copy, passed to BitBlt in CaptureControl.
        /// </summary>
        const Int32 SRCCOPY = 0x00CC0020;
        /// <summary>
        /// Win32 BitBlt from gdi32, used to copy the picture box's pixels into a bitmap for
        /// printing.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("gdi32.dll")]
        private static extern bool BitBlt(
            IntPtr hdcDest, // 描画先のデバイス コンテキスト
            int nXDest,     // 描画先の左上 X 座標
            int nYDest,     // 描画先の左上 Y 座標
            int nWidth,     // コピー元と描画先の幅 (論理単位)
            int nHeight,    // コピー元と描画先の高さ (論理単位)
            IntPtr hdcSrc,  // コピー元のデバイス コンテキスト
            int nxSrc,      // コピー元の左上 X 座標
            int nYSrc,      // コピー元の左上 Y 座標
            int dwRop       // ラスタ演算コード
            );
        // 動作定義用グローバル変数
        private int iActViewYoko;
        /// <summary>
        /// Picture box size in pixels set in Mogi_ActDefForm_Load; with iActViewYoko it is passed
        /// to MogiActViewPaint as the area to draw.
        /// </summary>
        private int iActViewTate;
        /// <summary>
        /// Pixel rectangle of the cell found by the last left click; the click handler leaves these
        /// on the hit cell and hands them to CursorPaint.
        /// </summary>
        private int iCelX1, iCelY1, iCelX2, iCelY2;
        /// <summary>
        /// Kind of the last clicked cell: 0 comment column, 1 element column, 2 link column. It
        /// selects which form a right-click opens and is stored in sKind of each placed element.
        /// </summary>
        private int iSelectCellKind;

        /// <summary>
        /// First corner of the selection (column, row); -1 means nothing selected. Every *Set
        /// callback writes to ActEditData_Sub[iSelRow].ActDataEmt[iSelCol], so a cell must be
        /// selected before one runs.
        /// </summary>
        private int iSelCol;
        private int iSelRow;
        /// <summary>
        /// Second corner, moved by Shift-click; equal to the first corner for a single cell. Range
        /// operations take the minimum and maximum of both corners, so either order works.
        /// </summary>
        private int iSelCol2;
        private int iSelRow2;
        
        /// <summary>
        /// Name and explanation being edited; loaded with the grid and written back on save.
        /// </summary>
        private string strSim_Name_Sub;
        private string strSim_Explant_Sub;
        /// <summary>
        /// Working copy of the definition: 100 rows, each with 20 elements carrying a 15-int
        /// iActOpeData array, allocated in the constructor.
        /// </summary>
        private ACT_DATA[] ActEditData_Sub;
        /// <summary>
        /// Clipboard filled by CopyButton_Click; elements are stored from [0][0] with iCol and iRow
        /// relative to the copied block.
        /// </summary>
        private ACT_DATA[] ActCopyData;
        /// <summary>
        /// Macro link slot used by the last MacroActionSet.
        /// </summary>
        private int iLinkNmb;
        /// <summary>
        /// Last left-click position in picture-box client coordinates.
        /// </summary>
        private Point ptPoint;
        /// <summary>
        /// Set by any click in the grid or the text boxes and cleared by a successful save; while
        /// set, closing asks before discarding edits.
        /// </summary>
        private bool bEditAct = false;
        /// <summary>
        /// True while the ColRowSelectForm is shown; the column and row procedures clear it when
        /// they run.
        /// </summary>
        public bool bColRowSelectDsp = false;
        /// <summary>
        /// True while the search form is open.
        /// </summary>
        private bool bSrchForm = false;
        /// <summary>
        /// True when ActEditData_Save holds a snapshot that UnDoButton can restore; every new
        /// element placement clears it.
        /// </summary>
        private bool bErase = false;
        /// <summary>
        /// Snapshot taken before erase, insert, delete or paste; one level only, each such
        /// operation overwrites it.
        /// </summary>
        private ACT_DATA[] ActEditData_Save;
        /// <summary>
        /// Width and height in cells of the block held in ActCopyData; both 0 until the first copy.
        /// </summary>
        private int iCopyColQty = 0;
        private int iCopyRowQty = 0;

        /// <summary>
        /// Index into Mogi_LstDef.ActDataSim of the definition being edited; also the entry skipped
        /// when searching other definitions.
        /// </summary>
        private int iMySimFilePt = 0;
        /// <summary>
        /// Value received with the file index in ActEdit_Dsp and passed on to most painter calls
        /// and to the list form's OtherEditInputFormClose and EditFormCloseCount.
        /// </summary>
        private int iMyMainSub = 0;
        /// <summary>
        /// Index of the other definition currently being searched, 0 to 199.
        /// </summary>
        private int iScrActFile;
        /// <summary>
        /// Search state: iSrCol and iSrRow are the position in this sheet, iSrCnd the stage (0
        /// start, 1 this sheet, 2 start of other sheets, 3 other sheets, 4 exhausted).
        /// </summary>
        private int iSrCol, iSrRow, iSrCnd;
        /// <summary>
        /// Search position inside the other definition iScrActFile.
        /// </summary>
        private int iColOth, iRowOth;
        /// <summary>
        /// Last hit in this sheet; restored as the search position when this sheet runs out, and
        /// erased from the screen when a hit is found in another definition.
        /// </summary>
        private int iSvCol, iSvRow;

        /// <summary>
        /// True after SerachDspModeSet; on close the list form's search mode is cleared.
        /// </summary>
        private bool bSrchMode = false;
        /// <summary>
        /// True while ActPaletDef is open; ActPaletClose resets it from outside.
        /// </summary>
        private bool bActPaletDsp = false;
        /// <summary>
        /// True while CommentMogi is open; ComeInClose resets it from outside.
        /// </summary>
        private bool bComInDsp = false;
        /// <summary>
        /// Editor and form numbers given to ActDef_DspInit; iFormNmb is also handed to the
        /// simulator when this form closes.
        /// </summary>
        public int iEditScrNmb=0;
        private int iFormNmb;
        /// <summary>
        /// True when this form was minimized on its own while the main form was not; it stops
        /// SizeTimer_Tick from following the main window.
        /// </summary>
        private bool bSizeAlone = false;
        /// <summary>
        /// Captured image of the grid drawn by PrintDocumentMogi_PrintPage.
        /// </summary>
        Bitmap MemImage;
        /// <summary>
        /// Set once a command editor is opened by double-click; while it is true, further
        /// double-clicks are ignored.
        /// </summary>
        public bool bEditCmdFormsDsp = false;

        /// <summary>
        /// Returns 3 and shows the row number when an active row has an empty element in columns 1
        /// to 19 followed later by a filled one; rows with bMukou set are skipped. Example: columns
        /// 1 and 2 filled, 3 empty, 4 filled gives an error for that row. Returns 0 when no row has
        /// such a gap.
        /// </summary>
        private Int32 MiddleLostCheck()
        {
            const Int32 icolqty = 20;
            // 行の中に、不要な空白がないかのチェック
            Int32 ret = 0;
            Int32 Lpnct = 100;
            for (Int32 i = 0; i < Lpnct; i++)
            {
                if (!ActEditData_Sub[i].ActComment.bMukou)
                {
                    // Becomes true at the first empty cell of the row; any filled cell after it is
                    // the gap being reported.
                    bool fmiddl=false;
                    for (Int32 j = 1; j < icolqty; j++)
                    {
                        if (ActEditData_Sub[i].ActDataEmt[j].iActImage == 0)
                        {
                            fmiddl = true;
                        }
                        else
                        {
                            if (fmiddl)
                            {
                                System.Windows.Forms.MessageBox.Show((i + 1).ToString() + "行目の動作定義に不要な空白があります。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                ret = 3;
                                break;
                            }
                        }
                    }
                    // Stops the row loop so only the first faulty row is reported.
                    if (ret != 0) break;
                }
            }
            return ret;
        }
        /// <summary>
        /// Two passes over the active rows, returning 3 at the first problem. The first pass checks
        /// how each row starts: a row with column 1 filled must start with an input-type command
        /// unless the previous row ended in CMD_LOOPFINISH, and a row with column 1 empty must
        /// follow a row ending in an output or one of the listed block and data commands. The
        /// second pass checks that, in rows starting in column 1, the element before the first
        /// empty cell is an output-type command.
        /// </summary>
        private Int32 InOutMatch()
        {
            Int32 ret = 0;
            const Int32 icolqty = 20;
            Int32 Lpnct = 100;
            Int32 i, j, row;
            // Last command of the previous active row; a disabled row resets it to 0, so the row
            // after it is judged as if nothing came before.
            Int16 icmdback = 0;
            for (i = 0; i < Lpnct; i++)
            {
                if (!ActEditData_Sub[i].ActComment.bMukou)
                {     // 入力画像チェック
                    if (ActEditData_Sub[i].ActDataEmt[1].iActImage != 0)
                    {
                        j = 1;
                        // Accepted first commands; CMD_LOOPFINISH at the end of the previous row
                        // lets any first command through.
                        if (!(ActEditData_Sub[i].ActDataEmt[j].sActComd == (short)CCommDef.ACT_COMD.CMD_IN
                            || ActEditData_Sub[i].ActDataEmt[j].sActComd == (short)CCommDef.ACT_COMD.CMD_PLSTMR
                            || ActEditData_Sub[i].ActDataEmt[j].sActComd == (short)CCommDef.ACT_COMD.CMD_DATAIN
                            || ActEditData_Sub[i].ActDataEmt[j].sActComd == (short)CCommDef.ACT_COMD.CMD_CTRLBLOCK
                            || ActEditData_Sub[i].ActDataEmt[j].sActComd == (short)CCommDef.ACT_COMD.CMD_IMDVAL
                            || ActEditData_Sub[i].ActDataEmt[j].sActComd == (short)CCommDef.ACT_COMD.CMD_DATAOUT
                            || icmdback == (short)CCommDef.ACT_COMD.CMD_LOOPFINISH))
                        {
                            row = i + 1;
                            System.Windows.Forms.MessageBox.Show(row.ToString() + "行目の動作定義に入力要素がありません。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            ret = 3;
                            break;
                        }
                    }
                    else
                    {
                        // Column 1 empty means the row continues the previous one, so the previous
                        // row must have ended with CMD_OUT, CMD_DATAOUT, one of the listed block
                        // or data commands, or nothing at all (0).
                        switch (icmdback)
                        {     // ブロック命令
                            case (short)CCommDef.ACT_COMD.CMD_OUT:
                                break;
                            case (short)CCommDef.ACT_COMD.CMD_DATAOUT:
                                break;
                            default:
                                if (icmdback == (short)CCommDef.ACT_COMD.CMD_IMDVAL || icmdback == (short)CCommDef.ACT_COMD.CMD_LINEUPDOWN
                                    || icmdback == (short)CCommDef.ACT_COMD.CMD_PERLINEUPDOWN || icmdback == (short)CCommDef.ACT_COMD.CMD_UPDOWN
                                    || icmdback == (short)CCommDef.ACT_COMD.CMD_PERUPDOWN || icmdback == (short)CCommDef.ACT_COMD.CMD_CTRLBLOCK
                                    || icmdback == (short)CCommDef.ACT_COMD.CMD_ANDSTR_I || icmdback == (short)CCommDef.ACT_COMD.CMD_ANDSTR_D
                                    || icmdback == (short)CCommDef.ACT_COMD.CMD_ORSTR_I || icmdback == (short)CCommDef.ACT_COMD.CMD_ORSTR_D
                                    || icmdback == 0)
                                { break; }
                                row = i;
                                System.Windows.Forms.MessageBox.Show(row.ToString() + "行目の動作定義に出力要素がありません。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                ret = 3;
                                break;
                        }
                        if (ret != 0) break;
                    }
                    // 処理命令の取得
                    j = 1;
                    // Scans from column 1 up to the first cell with command 0 and keeps the last
                    // command seen; a row filled to column 19 leaves that column's command.
                    for ( ; j < icolqty; j++)
                    {
                        if (ActEditData_Sub[i].ActDataEmt[j].sActComd == 0) break;
                        icmdback = ActEditData_Sub[i].ActDataEmt[j].sActComd;
                    }
                }
                else icmdback = 0;
            }
            if (ret != 0) return ret;   // ブロック不整合チェック

            for (i = 0; i < Lpnct; i++)
            {
                if (!ActEditData_Sub[i].ActComment.bMukou)
                {
                    // 出力命令の確認
                    if (ActEditData_Sub[i].ActDataEmt[1].iActImage != 0)
                    {
                        // Reset for each row; holds the command of the cell left of the current
                        // column.
                        icmdback = 0;
                        for (j = 1; j < icolqty; j++)
                        {
                            if (ActEditData_Sub[i].ActDataEmt[j].iActImage == 0)
                            {
                                // At an empty cell, the element before it must be an output, data
                                // output or one of the listed block commands. The continue skips
                                // the update at the bottom, so icmdback keeps that command and the
                                // later empty cells of the row pass too; a row with no empty cell
                                // is not checked here.
                                switch (icmdback)
                                {
                                    case (short)CCommDef.ACT_COMD.CMD_OUT:
                                        continue;
                                    case (short)CCommDef.ACT_COMD.CMD_DATAOUT:
                                        continue;
                                }
                                if (icmdback == (short)CCommDef.ACT_COMD.CMD_IMDVAL || icmdback == (short)CCommDef.ACT_COMD.CMD_LINEUPDOWN
                                    || icmdback == (short)CCommDef.ACT_COMD.CMD_PERLINEUPDOWN || icmdback == (short)CCommDef.ACT_COMD.CMD_UPDOWN
                                    || icmdback == (short)CCommDef.ACT_COMD.CMD_PERUPDOWN || icmdback == (short)CCommDef.ACT_COMD.CMD_LOOPFINISH
                                    || icmdback == (short)CCommDef.ACT_COMD.CMD_CTRLBLOCK
                                    || icmdback == (short)CCommDef.ACT_COMD.CMD_ANDSTR_I || icmdback == (short)CCommDef.ACT_COMD.CMD_ANDSTR_D
                                    || icmdback == (short)CCommDef.ACT_COMD.CMD_ORSTR_I || icmdback == (short)CCommDef.ACT_COMD.CMD_ORSTR_D)
                                { continue; }
                                row = i + 1;
                                System.Windows.Forms.MessageBox.Show(row.ToString() + "行目の動作定義に出力要素がありません。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                ret = 3;
                                break;
                            }
                            icmdback = ActEditData_Sub[i].ActDataEmt[j].sActComd;
                        }
                        if (ret != 0) break;
                    }
                }
            }
            return ret;
        }
        /// <summary>
        /// Checks that each AND or OR chain runs straight down one column: a start row (CMD_ANDSTR
        /// or CMD_ORSTR) must be followed in the same column by rows holding the matching _I
        /// command and closed by the _D command, with the cell right of each following element
        /// empty. A continuation command with no start, a disabled row inside a chain, a missing
        /// end or a filled cell to the right returns 3 after a message. AND chains are limited to
        /// 20 rows including start and end.
        /// </summary>
        private Int32 AndOrCheck()
        {
            Int32 ret = 0;
            const Int32 icolqty = 20;
            Int32 Lpnct = 100;
            Int32 i, j, k;
            bool fand = false, forr = false;
            bool fchk = true;

            // Kept outside the loops because, after a chain closes, the row loop resumes from the
            // closing row k so the chain's _I and _D cells are not read again as starts.
            k = 0;

            for (i = 0; i < Lpnct; i++)
            {
                if (!ActEditData_Sub[i].ActComment.bMukou)
                {
                    // fchk is cleared for each column; it is set only when a chain that starts
                    // here is closed.
                    for (j = 1; j < icolqty; j++)
                    {
                        fchk = false;
                        if (ActEditData_Sub[i].ActDataEmt[j].iActImage != 0)
                        {
                            if (ActEditData_Sub[i].ActDataEmt[j].sActComd == (short)CCommDef.ACT_COMD.CMD_ANDSTR)
                            {
                                fand = true;
                            }
                            else if (ActEditData_Sub[i].ActDataEmt[j].sActComd == (short)CCommDef.ACT_COMD.CMD_ORSTR)
                            {
                                forr = true;
                            }
                            else if (ActEditData_Sub[i].ActDataEmt[j].sActComd == (short)CCommDef.ACT_COMD.CMD_ANDSTR_I
                                || ActEditData_Sub[i].ActDataEmt[j].sActComd == (short)CCommDef.ACT_COMD.CMD_ANDSTR_D)
                            {
                                // An _I or _D command met in the row scan has no start above it
                                // that was already consumed, so the chain begins part way.
                                System.Windows.Forms.MessageBox.Show((i + 1).ToString()
                                    + "行目のAND 設定が、途中から始まっています。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                ret = 3;
                                break;
                            }
                            else if (ActEditData_Sub[i].ActDataEmt[j].sActComd == (short)CCommDef.ACT_COMD.CMD_ORSTR_I
                                || ActEditData_Sub[i].ActDataEmt[j].sActComd == (short)CCommDef.ACT_COMD.CMD_ORSTR_D)
                            {
                                System.Windows.Forms.MessageBox.Show((i + 1).ToString()
                                    + "行目のOR 設定が、途中から始まっています。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                ret = 3;
                                break;
                            }

                            // Counts rows in an AND chain, the start row being 1. With 18 _I rows
                            // the _D row is checked at 19 and passes; with 19 _I rows the next
                            // check reaches 20 and fails, so a chain holds at most 20 rows.
                            Int32 DspTimes = 1;
                            if (fand)
                            {
                                for (k = i + 1; k < Lpnct; k++)
                                {
                                    if (DspTimes >= 20)
                                    {
                                        System.Windows.Forms.MessageBox.Show("入力数が多すぎます。　20入力までです。",
                                            "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        ret = 3;
                                        break;
                                    }
                                    // A disabled row inside a chain is reported only if it still
                                    // holds a chain command in this column.
                                    if (ActEditData_Sub[k].ActComment.bMukou)
                                    {
                                        if (ActEditData_Sub[k].ActDataEmt[j].sActComd == (short)CCommDef.ACT_COMD.CMD_ANDSTR_D
                                            || ActEditData_Sub[k].ActDataEmt[j].sActComd == (short)CCommDef.ACT_COMD.CMD_ANDSTR_I)
                                        {
                                            System.Windows.Forms.MessageBox.Show((k + 1).ToString() + "行目でAND 設定が無効になっています。",
                                                "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                            ret = 3;
                                            break;
                                        }
                                    }
                                    // The _D command closes the chain; fchk makes both loops stop
                                    // so the row loop can jump to k.
                                    if (ActEditData_Sub[k].ActDataEmt[j].sActComd == (short)CCommDef.ACT_COMD.CMD_ANDSTR_D)
                                    {
                                        fand = false;
                                        fchk = true;
                                        if (ActEditData_Sub[k].ActDataEmt[j + 1].iActImage != 0)
                                        {
                                            System.Windows.Forms.MessageBox.Show((k + 1).ToString() + "行目のAND 設定の次に不要な設定があります。",
                                                "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                            ret = 3;
                                        }
                                        break;
                                    }
                                    else if (ActEditData_Sub[k].ActDataEmt[j].sActComd != (short)CCommDef.ACT_COMD.CMD_ANDSTR_I)
                                    {
                                        // Anything but _I before the end means the chain stops
                                        // without a _D.
                                        System.Windows.Forms.MessageBox.Show((k + 1).ToString() + "行目のAND 設定が、途中で終わっています。",
                                            "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        ret = 3;
                                        break;
                                    }
                                    // Each following element must stand alone: the cell to its
                                    // right has to be empty.
                                    if (ActEditData_Sub[k].ActDataEmt[j + 1].iActImage != 0)
                                    {
                                        System.Windows.Forms.MessageBox.Show((k + 1).ToString() + "行目のAND 設定の次に不要な設定があります。",
                                            "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        ret = 3;
                                        break;
                                    }
                                    DspTimes++;
                                }
                            }
                            else if (forr)
                            {
                                // Same walk as for AND, without the 20-row limit.
                                for (k = i + 1; k < Lpnct; k++)
                                {
                                    if (ActEditData_Sub[k].ActComment.bMukou)
                                    {
                                        if (ActEditData_Sub[k].ActDataEmt[j].sActComd == (short)CCommDef.ACT_COMD.CMD_ORSTR_D
                                            || ActEditData_Sub[k].ActDataEmt[j].sActComd == (short)CCommDef.ACT_COMD.CMD_ORSTR_I)
                                        {
                                            System.Windows.Forms.MessageBox.Show((k + 1).ToString() + "行目でOR 設定が無効になっています。",
                                                "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                            ret = 3;
                                            break;
                                        }
                                    }
                                    if (ActEditData_Sub[k].ActDataEmt[j].sActComd == (short)CCommDef.ACT_COMD.CMD_ORSTR_D)
                                    {
                                        forr = false;
                                        fchk = true;
                                        if (ActEditData_Sub[k].ActDataEmt[j + 1].iActImage != 0)
                                        {
                                            System.Windows.Forms.MessageBox.Show((k + 1).ToString() + "行目のOR 設定の次に不要な設定があります。",
                                                "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                            ret = 3;
                                        }
                                        break;
                                    }
                                    else if (ActEditData_Sub[k].ActDataEmt[j].sActComd != (short)CCommDef.ACT_COMD.CMD_ORSTR_I)
                                    {
                                        System.Windows.Forms.MessageBox.Show((k + 1).ToString() + "行目のOR 設定が、途中で終わっています。",
                                            "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        ret = 3;
                                        break;
                                    }
                                    if (ActEditData_Sub[k].ActDataEmt[j + 1].iActImage != 0)
                                    {
                                        System.Windows.Forms.MessageBox.Show((k + 1).ToString() + "行目のOR 設定の次に不要な設定があります。",
                                            "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        ret = 3;
                                        break;
                                    }
                                }
                            }
                        }
                        // Leaves the column loop at an error or once a chain started in this row
                        // has closed.
                        if (ret != 0 || fchk) break;
                    }
                    if (ret != 0) break;
                    // With the row loop's increment, checking resumes at the row below the chain's
                    // end.
                    if (fchk) i = k;
                }
            }
            return ret;
        }
        /// <summary>
        /// Returns 3 with a message when an active row holds CMD_CTRLBLOCK in any column other than
        /// 1; only the first such row is reported.
        /// </summary>
        private Int32 CtrlBlockPosCheck()
        {
            Int32 ret, i, j;
            Int32 icolqty = 20;
            Int32 Lpnct = 100;
            ret = 0;
            for (i = 0; i < Lpnct; i++)
            {
                if (!ActEditData_Sub[i].ActComment.bMukou)
                {
                    for (j = 1; j < icolqty; j++)
                    {
                        if (ActEditData_Sub[i].ActDataEmt[j].sActComd == (short)CCommDef.ACT_COMD.CMD_CTRLBLOCK)
                        {
                            if (j != 1)
                            {
                                System.Windows.Forms.MessageBox.Show((i + 1).ToString() + "行目の制御ブロックは１列目に移動してください。", 
                                    "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                ret = 3;
                                break;
                            }
                        }
                    }
                    if (ret != 0) break;
                }
            }
            return ret;
        }
        /// <summary>
        /// For each active row, every CMD_ADD, CMD_SUB, CMD_MUL or CMD_DIV at column j needs number
        /// elements at j-1 and j+1 (see JudNmberEmt), and the element two columns to its right must
        /// be CMD_LINKHORI or a comparison. Example: an ADD at column 5 needs number elements at 4
        /// and 6 and an accepted command at 7. Returns 3 at the first failure.
        /// </summary>
        private Int32 ArthOpeCheck()
        {
            Int32 ret, i, j;
            Int32 icolqty = 20;
            Int32 Lpnct = 100;
            Int32 row = 0;
            ret = 0;
            for (i = 0; i < Lpnct; i++)
            {
                if (ActEditData_Sub[i].ActComment.bMukou) continue;

                bool chkUD = false;
                Int32 chkUDcol = 1;

                for (j = 1; j < icolqty; j++)
                {
                    if (ActEditData_Sub[i].ActDataEmt[j].sActComd == (short)CCommDef.ACT_COMD.CMD_ADD
                            || ActEditData_Sub[i].ActDataEmt[j].sActComd == (short)CCommDef.ACT_COMD.CMD_SUB
                            || ActEditData_Sub[i].ActDataEmt[j].sActComd == (short)CCommDef.ACT_COMD.CMD_MUL
                            || ActEditData_Sub[i].ActDataEmt[j].sActComd == (short)CCommDef.ACT_COMD.CMD_DIV)
                    {
                        // Remembers the column of the latest operator so the else branch can test
                        // the element two places to its right.
                        chkUD = true;
                        chkUDcol = j;
                        // JudNmberEmt returns 3 on failure; the break keeps that value as this
                        // method's result.
                        ret = JudNmberEmt(i, j);
                        if (ret != 0)
                        {
                            row = i + 1;
                            System.Windows.Forms.MessageBox.Show(row.ToString() + "行目の四則演算の対象が、数値要素ではありません。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                        }
                    }
                    else
                    {
                        if (chkUD && (j - chkUDcol) == 2)
                        {
                            if (ActEditData_Sub[i].ActDataEmt[j].sActComd == (short)CCommDef.ACT_COMD.CMD_LINKHORI
                                || ActEditData_Sub[i].ActDataEmt[j].sActComd == (short)CCommDef.ACT_COMD.CMD_LESS
                                || ActEditData_Sub[i].ActDataEmt[j].sActComd == (short)CCommDef.ACT_COMD.CMD_LESS_EQ
                                || ActEditData_Sub[i].ActDataEmt[j].sActComd == (short)CCommDef.ACT_COMD.CMD_GRT_EQ
                                || ActEditData_Sub[i].ActDataEmt[j].sActComd == (short)CCommDef.ACT_COMD.CMD_EQ
                                || ActEditData_Sub[i].ActDataEmt[j].sActComd == (short)CCommDef.ACT_COMD.CMD_GRT)
                            {
                            }
                            else
                            {
                                row = i + 1;
                                System.Windows.Forms.MessageBox.Show(row.ToString() + "行目の四則演算の後は、「次へ」または比較演算としてください。", 
                                    "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                ret = 3;
                                break;
                            }
                        }
                    }
                }
                if (ret != 0) break;
            }
            return ret;
        }
        /// <summary>
        /// Same scheme as ArthOpeCheck for CMD_LESS, CMD_LESS_EQ, CMD_GRT_EQ, CMD_GRT and CMD_EQ:
        /// both neighbours must be number elements, and two columns to the right only a link, an
        /// AND/OR chain command, CMD_NOT or CMD_RSE is accepted. Returns 3 at the first failure.
        /// </summary>
        private Int32 CmpOpeCheck()
        {
            Int32 ret, i, j;
            Int32 icolqty = 20;
            Int32 Lpnct = 100;
            Int32 row = 0;
            ret = 0;
            for (i = 0; i < Lpnct; i++)
            {
                if (ActEditData_Sub[i].ActComment.bMukou) continue;

                bool chkUD = false;
                Int32 chkUDcol = 1;

                for (j = 1; j < icolqty; j++)
                {
                    if (ActEditData_Sub[i].ActDataEmt[j].sActComd == (short)CCommDef.ACT_COMD.CMD_LESS
                        || ActEditData_Sub[i].ActDataEmt[j].sActComd == (short)CCommDef.ACT_COMD.CMD_LESS_EQ
                        || ActEditData_Sub[i].ActDataEmt[j].sActComd == (short)CCommDef.ACT_COMD.CMD_GRT_EQ
                        || ActEditData_Sub[i].ActDataEmt[j].sActComd == (short)CCommDef.ACT_COMD.CMD_GRT
                        || ActEditData_Sub[i].ActDataEmt[j].sActComd == (short)CCommDef.ACT_COMD.CMD_EQ)
                    {
                        chkUD = true;
                        chkUDcol = j;
                        ret = JudNmberEmt(i, j);
                        if (ret != 0)
                        {
                            row = i + 1;
                            System.Windows.Forms.MessageBox.Show(row.ToString() + "行目の比較演算の対象が、数値要素ではありません。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                        }
                    }
                    else
                    {
                        if (chkUD && (j - chkUDcol) == 2)
                        {
                            if (ActEditData_Sub[i].ActDataEmt[j].sActComd == (short)CCommDef.ACT_COMD.CMD_LINKHORI
                                || ActEditData_Sub[i].ActDataEmt[j].sActComd == (short)CCommDef.ACT_COMD.CMD_ANDSTR
                                || ActEditData_Sub[i].ActDataEmt[j].sActComd == (short)CCommDef.ACT_COMD.CMD_ANDSTR_I
                                || ActEditData_Sub[i].ActDataEmt[j].sActComd == (short)CCommDef.ACT_COMD.CMD_ANDSTR_D
                                || ActEditData_Sub[i].ActDataEmt[j].sActComd == (short)CCommDef.ACT_COMD.CMD_ORSTR
                                || ActEditData_Sub[i].ActDataEmt[j].sActComd == (short)CCommDef.ACT_COMD.CMD_ORSTR_I
                                || ActEditData_Sub[i].ActDataEmt[j].sActComd == (short)CCommDef.ACT_COMD.CMD_ORSTR_D
                                || ActEditData_Sub[i].ActDataEmt[j].sActComd == (short)CCommDef.ACT_COMD.CMD_NOT
                                || ActEditData_Sub[i].ActDataEmt[j].sActComd == (short)CCommDef.ACT_COMD.CMD_RSE)
                            {
                            }
                            else
                            {
                                row = i + 1;
                                System.Windows.Forms.MessageBox.Show(row.ToString() + "行目の比較演算の後は、「次へ」「NOT」「立ち上がり微分」または「AND」「OR」としてください。", 
                                    "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                ret = 3;
                                break;
                            }
                        }
                    }
                }
                if (ret != 0) break;
            }
            return ret;
        }
        /// <summary>
        /// Returns 0 when the elements just left and just right of column icol in row irow are each
        /// CMD_IMDVAL, CMD_DATAIN or CMD_DATAOUT, otherwise 3. The right side is tested only when
        /// the left side passed.
        /// </summary>
        private Int32 JudNmberEmt(Int32 irow, Int32 icol)
        {
            Int32 ret = 0;
            if (ActEditData_Sub[irow].ActDataEmt[icol-1].sActComd != (short)CCommDef.ACT_COMD.CMD_IMDVAL
                && ActEditData_Sub[irow].ActDataEmt[icol-1].sActComd != (short)CCommDef.ACT_COMD.CMD_DATAIN
                && ActEditData_Sub[irow].ActDataEmt[icol-1].sActComd != (short)CCommDef.ACT_COMD.CMD_DATAOUT) ret = 3;
            if (ret == 0 && ActEditData_Sub[irow].ActDataEmt[icol+1].sActComd != (short)CCommDef.ACT_COMD.CMD_IMDVAL
                && ActEditData_Sub[irow].ActDataEmt[icol+1].sActComd != (short)CCommDef.ACT_COMD.CMD_DATAIN
                && ActEditData_Sub[irow].ActDataEmt[icol+1].sActComd != (short)CCommDef.ACT_COMD.CMD_DATAOUT) ret = 3;
            return ret;
        }
        /// <summary>
        /// Keeps the shared objects, builds the designer controls, then allocates the edit, undo
        /// and copy buffers at 100 rows by 20 elements with 15 ints each. Selections start at -1 so
        /// buttons that need a cell report an error until the grid is clicked.
        /// </summary>
        public Mogi_ActDefForm(Mogi_ListForm mogilist, CActPaint actpaint, CComFunc comfunc,CAutoSim autosim)
        {
            Mogi_LstDef = mogilist;
            ActPaint_MogiDef = actpaint;
            ComFuncActDef = comfunc;
            AutoSimDef = autosim;
            InitializeComponent();

            // 編集用バッファ　メモリ確保
            ActEditData_Sub = new ACT_DATA[100];  // 行数
            Int32 icolqty = 20;  // 列数
            Int32 i, j;
            // ACT_DATA elements can be written as soon as the array exists, but their array fields
            // are null until allocated here; every later copy fills these arrays with Array.Copy
            // instead of replacing them.
            for (i = 0; i < 100; i++)
            {
                ActEditData_Sub[i].ActDataEmt = new ACT_DATA_EMT[icolqty];
                for (j = 0; j < icolqty; j++)
                {
                    ActEditData_Sub[i].ActDataEmt[j].iActOpeData = new Int32[15];
                }
            }
            ActEditBuffSubClear();
            // 編集バックアップ用バッファ　メモリ確保
            ActEditData_Save = new ACT_DATA[100];  // 行数
            for (i = 0; i < 100; i++)
            {
                ActEditData_Save[i].ActDataEmt = new ACT_DATA_EMT[icolqty];
                for (j = 0; j < icolqty; j++)
                {
                    ActEditData_Save[i].ActDataEmt[j].iActOpeData = new Int32[15];
                }
            }
            // コピー用バッファ　メモリ確保
            ActCopyData = new ACT_DATA[100];  // 行数
            for (i = 0; i < 100; i++)
            {
                ActCopyData[i].ActDataEmt = new ACT_DATA_EMT[icolqty];
                for (j = 0; j < icolqty; j++)
                {
                    ActCopyData[i].ActDataEmt[j].iActOpeData = new Int32[15];
                }
            }

            // -1 marks no selection; EraseButton_Click, the double-click handler and the range
            // helpers test for it before indexing.
            iSelCol = -1;
            iSelRow = -1;
            iSelCol2 = -1;
            iSelRow2 = -1;
            iSrCol = 0;
            iSrRow = 0;
            iSvCol = 0;
            iSvRow = 0;
            bErase=false;
            // Undo and paste stay disabled until a bulk operation or a copy has filled their
            // buffer.
            UnDoButton.Enabled = false;
            bEditAct = false;
            bColRowSelectDsp=false;
            iCopyColQty=0;
            iCopyRowQty=0;
            Harituke_Button.Enabled=false;
            bSrchForm = false;
            bSrchMode = false;
            bActPaletDsp = false;
            bComInDsp = false;
            bSizeAlone = false;
            bEditCmdFormsDsp = false;

            // In run mode 0 the window title is replaced.
            if (CDataBase.iRunModeFlg == 0)
            {
                this.Text = "動作設定";
            }

        }
        /// <summary>
        /// Resets every element of the working buffer to empty, keeping the allocated iActOpeData
        /// arrays and clearing them in place; dtStartTime is set to today's date.
        /// </summary>
        private void ActEditBuffSubClear()
        {
            // 編集用バッファのクリア
            const Int32 icolqty = 20;
            int i, j;
            for (i = 0; i < 100; i++)
            {
                ActEditData_Sub[i].ActComment.iRow = 0;
                ActEditData_Sub[i].ActComment.strComme = "";
                ActEditData_Sub[i].ActComment.bMukou = false;
                for (j = 0; j < icolqty; j++)
                {
                    ActEditData_Sub[i].ActDataEmt[j].iCol = 0;
                    ActEditData_Sub[i].ActDataEmt[j].iRow = 0;
                    ActEditData_Sub[i].ActDataEmt[j].iActImage = 0;
                    ActEditData_Sub[i].ActDataEmt[j].sKind = 0;
                    ActEditData_Sub[i].ActDataEmt[j].sActComd = 0;
                    Array.Clear(ActEditData_Sub[i].ActDataEmt[j].iActOpeData, 0, 15);
                    ActEditData_Sub[i].ActDataEmt[j].iUseMacroNmb = 0;
                    ActEditData_Sub[i].ActDataEmt[j].iMacroLinkDev = 0;
                    ActEditData_Sub[i].ActDataEmt[j].dtStartTime = DateTime.Today;
                    ActEditData_Sub[i].ActDataEmt[j].dConstA = 0;
                    ActEditData_Sub[i].ActDataEmt[j].dConstB = 0;
                    ActEditData_Sub[i].ActDataEmt[j].dConstA1 = 0;
                    ActEditData_Sub[i].ActDataEmt[j].dConstB1 = 0;
                }
            }
        }
        /// <summary>
        /// Copies all 100 rows field by field from SourActData into DesActData. The destination's
        /// element and parameter arrays are reused and filled with Array.Copy, so after the copy
        /// the two buffers hold separate arrays and editing one leaves the other unchanged. Both
        /// must already be allocated at full size.
        /// </summary>
        void ActDataCopy(ref ACT_DATA [] DesActData, ref ACT_DATA [] SourActData)
        {
            Int32 icolqty = 20;
            Int32 irowqty = 100;
            Int32 i, j;
            for (i = 0; i < irowqty; i++)
            {
                DesActData[i].ActComment.iRow = SourActData[i].ActComment.iRow;
                DesActData[i].ActComment.strComme = SourActData[i].ActComment.strComme;
                DesActData[i].ActComment.bMukou = SourActData[i].ActComment.bMukou;
                for (j = 0; j < icolqty; j++)
                {
                    DesActData[i].ActDataEmt[j].iCol = SourActData[i].ActDataEmt[j].iCol;
                    DesActData[i].ActDataEmt[j].iRow = SourActData[i].ActDataEmt[j].iRow;
                    DesActData[i].ActDataEmt[j].iActImage = SourActData[i].ActDataEmt[j].iActImage;
                    DesActData[i].ActDataEmt[j].sKind = SourActData[i].ActDataEmt[j].sKind;
                    DesActData[i].ActDataEmt[j].sActComd = SourActData[i].ActDataEmt[j].sActComd;
                    Array.Copy(SourActData[i].ActDataEmt[j].iActOpeData, DesActData[i].ActDataEmt[j].iActOpeData, 15);
                    DesActData[i].ActDataEmt[j].iUseMacroNmb = SourActData[i].ActDataEmt[j].iUseMacroNmb;
                    DesActData[i].ActDataEmt[j].iMacroLinkDev = SourActData[i].ActDataEmt[j].iMacroLinkDev;
                    DesActData[i].ActDataEmt[j].dtStartTime = SourActData[i].ActDataEmt[j].dtStartTime;
                    DesActData[i].ActDataEmt[j].tSpanPass = SourActData[i].ActDataEmt[j].tSpanPass;
                    DesActData[i].ActDataEmt[j].dConstA = SourActData[i].ActDataEmt[j].dConstA;
                    DesActData[i].ActDataEmt[j].dConstB = SourActData[i].ActDataEmt[j].dConstB;
                    DesActData[i].ActDataEmt[j].dConstA1 = SourActData[i].ActDataEmt[j].dConstA1;
                    DesActData[i].ActDataEmt[j].dConstB1 = SourActData[i].ActDataEmt[j].dConstB1;
                }
            }
        }

        /// <summary>
        /// Sizes the picture box to the whole grid: a 50 margin, the 150 comment column, ten 150
        /// element columns and nine 50 link columns give 2150 wide, and a 25 margin plus 100 rows
        /// of 85 gives 8525 high; the panel's AutoScroll supplies the scroll bars.
        /// </summary>
        private void Mogi_ActDefForm_Load(object sender, EventArgs e)
        {
            iActViewYoko = 2150;
            iActViewTate = 8525;
            Mogi_ActPictureBox.Top = 0;
            Mogi_ActPictureBox.Left = 0;
            Mogi_ActPictureBox.Width = iActViewYoko;
            Mogi_ActPictureBox.Height = iActViewTate;
            Harituke_Button.Enabled = false;
            bSrchForm = false;
            iSrCol = 0;
            iSrRow = 0;
            iSvCol = 0;
            iSvRow = 0;
        }
        /// <summary>
        /// The simulator display is paused while the grid paints. Restarting DspDelayTimer on each
        /// paint means its tick, which redraws the selection and resumes the simulator, runs only
        /// 10 ms after the last paint of a burst.
        /// </summary>
        private void Mogi_ActPictureBox_Paint(object sender, PaintEventArgs e)
        {
            AutoSimDef.MogiActDspPause();

            ActPaint_MogiDef.ActViewPaintExe(e, 'A',iMyMainSub);

            // Disabling then enabling restarts the interval from zero.
            DspDelayTimer.Enabled = false;
            DspDelayTimer.Enabled = true;
        }
        /// <summary>
        /// Single-shot: turns itself off, then forces one synchronous repaint of the grid.
        /// </summary>
        private void PaintDelayTimer_Tick(object sender, EventArgs e)
        {
            PaintDelayTimer.Enabled = false;
            Mogi_ActPictureBox.Refresh();
        }

        /// <summary>
        /// Debounced refresh: each call restarts the 10 ms PaintDelayTimer, so several edits in
        /// quick succession lead to one Refresh.
        /// </summary>
        public void RefreshTimerOn()
        {
            PaintDelayTimer.Enabled = false;
            PaintDelayTimer.Enabled = true;
        }
        /// <summary>
        /// Lets the simulator draw its current state straight onto the grid without a full repaint.
        /// </summary>
        public void SimActionDsp()
        {
            Graphics gMog = Mogi_ActPictureBox.CreateGraphics();
            ActPaint_MogiDef.SimActionPaintExe(gMog);
        }
        /// <summary>
        /// Draws the header strip: a horizontal gradient from dark to the control colour and back,
        /// and a bold title at x = Width/2 − 42, y = 6 (for the designer width 428, x = 172). It
        /// draws through CreateGraphics, so it must be redone after every Paint of the strip.
        /// </summary>
        public void ActDef_DspInit(Int32 iEditNmb, Int32 iNmb)
        {
            iEditScrNmb = iEditNmb;
            iFormNmb = iNmb;
            Color nColor = SystemColors.Control;
            Int32 sx;

            Graphics gMog = Dousa_PictureBox.CreateGraphics();
            LinearGradientBrush brs = new LinearGradientBrush(gMog.VisibleClipBounds,
                                                Color.White, Color.White,
                                                LinearGradientMode.Horizontal);
            ColorBlend cb = new ColorBlend();
            cb.Positions = new float[] { 0.0f, 0.5f, 1.0f };
            cb.Colors = new Color[] {SystemColors.ControlDarkDark, 
                                                      nColor,
                                                           SystemColors.ControlDarkDark};
            brs.InterpolationColors = cb;
            gMog.FillRectangle(brs, gMog.VisibleClipBounds);

            sx = (Dousa_PictureBox.Width/2) - 42;
            Font fontM = new Font("MS UI Gothic", 14,FontStyle.Bold);
            gMog.DrawString("動作設定", fontM, Brushes.Gray, (float)sx, 6);
            brs.Dispose();
            gMog.Dispose();
            fontM.Dispose();
        }
        /// <summary>
        /// The strip's own painting covers the custom drawing; DspInitTimer draws it again 10 ms
        /// later, after painting has finished.
        /// </summary>
        private void Dousa_PictureBox_Paint(object sender, PaintEventArgs e)
        {
            DspInitTimer.Enabled = true;
        }
        private void DspInitTimer_Tick(object sender, EventArgs e)
        {
            DspInitTimer.Enabled = false;
            ActDef_DspInit(iEditScrNmb,iFormNmb);
        }
        /// <summary>
        /// Entry point used to open a definition: loads entry iFilePt into the working buffer,
        /// draws every cell, queues a refresh and fills the name and explanation boxes. All editing
        /// methods work on ActEditData_Sub, so this must run first.
        /// </summary>
        public void ActEdit_Dsp(Int32 iFilePt, Int32 iMainSub)
        {
            iMySimFilePt = iFilePt;
            iMyMainSub = iMainSub;
            ActDataLoadCopy();
            Graphics gMog = Mogi_ActPictureBox.CreateGraphics();
            ActPaint_MogiDef.MogiActViewPaint(gMog, iActViewYoko, iActViewTate, ActEditData_Sub, iMyMainSub);
            RefreshTimerOn();
            Mogi_NameTextBox.Text = strSim_Name_Sub; 
            ExplanTextBox.Text = strSim_Explant_Sub; 
        }
        /// <summary>
        /// Copies the name, explanation and every row of ActDataSim[iMySimFilePt] into the working
        /// buffer; element parameters go through Array.Copy into the buffer's own arrays.
        /// </summary>
        private void ActDataLoadCopy()
        {
            Int32 icolqty = 20;
            Int32 irowqty = 100;
            Int32 ib;
            Int32 i, j;
            ib = iMySimFilePt;
            strSim_Name_Sub = Mogi_LstDef.ActDataSim[ib].strSim_Name;
            strSim_Explant_Sub = Mogi_LstDef.ActDataSim[ib].strSim_Explant;
            for (i = 0; i < irowqty; i++)
            {
                ActEditData_Sub[i].ActComment.iRow = Mogi_LstDef.ActDataSim[ib].ActDataLine[i].ActComment.iRow;
                ActEditData_Sub[i].ActComment.strComme = Mogi_LstDef.ActDataSim[ib].ActDataLine[i].ActComment.strComme;
                ActEditData_Sub[i].ActComment.bMukou = Mogi_LstDef.ActDataSim[ib].ActDataLine[i].ActComment.bMukou;
                for (j = 0; j < icolqty; j++)
                {
                    ActEditData_Sub[i].ActDataEmt[j].iCol = Mogi_LstDef.ActDataSim[ib].ActDataLine[i].ActDataEmt[j].iCol;
                    ActEditData_Sub[i].ActDataEmt[j].iRow = Mogi_LstDef.ActDataSim[ib].ActDataLine[i].ActDataEmt[j].iRow;
                    ActEditData_Sub[i].ActDataEmt[j].iActImage = Mogi_LstDef.ActDataSim[ib].ActDataLine[i].ActDataEmt[j].iActImage;
                    ActEditData_Sub[i].ActDataEmt[j].sKind = Mogi_LstDef.ActDataSim[ib].ActDataLine[i].ActDataEmt[j].sKind;
                    ActEditData_Sub[i].ActDataEmt[j].sActComd = Mogi_LstDef.ActDataSim[ib].ActDataLine[i].ActDataEmt[j].sActComd;
                    ActEditData_Sub[i].ActDataEmt[j].iUseMacroNmb = Mogi_LstDef.ActDataSim[ib].ActDataLine[i].ActDataEmt[j].iUseMacroNmb;
                    ActEditData_Sub[i].ActDataEmt[j].iMacroLinkDev = Mogi_LstDef.ActDataSim[ib].ActDataLine[i].ActDataEmt[j].iMacroLinkDev;
                    Array.Copy(Mogi_LstDef.ActDataSim[ib].ActDataLine[i].ActDataEmt[j].iActOpeData, ActEditData_Sub[i].ActDataEmt[j].iActOpeData, 15);
                    ActEditData_Sub[i].ActDataEmt[j].dConstA = Mogi_LstDef.ActDataSim[ib].ActDataLine[i].ActDataEmt[j].dConstA;
                    ActEditData_Sub[i].ActDataEmt[j].dConstB = Mogi_LstDef.ActDataSim[ib].ActDataLine[i].ActDataEmt[j].dConstB;
                }
            }
        }
        /// <summary>
        /// Reverse of ActDataLoadCopy: writes the name, explanation and all rows back into
        /// ActDataSim[iMySimFilePt] of the list form. Called only from SaveButton_Click after every
        /// check has passed.
        /// </summary>
        private void ActDataSaveCopy()
        {
            Int32 icolqty = 20;
            Int32 irowqty = 100;
            Int32 ib;
            Int32 i, j;
            ib = iMySimFilePt;
            Mogi_LstDef.ActDataSim[ib].strSim_Name = strSim_Name_Sub;
            Mogi_LstDef.ActDataSim[ib].strSim_Explant = strSim_Explant_Sub;
            for (i = 0; i < irowqty; i++)
            {
                Mogi_LstDef.ActDataSim[ib].ActDataLine[i].ActComment.iRow = ActEditData_Sub[i].ActComment.iRow;
                Mogi_LstDef.ActDataSim[ib].ActDataLine[i].ActComment.strComme = ActEditData_Sub[i].ActComment.strComme;
                Mogi_LstDef.ActDataSim[ib].ActDataLine[i].ActComment.bMukou = ActEditData_Sub[i].ActComment.bMukou;
                for (j = 0; j < icolqty; j++)
                {
                    Mogi_LstDef.ActDataSim[ib].ActDataLine[i].ActDataEmt[j].iCol = ActEditData_Sub[i].ActDataEmt[j].iCol;
                    Mogi_LstDef.ActDataSim[ib].ActDataLine[i].ActDataEmt[j].iRow = ActEditData_Sub[i].ActDataEmt[j].iRow;
                    Mogi_LstDef.ActDataSim[ib].ActDataLine[i].ActDataEmt[j].iActImage = ActEditData_Sub[i].ActDataEmt[j].iActImage;
                    Mogi_LstDef.ActDataSim[ib].ActDataLine[i].ActDataEmt[j].sKind = ActEditData_Sub[i].ActDataEmt[j].sKind;
                    Mogi_LstDef.ActDataSim[ib].ActDataLine[i].ActDataEmt[j].sActComd = ActEditData_Sub[i].ActDataEmt[j].sActComd;
                    Array.Copy(ActEditData_Sub[i].ActDataEmt[j].iActOpeData, Mogi_LstDef.ActDataSim[ib].ActDataLine[i].ActDataEmt[j].iActOpeData, 15);
                    Mogi_LstDef.ActDataSim[ib].ActDataLine[i].ActDataEmt[j].iUseMacroNmb = ActEditData_Sub[i].ActDataEmt[j].iUseMacroNmb;
                    Mogi_LstDef.ActDataSim[ib].ActDataLine[i].ActDataEmt[j].iMacroLinkDev = ActEditData_Sub[i].ActDataEmt[j].iMacroLinkDev;
                    Mogi_LstDef.ActDataSim[ib].ActDataLine[i].ActDataEmt[j].dConstA = ActEditData_Sub[i].ActDataEmt[j].dConstA;
                    Mogi_LstDef.ActDataSim[ib].ActDataLine[i].ActDataEmt[j].dConstB = ActEditData_Sub[i].ActDataEmt[j].dConstB;
                }
            }
        }
        /// <summary>
        /// Hit-tests the click against the grid layout set in Mogi_ActDefForm_Load and updates the
        /// selection. Without Shift the click sets the first corner and collapses the second onto
        /// it; with Shift it moves only the second corner, unless the first corner is in column 0.
        /// A click on the small box inside a comment cell toggles that row's bMukou flag instead of
        /// selecting.
        /// </summary>
        private void Mogi_ActPictureBox_Click(object sender, EventArgs e)
        {
            Mogi_LstDef.OtherEditInputFormClose(iMyMainSub);

            ActPaint_MogiDef.PaintBufComSide('A', iMyMainSub);   // 比較入出力表示領域クリア
            Int32 i, j, row, col;
            row = 0; col = 0;
            Int32 x1, y1, x2, y2;
            x1 = y1 = x2 = y2 = 0;
            bool fcel, fshift;
            // Shift extends the range, except from a comment cell (iSelCol 0), where no range is
            // built.
            if ((ModifierKeys & Keys.Shift) == Keys.Shift) fshift = true;
            else fshift = false;
            if (iSelCol == 0) fshift = false;
            // Removes the old highlight over the whole current range before the selection changes.
            MultiCursorPaint('W');
            bool fchbox = false;
            bEditAct = true;
            fcel = false;

            // Cursor.Position is in screen coordinates; converting gives the point inside the
            // scrolled picture box, which matches the cell pixel grid.
            ptPoint = Mogi_ActPictureBox.PointToClient(Cursor.Position);

            // Rows start at y = 25 in steps of 85; across a row come the comment cell (x 50–200),
            // nine pairs of element (150) and link (50) cells, then the last element cell.
            // Example: point (420, 130) lands in row 1 (y 110–195) and column 3 (x 400–550).
            // Bounds are strict, so a click exactly on a border hits nothing.
            iCelX1 = 50;
            iCelY1 = 25;
            for (i = 0; i < 100; i++)
            {
                col = 0;
                iCelX2 = iCelX1 + 150;
                iCelY2 = iCelY1 + 85;
                if (ptPoint.X > iCelX1 && ptPoint.X < iCelX2 && ptPoint.Y > iCelY1 && ptPoint.Y < iCelY2)
                {       // コメント列のクリック
                    iSelectCellKind = 0;
                    iSelCol = col;
                    iSelRow = i;
                    fcel = true;
                    x1 = iCelX1 + 10;
                    y1 = iCelY1 + 65;
                    x2 = x1 + 15;
                    y2 = y1 + 15;
                    // Box inside the comment cell, 15 × 15 at offset (10, 65): for row 0 it spans
                    // x 60–75, y 90–105. Hitting it does not select the cell and clears the second
                    // corner.
                    if (ptPoint.X > x1 && ptPoint.X < x2 && ptPoint.Y > y1 && ptPoint.Y < y2)
                    {
                        fchbox = true;
                        fcel = false;
                        iSelCol2 = -1;
                        iSelRow2 = -1;
                    }
                    break;
                }
                iCelX1 += 150;
                // Inside the loop columns alternate element (odd) and link (even), covering 1 to
                // 18.
                col = 1;
                for (j = 0; j < 9; j++)
                {
                    iCelX2 = iCelX1 + 150;
                    iCelY2 = iCelY1 + 85;
                    if (ptPoint.X > iCelX1 && ptPoint.X < iCelX2 && ptPoint.Y > iCelY1 && ptPoint.Y < iCelY2)
                    {       // 入出力列のクリック
                        if (!fshift)
                        {
                            iSelectCellKind = 1;
                            iSelCol = col;
                            iSelRow = i;
                        }
                        else
                        {
                            iSelCol2 = col;
                            iSelRow2 = i;
                        }
                        fcel = true;
                        break;
                    }
                    iCelX1 += 150;
                    // Link cells are 50 pixels wide.
                    iCelX2 = iCelX1 + 50;    // 縦リンク列
                    col++;
                    if (ptPoint.X > iCelX1 && ptPoint.X < iCelX2 && ptPoint.Y > iCelY1 && ptPoint.Y < iCelY2)
                    {       // リンク列のクリック
                        if (!fshift)
                        {
                            iSelectCellKind = 2;
                            iSelCol = col;
                            iSelRow = i;
                        }
                        else
                        {
                            iSelCol2 = col;
                            iSelRow2 = i;
                        }
                        fcel = true;
                        break;
                    }
                    iCelX1 += 50;
                    col++;
                }
                if (fcel) break;
                // Column 19 is the final element cell after the nine pairs.
                iCelX2 = iCelX1 + 150;
                iCelY2 = iCelY1 + 85;
                if (ptPoint.X > iCelX1 && ptPoint.X < iCelX2 && ptPoint.Y > iCelY1 && ptPoint.Y < iCelY2)
                {       // 入出力列のクリック
                    if (!fshift)
                    {
                        iSelectCellKind = 1;
                        iSelCol = col;
                        iSelRow = i;
                    }
                    else
                    {
                        iSelCol2 = col;
                        iSelRow2 = i;
                    }
                    fcel = true;
                    break;
                }
                iCelY1 += 85;
                iCelX1 = 50;
            }
            if (fcel)
            {
                if (!fshift)
                {
                    // Single-cell selection: both corners equal, and the cursor is drawn on the
                    // rectangle left in iCelX1 to iCelY2.
                    iSelCol2 = iSelCol;
                    iSelRow2 = iSelRow;
                    Graphics gMog = Mogi_ActPictureBox.CreateGraphics();
                    ActPaint_MogiDef.CursorPaint(gMog, iCelX1, iCelY1, iCelX2, iCelY2);
                }
                else
                {
                    if (iSelCol == 0)
                    {
                        iSelCol2 = iSelCol;
                        iSelRow2 = iSelRow;
                    }
                    MultiCursorPaint('L');
                }
                // A remembered search hit inside the new selection is reset to (0, 0), so the next
                // search step starts from the top of the sheet.
                if ((iSelCol == iSrCol && iSelRow == iSrRow) || (iSelCol2 == iSrCol && iSelRow2 == iSrRow))
                {       // 検索メモリがこのセル含め、範囲セル選択中はクリア
                    iSrCol = 0;
                    iSrRow = 0;
                }
            }

            if (fchbox)
            {       // コメントチェックボックスのクリック
                // Toggles the row's bMukou flag; every check in JudEditActErr skips rows where it
                // is set.
                if (ActEditData_Sub[iSelRow].ActComment.bMukou)
                    ActEditData_Sub[iSelRow].ActComment.bMukou = false;
                else ActEditData_Sub[iSelRow].ActComment.bMukou = true;
                ActPaint_MogiDef.CheckBoxChengDsp(x1, y1, x2, y2, 
                    ActEditData_Sub[iSelRow].ActComment.bMukou, 'A', iMyMainSub);
                RefreshTimerOn();
            }
            return;
        }


        /// <summary>
        /// Draws the cursor in mode cMode on every cell between the two selection corners, whatever
        /// their order, using GetCellPicel for each cell's pixel rectangle. Callers use 'W' before
        /// the selection changes and 'L' after. Does nothing while either corner is -1.
        /// </summary>
        private void MultiCursorPaint(char cMode)
        {
            if (iSelCol < 0 || iSelCol2 < 0 || iSelRow < 0 || iSelRow2 < 0) return;
            Int32 i, j;
            Int32 x1, x2, y1, y2;
            Int32 sx1, sx2, sy1, sy2;
            if (iSelCol <= iSelCol2)
            {
                x1 = iSelCol;
                x2 = iSelCol2;
            }
            else
            {
                x1 = iSelCol2;
                x2 = iSelCol;
            }
            if (iSelRow <= iSelRow2)
            {
                y1 = iSelRow;
                y2 = iSelRow2;
            }
            else
            {
                y1 = iSelRow2;
                y2 = iSelRow;
            }
            for (j = y1; j <= y2; j++)
            {
                for (i = x1; i <= x2; i++)
                {
                    ComFuncActDef.GetCellPicel(out sx1, out sy1, out sx2, out sy2, i, j);
                    Graphics gMog = Mogi_ActPictureBox.CreateGraphics();
                    ActPaint_MogiDef.CursorPaintWithOutDel(gMog, sx1, sy1, sx2, sy2, cMode);
                }
            }
        }
        /// <summary>
        /// A right-click opens the form that suits the last left-clicked cell: the palette for
        /// element or link cells, the comment form for column 0. Any palette or comment form
        /// already open is closed first, so only one is shown at a time.
        /// </summary>
        private void Mogi_ActPictureBox_MouseClick(object sender, MouseEventArgs e)
        {
           
            if (e.Button != MouseButtons.Right) return;

            if (bActPaletDsp)
            {
                ActPaletDef.Close();
                bActPaletDsp = false;
            }
            if (bComInDsp)
            {
                CommentMogi.Close();
                bComInDsp = false;
            }
            // PopUpWindPos fills iXw and iYw for the popup from the mouse position, the offsets,
            // the popup size (600 × 450) and the screen size.
            POPUP_POS stPpos = new POPUP_POS();
            stPpos.iXw = 0;
            stPpos.iYw = 0;
            stPpos.iXms = Cursor.Position.X;
            stPpos.iYms = Cursor.Position.Y;
            stPpos.iXoff = -20;
            stPpos.iYoff = 65;
            stPpos.iWw = 600;
            stPpos.iHw = 450;
            stPpos.iWs = System.Windows.Forms.Screen.GetBounds(this).Width;
            stPpos.iHs = System.Windows.Forms.Screen.GetBounds(this).Height;
            ComFuncActDef.PopUpWindPos(ref stPpos);

            if (iSelectCellKind == 1){
                ActPaletDef = new ActPaletteForm(this, ComFuncActDef,
                    ActPaint_MogiDef,AutoSimDef);
                ActPaletDef.Location = new Point(stPpos.iXw, stPpos.iYw);
                ActPaletDef.Show();
                // The palette receives the selected column; link cells use ActPalette_LinkInitDsp
                // instead.
                ActPaletDef.ActPalette_InitDsp(iSelCol);
                bActPaletDsp = true;
            }
            else if (iSelectCellKind == 2){
                ActPaletDef = new ActPaletteForm(this, ComFuncActDef, 
                    ActPaint_MogiDef, AutoSimDef);
                ActPaletDef.Location = new Point(stPpos.iXw, stPpos.iYw);
                ActPaletDef.Show();
                ActPaletDef.ActPalette_LinkInitDsp();
                bActPaletDsp = true;
            }else if (iSelectCellKind == 0 && iSelRow >= 0){
                // The comment form is smaller, so the position is recomputed with its own size and
                // offsets.
                stPpos.iXoff = 20;
                stPpos.iYoff = -150;
                stPpos.iWw = 230;
                stPpos.iHw = 140;
                ComFuncActDef.PopUpWindPos(ref stPpos);
                CommentMogi = new CommentSetForm(this, null);
                CommentMogi.Location = new Point(stPpos.iXw, stPpos.iYw);
                CommentMogi.Show();
                CommentMogi.CommentDsp(ActEditData_Sub[iSelRow].ActComment.strComme);
                bComInDsp = true;
            }
        }
        /// <summary>
        /// Lets the palette report that it closed; clearing the flag stops a later right-click or
        /// form close from calling Close on it again.
        /// </summary>
        public void ActPaletClose()
        {
            bActPaletDsp = false;
        }
        /// <summary>
        /// Same as ActPaletClose for the comment form.
        /// </summary>
        public void ComeInClose()
        {
            bComInDsp = false;
        }

        /// <summary>
        /// Opens the parameter editor that matches the command in the selected element cell. Each
        /// editor receives this form, whose public setters (SetActOpeData, SetOnOffCnd,
        /// TimeValChgSet, PulseChgSet, ChengeActCellDsp and the *ActionSet methods) write into the
        /// selected cell. Link and comment cells open nothing.
        /// </summary>
        private void Mogi_ActPictureBox_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (bEditCmdFormsDsp) return;
            if (iSelRow < 0 || iSelCol < 0) return;

            // Size of the screen holding this form, used to place the editors.
            Int32 scnmx = System.Windows.Forms.Screen.GetBounds(this).Width;
            Int32 scnmy = System.Windows.Forms.Screen.GetBounds(this).Height;
            Int32 x, y;

            POPUP_POS stPpos = new POPUP_POS();
            stPpos.iXw = 0;
            stPpos.iYw = 0;
            // Only the IN and OUT editors use the cursor-based popup position: 300 × 300 with
            // offset (−305, −305).
            if (ActEditData_Sub[iSelRow].ActDataEmt[iSelCol].sActComd == (short)CCommDef.ACT_COMD.CMD_IN
                || ActEditData_Sub[iSelRow].ActDataEmt[iSelCol].sActComd == (short)CCommDef.ACT_COMD.CMD_OUT)
            {
                stPpos.iXms = Cursor.Position.X;
                stPpos.iYms = Cursor.Position.Y;
                stPpos.iXoff = -305;
                stPpos.iYoff = -305;
                stPpos.iWw = 300;
                stPpos.iHw = 300;
                stPpos.iWs = scnmx;
                stPpos.iHs = scnmy;
                ComFuncActDef.PopUpWindPos(ref stPpos);
            }

            if (iSelectCellKind == 1)
            {
                if (ActEditData_Sub[iSelRow].ActDataEmt[iSelCol].sActComd == (short)CCommDef.ACT_COMD.CMD_MACRO)
                {
                    ComActDef = new ComActDefineForm(null, null, this, ActPaint_MogiDef, ComFuncActDef);
                    // The macro editor is placed toward the bottom-right: on a 1920 × 1080 screen
                    // x = 896 and y = 421; negative results are clamped to 0.
                    x = scnmx - 1024;
                    y = scnmy - 619 - 40;
                    if (x < 0) x = 0;
                    if (y < 0) y = 0;
                    ComActDef.Location = new Point(x, y);
                    ComActDef.Show();
                    ComActDef.ComActDef_DspInit();
                    ComActDef.ComActCheckDsp(ActEditData_Sub[iSelRow].ActDataEmt[iSelCol].iUseMacroNmb
                                                        ,ActEditData_Sub[iSelRow].ActDataEmt[iSelCol].iMacroLinkDev);
                    bEditCmdFormsDsp = true;
                }
                else if (ActEditData_Sub[iSelRow].ActDataEmt[iSelCol].sActComd == (short)CCommDef.ACT_COMD.CMD_CTRLBLOCK)
                {
                    // The control-block editor is centred horizontally: on a 1920 × 1080 screen x
                    // = 560 and y = 440.
                    x = (scnmx - 800) / 2;
                    y = scnmy - 600 - 40;
                    if (x < 0) x = 0;
                    if (y < 0) y = 0;
                    // iUseMacroNmb holds the block type and iMacroLinkDev the number inside it, as
                    // written by CtrlBlockActionSet.
                    if (ActEditData_Sub[iSelRow].ActDataEmt[iSelCol].iUseMacroNmb == 1)
                    {
                        Tank_MogiAct = new Tank_CtrlForm(null, null, null, ComFuncActDef, this, AutoSimDef);
                        Tank_MogiAct.Location = new Point(x, y);
                        Tank_MogiAct.Show();
                        Tank_MogiAct.Kizon_Dsp((short)ActEditData_Sub[iSelRow].ActDataEmt[iSelCol].iMacroLinkDev);
                        bEditCmdFormsDsp = true;
                    }
                    else if (ActEditData_Sub[iSelRow].ActDataEmt[iSelCol].iUseMacroNmb == 2)
                    {
                        bEditCmdFormsDsp = true;
                    }
                }else if (ActEditData_Sub[iSelRow].ActDataEmt[iSelCol].sActComd == (short)CCommDef.ACT_COMD.CMD_LINEUPDOWN
                    || ActEditData_Sub[iSelRow].ActDataEmt[iSelCol].sActComd == (short)CCommDef.ACT_COMD.CMD_PERLINEUPDOWN)
                {
                    LinearMogi = new LinearUpDownForm(null, this, ComFuncActDef);
                    LinearMogi.Show();
                    LinearMogi.SetCondDsp(ActEditData_Sub[iSelRow].ActDataEmt[iSelCol]);
                    bEditCmdFormsDsp = true;
                }
                else if (ActEditData_Sub[iSelRow].ActDataEmt[iSelCol].sActComd == (short)CCommDef.ACT_COMD.CMD_UPDOWN
                    || ActEditData_Sub[iSelRow].ActDataEmt[iSelCol].sActComd == (short)CCommDef.ACT_COMD.CMD_PERUPDOWN)
                {
                    UpDwnCntMogi = new UpDownCntSetForm(null, this, ComFuncActDef);
                    UpDwnCntMogi.Show();
                    UpDwnCntMogi.SetCondDsp(ActEditData_Sub[iSelRow].ActDataEmt[iSelCol]);
                    bEditCmdFormsDsp = true;
                }
                else if (ActEditData_Sub[iSelRow].ActDataEmt[iSelCol].sActComd == (short)CCommDef.ACT_COMD.CMD_IN)
                {
                    BitActSetMogi = new BitActSetForm(null, null, null, this, null);
                    BitActSetMogi.Location = new Point(stPpos.iXw, stPpos.iYw);
                    BitActSetMogi.Show();
                    // The second argument is 1 for an input element and 2 for an output element.
                    BitActSetMogi.CondDsp(ActEditData_Sub[iSelRow].ActDataEmt[iSelCol].iActOpeData, 1);
                    bEditCmdFormsDsp = true;
                }
                else if (ActEditData_Sub[iSelRow].ActDataEmt[iSelCol].sActComd == (short)CCommDef.ACT_COMD.CMD_OUT)
                {
                    BitActSetMogi = new BitActSetForm(null, null, null, this, null);
                    BitActSetMogi.Location = new Point(stPpos.iXw, stPpos.iYw);
                    BitActSetMogi.Show();
                    BitActSetMogi.CondDsp(ActEditData_Sub[iSelRow].ActDataEmt[iSelCol].iActOpeData, 2);
                    bEditCmdFormsDsp = true;
                }
                else if (ActEditData_Sub[iSelRow].ActDataEmt[iSelCol].sActComd == (short)CCommDef.ACT_COMD.CMD_TIMER
                            || ActEditData_Sub[iSelRow].ActDataEmt[iSelCol].sActComd == (short)CCommDef.ACT_COMD.CMD_SP2TIMER)
                {
                    // Both timer commands share one editor, which is given the command along with
                    // its parameters.
                    DelayTimerMogi = new DelayTimerForm(null, null, this, null);
                    DelayTimerMogi.Show();
                    DelayTimerMogi.DelayTimerDsp(ActEditData_Sub[iSelRow].ActDataEmt[iSelCol].sActComd,
                                                        ActEditData_Sub[iSelRow].ActDataEmt[iSelCol].iActOpeData);
                    bEditCmdFormsDsp = true;
                }
                else if (ActEditData_Sub[iSelRow].ActDataEmt[iSelCol].sActComd == (short)CCommDef.ACT_COMD.CMD_PLSTMR)
                {
                    PulseEmtMogi = new PulseEmtForm(null, this);
                    PulseEmtMogi.Show();
                    PulseEmtMogi.PulseValDsp(ActEditData_Sub[iSelRow].ActDataEmt[iSelCol].iActOpeData);
                    bEditCmdFormsDsp = true;
                }
                else if (ActEditData_Sub[iSelRow].ActDataEmt[iSelCol].sActComd == (short)CCommDef.ACT_COMD.CMD_IMDVAL)
                {
                    // Shows the stored constant dConstA of the immediate value.
                    ImmedValueMogi = new ImmedValueForm(ActPaletDef, null, this);
                    ImmedValueMogi.Show();
                    ImmedValueMogi.ImmedValDsp(ActEditData_Sub[iSelRow].ActDataEmt[iSelCol].dConstA);
                    bEditCmdFormsDsp = true;
                }
            }
        }
        /// <summary>
        /// Overwrites the selected element's 15 parameters and both constants; drawing is left to
        /// ChengeActCellDsp.
        /// </summary>
        public void SetActOpeData(Int32[] iActOpeData, double dConstA, double dConstB)
        {
            Array.Copy(iActOpeData, ActEditData_Sub[iSelRow].ActDataEmt[iSelCol].iActOpeData, 15);
            ActEditData_Sub[iSelRow].ActDataEmt[iSelCol].dConstA = dConstA;
            ActEditData_Sub[iSelRow].ActDataEmt[iSelCol].dConstB = dConstB;
        }
        /// <summary>
        /// Erases and redraws only the selected cell, then queues a refresh.
        /// </summary>
        public void ChengeActCellDsp()
        {
            ActPaint_MogiDef.ActCellErase(iSelCol, iSelRow,'A', iMyMainSub);
            ActPaint_MogiDef.ActViewDataSet1Cell(ActEditData_Sub, iSelRow,iSelCol,'A', iMyMainSub);
            RefreshTimerOn();
        }
        /// <summary>
        /// Stores iActOpeData[3] as 1 or 0 from bOnOff and iActOpeData[4] as 2 or 3 from bKeep, the
        /// same encoding BitDevActionSet writes, then redraws the cell.
        /// </summary>
        public void SetOnOffCnd(bool bOnOff, bool bKeep)
        {
            if (bOnOff) ActEditData_Sub[iSelRow].ActDataEmt[iSelCol].iActOpeData[3] = 1;
            else ActEditData_Sub[iSelRow].ActDataEmt[iSelCol].iActOpeData[3] = 0;
            if (bKeep) ActEditData_Sub[iSelRow].ActDataEmt[iSelCol].iActOpeData[4] = 2;
            else ActEditData_Sub[iSelRow].ActDataEmt[iSelCol].iActOpeData[4] = 3;
            ActPaint_MogiDef.ActCellErase(iSelCol, iSelRow,'A', iMyMainSub);
            ActPaint_MogiDef.ActViewDataSet1Cell(ActEditData_Sub, iSelRow, iSelCol,'A', iMyMainSub);
            RefreshTimerOn();
        }
        /// <summary>
        /// iActOpeData[0] holds the value after the unit conversion: unit 0 keeps it, any other
        /// unit multiplies by 60, so 5 with unit 1 becomes 300; iActOpeData[2] keeps the unit.
        /// </summary>
        public void TimeValChgSet(Int32 iVal, Int32 iUnit)
        {
            if (iUnit == 0) ActEditData_Sub[iSelRow].ActDataEmt[iSelCol].iActOpeData[0] = iVal;
            else ActEditData_Sub[iSelRow].ActDataEmt[iSelCol].iActOpeData[0] = iVal * 60;

            ActEditData_Sub[iSelRow].ActDataEmt[iSelCol].iActOpeData[2] = iUnit;
            ActPaint_MogiDef.ActCellErase(iSelCol, iSelRow,'A', iMyMainSub);
            ActPaint_MogiDef.ActViewDataSet1Cell(ActEditData_Sub, iSelRow, iSelCol,'A', iMyMainSub);
            RefreshTimerOn();
        }
        /// <summary>
        /// Stores the on and off times in iActOpeData[0] and [1] and redraws the cell.
        /// </summary>
        public void PulseChgSet(Int32 iOnTime, Int32 iOffTime)
        {
            ActEditData_Sub[iSelRow].ActDataEmt[iSelCol].iActOpeData[0] = iOnTime;
            ActEditData_Sub[iSelRow].ActDataEmt[iSelCol].iActOpeData[1] = iOffTime;
            ActPaint_MogiDef.ActCellErase(iSelCol, iSelRow,'A', iMyMainSub);
            ActPaint_MogiDef.ActViewDataSet1Cell(ActEditData_Sub, iSelRow, iSelCol,'A', iMyMainSub);
            RefreshTimerOn();
        }
        /// <summary>
        /// Places a bit device element in the selected cell: position, cell kind, command and
        /// image, then the device kind in iActOpeData[0], number and bit parsed from strDgDevNmb in
        /// [1] and [2], and the on/off and keep flags in [3] and [4]. In an element cell, CMD_OUT
        /// only refreshes, while any other command starts AutoLinkSetTimer to add a link to the
        /// right.
        /// </summary>
        public void BitDevActionSet(DIGTAL_DSPBUF DigitalDevInfo)
        {
            // The old drawing is erased first only when something was drawn there.
            if (ActEditData_Sub[iSelRow].ActDataEmt[iSelCol].iActImage != 0)
            {
                ActPaint_MogiDef.ActCellErase(iSelCol, iSelRow,'A', iMyMainSub);
            }
            ActEditData_Sub[iSelRow].ActDataEmt[iSelCol].iCol = iSelCol;
            ActEditData_Sub[iSelRow].ActDataEmt[iSelCol].iRow = iSelRow;
            ActEditData_Sub[iSelRow].ActDataEmt[iSelCol].sKind = (Int16)iSelectCellKind;
            ActEditData_Sub[iSelRow].ActDataEmt[iSelCol].sActComd = DigitalDevInfo.sActComd;
            ActEditData_Sub[iSelRow].ActDataEmt[iSelCol].iActImage = DigitalDevInfo.iImgNmb;
            ActEditData_Sub[iSelRow].ActDataEmt[iSelCol].iActOpeData[0] = DigitalDevInfo.sDevKnd;
            Int32 iDnmb,iDbit;
            Int16 sDknd;
            // The kind parsed from the string is not used; [0] comes from sDevKnd.
            ComFuncActDef.XchgDevStringToInt(DigitalDevInfo.strDgDevNmb,out sDknd, out iDnmb, out iDbit);
            ActEditData_Sub[iSelRow].ActDataEmt[iSelCol].iActOpeData[1] = iDnmb;
            ActEditData_Sub[iSelRow].ActDataEmt[iSelCol].iActOpeData[2] = iDbit;
            if (DigitalDevInfo.blOnOff) ActEditData_Sub[iSelRow].ActDataEmt[iSelCol].iActOpeData[3] = 1;
            else ActEditData_Sub[iSelRow].ActDataEmt[iSelCol].iActOpeData[3] = 0;
            if (DigitalDevInfo.blKeep) ActEditData_Sub[iSelRow].ActDataEmt[iSelCol].iActOpeData[4] = 2;
            else ActEditData_Sub[iSelRow].ActDataEmt[iSelCol].iActOpeData[4] = 3;
            ActPaint_MogiDef.ActViewDataSet1Cell(ActEditData_Sub, iSelRow, iSelCol,'A', iMyMainSub);
            if (iSelectCellKind == 1)
            {
                if (DigitalDevInfo.sActComd == (Int16)CCommDef.ACT_COMD.CMD_OUT) RefreshTimerOn();
                else AutoLinkSetTimer.Enabled = true;
            }
            else RefreshTimerOn();
            // Every new placement drops the undo snapshot, so undo can only revert a bulk
            // operation while nothing has been placed after it.
            bErase = false;
            UnDoButton.Enabled = false;
        }
        /// <summary>
        /// Runs once after an element is placed: unless the element is in column 19 or is
        /// CMD_LOOPFINISH, it puts a horizontal link in the link cell at iSelCol + 1 when that cell
        /// is empty, and moves the selection to the next element cell. Example: an IN placed at
        /// column 3 gets a link at column 4 and the cursor moves to column 5.
        /// </summary>
        private void AutoLinkSetTimer_Tick(object sender, EventArgs e)
        {//通常動作エレメントのオートリンク設定
            AutoLinkSetTimer.Enabled = false;
            // Column 19 is the last element cell; there is no link cell after it.
            if (iSelCol >= 19)
            {
                RefreshTimerOn();
                return;
            }
            if (ActEditData_Sub[iSelRow].ActDataEmt[iSelCol].sActComd == (Int16)CCommDef.ACT_COMD.CMD_LOOPFINISH)
            {
                RefreshTimerOn();
                return;
            }
            iSelCol++;
            iSelectCellKind = 2;

            // A struct local must have every field assigned before it is passed, so all fields are
            // set although only the command and image are stored.
            DIGTAL_DSPBUF DigitalDevInfo;
            DigitalDevInfo.sActComd = (Int16)CCommDef.ACT_COMD.CMD_LINKHORI;
            DigitalDevInfo.iImgNmb = 100;
            DigitalDevInfo.sDevKnd = 0;
            DigitalDevInfo.strDgDevNmb = "";
            DigitalDevInfo.strDigitalName = "";
            DigitalDevInfo.strDgTagName = "";
            DigitalDevInfo.sGrpNmb = 0;
            DigitalDevInfo.strProperty = "";
            DigitalDevInfo.sDigitalType = 0;
            DigitalDevInfo.sActType = 0;
            DigitalDevInfo.sCuplNmb = 0;
            DigitalDevInfo.strAnalogUnit = "";
            DigitalDevInfo.sDp = 0;
            DigitalDevInfo.sOnVal = 0;
            DigitalDevInfo.sOffVal = 0;
            DigitalDevInfo.usOnTime = 0;
            DigitalDevInfo.blOnOff = false;
            DigitalDevInfo.blKeep = false;
            DigitalDevInfo.iDevNmb = 0;
            DigitalDevInfo.iDevBit = 0;
            DigitalDevInfo.bScrOpe = false;
            DigitalDevInfo.bMark = false;
            DigitalDevInfo.bMoment = false;
            DigitalDevInfo.bIconChg = false;

            // LinkDevActionSet2 refuses an occupied cell; then the selection stays on the link
            // cell with kind 2.
            if (!LinkDevActionSet2(DigitalDevInfo)) return;
            // Moves the highlight from the link cell to the next element cell.
            MultiCursorPaint('W');
            iSelCol++;
            iSelCol2 = iSelCol;
            MultiCursorPaint('L');
        }

        /// <summary>
        /// Draws the cursor on the element cell of iSelCol without hit-testing: x = 200 + ((iSelCol
        /// − 1) / 2) × 200 with integer division and y = 25 + iSelRow × 85, so column 3, row 1
        /// gives (400, 110) to (550, 195).
        /// </summary>
        private void ActCell_SelectLineDsp()
        {
            Int32 sx1 = 200;
            Int32 sy1 = 25;
            sx1 = sx1 + (((iSelCol - 1) / 2) * 200);
            sy1 = sy1 + (iSelRow * 85);
            Int32 sx2 = sx1 + 150;
            Int32 sy2 = sy1 + 85;
            Graphics gMog = Mogi_ActPictureBox.CreateGraphics();
            ActPaint_MogiDef.CursorPaint(gMog, sx1, sy1, sx2, sy2);
        }

        /// <summary>
        /// Places a link element in the selected cell, replacing whatever was there, and queues a
        /// refresh.
        /// </summary>
        public void LinkDevActionSet(DIGTAL_DSPBUF LinkDevInfo)
        {
            if (ActEditData_Sub[iSelRow].ActDataEmt[iSelCol].iActImage != 0)
            {
                ActPaint_MogiDef.ActCellErase(iSelCol, iSelRow,'A', iMyMainSub);
            }
            ActEditData_Sub[iSelRow].ActDataEmt[iSelCol].iCol = iSelCol;
            ActEditData_Sub[iSelRow].ActDataEmt[iSelCol].iRow = iSelRow;
            ActEditData_Sub[iSelRow].ActDataEmt[iSelCol].sKind = (Int16)iSelectCellKind;
            ActEditData_Sub[iSelRow].ActDataEmt[iSelCol].sActComd = LinkDevInfo.sActComd;
            ActEditData_Sub[iSelRow].ActDataEmt[iSelCol].iActImage = LinkDevInfo.iImgNmb;
            ActPaint_MogiDef.ActViewDataSet1Cell(ActEditData_Sub, iSelRow, iSelCol,'A', iMyMainSub);
            RefreshTimerOn();
            bErase = false;
            UnDoButton.Enabled = false;
        }
        /// <summary>
        /// Like LinkDevActionSet, but returns false and writes nothing when the cell already holds
        /// a command, so the automatic link never replaces something already in the link cell.
        /// </summary>
        public bool LinkDevActionSet2(DIGTAL_DSPBUF LinkDevInfo)
        {
            if(ActEditData_Sub[iSelRow].ActDataEmt[iSelCol].sActComd != 0)
            {
                RefreshTimerOn();
                bErase = false;
                UnDoButton.Enabled = false;
                return false;
            }

            if (ActEditData_Sub[iSelRow].ActDataEmt[iSelCol].iActImage != 0)
            {
                ActPaint_MogiDef.ActCellErase(iSelCol, iSelRow,'A', iMyMainSub);
            }
            ActEditData_Sub[iSelRow].ActDataEmt[iSelCol].iCol = iSelCol;
            ActEditData_Sub[iSelRow].ActDataEmt[iSelCol].iRow = iSelRow;
            ActEditData_Sub[iSelRow].ActDataEmt[iSelCol].sKind = (Int16)iSelectCellKind;
            ActEditData_Sub[iSelRow].ActDataEmt[iSelCol].sActComd = LinkDevInfo.sActComd;
            ActEditData_Sub[iSelRow].ActDataEmt[iSelCol].iActImage = LinkDevInfo.iImgNmb;
            ActPaint_MogiDef.ActViewDataSet1Cell(ActEditData_Sub, iSelRow, iSelCol,'A', iMyMainSub);
            RefreshTimerOn();
            bErase = false;
            UnDoButton.Enabled = false;
            return true;
        }
        /// <summary>
        /// Places an element carrying only its command and image; in an element cell (kind 1) it is
        /// followed by an automatic link, elsewhere the view is only refreshed.
        /// </summary>
        public void ArithDevActionSet(DIGTAL_DSPBUF ArithDevInfo)
        {
            if (ActEditData_Sub[iSelRow].ActDataEmt[iSelCol].iActImage != 0)
            {
                ActPaint_MogiDef.ActCellErase(iSelCol, iSelRow,'A', iMyMainSub);
            }
            ActEditData_Sub[iSelRow].ActDataEmt[iSelCol].iCol = iSelCol;
            ActEditData_Sub[iSelRow].ActDataEmt[iSelCol].iRow = iSelRow;
            ActEditData_Sub[iSelRow].ActDataEmt[iSelCol].sKind = (Int16)iSelectCellKind;
            ActEditData_Sub[iSelRow].ActDataEmt[iSelCol].sActComd = ArithDevInfo.sActComd;
            ActEditData_Sub[iSelRow].ActDataEmt[iSelCol].iActImage = ArithDevInfo.iImgNmb;
            ActPaint_MogiDef.ActViewDataSet1Cell(ActEditData_Sub, iSelRow, iSelCol,'A', iMyMainSub);
            if (iSelectCellKind == 1)
            {
                AutoLinkSetTimer.Enabled = true;
            }
            else RefreshTimerOn();
            bErase = false;
            UnDoButton.Enabled = false;
        }
        /// <summary>
        /// Validates the name and explanation, runs JudEditActErr, and only then commits: marks the
        /// entry defined, copies the buffer back, has the list form save and write its file, and
        /// sets the simulator's reload flags. Any failure returns with the edits still in the
        /// buffer.
        /// </summary>
        private void SaveButton_Click(object sender, EventArgs e)
        {
            // An empty name is refused before anything is copied.
            if (Mogi_NameTextBox.Text == "" || Mogi_NameTextBox.Text == null)
            {
                System.Windows.Forms.MessageBox.Show("模擬動作の設定名称を入力してください。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            strSim_Name_Sub = Mogi_NameTextBox.Text; 
            strSim_Explant_Sub = ExplanTextBox.Text; 

            // Commas are refused in the name and in the explanation.
            if (strSim_Name_Sub.Contains(","))
            {
                System.Windows.Forms.MessageBox.Show(
                    "模擬動作設定名に使用できない文字カンマ( , )が含まれています。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (strSim_Explant_Sub != "" || strSim_Name_Sub != null)
            {
                if (strSim_Explant_Sub.Contains(","))
                {
                    System.Windows.Forms.MessageBox.Show(
                        "説明文に、使用できない文字カンマ( , )が含まれています。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }

            // A nonzero result aborts the save; the failing check has already shown its message.
            if (JudEditActErr() != 0) return;

            Mogi_LstDef.ActDataSim[iMySimFilePt].bDef = true;
            ActDataSaveCopy();
            Mogi_LstDef.ActDefDataSaveCopy();
            Mogi_LstDef.ActDefFileMake();
            // Flags the simulator to read its definition, macro, tank and shift-register data
            // again.
            AutoSimDef.bAutoSimDataRead = true;
            AutoSimDef.bMacroDataRead = true;
            AutoSimDef.bTankDataRead = true;
            AutoSimDef.bSftRegRead = true;
            System.Windows.Forms.MessageBox.Show("適用しました。", "情報", MessageBoxButtons.OK, MessageBoxIcon.Information);
            bEditAct = false;
            Mogi_LstDef.Mogi_ListFormInit();
           }

        /// <summary>
        /// Places a macro element and registers its real devices. In normal mode a free link slot
        /// is claimed through SearchLinkNmb; with bChkMode the caller's iLink is used. The slot
        /// receives ten output and ten input device entries copied from CDataBase.MacroPlcOutInfo
        /// and MacroPlcInInfo, and then the whole view is redrawn.
        /// </summary>
        public void MacroActionSet(MACRO_USE_SET MacroDataInfo, bool bChkMode, Int32 iLink)
        {
            if (ActEditData_Sub[iSelRow].ActDataEmt[iSelCol].iActImage != 0)
            {
                ActPaint_MogiDef.ActCellErase(iSelCol, iSelRow, 'A', iMyMainSub);
            }
            ActEditData_Sub[iSelRow].ActDataEmt[iSelCol].iCol = iSelCol;
            ActEditData_Sub[iSelRow].ActDataEmt[iSelCol].iRow = iSelRow;
            ActEditData_Sub[iSelRow].ActDataEmt[iSelCol].sKind = (Int16)iSelectCellKind;
            ActEditData_Sub[iSelRow].ActDataEmt[iSelCol].sActComd = (Int16)CCommDef.ACT_COMD.CMD_MACRO;
            ActEditData_Sub[iSelRow].ActDataEmt[iSelCol].iActImage = MacroDataInfo.iMacroImg;
            ActEditData_Sub[iSelRow].ActDataEmt[iSelCol].iUseMacroNmb = MacroDataInfo.iUseMacroNmb;
            if (!bChkMode) iLinkNmb = SearchLinkNmb();
            else iLinkNmb = iLink;
            // With no free slot (-1) the method stops before registering or redrawing; the cell's
            // command, image and macro number are already written by then.
            if (iLinkNmb < 0) return;
            MacroDataInfo.iMacroLinkDev = iLinkNmb;
            ActEditData_Sub[iSelRow].ActDataEmt[iSelCol].iMacroLinkDev = MacroDataInfo.iMacroLinkDev;
            Int32 i;
            // Fresh device arrays of ten entries each, cleared and marked as new data before
            // registering.
            MACRO_DEV_EMT RealDevMole = new MACRO_DEV_EMT();
            RealDevMole.OutDev = new MACRO_DEV[10];
            RealDevMole.InDev = new MACRO_DEV[10];
            RealDevMole.DataDev = new MACRO_MEM[10];
            Array.Clear(RealDevMole.OutDev, 0, 10);
            Array.Clear(RealDevMole.InDev, 0, 10);
            Array.Clear(RealDevMole.DataDev, 0, 10);
            RealDevMole.bNewData = true;
            RealDevMole.strInstanceName = MacroDataInfo.strInstanceName;
            for (i = 0; i < 10; i++)
            {
                RealDevMole.OutDev[i].sDevKnd = CDataBase.MacroPlcOutInfo[i].sDevKnd;
                RealDevMole.OutDev[i].iDevNmb = CDataBase.MacroPlcOutInfo[i].iDevNmb;
                RealDevMole.OutDev[i].iDevBit = CDataBase.MacroPlcOutInfo[i].iDevBit;
                RealDevMole.OutDev[i].sKindReal = CDataBase.MacroPlcOutInfo[i].sDevKndReal;
                RealDevMole.OutDev[i].iDevNmbReal = CDataBase.MacroPlcOutInfo[i].iDevNmbReal;
                RealDevMole.OutDev[i].iDevBitReal = CDataBase.MacroPlcOutInfo[i].iDevBitReal;
                RealDevMole.InDev[i].sDevKnd = CDataBase.MacroPlcInInfo[i].sDevKnd;
                RealDevMole.InDev[i].iDevNmb = CDataBase.MacroPlcInInfo[i].iDevNmb;
                RealDevMole.InDev[i].iDevBit = CDataBase.MacroPlcInInfo[i].iDevBit;
                RealDevMole.InDev[i].sKindReal = CDataBase.MacroPlcInInfo[i].sDevKndReal;
                RealDevMole.InDev[i].iDevNmbReal = CDataBase.MacroPlcInInfo[i].iDevNmbReal;
                RealDevMole.InDev[i].iDevBitReal = CDataBase.MacroPlcInInfo[i].iDevBitReal;
            }
            CDataBase.MacroRealDevRegs(iLinkNmb, RealDevMole);
            Graphics gMog = Mogi_ActPictureBox.CreateGraphics();
            ActPaint_MogiDef.MogiActViewPaint(gMog, iActViewYoko, iActViewTate, ActEditData_Sub, iMyMainSub);
            RefreshTimerOn();
            bErase = false;
            UnDoButton.Enabled = false;
        }
        /// <summary>
        /// Claims the first free slot among indexes 0 to 98 in CDataBase.blMacroDevDef, marks it
        /// used and returns it; returns -1 when all are taken. MultiCellErase and ColDelProc pass a
        /// macro cell's link number to MacroRealDevElase.
        /// </summary>
        private Int32 SearchLinkNmb()
        {
            Int32 i;
            for (i = 0; i < 99; i++)
            {
                if (!(CDataBase.blMacroDevDef[i]))
                {
                    CDataBase.blMacroDevDef[i] = true;
                    return i;
                }
            }
            return -1;
        }
        /// <summary>
        /// Places a control block: iUseMacroNmb takes the block type and iMacroLinkDev the number
        /// inside it, the fields GetCtrlBlkDev and the double-click editor read back. Redraws the
        /// whole view.
        /// </summary>
        public void CtrlBlockActionSet(Int16 sCtrlBlkType, Int16 sCtrlNmbInBlck, Int32 iImageNmb)
        {
            if (ActEditData_Sub[iSelRow].ActDataEmt[iSelCol].iActImage != 0)
            {
                ActPaint_MogiDef.ActCellErase(iSelCol, iSelRow, 'A', iMyMainSub);
            }
            ActEditData_Sub[iSelRow].ActDataEmt[iSelCol].iCol = iSelCol;
            ActEditData_Sub[iSelRow].ActDataEmt[iSelCol].iRow = iSelRow;
            ActEditData_Sub[iSelRow].ActDataEmt[iSelCol].sKind = (Int16)iSelectCellKind;
            ActEditData_Sub[iSelRow].ActDataEmt[iSelCol].sActComd = (Int16)CCommDef.ACT_COMD.CMD_CTRLBLOCK;
            ActEditData_Sub[iSelRow].ActDataEmt[iSelCol].iActImage = iImageNmb;
            ActEditData_Sub[iSelRow].ActDataEmt[iSelCol].iUseMacroNmb = sCtrlBlkType;
            ActEditData_Sub[iSelRow].ActDataEmt[iSelCol].iMacroLinkDev = sCtrlNmbInBlck;
            Graphics gMog = Mogi_ActPictureBox.CreateGraphics();
            ActPaint_MogiDef.MogiActViewPaint(gMog, iActViewYoko, iActViewTate, ActEditData_Sub, iMyMainSub);
            RefreshTimerOn();
            bErase = false;
            UnDoButton.Enabled = false;
        }
        /// <summary>
        /// Places a timer element: iActOpeData[0] holds the value after unit conversion (unit 0 as
        /// given, otherwise × 60, so 2 with unit 1 stores 120), [2] the unit, and [5] is reset to
        /// 0.
        /// </summary>
        public void TimerDevActionSet(Int32 iTimerCommd, Int32 iTimeVal, Int32 iUnit, Int32 iImgNmb)
        {
            if (ActEditData_Sub[iSelRow].ActDataEmt[iSelCol].iActImage != 0)
            {
                ActPaint_MogiDef.ActCellErase(iSelCol, iSelRow, 'A', iMyMainSub);
            }
            ActEditData_Sub[iSelRow].ActDataEmt[iSelCol].iCol = iSelCol;
            ActEditData_Sub[iSelRow].ActDataEmt[iSelCol].iRow = iSelRow;
            ActEditData_Sub[iSelRow].ActDataEmt[iSelCol].sKind = (Int16)iSelectCellKind;
            ActEditData_Sub[iSelRow].ActDataEmt[iSelCol].sActComd = (Int16)iTimerCommd;
            ActEditData_Sub[iSelRow].ActDataEmt[iSelCol].iActImage = iImgNmb;
            Int32 cvl;
            if (iUnit == 0) cvl = iTimeVal;
            else cvl = iTimeVal * 60;

            ActEditData_Sub[iSelRow].ActDataEmt[iSelCol].iActOpeData[0] = cvl;
            ActEditData_Sub[iSelRow].ActDataEmt[iSelCol].iActOpeData[2] = iUnit;
            ActEditData_Sub[iSelRow].ActDataEmt[iSelCol].iActOpeData[5] = 0;
            ActPaint_MogiDef.ActViewDataSet1Cell(ActEditData_Sub, iSelRow, iSelCol,'A', iMyMainSub);
            if (iSelectCellKind == 1)
            {
                AutoLinkSetTimer.Enabled = true;
            }
            else RefreshTimerOn();
            bErase = false;
            UnDoButton.Enabled = false;
        }
        /// <summary>
        /// Places a pulse element with the on time in iActOpeData[0], the off time in [1] and [2]
        /// set to 0.
        /// </summary>
        public void PulseDevActionSet(Int32 iPulseCommd, Int32 iOnTime, Int32 iOffTime, Int32 iImgNmb)
        {
            if (ActEditData_Sub[iSelRow].ActDataEmt[iSelCol].iActImage != 0)
            {
                ActPaint_MogiDef.ActCellErase(iSelCol, iSelRow, 'A', iMyMainSub);
            }
            ActEditData_Sub[iSelRow].ActDataEmt[iSelCol].iCol = iSelCol;
            ActEditData_Sub[iSelRow].ActDataEmt[iSelCol].iRow = iSelRow;
            ActEditData_Sub[iSelRow].ActDataEmt[iSelCol].sKind = (Int16)iSelectCellKind;
            ActEditData_Sub[iSelRow].ActDataEmt[iSelCol].sActComd = (Int16)iPulseCommd;
            ActEditData_Sub[iSelRow].ActDataEmt[iSelCol].iActImage = iImgNmb;
            ActEditData_Sub[iSelRow].ActDataEmt[iSelCol].iActOpeData[0] = iOnTime;
            ActEditData_Sub[iSelRow].ActDataEmt[iSelCol].iActOpeData[1] = iOffTime;
            ActEditData_Sub[iSelRow].ActDataEmt[iSelCol].iActOpeData[2] = 0;
            ActPaint_MogiDef.ActViewDataSet1Cell(ActEditData_Sub, iSelRow, iSelCol,'A', iMyMainSub);
            if (iSelectCellKind == 1)
            {
                AutoLinkSetTimer.Enabled = true;
            }
            else RefreshTimerOn();
            bErase = false;
            UnDoButton.Enabled = false;
        }
        /// <summary>
        /// Numbers each AND/OR chain: scanning rows top to bottom and columns 1 to 19, every
        /// CMD_ANDSTR or CMD_ORSTR start gets the next number from 1, and CoupleNmbSet writes it
        /// into iActOpeData[0] of each cell of that chain. Example: chains starting at row 0 column
        /// 3 and row 2 column 1 get 1 and 2.
        /// </summary>
        public void SetAndOrCoupleNmb()
        { //A接点・B接点のカップル番号設定
            Int32 irow, icol;
            Int32 Lpnct = 100;
            Int32 icuplnmb = 1;
            for (irow = 0; irow < Lpnct; irow++)
            {
                for (icol = 1; icol < 20; icol++)
                {
                        if (ActEditData_Sub[irow].ActDataEmt[icol].sActComd == (short)CCommDef.ACT_COMD.CMD_ANDSTR
                            || ActEditData_Sub[irow].ActDataEmt[icol].sActComd == (short)CCommDef.ACT_COMD.CMD_ORSTR)
                        {
                            CoupleNmbSet(irow, icol, icuplnmb);
                            icuplnmb++;
                        }
                }
            }
        }
        /// <summary>
        /// Walks down column icol from irow, writing iCuplNmb into iActOpeData[0] of each row up to
        /// and including the first _D command, for at most 20 rows.
        /// </summary>
        private void CoupleNmbSet(Int32 irow, Int32 icol, Int32 iCuplNmb)
        {
            Int32 i = 0;
            while (i < 20)
            {
                ActEditData_Sub[irow].ActDataEmt[icol].iActOpeData[0] = iCuplNmb;
                if (ActEditData_Sub[irow].ActDataEmt[icol].sActComd == (short)CCommDef.ACT_COMD.CMD_ANDSTR_D
                    || ActEditData_Sub[irow].ActDataEmt[icol].sActComd == (short)CCommDef.ACT_COMD.CMD_ORSTR_D) break;
                i++;
                irow++;
            }
        }
        /// <summary>
        /// Same layout as BitDevActionSet without the on/off and keep fields; CMD_DATAOUT in an
        /// element cell only refreshes, any other command gets an automatic link.
        /// </summary>
        public void DataDevActionSet(DIGTAL_DSPBUF DevInfo)
        {
            if (ActEditData_Sub[iSelRow].ActDataEmt[iSelCol].iActImage != 0)
            {
                ActPaint_MogiDef.ActCellErase(iSelCol, iSelRow, 'A', iMyMainSub);
            }
            ActEditData_Sub[iSelRow].ActDataEmt[iSelCol].iCol = iSelCol;
            ActEditData_Sub[iSelRow].ActDataEmt[iSelCol].iRow = iSelRow;
            ActEditData_Sub[iSelRow].ActDataEmt[iSelCol].sKind = (Int16)iSelectCellKind;
            ActEditData_Sub[iSelRow].ActDataEmt[iSelCol].sActComd = DevInfo.sActComd;
            ActEditData_Sub[iSelRow].ActDataEmt[iSelCol].iActImage = DevInfo.iImgNmb;
            ActEditData_Sub[iSelRow].ActDataEmt[iSelCol].iActOpeData[0] = DevInfo.sDevKnd;
            Int32 iDnmb, iDbit;
            Int16 sDknd;
            ComFuncActDef.XchgDevStringToInt(DevInfo.strDgDevNmb, out sDknd, out iDnmb, out iDbit);
            ActEditData_Sub[iSelRow].ActDataEmt[iSelCol].iActOpeData[1] = iDnmb;
            ActEditData_Sub[iSelRow].ActDataEmt[iSelCol].iActOpeData[2] = iDbit;
            ActPaint_MogiDef.ActViewDataSet1Cell(ActEditData_Sub, iSelRow, iSelCol,'A', iMyMainSub);

            if (iSelectCellKind == 1)
            {
                if (DevInfo.sActComd == (short)CCommDef.ACT_COMD.CMD_DATAOUT) RefreshTimerOn();
                else AutoLinkSetTimer.Enabled = true;
            }
            else RefreshTimerOn();
            bErase = false;
            UnDoButton.Enabled = false;
        }
        /// <summary>
        /// Places an immediate value with the number stored in dConstA, followed by an automatic
        /// link in an element cell.
        /// </summary>
        public void ImmedValActionSet(double dSetVal, Int32 iImgNmb)
        {
            if (ActEditData_Sub[iSelRow].ActDataEmt[iSelCol].iActImage != 0)
            {
                ActPaint_MogiDef.ActCellErase(iSelCol, iSelRow, 'A', iMyMainSub);
            }
            ActEditData_Sub[iSelRow].ActDataEmt[iSelCol].iCol = iSelCol;
            ActEditData_Sub[iSelRow].ActDataEmt[iSelCol].iRow = iSelRow;
            ActEditData_Sub[iSelRow].ActDataEmt[iSelCol].sKind = (Int16)iSelectCellKind;
            ActEditData_Sub[iSelRow].ActDataEmt[iSelCol].sActComd = (Int16)CCommDef.ACT_COMD.CMD_IMDVAL;
            ActEditData_Sub[iSelRow].ActDataEmt[iSelCol].iActImage = iImgNmb;
            ActEditData_Sub[iSelRow].ActDataEmt[iSelCol].dConstA = dSetVal;
            ActPaint_MogiDef.ActViewDataSet1Cell(ActEditData_Sub, iSelRow, iSelCol,'A', iMyMainSub);
            if (iSelectCellKind == 1)
            {
                AutoLinkSetTimer.Enabled = true;
            }
            else RefreshTimerOn();
            bErase = false;
            UnDoButton.Enabled = false;
        }
        /// <summary>
        /// Places a CMD_NOP element with the given image, followed by an automatic link in an
        /// element cell.
        /// </summary>
        public void NopActionSet(Int32 iImgNmb)
        {
            if (ActEditData_Sub[iSelRow].ActDataEmt[iSelCol].iActImage != 0)
            {
                ActPaint_MogiDef.ActCellErase(iSelCol, iSelRow, 'A', iMyMainSub);
            }
            ActEditData_Sub[iSelRow].ActDataEmt[iSelCol].iCol = iSelCol;
            ActEditData_Sub[iSelRow].ActDataEmt[iSelCol].iRow = iSelRow;
            ActEditData_Sub[iSelRow].ActDataEmt[iSelCol].sKind = (Int16)iSelectCellKind;
            ActEditData_Sub[iSelRow].ActDataEmt[iSelCol].sActComd = (Int16)CCommDef.ACT_COMD.CMD_NOP;
            ActEditData_Sub[iSelRow].ActDataEmt[iSelCol].iActImage = iImgNmb;
            ActPaint_MogiDef.ActViewDataSet1Cell(ActEditData_Sub, iSelRow, iSelCol,'A', iMyMainSub);
            if (iSelectCellKind == 1)
            {
                AutoLinkSetTimer.Enabled = true;
            }
            else RefreshTimerOn();
            bErase = false;
            UnDoButton.Enabled = false;
        }
        /// <summary>
        /// Places CMD_LOOPFINISH; it only refreshes and never starts the automatic link, and
        /// AutoLinkSetTimer_Tick also skips this command.
        /// </summary>
        public void LF_ActionSet(Int32 iImgNmb)
        {
            if (ActEditData_Sub[iSelRow].ActDataEmt[iSelCol].iActImage != 0)
            {
                ActPaint_MogiDef.ActCellErase(iSelCol, iSelRow, 'A', iMyMainSub);
            }
            ActEditData_Sub[iSelRow].ActDataEmt[iSelCol].iCol = iSelCol;
            ActEditData_Sub[iSelRow].ActDataEmt[iSelCol].iRow = iSelRow;
            ActEditData_Sub[iSelRow].ActDataEmt[iSelCol].sKind = (Int16)iSelectCellKind;
            ActEditData_Sub[iSelRow].ActDataEmt[iSelCol].sActComd = (Int16)CCommDef.ACT_COMD.CMD_LOOPFINISH;
            ActEditData_Sub[iSelRow].ActDataEmt[iSelCol].iActImage = iImgNmb;
            ActPaint_MogiDef.ActViewDataSet1Cell(ActEditData_Sub, iSelRow, iSelCol,'A', iMyMainSub);
            RefreshTimerOn();
            bErase = false;
            UnDoButton.Enabled = false;
        }
        /// <summary>
        /// Places an up/down element with the editor's 15 parameters and both constants; no
        /// automatic link follows.
        /// </summary>
        public void UpDwnLineActionSet(Int32 iImgNmb, Int16 sActComd, Int32[] iActOpeData
                                                        ,double dA, double dB)
        {
            if (ActEditData_Sub[iSelRow].ActDataEmt[iSelCol].iActImage != 0)
            {
                ActPaint_MogiDef.ActCellErase(iSelCol, iSelRow, 'A', iMyMainSub);
            }
            ActEditData_Sub[iSelRow].ActDataEmt[iSelCol].iCol = iSelCol;
            ActEditData_Sub[iSelRow].ActDataEmt[iSelCol].iRow = iSelRow;
            ActEditData_Sub[iSelRow].ActDataEmt[iSelCol].sKind = (Int16)iSelectCellKind;
            ActEditData_Sub[iSelRow].ActDataEmt[iSelCol].sActComd = (Int16)sActComd;
            ActEditData_Sub[iSelRow].ActDataEmt[iSelCol].iActImage = iImgNmb;
            ActEditData_Sub[iSelRow].ActDataEmt[iSelCol].dConstA = dA;
            ActEditData_Sub[iSelRow].ActDataEmt[iSelCol].dConstB = dB;
            Array.Copy(iActOpeData, ActEditData_Sub[iSelRow].ActDataEmt[iSelCol].iActOpeData, 15);
            ActPaint_MogiDef.ActViewDataSet1Cell(ActEditData_Sub, iSelRow, iSelCol,'A', iMyMainSub);
            RefreshTimerOn();
            bErase = false;
            UnDoButton.Enabled = false;
        }
        /// <summary>
        /// Places an up/down count element with the editor's 15 parameters; no automatic link
        /// follows.
        /// </summary>
        public void UpDwnCntActionSet(Int32 iImgNmb, Int16 sActComd, Int32[] iActOpeData)
        {
            if (ActEditData_Sub[iSelRow].ActDataEmt[iSelCol].iActImage != 0)
            {
                ActPaint_MogiDef.ActCellErase(iSelCol, iSelRow, 'A', iMyMainSub);
            }
            ActEditData_Sub[iSelRow].ActDataEmt[iSelCol].iCol = iSelCol;
            ActEditData_Sub[iSelRow].ActDataEmt[iSelCol].iRow = iSelRow;
            ActEditData_Sub[iSelRow].ActDataEmt[iSelCol].sKind = (Int16)iSelectCellKind;
            ActEditData_Sub[iSelRow].ActDataEmt[iSelCol].sActComd = (Int16)sActComd;
            ActEditData_Sub[iSelRow].ActDataEmt[iSelCol].iActImage = iImgNmb;
            Array.Copy(iActOpeData, ActEditData_Sub[iSelRow].ActDataEmt[iSelCol].iActOpeData, 15);
            ActPaint_MogiDef.ActViewDataSet1Cell(ActEditData_Sub, iSelRow, iSelCol,'A', iMyMainSub);
            RefreshTimerOn();
            bErase = false;
            UnDoButton.Enabled = false;
        }
        /// <summary>
        /// Clears the selected range after confirmation. The snapshot is taken before erasing; undo
        /// is offered only when the range holds no macro, since erasing a macro releases its
        /// registered devices.
        /// </summary>
        private void EraseButton_Click(object sender, EventArgs e)
        {
            // Any open selector or search form is closed first.
            if (bColRowSelectDsp)
            {
                bColRowSelectDsp = false;
                ColRowMogiAct.Close();
            }
            if (bSrchForm)
            {
                SerchFormMogi.Close();
                bSrchForm = false;
            }
            if (iSelCol < 0 || iSelRow < 0)
            {
                System.Windows.Forms.MessageBox.Show("消去するセルを選択してください。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // 'S' looks for macros only inside the selected rectangle.
            bool ret = JudMacroEmt('S');
            if (ret)
            {
                if (System.Windows.Forms.MessageBox.Show("動作マクロが含まれているため、消去すると元には戻せません。消去しますか？ ", "確認", 
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.No)
                {
                    return;
                }
            }
            else
            {
                if (System.Windows.Forms.MessageBox.Show("選択されたセルの内容を消去します。よろしいですか？ ", "確認", 
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.No)
                {
                    return;
                }
            }

            bErase=true;
            ActDataCopy(ref ActEditData_Save, ref ActEditData_Sub);
            if (!ret) UnDoButton.Enabled = true;
            else UnDoButton.Enabled = false;
            MultiCellErase();
        }

        /// <summary>
        /// 'S' checks the normalized selection rectangle; 'F' checks the selected rows across
        /// columns 1 to 19. Returns at the first macro found, and false when there is no complete
        /// selection.
        /// </summary>
        private bool JudMacroEmt(char cMode)
        {//ret true:マクロ有り　false:無し
            if (iSelCol < 0 || iSelCol2 < 0 || iSelRow < 0 || iSelRow2 < 0) return false;
            bool ret;
            Int32 i, j;
            Int32 x1, x2, y1, y2;
            if (iSelCol <= iSelCol2)
            {
                x1 = iSelCol;
                x2 = iSelCol2;
            }
            else
            {
                x1 = iSelCol2;
                x2 = iSelCol;
            }
            if (iSelRow <= iSelRow2)
            {
                y1 = iSelRow;
                y2 = iSelRow2;
            }
            else
            {
                y1 = iSelRow2;
                y2 = iSelRow;
            }
            if (cMode == 'F')
            {//行全部
                x1 = 0 + 1;
                x2 = 20 - 1;
            }
            ret = false;
            for (j = y1; j <= y2; j++)
            {
                for (i = x1; i <= x2; i++)
                {
                    if (ActEditData_Sub[j].ActDataEmt[i].sActComd == (short)CCommDef.ACT_COMD.CMD_MACRO)
                    {
                        ret = true;
                        return ret;
                    }
                }
            }
            return ret;
        }


        /// <summary>
        /// For each cell in the normalized range, releases a macro's registered devices by its link
        /// number, then zeroes the image and sets CMD_NONE, the two fields the checks and the
        /// painter test. Does nothing without a complete selection.
        /// </summary>
        private void MultiCellErase()
        {
            if (iSelCol < 0 || iSelCol2 < 0 || iSelRow < 0 || iSelRow2 < 0) return;
            Int32 i, j;
            Int32 x1, x2, y1, y2;
            if (iSelCol <= iSelCol2)
            {
                x1 = iSelCol;
                x2 = iSelCol2;
            }
            else
            {
                x1 = iSelCol2;
                x2 = iSelCol;
            }
            if (iSelRow <= iSelRow2)
            {
                y1 = iSelRow;
                y2 = iSelRow2;
            }
            else
            {
                y1 = iSelRow2;
                y2 = iSelRow;
            }
            for (j = y1; j <= y2; j++)
            {
                for (i = x1; i <= x2; i++)
                {
                    if (ActEditData_Sub[j].ActDataEmt[i].sActComd == (short)CCommDef.ACT_COMD.CMD_MACRO)
                    {
                        ComFuncActDef.MacroRealDevElase(ActEditData_Sub[j].ActDataEmt[i].iMacroLinkDev);
                    }
                    ActEditData_Sub[j].ActDataEmt[i].iActImage = 0;
                    ActEditData_Sub[j].ActDataEmt[i].sActComd = (Int16)CCommDef.ACT_COMD.CMD_NONE;
                    ActPaint_MogiDef.ActCellErase(i, j,'A', iMyMainSub);
                }
            }
            RefreshTimerOn();
        }

        /// <summary>
        /// Restores ActEditData_Save once: bErase is cleared, the working buffer is newly
        /// allocated, cleared and filled from the snapshot, the view is redrawn and the selection
        /// reset to none. A second click does nothing until another bulk operation takes a new
        /// snapshot.
        /// </summary>
        private void UnDoButton_Click(object sender, EventArgs e)
        {
            if (bColRowSelectDsp)
            {
                bColRowSelectDsp = false;
                ColRowMogiAct.Close();
            }
            if (bSrchForm)
            {
                SerchFormMogi.Close();
                bSrchForm = false;
            }
            if (!bErase) return;

            bErase = false;
            // 編集用ワークバッファのメモリ確保
            
            ActEditData_Sub = new ACT_DATA[100];  // 行数
            Int32 icolqty = 20;  // 列数
            Int32 i, j;
            for (i = 0; i < 100; i++)
            {
                ActEditData_Sub[i].ActDataEmt = new ACT_DATA_EMT[icolqty];
                for (j = 0; j < icolqty; j++)
                {
                    ActEditData_Sub[i].ActDataEmt[j].iActOpeData = new Int32[15];
                }
            }
            ActEditBuffSubClear();

            ActDataCopy(ref ActEditData_Sub, ref ActEditData_Save);
            UnDoButton.Enabled = false;
            Graphics gMog = Mogi_ActPictureBox.CreateGraphics();
            ActPaint_MogiDef.MogiActViewPaint(gMog, iActViewYoko, iActViewTate,ActEditData_Sub, iMyMainSub);
            RefreshTimerOn();
            iSelCol = -1;
            iSelRow = -1;
            iSelCol2 = -1;
            iSelRow2 = -1;
        }
        /// <summary>
        /// A click in either text box counts as an edit for the close prompt.
        /// </summary>
        private void Mogi_NameTextBox_Click(object sender, EventArgs e)
        {
            bEditAct = true;
        }

        private void Mogi_NameTextBox_TextChanged(object sender, EventArgs e)
        {

        }

        private void ExplanTextBox_Click(object sender, EventArgs e)
        {
            bEditAct = true;
        }

        /// <summary>
        /// Closing goes through FormClosing, which asks about unsaved edits.
        /// </summary>
        private void MogiCancelButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Closes helper forms and, when bEditAct is set, asks before discarding; answering No
        /// cancels the close. Otherwise it notifies the list form and the simulator, closes open
        /// input forms and stops SizeTimer.
        /// </summary>
        private void Mogi_ActDefForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (bColRowSelectDsp)
            {
                bColRowSelectDsp = false;
                ColRowMogiAct.Close();
            }
            if (bSrchForm)
            {
                SerchFormMogi.Close();
                bSrchForm = false;
            }
            if (bEditAct)
            {
                if (System.Windows.Forms.MessageBox.Show("編集した内容が失われます。よろしいですか？ ","確認",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.No)
                {
                    e.Cancel = true;
                    return;
                }
                bEditAct = false;
            }
            // Reached only once closing has been accepted.
            Mogi_LstDef.EditFormCloseCount(iMyMainSub);
            if (bSrchMode)
            {
                Mogi_LstDef.ClearSerchMode();
                bSrchMode = false;
            }
            if (bActPaletDsp)
            {
                ActPaletDef.Close();
                bActPaletDsp = false;
            }
            if (bComInDsp)
            {
                CommentMogi.Close();
                bComInDsp = false;
            }
            AutoSimDef.MogiActDefForm_ClsPnt(null, iFormNmb);

            SizeTimer.Enabled = false;
        }

        /// <summary>
        /// Toggles the row/column selector in delete mode: a second click while it is shown only
        /// closes it. A complete selection is required; the selector gets this form and mode 'D',
        /// and ColDelProc and RowDelProc are the delete procedures here.
        /// </summary>
        private void DelButton_Click(object sender, EventArgs e)
        {
            if (bColRowSelectDsp)
            {
                bColRowSelectDsp = false;
                ColRowMogiAct.Close();
                return;
            }

            if (iSelCol < 0 || iSelCol2 < 0 || iSelRow < 0 || iSelRow2 < 0)
            {
                System.Windows.Forms.MessageBox.Show("削除する位置のセルを選択してください。 ", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            Int32 x = Cursor.Position.X;
            Int32 y = Cursor.Position.Y + 5;
            ColRowMogiAct = new ColRowSelectForm(this,null,'D');
            ColRowMogiAct.Location = new Point(x, y);
            ColRowMogiAct.Show();
            bColRowSelectDsp = true;
        }

        /// <summary>
        /// Same as DelButton_Click in insert mode 'I'; ColInsProc and RowInsProc are the insert
        /// procedures.
        /// </summary>
        private void InsButton_Click(object sender, EventArgs e)
        {
            if (bColRowSelectDsp)
            {
                bColRowSelectDsp = false;
                ColRowMogiAct.Close();
                return;
            }

            if (iSelCol < 0 || iSelCol2 < 0 || iSelRow < 0 || iSelRow2 < 0)
            {
                System.Windows.Forms.MessageBox.Show("挿入する位置のセルを選択してください。 ", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            Int32 x = Cursor.Position.X;
            Int32 y = Cursor.Position.Y + 5;
            ColRowMogiAct = new ColRowSelectForm(this,null,'I');
            ColRowMogiAct.Location = new Point(x, y);
            ColRowMogiAct.Show();
            bColRowSelectDsp = true;
 
        }

        private void Mogi_ActDefForm_KeyPress(object sender, KeyPressEventArgs e)
        {
        }
        /// <summary>
        /// Inserts an empty element/link pair at iSelCol in the selected row by moving later cells
        /// right by two columns. iSelCol must be an odd element column and column 19 must be empty
        /// so nothing falls off the end. Example with iSelCol 5: the loop copies 17→19, then 15→17
        /// and 16→18, down to 5→7 and 6→8, then clears 5 and 6.
        /// </summary>
        public void ColInsProc()
        {//列挿入削除開始
            bColRowSelectDsp = false;

            // Column 0 is the comment column; nothing to insert there.
            if (iSelCol <= 0)
            {
                return;
            }
            // 挿入処理
            if (iSelCol % 2 == 0)
            {
                System.Windows.Forms.MessageBox.Show(
                    "このセルは指定できません。ひとつ左か右のセルを選択してください。 ", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (ActEditData_Sub[iSelRow].ActDataEmt[(20 - 1)].iActImage != 0)
            {
                System.Windows.Forms.MessageBox.Show(
                    "これ以上挿入できません。 ", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            bErase = true;
            ActDataCopy(ref ActEditData_Save, ref ActEditData_Sub);
            UnDoButton.Enabled = true;

            Int32 icol;
            // Works from the right so each source is copied before it is overwritten; iCol of each
            // moved element is raised by 2 to match its new place.
            for (icol = 20; icol - 3 >= iSelCol; icol -= 2)
            {
                if (icol != 20)
                {
                    ActEditData_Sub[iSelRow].ActDataEmt[icol].iCol = ActEditData_Sub[iSelRow].ActDataEmt[icol - 2].iCol;
                    ActEditData_Sub[iSelRow].ActDataEmt[icol].iRow = ActEditData_Sub[iSelRow].ActDataEmt[icol - 2].iRow;
                    ActEditData_Sub[iSelRow].ActDataEmt[icol].iActImage = ActEditData_Sub[iSelRow].ActDataEmt[icol - 2].iActImage;
                    ActEditData_Sub[iSelRow].ActDataEmt[icol].sKind = ActEditData_Sub[iSelRow].ActDataEmt[icol - 2].sKind;
                    ActEditData_Sub[iSelRow].ActDataEmt[icol].sActComd = ActEditData_Sub[iSelRow].ActDataEmt[icol - 2].sActComd;
                    Array.Copy(ActEditData_Sub[iSelRow].ActDataEmt[icol - 2].iActOpeData, ActEditData_Sub[iSelRow].ActDataEmt[icol].iActOpeData, 15);
                    ActEditData_Sub[iSelRow].ActDataEmt[icol].iUseMacroNmb = ActEditData_Sub[iSelRow].ActDataEmt[icol - 2].iUseMacroNmb;
                    ActEditData_Sub[iSelRow].ActDataEmt[icol].iMacroLinkDev = ActEditData_Sub[iSelRow].ActDataEmt[icol - 2].iMacroLinkDev;
                    ActEditData_Sub[iSelRow].ActDataEmt[icol].dtStartTime = ActEditData_Sub[iSelRow].ActDataEmt[icol - 2].dtStartTime;
                    ActEditData_Sub[iSelRow].ActDataEmt[icol].tSpanPass = ActEditData_Sub[iSelRow].ActDataEmt[icol - 2].tSpanPass;
                    ActEditData_Sub[iSelRow].ActDataEmt[icol].dConstA = ActEditData_Sub[iSelRow].ActDataEmt[icol - 2].dConstA;
                    ActEditData_Sub[iSelRow].ActDataEmt[icol].dConstA1 = ActEditData_Sub[iSelRow].ActDataEmt[icol - 2].dConstA1;
                    ActEditData_Sub[iSelRow].ActDataEmt[icol].dConstB = ActEditData_Sub[iSelRow].ActDataEmt[icol - 2].dConstB;
                    ActEditData_Sub[iSelRow].ActDataEmt[icol].dConstB1 = ActEditData_Sub[iSelRow].ActDataEmt[icol - 2].dConstB1;
                    ActEditData_Sub[iSelRow].ActDataEmt[icol].iCol += 2;
                }
                ActEditData_Sub[iSelRow].ActDataEmt[icol - 1].iCol = ActEditData_Sub[iSelRow].ActDataEmt[icol - 3].iCol;
                ActEditData_Sub[iSelRow].ActDataEmt[icol - 1].iRow = ActEditData_Sub[iSelRow].ActDataEmt[icol - 3].iRow;
                ActEditData_Sub[iSelRow].ActDataEmt[icol - 1].iActImage = ActEditData_Sub[iSelRow].ActDataEmt[icol - 3].iActImage;
                ActEditData_Sub[iSelRow].ActDataEmt[icol - 1].sKind = ActEditData_Sub[iSelRow].ActDataEmt[icol - 3].sKind;
                ActEditData_Sub[iSelRow].ActDataEmt[icol - 1].sActComd = ActEditData_Sub[iSelRow].ActDataEmt[icol - 3].sActComd;
                Array.Copy(ActEditData_Sub[iSelRow].ActDataEmt[icol - 3].iActOpeData, ActEditData_Sub[iSelRow].ActDataEmt[icol - 1].iActOpeData, 15);
                ActEditData_Sub[iSelRow].ActDataEmt[icol - 1].iUseMacroNmb = ActEditData_Sub[iSelRow].ActDataEmt[icol - 3].iUseMacroNmb;
                ActEditData_Sub[iSelRow].ActDataEmt[icol - 1].iMacroLinkDev = ActEditData_Sub[iSelRow].ActDataEmt[icol - 3].iMacroLinkDev;
                ActEditData_Sub[iSelRow].ActDataEmt[icol - 1].dtStartTime = ActEditData_Sub[iSelRow].ActDataEmt[icol - 3].dtStartTime;
                ActEditData_Sub[iSelRow].ActDataEmt[icol - 1].tSpanPass = ActEditData_Sub[iSelRow].ActDataEmt[icol - 3].tSpanPass;
                ActEditData_Sub[iSelRow].ActDataEmt[icol - 1].dConstA = ActEditData_Sub[iSelRow].ActDataEmt[icol - 3].dConstA;
                ActEditData_Sub[iSelRow].ActDataEmt[icol - 1].dConstA1 = ActEditData_Sub[iSelRow].ActDataEmt[icol - 3].dConstA1;
                ActEditData_Sub[iSelRow].ActDataEmt[icol - 1].dConstB = ActEditData_Sub[iSelRow].ActDataEmt[icol - 3].dConstB;
                ActEditData_Sub[iSelRow].ActDataEmt[icol - 1].dConstB1 = ActEditData_Sub[iSelRow].ActDataEmt[icol - 3].dConstB1;
                ActEditData_Sub[iSelRow].ActDataEmt[icol - 1].iCol += 2;
            }
            ActEditData_Sub[iSelRow].ActDataEmt[iSelCol].iActImage = 0;
            if (iSelCol + 1 < 20) ActEditData_Sub[iSelRow].ActDataEmt[iSelCol + 1].iActImage = 0;
            ActEditData_Sub[iSelRow].ActDataEmt[iSelCol].sActComd = (Int16)CCommDef.ACT_COMD.CMD_NONE;
            if (iSelCol + 1 < 20) ActEditData_Sub[iSelRow].ActDataEmt[iSelCol + 1].sActComd = (Int16)CCommDef.ACT_COMD.CMD_NONE;
            Graphics gMog = Mogi_ActPictureBox.CreateGraphics();
            ActPaint_MogiDef.MogiActViewPaint(gMog, iActViewYoko, iActViewTate,ActEditData_Sub, iMyMainSub);
            RefreshTimerOn();
        }
        /// <summary>
        /// Inserts an empty row at iSelRow by moving rows iSelRow to 98 down one, last first;
        /// refused when row 99 has any filled element, since it would be lost. The moved elements'
        /// iRow is raised by 1, and the freed row is emptied, comment included. The snapshot is
        /// taken first, so undo can restore it.
        /// </summary>
        public void RowInsProc()
        {
            bColRowSelectDsp = false;
            Int32 irow, icol;
            Int32 icolqty = 20;

            // 挿入できないときのチェック
            irow = (100 - 1);
            for (icol = 1; icol < icolqty; icol++)
            {
                if (ActEditData_Sub[irow].ActDataEmt[icol].iActImage != 0)
                {
                    System.Windows.Forms.MessageBox.Show("これ以上挿入できません。 ", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            bErase = true;
            ActDataCopy(ref ActEditData_Save, ref ActEditData_Sub);
            UnDoButton.Enabled = true;

            // 挿入処理
            for (irow = (100 - 1); irow - 1 >= iSelRow; irow--)
            {
                ActEditData_Sub[irow].ActComment = ActEditData_Sub[irow - 1].ActComment;
                for (icol = 0; icol < icolqty; icol++)
                {
                    ActEditData_Sub[irow].ActDataEmt[icol].iCol = ActEditData_Sub[irow - 1].ActDataEmt[icol].iCol;
                    ActEditData_Sub[irow].ActDataEmt[icol].iRow = ActEditData_Sub[irow - 1].ActDataEmt[icol].iRow;
                    ActEditData_Sub[irow].ActDataEmt[icol].iActImage = ActEditData_Sub[irow - 1].ActDataEmt[icol].iActImage;
                    ActEditData_Sub[irow].ActDataEmt[icol].sKind = ActEditData_Sub[irow - 1].ActDataEmt[icol].sKind;
                    ActEditData_Sub[irow].ActDataEmt[icol].sActComd = ActEditData_Sub[irow - 1].ActDataEmt[icol].sActComd;
                    Array.Copy(ActEditData_Sub[irow - 1].ActDataEmt[icol].iActOpeData, ActEditData_Sub[irow].ActDataEmt[icol].iActOpeData, 15);
                    ActEditData_Sub[irow].ActDataEmt[icol].iUseMacroNmb = ActEditData_Sub[irow - 1].ActDataEmt[icol].iUseMacroNmb;
                    ActEditData_Sub[irow].ActDataEmt[icol].iMacroLinkDev = ActEditData_Sub[irow - 1].ActDataEmt[icol].iMacroLinkDev;
                    ActEditData_Sub[irow].ActDataEmt[icol].dtStartTime = ActEditData_Sub[irow - 1].ActDataEmt[icol].dtStartTime;
                    ActEditData_Sub[irow].ActDataEmt[icol].tSpanPass = ActEditData_Sub[irow - 1].ActDataEmt[icol].tSpanPass;
                    ActEditData_Sub[irow].ActDataEmt[icol].dConstA = ActEditData_Sub[irow - 1].ActDataEmt[icol].dConstA;
                    ActEditData_Sub[irow].ActDataEmt[icol].dConstB = ActEditData_Sub[irow - 1].ActDataEmt[icol].dConstB;
                    ActEditData_Sub[irow].ActDataEmt[icol].dConstA1 = ActEditData_Sub[irow - 1].ActDataEmt[icol].dConstA1;
                    ActEditData_Sub[irow].ActDataEmt[icol].dConstB1 = ActEditData_Sub[irow - 1].ActDataEmt[icol].dConstB1;
                    ActEditData_Sub[irow].ActDataEmt[icol].iRow += 1;
                }
            }
            for (icol = 0; icol < icolqty; icol++)
            {
                ActEditData_Sub[iSelRow].ActDataEmt[icol].iActImage = 0;
                ActEditData_Sub[iSelRow].ActDataEmt[icol].sActComd = (Int16)CCommDef.ACT_COMD.CMD_NONE;
            }
            ActEditData_Sub[iSelRow].ActComment.iRow = 0;
            ActEditData_Sub[iSelRow].ActComment.strComme = "";
            ActEditData_Sub[iSelRow].ActComment.bMukou  = false;
            Graphics gMog = Mogi_ActPictureBox.CreateGraphics();
            ActPaint_MogiDef.MogiActViewPaint(gMog, iActViewYoko, iActViewTate,ActEditData_Sub, iMyMainSub);
            RefreshTimerOn();
        }
        /// <summary>
        /// Deletes the element/link pair at the single selected odd column by moving the rest of
        /// the row left two columns. Example with iSelCol 5: 7→5 and 8→6 up to 17→15 and 18→16,
        /// then 19→17 alone; the loop ends with icol 19, and columns 19 and 18 are emptied.
        /// </summary>
        public void ColDelProc()
        {
            bColRowSelectDsp = false;
            if (iSelCol != iSelCol2 || iSelRow != iSelRow2)
            {
                System.Windows.Forms.MessageBox.Show(
                    "一度に、１列しか削除できませんので、選択中のセルをひとつにしてください。 ", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (iSelCol <= 0)
            {
                return;
            }
            if (iSelCol % 2 == 0)
            {
                System.Windows.Forms.MessageBox.Show(
                    "このセルは指定できません。ひとつ左か右のセルを選択してください。 ", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // 削除処理
            Int32 icol;
            bool ret = JudMacroEmt('S');
            if (ret)
            {
                if (System.Windows.Forms.MessageBox.Show("動作マクロが含まれているため、消去すると元には戻せません。削除しますか？ ", "確認", MessageBoxButtons.YesNo, MessageBoxIcon.Question)
                    == System.Windows.Forms.DialogResult.No)
                {
                    return;
                }
            }
            bErase = true;
            ActDataCopy(ref ActEditData_Save, ref ActEditData_Sub);
            if (!ret) UnDoButton.Enabled = true;
            else UnDoButton.Enabled = false;

            Int32 ilim = 18;
            // A deleted macro's devices are released before its cell is overwritten; this is why
            // undo is disabled when a macro is in the selection.
            if (ActEditData_Sub[iSelRow].ActDataEmt[iSelCol].sActComd == (short)CCommDef.ACT_COMD.CMD_MACRO)
            {
                ComFuncActDef.MacroRealDevElase(ActEditData_Sub[iSelRow].ActDataEmt[iSelCol].iMacroLinkDev);
            }
            for (icol = iSelCol; icol < ilim; icol += 2)
            {
                ActEditData_Sub[iSelRow].ActDataEmt[icol].iCol = ActEditData_Sub[iSelRow].ActDataEmt[icol + 2].iCol;
                ActEditData_Sub[iSelRow].ActDataEmt[icol].iRow = ActEditData_Sub[iSelRow].ActDataEmt[icol + 2].iRow;
                ActEditData_Sub[iSelRow].ActDataEmt[icol].iActImage = ActEditData_Sub[iSelRow].ActDataEmt[icol + 2].iActImage;
                ActEditData_Sub[iSelRow].ActDataEmt[icol].sKind = ActEditData_Sub[iSelRow].ActDataEmt[icol + 2].sKind;
                ActEditData_Sub[iSelRow].ActDataEmt[icol].sActComd = ActEditData_Sub[iSelRow].ActDataEmt[icol + 2].sActComd;
                Array.Copy(ActEditData_Sub[iSelRow].ActDataEmt[icol + 2].iActOpeData, ActEditData_Sub[iSelRow].ActDataEmt[icol].iActOpeData, 15);
                ActEditData_Sub[iSelRow].ActDataEmt[icol].iUseMacroNmb = ActEditData_Sub[iSelRow].ActDataEmt[icol+2].iUseMacroNmb;
                ActEditData_Sub[iSelRow].ActDataEmt[icol].iMacroLinkDev = ActEditData_Sub[iSelRow].ActDataEmt[icol + 2].iMacroLinkDev;
                ActEditData_Sub[iSelRow].ActDataEmt[icol].dtStartTime = ActEditData_Sub[iSelRow].ActDataEmt[icol + 2].dtStartTime;
                ActEditData_Sub[iSelRow].ActDataEmt[icol].tSpanPass = ActEditData_Sub[iSelRow].ActDataEmt[icol + 2].tSpanPass;
                ActEditData_Sub[iSelRow].ActDataEmt[icol].dConstA = ActEditData_Sub[iSelRow].ActDataEmt[icol + 2].dConstA;
                ActEditData_Sub[iSelRow].ActDataEmt[icol].dConstA1 = ActEditData_Sub[iSelRow].ActDataEmt[icol + 2].dConstA1;
                ActEditData_Sub[iSelRow].ActDataEmt[icol].dConstB = ActEditData_Sub[iSelRow].ActDataEmt[icol + 2].dConstB;
                ActEditData_Sub[iSelRow].ActDataEmt[icol].dConstB1 = ActEditData_Sub[iSelRow].ActDataEmt[icol + 2].dConstB1;
                ActEditData_Sub[iSelRow].ActDataEmt[icol].iCol -= 2;
                if ((icol + 3) != 20)
                {
                    ActEditData_Sub[iSelRow].ActDataEmt[icol + 1].iCol = ActEditData_Sub[iSelRow].ActDataEmt[icol + 3].iCol;
                    ActEditData_Sub[iSelRow].ActDataEmt[icol + 1].iRow = ActEditData_Sub[iSelRow].ActDataEmt[icol + 3].iRow;
                    ActEditData_Sub[iSelRow].ActDataEmt[icol + 1].iActImage = ActEditData_Sub[iSelRow].ActDataEmt[icol + 3].iActImage;
                    ActEditData_Sub[iSelRow].ActDataEmt[icol + 1].sKind = ActEditData_Sub[iSelRow].ActDataEmt[icol + 3].sKind;
                    ActEditData_Sub[iSelRow].ActDataEmt[icol + 1].sActComd = ActEditData_Sub[iSelRow].ActDataEmt[icol + 3].sActComd;
                    Array.Copy(ActEditData_Sub[iSelRow].ActDataEmt[icol + 3].iActOpeData, ActEditData_Sub[iSelRow].ActDataEmt[icol + 1].iActOpeData, 15);
                    ActEditData_Sub[iSelRow].ActDataEmt[icol + 1].iUseMacroNmb = ActEditData_Sub[iSelRow].ActDataEmt[icol + 3].iUseMacroNmb;
                    ActEditData_Sub[iSelRow].ActDataEmt[icol + 1].iMacroLinkDev = ActEditData_Sub[iSelRow].ActDataEmt[icol + 3].iMacroLinkDev;
                    ActEditData_Sub[iSelRow].ActDataEmt[icol + 1].dtStartTime = ActEditData_Sub[iSelRow].ActDataEmt[icol + 3].dtStartTime;
                    ActEditData_Sub[iSelRow].ActDataEmt[icol + 1].tSpanPass = ActEditData_Sub[iSelRow].ActDataEmt[icol + 3].tSpanPass;
                    ActEditData_Sub[iSelRow].ActDataEmt[icol + 1].dConstA = ActEditData_Sub[iSelRow].ActDataEmt[icol + 3].dConstA;
                    ActEditData_Sub[iSelRow].ActDataEmt[icol + 1].dConstA1 = ActEditData_Sub[iSelRow].ActDataEmt[icol + 3].dConstA1;
                    ActEditData_Sub[iSelRow].ActDataEmt[icol + 1].dConstB = ActEditData_Sub[iSelRow].ActDataEmt[icol + 3].dConstB;
                    ActEditData_Sub[iSelRow].ActDataEmt[icol + 1].dConstB1 = ActEditData_Sub[iSelRow].ActDataEmt[icol + 3].dConstB1;
                    ActEditData_Sub[iSelRow].ActDataEmt[icol + 1].iCol -= 2;
                }
            }
            ActEditData_Sub[iSelRow].ActDataEmt[icol].iActImage = 0;
            ActEditData_Sub[iSelRow].ActDataEmt[icol-1].iActImage = 0;
            ActEditData_Sub[iSelRow].ActDataEmt[icol].sActComd = (Int16)CCommDef.ACT_COMD.CMD_NONE;
            ActEditData_Sub[iSelRow].ActDataEmt[icol-1].sActComd = (Int16)CCommDef.ACT_COMD.CMD_NONE;
            
            Graphics gMog = Mogi_ActPictureBox.CreateGraphics();
            ActPaint_MogiDef.MogiActViewPaint(gMog, iActViewYoko, iActViewTate,ActEditData_Sub, iMyMainSub);
            RefreshTimerOn();
        }
        /// <summary>
        /// Deletes the selected row by moving every row below it up one, the moved elements' iRow
        /// lowered by 1. The selection must cover one row only. After the loop irow is 99 and that
        /// row's elements are emptied.
        /// </summary>
        public void RowDelProc()
        {
            bColRowSelectDsp = false;
            if (iSelRow != iSelRow2)
            {
                System.Windows.Forms.MessageBox.Show(
                    "一度に、１行しか削除できませんので、選択中のセルをひとつにしてください。 ", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // 削除処理
            Int32 irow, icol;
            // 'F' looks for macros across the whole row, columns 1 to 19.
            bool ret = JudMacroEmt('F');
            if (ret)
            {
                if (System.Windows.Forms.MessageBox.Show("動作マクロが含まれているため、消去すると元には戻せません。削除しますか？ ", "確認",
                     MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.No)
                {
                    return;
                }
            }

            Int32 icolqty = 20;

            bErase = true;
            ActDataCopy(ref ActEditData_Save, ref ActEditData_Sub);
            if (!ret) UnDoButton.Enabled = true;
            else UnDoButton.Enabled = false;
            for (irow = iSelRow; irow < (100 - 1); irow++)
            {
                ActEditData_Sub[irow].ActComment = ActEditData_Sub[irow + 1].ActComment;
                for (icol = 0; icol < icolqty; icol++)
                {
                    ActEditData_Sub[irow].ActDataEmt[icol].iCol = ActEditData_Sub[irow + 1].ActDataEmt[icol].iCol;
                    ActEditData_Sub[irow].ActDataEmt[icol].iRow = ActEditData_Sub[irow + 1].ActDataEmt[icol].iRow;
                    ActEditData_Sub[irow].ActDataEmt[icol].iActImage = ActEditData_Sub[irow + 1].ActDataEmt[icol].iActImage;
                    ActEditData_Sub[irow].ActDataEmt[icol].sKind = ActEditData_Sub[irow + 1].ActDataEmt[icol].sKind;
                    ActEditData_Sub[irow].ActDataEmt[icol].sActComd = ActEditData_Sub[irow + 1].ActDataEmt[icol].sActComd;
                    Array.Copy(ActEditData_Sub[irow + 1].ActDataEmt[icol].iActOpeData, ActEditData_Sub[irow].ActDataEmt[icol].iActOpeData, 15);
                    ActEditData_Sub[irow].ActDataEmt[icol].iUseMacroNmb = ActEditData_Sub[irow + 1].ActDataEmt[icol].iUseMacroNmb;
                    ActEditData_Sub[irow].ActDataEmt[icol].iMacroLinkDev = ActEditData_Sub[irow + 1].ActDataEmt[icol].iMacroLinkDev;
                    ActEditData_Sub[irow].ActDataEmt[icol].dtStartTime = ActEditData_Sub[irow + 1].ActDataEmt[icol].dtStartTime;
                    ActEditData_Sub[irow].ActDataEmt[icol].tSpanPass = ActEditData_Sub[irow + 1].ActDataEmt[icol].tSpanPass;
                    ActEditData_Sub[irow].ActDataEmt[icol].dConstA = ActEditData_Sub[irow + 1].ActDataEmt[icol].dConstA;
                    ActEditData_Sub[irow].ActDataEmt[icol].dConstB = ActEditData_Sub[irow + 1].ActDataEmt[icol].dConstB;
                    ActEditData_Sub[irow].ActDataEmt[icol].dConstA1 = ActEditData_Sub[irow + 1].ActDataEmt[icol].dConstA1;
                    ActEditData_Sub[irow].ActDataEmt[icol].dConstB1 = ActEditData_Sub[irow + 1].ActDataEmt[icol].dConstB1;
                    ActEditData_Sub[irow].ActDataEmt[icol].iRow -= 1;
                }
            }
            for (icol = 0; icol < icolqty; icol++)
            {
                ActEditData_Sub[irow].ActDataEmt[icol].iActImage = 0;
                ActEditData_Sub[irow].ActDataEmt[icol].sActComd = (Int16)CCommDef.ACT_COMD.CMD_NONE;
            }
            Graphics gMog = Mogi_ActPictureBox.CreateGraphics();
            ActPaint_MogiDef.MogiActViewPaint(gMog, iActViewYoko, iActViewTate,ActEditData_Sub, iMyMainSub);
            RefreshTimerOn();
        }

        /// <summary>
        /// Copies the normalized selection rectangle into ActCopyData from [0][0], storing each
        /// element's iCol and iRow relative to the block, and enables paste. Example: corners (5,
        /// 3) and (3, 4) copy columns 3 to 5 of rows 3 and 4, a 3 × 2 block.
        /// </summary>
        private void CopyButton_Click(object sender, EventArgs e)
        {
            if (bColRowSelectDsp)
            {
                bColRowSelectDsp = false;
                ColRowMogiAct.Close();
            }
            if (bSrchForm)
            {
                SerchFormMogi.Close();
                bSrchForm = false;
            }
            if (iSelCol < 0 || iSelCol2 < 0 || iSelRow < 0 || iSelRow2 < 0)
            {
                return;
            }
            iCopyColQty = Math.Abs(iSelCol2 - iSelCol)+1;
            iCopyRowQty = Math.Abs(iSelRow2 - iSelRow)+1;
            Int32 icol;
            if (iSelCol <= iSelCol2) icol=iSelCol;
            else icol = iSelCol2;
            Int32 irow;
            if (iSelRow <= iSelRow2) irow=iSelRow;
            else irow = iSelRow2;
            // Left column of the block, restored at the start of every copied row.
            Int32 irowbase = icol;
            Int32 irow2,icol2;
            for (irow2 = 0; irow2 < iCopyRowQty; irow2++)
            {
                icol=irowbase;
                for (icol2 = 0; icol2 < iCopyColQty; icol2++)
                {
                    ActCopyData[irow2].ActDataEmt[icol2].iCol = icol2;
                    ActCopyData[irow2].ActDataEmt[icol2].iRow = irow2;
                    ActCopyData[irow2].ActDataEmt[icol2].iActImage = ActEditData_Sub[irow].ActDataEmt[icol].iActImage;
                    ActCopyData[irow2].ActDataEmt[icol2].sKind = ActEditData_Sub[irow].ActDataEmt[icol].sKind;
                    ActCopyData[irow2].ActDataEmt[icol2].sActComd = ActEditData_Sub[irow].ActDataEmt[icol].sActComd;
                    Array.Copy(ActEditData_Sub[irow].ActDataEmt[icol].iActOpeData, ActCopyData[irow2].ActDataEmt[icol2].iActOpeData, 15);
                    ActCopyData[irow2].ActDataEmt[icol2].iUseMacroNmb = ActEditData_Sub[irow].ActDataEmt[icol].iUseMacroNmb;
                    ActCopyData[irow2].ActDataEmt[icol2].iMacroLinkDev = ActEditData_Sub[irow].ActDataEmt[icol].iMacroLinkDev;
                    ActCopyData[irow2].ActDataEmt[icol2].dtStartTime = ActEditData_Sub[irow].ActDataEmt[icol].dtStartTime;
                    ActCopyData[irow2].ActDataEmt[icol2].tSpanPass = ActEditData_Sub[irow].ActDataEmt[icol].tSpanPass;
                    ActCopyData[irow2].ActDataEmt[icol2].dConstA = ActEditData_Sub[irow].ActDataEmt[icol].dConstA;
                    ActCopyData[irow2].ActDataEmt[icol2].dConstB = ActEditData_Sub[irow].ActDataEmt[icol].dConstB;
                    ActCopyData[irow2].ActDataEmt[icol2].dConstA1 = ActEditData_Sub[irow].ActDataEmt[icol].dConstA1;
                    ActCopyData[irow2].ActDataEmt[icol2].dConstB1 = ActEditData_Sub[irow].ActDataEmt[icol].dConstB1;
                    icol++;
                }
                irow ++;
            }
            Harituke_Button.Enabled = true;
        }

        /// <summary>
        /// Pastes the clipboard block with its top-left at the single selected cell after checking
        /// room and column parity, taking a snapshot first for undo. iCol and iRow of each pasted
        /// element are rebased by adding the anchor's column and row.
        /// </summary>
        private void Harituke_Button_Click(object sender, EventArgs e)
        {
            if (bColRowSelectDsp)
            {
                bColRowSelectDsp = false;
                ColRowMogiAct.Close();
            }
            if (bSrchForm)
            {
                SerchFormMogi.Close();
                bSrchForm = false;
            }

            if (iSelCol < 0 || iSelRow < 0 )
            {
                System.Windows.Forms.MessageBox.Show(
                    "貼り付ける基準のセルを選択してください。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (iSelCol != iSelCol2 || iSelRow != iSelRow2)
            {
                System.Windows.Forms.MessageBox.Show(
                    "貼り付ける基準のセルは、ひとつにしてください。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // The block must fit: with 3 columns copied the anchor may be at most column 17, and
            // with 2 rows at most row 98.
            if ((20 - iSelCol) < iCopyColQty)
            {
                System.Windows.Forms.MessageBox.Show(
                    "横の貼り付け幅が、不足しているため貼り付けできません。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if ((100 - iSelRow) < iCopyRowQty)
            {
                System.Windows.Forms.MessageBox.Show(
                    "縦の貼り付け高さが、不足しているため貼り付けできません。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            Int32 irow,icol,irow2,icol2;
            bool fsetsame;
            // The anchor's parity must suit the block's first cell: a block whose first element
            // has kind ELE_COM needs an odd anchor column, any other needs an even one.
            if (ActCopyData[0].ActDataEmt[0].sKind == (Int16)CCommDef.ELEMENT_KIND.ELE_COM)
            {
                if (iSelCol % 2 == 0) fsetsame = true;
                else fsetsame = false;
            }
            else
            {
                if (iSelCol % 2 != 0) fsetsame = true;
                else fsetsame = false;
            }
            if (fsetsame)
            {
                System.Windows.Forms.MessageBox.Show(
                    "貼り付けるセルの種類が一致していません。ひとつ右か左のセルを選択してください。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            bErase = true;
            ActDataCopy(ref ActEditData_Save, ref ActEditData_Sub);
            UnDoButton.Enabled = true;

            irow2=iSelRow;
            for (irow = 0; irow < iCopyRowQty; irow++)
            {
                icol2 = iSelCol;
                for (icol = 0; icol < iCopyColQty; icol++)
                {
                    ActEditData_Sub[irow2].ActDataEmt[icol2].iCol = ActCopyData[irow].ActDataEmt[icol].iCol+iSelCol;
                    ActEditData_Sub[irow2].ActDataEmt[icol2].iRow = ActCopyData[irow].ActDataEmt[icol].iRow+iSelRow;
                    ActEditData_Sub[irow2].ActDataEmt[icol2].iActImage = ActCopyData[irow].ActDataEmt[icol].iActImage;
                    ActEditData_Sub[irow2].ActDataEmt[icol2].sKind = ActCopyData[irow].ActDataEmt[icol].sKind;
                    ActEditData_Sub[irow2].ActDataEmt[icol2].sActComd = ActCopyData[irow].ActDataEmt[icol].sActComd;
                    Array.Copy(ActCopyData[irow].ActDataEmt[icol].iActOpeData, ActEditData_Sub[irow2].ActDataEmt[icol2].iActOpeData, 15);
                    ActEditData_Sub[irow2].ActDataEmt[icol2].iUseMacroNmb = ActCopyData[irow].ActDataEmt[icol].iUseMacroNmb;
                    ActEditData_Sub[irow2].ActDataEmt[icol2].iMacroLinkDev = ActCopyData[irow].ActDataEmt[icol].iMacroLinkDev;
                    ActEditData_Sub[irow2].ActDataEmt[icol2].dtStartTime = ActCopyData[irow].ActDataEmt[icol].dtStartTime;
                    ActEditData_Sub[irow2].ActDataEmt[icol2].tSpanPass = ActCopyData[irow].ActDataEmt[icol].tSpanPass;
                    ActEditData_Sub[irow2].ActDataEmt[icol2].dConstA = ActCopyData[irow].ActDataEmt[icol].dConstA;
                    ActEditData_Sub[irow2].ActDataEmt[icol2].dConstB = ActCopyData[irow].ActDataEmt[icol].dConstB;
                    ActEditData_Sub[irow2].ActDataEmt[icol2].dConstA1 = ActCopyData[irow].ActDataEmt[icol].dConstA1;
                    ActEditData_Sub[irow2].ActDataEmt[icol2].dConstB1 = ActCopyData[irow].ActDataEmt[icol].dConstB1;
                    icol2++;
                }
                irow2++;
            }
            Graphics gMog = Mogi_ActPictureBox.CreateGraphics();
            ActPaint_MogiDef.MogiActViewPaint(gMog, iActViewYoko, iActViewTate, ActEditData_Sub, iMyMainSub);
            RefreshTimerOn();
        }
        /// <summary>
        /// Writes the comment of the selected row, erasing the old text from the view first when
        /// there was one, then redraws the comment cell. Also starts DspDelayTimer so the selection
        /// is redrawn and the simulator display resumed.
        /// </summary>
        public void CommentActSet(string strComment)
        {
            if (ActEditData_Sub[iSelRow].ActComment.strComme != "")
            {
                ActPaint_MogiDef.CommtCellErase(iSelCol, iSelRow,'A', iMyMainSub);
            }
            ActEditData_Sub[iSelRow].ActComment.strComme = strComment;
            ActEditData_Sub[iSelRow].ActComment.iRow = iSelRow;
            ActPaint_MogiDef.ActViewDataSet_Commt(ActEditData_Sub, iSelRow, iSelCol,'A', iMyMainSub);
            RefreshTimerOn();
            DspDelayTimer.Enabled = true;
        }
        /// <summary>
        /// Single-shot: redraws the selection highlight after a repaint and lets the simulator
        /// display run again.
        /// </summary>
        private void DspDelayTimer_Tick(object sender, EventArgs e)
        {
            DspDelayTimer.Enabled = false;
            MultiCursorPaint('L');
            AutoSimDef.MogiActDspStartSet();
        }

        /// <summary>
        /// Toggles the search form; opening it resets the search to stage 0 at the top of this
        /// sheet.
        /// </summary>
        private void SearchButton_Click(object sender, EventArgs e)
        {
            if (bSrchForm)
            {
                SerchFormMogi.Close();
                bSrchForm = false;
                return;
            }
            Int32 x = Cursor.Position.X;
            Int32 y = Cursor.Position.Y + 5;
            SerchFormMogi = new SerchForm(this,ComFuncActDef);
            SerchFormMogi.Location = new Point(x, y);
            SerchFormMogi.Show();
            bSrchForm = true;
            iSrCol = 0;
            iSrRow = 0;
            iSrCnd = 0;
        }
        /// <summary>
        /// Lets the search form report its own closing.
        /// </summary>
        public void SerchFormCloseCatch()
        {
            bSrchForm = false;
        }
        /// <summary>
        /// Finds the next cell using device strDev, first in this sheet, then in the other
        /// definitions, resuming from the saved state on each call. Stage 0 starts at (0, 0); stage
        /// 1 steps one cell and searches this sheet; when that fails, stage 2 starts the others at
        /// definition 0, and stage 3 walks definitions 0 to 199 except this one. Returns true on a
        /// hit and false once everything is exhausted.
        /// </summary>
        public bool SearchDevice(string strDev) 
        {
            Int16 sdevknd;
            Int32 idevnmb,idevbit;
            Int16 sdevkind = (short)CCommDef.ELEMENT_KIND.ELE_IN;
            ComFuncActDef.XchgDevStringToInt(strDev, out sdevknd, out idevnmb, out idevbit);
            if (iSrCnd == 0)
            {
                iSrCol = 0;
                iSrRow = 0;
                iSrCnd = 1;
            }
            else if (iSrCnd == 1)
            {
                // Step past the previous hit so the same cell is not found again.
                SrNextCell(ref iSrCnd, ref iSrCol, ref iSrRow);
            }
            if (iSrCnd == 0 || iSrCnd == 1)
            {   // 自画面検索
                // The list form's search leaves the hit in iSrCol and iSrRow, which is then
                // scrolled into view, selected and remembered.
                if (Mogi_LstDef.DevSearchFile(ref iSrCol, ref iSrRow,ActEditData_Sub, sdevknd, idevnmb, idevbit, strDev,'A', ref sdevkind))
                {
                    Int32 ix, iy;
                    Mogi_LstDef.GetScrollVal(out ix, out iy, iSrCol, iSrRow);
                    Mogi_ActViewPanel.AutoScrollPosition = new Point(ix, iy);
                    MultiCursorPaint('W');
                    iSelCol = iSelCol2 = iSrCol;
                    iSelRow = iSelRow2 = iSrRow;
                    MultiCursorPaint('L');
                    iSvCol = iSrCol;
                    iSvRow = iSrRow;
                    return true;
                }
                else iSrCnd = 2;
                // This sheet has run out; the last hit is restored so its cursor can be erased
                // when a hit appears in another definition.
                iSrCol = iSvCol;
                iSrRow = iSvRow;
            }
            if (iSrCnd == 2)
            {   // 他画面検索
                iScrActFile = 0;
                iColOth = 0;
                iRowOth = 0;
                iSrCol = 0;
                iSrRow = 0;
                iSrCnd = 3;
            }
            if (iSrCnd == 3)
            {
                // Steps inside the current other definition; stage 4 means its cells are used up
                // and the search ends.
                SrNextCell(ref iSrCnd, ref iColOth, ref iRowOth);
                if (iSrCnd == 4) return false;
                for (; iScrActFile < 200; iScrActFile++)
                {
                    if (iMySimFilePt != iScrActFile)
                    {
                        if (Mogi_LstDef.DevSearchAndDsp(ref iColOth, ref iRowOth, iScrActFile, sdevknd, idevnmb, idevbit, strDev, 'A', 'D', ref sdevkind))
                        {
                            ScrCursorErase(iSvCol, iSvRow);
                            return true;
                        }
                        else
                        {
                            // The next definition is searched from column 1, row 0.
                            iColOth = 1;
                            iRowOth = 0;
                        }
                    }
                }
                return false;
            }
            return false;
        }
        /// <summary>
        /// Moves one cell right, wrapping from column 19 to column 1 of the next row; past row 99
        /// it raises the stage by one and resets to (0, 0). Example: (19, 5) becomes (1, 6), and
        /// (19, 99) becomes (0, 0) with the stage raised.
        /// </summary>
        private void SrNextCell(ref Int32 iSrCnd, ref Int32 iCellCol, ref Int32 iCellRow)
        {
            iCellCol = iCellCol + 1;
            if (iCellCol >= 20)
            {
                iCellCol = 1;
                iCellRow = iCellRow + 1;
            }
            if (iCellRow >= 100)
            {
                iSrCnd = iSrCnd + 1;
                iCellCol = 0;
                iCellRow = 0;
            }
        }
        /// <summary>
        /// Selects and scrolls to the given cell; a column of 0 or less is ignored.
        /// </summary>
        public void ScrCursorDsp(Int32 iDspCol, Int32 iDspRow)
        {//ここでは他画面から検索数が表示されているもののみ表示する
            if (iDspCol <= 0) return;
            MultiCursorPaint('W');
            iSelCol = iSelCol2 = iDspCol;
            iSelRow = iSelRow2 = iDspRow;
            MultiCursorPaint('L');
            Int32 ix, iy;
            Mogi_LstDef.GetScrollVal(out ix, out iy, iDspCol, iDspRow);
            Mogi_ActViewPanel.AutoScrollPosition = new Point(ix, iy);
        }
        /// <summary>
        /// Removes the highlight from one cell by painting mode 'W' on its pixel rectangle; column
        /// 0 or less is ignored.
        /// </summary>
        public void ScrCursorErase(Int32 iDspCol, Int32 iDspRow)
        {
            const char cSelMode = 'W';
            if (iDspCol <= 0) return;
            Int32 ix1, iy1, ix2, iy2;
            ComFuncActDef.GetCellPicel(out ix1, out iy1, out ix2, out iy2, iDspCol, iDspRow);
            Graphics gMog = Mogi_ActPictureBox.CreateGraphics();
            ActPaint_MogiDef.CursorPaintWithOutDel(gMog, ix1, iy1, ix2, iy2, cSelMode);
        }
        /// <summary>
        /// Stores a hit position as the starting point of the next search step.
        /// </summary>
        public void HitCellMemo(Int32 iCol, Int32 iRow)
        {
            iSrCol=iCol;
            iSrRow=iRow;
        }
        /// <summary>
        /// Enters search-display mode: hides the search button and sets TopMost, which
        /// TopMostClearTimer clears 500 ms later, bringing the form to the front without keeping it
        /// above other windows.
        /// </summary>
        public void SerachDspModeSet()
        {
            bSrchMode = true;
            SearchButton.Visible = false;
            TopMost = true;
            TopMostClearTimer.Enabled = true;
        }
        /// <summary>
        /// Leaves search-display mode and shows the search button again.
        /// </summary>
        public void MainDspModeSet()
        {
            bSrchMode = false;
            SearchButton.Visible = true;
        }
        private void TopMostClearTimer_Tick(object sender, EventArgs e)
        {
            TopMostClearTimer.Enabled = false;
            TopMost = false;
        }
        /// <summary>
        /// Closes the palette and the comment form when they are open.
        /// </summary>
        public void InputFormClose()
        {
            if (bActPaletDsp)
            {
                ActPaletDef.Close();
                bActPaletDsp = false;
            }
            if (bComInDsp)
            {
                CommentMogi.Close();
                bComInDsp = false;
            }
        }

        /// <summary>
        /// A click on the form background has the list form close other editors' input forms.
        /// </summary>
        private void Mogi_ActDefForm_Click(object sender, EventArgs e)
        {
            Mogi_LstDef.OtherEditInputFormClose(iMyMainSub);
        }

        private void Mogi_ActDefForm_Leave(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Runs the checks in a fixed order and returns the first nonzero result; later checks are
        /// skipped, so one problem is reported per save attempt. DoubleCoilCheck runs first and is
        /// the only one that asks instead of refusing.
        /// </summary>
        private Int32 JudEditActErr()
        {
            Int32 ret;
            ret = DoubleCoilCheck();
            if (ret == 0) ret = MiddleLostCheck();      // 行の中に不要な空白がないかのチェック
            if (ret == 0) ret = InOutMatch();       // 入出力の入力があるかチェック
            if (ret == 0) ret = AndOrCheck();       // AND OR設定のミス探し
            if (ret == 0) ret = CtrlBlockPosCheck();    // 制御ブロックの位置ミスのチェック
            if (ret == 0) ret = ArthOpeCheck();
            if (ret == 0) ret = CmpOpeCheck();
            return ret;
        }
        /// <summary>
        /// For each active row, collects the output devices of the element that ends the column
        /// scan (an OUT element's device, a macro's registered outputs, or a control block's
        /// devices) and counts each one's output uses across this sheet and the other definitions.
        /// A count of two or more prompts the user: No returns nonzero and stops the save, Yes
        /// continues. Only the device accepted last is remembered, so it is not asked about again
        /// right after.
        /// </summary>
        private Int32 DoubleCoilCheck()
        {//2重ｺｲﾙﾁｪｯｸ
            Int32 ret=0, irow, icol, i;
            bool fMacro = false;
            MACRO_DEV [] UseDev = new MACRO_DEV[300]; // とりあえず余裕を持たせとく
            Int32 lpcnt;
            Int32 icolqty = 20;
            lpcnt = 100;
            string strDev;
            MACRO_DEV chkout = new MACRO_DEV();
            chkout.sKindReal=0;
            chkout.iDevNmbReal=0;
            chkout.iDevBitReal=0;

            for (irow = 0; irow < lpcnt; irow++)
            {
                if (ActEditData_Sub[irow].ActComment.bMukou) continue;
                fMacro = false;
                Array.Clear(UseDev, 0, 300);
                for (icol = 1; icol < icolqty; icol++)
                {
                    if (ActEditData_Sub[irow].ActDataEmt[icol].iActImage != 0)
                    {
                        // Each filled cell starts from a clean list, so only the devices of the
                        // element that ends the scan are checked.
                        Array.Clear(UseDev, 0, 300);
                        if (ActEditData_Sub[irow].ActDataEmt[icol].sActComd == (short)CCommDef.ACT_COMD.CMD_OUT)
                        {
                            UseDev[0].sKindReal = (Int16)ActEditData_Sub[irow].ActDataEmt[icol].iActOpeData[0];
                            UseDev[0].iDevNmbReal = ActEditData_Sub[irow].ActDataEmt[icol].iActOpeData[1];
                            UseDev[0].iDevBitReal = ActEditData_Sub[irow].ActDataEmt[icol].iActOpeData[2];
                            fMacro = true;
                            break;
                        }
                        else if (ActEditData_Sub[irow].ActDataEmt[icol].sActComd == (short)CCommDef.ACT_COMD.CMD_MACRO)
                        {
                            fMacro = GetMacroDev(ActEditData_Sub[irow].ActDataEmt[icol].iMacroLinkDev, ref UseDev);
                            // A macro with no registered devices does not end the scan.
                            if (!fMacro) continue;
                            break;
                        }
                        else if (ActEditData_Sub[irow].ActDataEmt[icol].sActComd == (short)CCommDef.ACT_COMD.CMD_CTRLBLOCK)
                        {
                            fMacro = GetCtrlBlkDev(ActEditData_Sub[irow].ActDataEmt[icol].iUseMacroNmb,
                                                ActEditData_Sub[irow].ActDataEmt[icol].iMacroLinkDev, ref UseDev);
                            if (fMacro)break;
                        }
                    }
                }
                if (fMacro)
                {
                    for (i = 0; i < 300; i++)
                    {
                        // The list ends at the first entry with kind 0.
                        if (UseDev[i].sKindReal == 0) break;
                        ComFuncActDef.MakeBitDevNmbString(out strDev, UseDev[i].sKindReal, UseDev[i].iDevNmbReal, UseDev[i].iDevBitReal);
                        ret = DoubleCoilCheckExe(UseDev[i].sKindReal, UseDev[i].iDevNmbReal, UseDev[i].iDevBitReal, strDev);
                        if (ret != 0)
                        {
                            // Asks only when the device differs from the one just accepted.
                            if (chkout.sKindReal != UseDev[i].sKindReal || chkout.iDevNmbReal != UseDev[i].iDevNmbReal || chkout.iDevBitReal != UseDev[i].iDevBitReal)
                            {
                                if (System.Windows.Forms.MessageBox.Show("デバイス" + strDev + "の出力が重複しています。このまま保存しますか？",
                                    "注意", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.No)
                                {
                                    return ret;
                                }
                                chkout.sKindReal = UseDev[i].sKindReal;
                                chkout.iDevNmbReal = UseDev[i].iDevNmbReal;
                                chkout.iDevBitReal = UseDev[i].iDevBitReal;
                                ret = 0;
                            }
                            else ret = 0;
                        }
                    }
                }
            }
            return ret;
        }
        /// <summary>
        /// Reads the real I/O of macro link slot iMacroLinkDev and copies the first ten output
        /// entries into CompDev. Returns false when the first entry has kind 0.
        /// </summary>
        private bool GetMacroDev(Int32 iMacroLinkDev, ref MACRO_DEV[] CompDev)
        {
            MACRO_DSP_BUF[] MacroDevInfo = new MACRO_DSP_BUF[20];
            MACRO_DSP_BUF[] MacroDevInfoIn = new MACRO_DSP_BUF[20];
            Array.Clear(MacroDevInfo, 0, 20);
            Array.Clear(MacroDevInfoIn, 0, 20);
            Int32 i;
            string strName;
            CDataBase.GetRealIoInfo(iMacroLinkDev, out strName, ref MacroDevInfo, ref MacroDevInfoIn);
            if (MacroDevInfo[0].sDevKndReal == 0) return false;    //該当するデータが存在しない
            for (i = 0; i < 10; i++)
            {
                CompDev[i].sKindReal = MacroDevInfo[i].sDevKndReal;
                CompDev[i].iDevNmbReal = MacroDevInfo[i].iDevNmbReal;
                CompDev[i].iDevBitReal = MacroDevInfo[i].iDevBitReal;
            }
            return true;
        }
        /// <summary>
        /// Type 1 reads devices from CDataBase.TankEmt, type 2 from CDataBase.SftRegEmt; any other
        /// type yields no devices.
        /// </summary>
        private bool GetCtrlBlkDev(Int32 iCtrlKnd, Int32 iCtrlNmb, ref MACRO_DEV[] CompDev)
        {
            if (iCtrlKnd == 1) return GetTankDev(iCtrlNmb, ref CompDev);
            else if (iCtrlKnd == 2)return GetSftRegDev(iCtrlNmb, ref CompDev);
            return false;
        }
        /// <summary>
        /// iCtrlNmb counts from 1 (entry iCtrlNmb − 1). Parses up to 20 switch device strings,
        /// stopping at the first empty one; returns false when none was found.
        /// </summary>
        private bool GetTankDev(Int32 iCtrlNmb, ref MACRO_DEV[] CompDev)
        {
            TANK_EMT tnkEmt;
            ComFuncActDef.EditBuffClear(out tnkEmt);
            tnkEmt = CDataBase.TankEmt[iCtrlNmb-1];
            Int32 i, iMvMax;
            iMvMax = 20;
            Int16 sKindReal;
            Int32 iDevNmb;
            Int32 iDevBit;
            for (i = 0; i < iMvMax; i++)
            {
                if (tnkEmt.SwitchDev[i].strDevNmb == "") break;
                ComFuncActDef.XchgDevStringToInt(tnkEmt.SwitchDev[i].strDevNmb, out sKindReal, out iDevNmb, out iDevBit);
                CompDev[i].sKindReal = sKindReal;
                CompDev[i].iDevNmbReal = iDevNmb;
                CompDev[i].iDevBitReal = iDevBit;
 
            }
            if (CompDev[0].sKindReal == 0) return false;
            return true;
        }
        /// <summary>
        /// Appends every device with non-zero kind from four lists (52 + 50 + 52 + 50 entries) into
        /// CompDev in that order, stopping if 300 entries fill up; returns false when none was
        /// found.
        /// </summary>
        private bool GetSftRegDev(Int32 iCtrlNmb, ref MACRO_DEV[] CompDev)
        {
            SFTREG_EMT sftEmt;
            ComFuncActDef.SftRegEditBuffClear(out sftEmt);

            sftEmt = CDataBase.SftRegEmt[iCtrlNmb - 1];
            Int32 i;
            Int32 j = 0;
            for (i = 0; i < 52; i++)
            {
                if (sftEmt.Ari_SwDev[i].sDevKind != 0)
                {
                    CompDev[j].sKindReal = sftEmt.Ari_SwDev[i].sDevKind;
                    CompDev[j].iDevNmbReal = sftEmt.Ari_SwDev[i].iDevNmb;
                    CompDev[j].iDevBitReal = sftEmt.Ari_SwDev[i].iDevBit;
                    j++;
                    if (j >= 300)
                    {
                        return true;
                    }
                }
            }
            for (i = 0; i < 50; i++)
            {
                if (sftEmt.Haisytsu_SwDev[i].sDevKind != 0)
                {
                    CompDev[j].sKindReal = sftEmt.Haisytsu_SwDev[i].sDevKind;
                    CompDev[j].iDevNmbReal = sftEmt.Haisytsu_SwDev[i].iDevNmb;
                    CompDev[j].iDevBitReal = sftEmt.Haisytsu_SwDev[i].iDevBit;
                    j++;
                    if (j >= 300)
                    {
                        return true;
                    }
                }
            }
            for (i = 0; i < 52; i++)
            {
                if (sftEmt.PutDataOutDev[i].sDevKind != 0)
                {
                    CompDev[j].sKindReal = sftEmt.PutDataOutDev[i].sDevKind;
                    CompDev[j].iDevNmbReal = sftEmt.PutDataOutDev[i].iDevNmb;
                    CompDev[j].iDevBitReal = sftEmt.PutDataOutDev[i].iDevBit;
                    j++;
                    if (j >= 300)
                    {
                        return true;
                    }
                }
            }
            for (i = 0; i < 50; i++)
            {
                if (sftEmt.OutMechaDev[i].sDevKind != 0)
                {
                    CompDev[j].sKindReal = sftEmt.OutMechaDev[i].sDevKind;
                    CompDev[j].iDevNmbReal = sftEmt.OutMechaDev[i].iDevNmb;
                    CompDev[j].iDevBitReal = sftEmt.OutMechaDev[i].iDevBit;
                    j++;
                    if (j >= 300)
                    {
                        return true;
                    }
                }
            }
            if (CompDev[0].sKindReal == 0) return false;
            return true;
        }
        /// <summary>
        /// Counts output uses of one device, first in this sheet's working buffer, then in every
        /// other definition 0 to 199 through the list form. Returns 1 when the count reaches 2,
        /// else 0.
        /// </summary>
        private Int32 DoubleCoilCheckExe(Int16 sDevKind, Int32 iDevNmb, Int32 iDevBit, string  strDev)
        {
            Int32 ret,irow, icol, i;
            Int16 sDspKind = 32;
            ret = 0;
            Int32 icolqty = 20;
            irow = 0;
            for (; irow < 100; irow++)
            {
                if (ActEditData_Sub[irow].ActComment.bMukou) continue;
                for (icol = 1; icol < icolqty; icol++)
                {
                    // The list form's search takes icol and irow by reference and can move them to
                    // a hit; a hit used as an output reports sDspKind 2.
                    if (Mogi_LstDef.DevSearchFile(ref icol, ref irow, ActEditData_Sub, sDevKind, iDevNmb, iDevBit, strDev, 'A', ref sDspKind))
                    {
                        if (sDspKind == 2) ret++; // 出力として使われている数を数える
                    }
                }
            }
            for (i = 0; i < 200; i++)
            {
                irow = 0;
                icol = 1;
                Int32 iscrNxt = 3;
                if (iMySimFilePt != i)
                {
                    // Keeps searching one definition until a search fails; SrNextCell steps past
                    // each hit and turns iscrNxt from 3 to 4 once the last row is passed.
                    while (iscrNxt == 3)
                    {
                        if (Mogi_LstDef.DevSearchAndDsp(ref icol, ref irow, i, sDevKind, iDevNmb, iDevBit, strDev, 'A', 'N', ref sDspKind))
                        {
                            if (sDspKind == 2) ret++;
                            SrNextCell(ref iscrNxt, ref icol, ref irow);
                        }
                        else iscrNxt = 4;
                    }
                }
            }
            if (ret >= 2)
            {
                return 1;
            }
            else return 0;
        }
        /// <summary>
        /// Keeps the scrolling panel sized to the form: 105 pixels less than the outer height and
        /// 32 less than the outer width.
        /// </summary>
        private void Mogi_ActDefForm_ClientSizeChanged(object sender, EventArgs e)
        {
            Mogi_ActViewPanel.Height = Height - 105;
            Mogi_ActViewPanel.Width = Width-32;
        }

        /// <summary>
        /// Every 500 ms while shown, follows CComFunc.bMainMini: minimizes this form when it is
        /// set, otherwise restores it from minimized; skipped while the form was minimized on its
        /// own.
        /// </summary>
        private void SizeTimer_Tick(object sender, EventArgs e)
        {
            if (bSizeAlone) return;
            if (CComFunc.bMainMini)
            {
                if (WindowState != FormWindowState.Minimized) WindowState = FormWindowState.Minimized;
                return;
            }
            if (WindowState == FormWindowState.Minimized) WindowState = FormWindowState.Normal;
        }

        /// <summary>
        /// Starts following the main window once the form is on screen.
        /// </summary>
        private void Mogi_ActDefForm_Shown(object sender, EventArgs e)
        {
            SizeTimer.Enabled = true;
        }
        /// <summary>
        /// Any non-minimized size clears the shared bMainMini and this form's bSizeAlone.
        /// Minimizing while bMainMini is false marks a minimize of this form alone, which
        /// SizeTimer_Tick then leaves as it is.
        /// </summary>
        private void Mogi_ActDefForm_SizeChanged(object sender, EventArgs e)
        {//タスクバーからメインをフォーカスすると、画面全体がリサイズ変更される。この対策
            if (WindowState != FormWindowState.Minimized)
            {
                CComFunc.bMainMini = false;
                bSizeAlone = false;
                return;
            }
            if (!CComFunc.bMainMini) bSizeAlone = true; 
        }

        /// <summary>
        /// Captures the grid picture box, shows the print dialog and prints the image on one page;
        /// the page handler draws MemImage at (20, 20) at its own size.
        /// </summary>
        private void PrintButton_Click(object sender, EventArgs e)
        {
            MemImage = CaptureControl(Mogi_ActPictureBox);
            PrintDocument pd = new PrintDocument();
            pd.PrintPage += new PrintPageEventHandler(this.PrintDocumentMogi_PrintPage);
            PrintDialog dialogPrinter = new PrintDialog();
            dialogPrinter.Document = pd;
            dialogPrinter.UseEXDialog = true;
            if (dialogPrinter.ShowDialog() != DialogResult.OK) return;
            pd.Print();

            MemImage.Dispose();
        }
        private void PrintDocumentMogi_PrintPage(object sender, PrintPageEventArgs e)
        {
            e.Graphics.DrawImage(MemImage, 20, 20, MemImage.Width, MemImage.Height);
        }
        /// <summary>
        /// Copies the control's client area from its device context into a new bitmap of the same
        /// size with BitBlt, then releases both device contexts; the caller owns the returned
        /// bitmap and disposes it.
        /// </summary>
        private Bitmap CaptureControl(Control ctrl)
        {
            // キャプチャするコントロールの Graphics オブジェクトを取得する
            Graphics gSrc = ctrl.CreateGraphics();

            //キャプチャするコントロールのサイズで Bitmap オブジェクトを作成する
            Bitmap bmp = new Bitmap(ctrl.ClientRectangle.Width, ctrl.ClientRectangle.Height, gSrc);

            // Bitmap オブジェクトから Graphics オブジェクトを作成する
            Graphics gDest = Graphics.FromImage(bmp);

            // コントロールのデバイスコンテキストハンドルを取得する
            IntPtr hSrcDC = gSrc.GetHdc();

            // Bitmap オブジェクトの Graphics オブジェクトのデバイスコンテキストハンドルを取得する
            IntPtr hDestDC = gDest.GetHdc();

            // hSrcDC から hDestDC にビットマップデータを転送する
            BitBlt(hDestDC, 0, 0, bmp.Width, bmp.Height, hSrcDC, 0, 0, SRCCOPY);

            // コントロールのデバイスコンテキストハンドルを解放する
            gSrc.ReleaseHdc(hSrcDC);

            // Bitmap オブジェクトの Graphics オブジェクトのデバイスコンテキストハンドルを解放する
            gDest.ReleaseHdc(hDestDC);

            // Bitmap オブジェクトから Graphics オブジェクトを破棄する
            gDest.Dispose();

            // 生成した Bitmap オブジェクトを返す
            return bmp;
        }
    }
}
