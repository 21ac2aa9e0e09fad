/*
 * Builds display lists of PAINT_DATA records (line, filled rectangle, text, action image,
 * checkbox, ended by a record whose usKind is 0) for an action-editing grid, and draws them in
 * list order. ActViewPaint and MogiActViewPaint rebuild the working list PaintData from the area
 * size, append each action's comment, image and device texts, and save the result into the buffer
 * for the macro, main or sub side. Each later edit loads that side into PaintData with
 * PaintBufComSide, appends or recolors records, and saves back with PaintBufPrivateSide; cSide
 * records which side PaintData holds. Device texts come from CDataBase tables through GetDevInfo.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PltSim
{
	/// <summary>
	/// One instance holds all five display lists and the row and column counts from the last
	/// rebuild. Calls for different sides share the single working buffer PaintData, so every
	/// public method must be given the same cMode/iMainSub pair that the screen was built with.
	/// </summary>
	public class CActPaint
    {
        MainForm MainActPaint;
        /// <summary>
        /// Used here only for GetDevTopChar, which supplies the device-kind prefix placed in front
        /// of every device number text.
        /// </summary>
        CComFunc ComfuncPaint;

        /// <summary>
        /// Capacity of every display list, in records. The final record in use must be a usKind 0
        /// terminator, so at most PAINT_QTY - 1 drawable records fit; the guards in ActViewDataSet
        /// reserve that slot.
        /// </summary>
        const int PAINT_QTY = 5000;

        /// <summary>
        /// Working list. Every builder and editor writes here, and ActViewPaintExe draws from here;
        /// it always holds a copy of the side named by cSide.
        /// </summary>
        public PAINT_DATA[] PaintData;
        /// <summary>
        /// Saved copies per side: PaintDataMacro for 'M', PaintDataAct for 'A' (iMainSub 1) and
        /// PaintDataActSub for 'S' (any other iMainSub). In this class they are written by
        /// PaintBufPrivateSide and read back by PaintBufComSide, always as whole PAINT_QTY-record
        /// arrays.
        /// </summary>
        public PAINT_DATA[] PaintDataMacro;
        public PAINT_DATA[] PaintDataAct;
        public PAINT_DATA[] PaintDataActSub;
        /// <summary>
        /// Drawn by SimActionPaintExe with the same record kinds and the same terminator rule, but
        /// without any side switching.
        /// </summary>
        public PAINT_DATA[] PaintDataMoni;

        /// <summary>
        /// Index of the terminator record in PaintData, which is also the number of drawable
        /// records. Every builder starts writing at this index, overwriting the old terminator, and
        /// then moves it forward.
        /// </summary>
        int iPaintDataPt;			//ｻｲﾎﾟｲﾝﾀ
        /// <summary>
        /// Terminator indexes saved for each side's buffer. PaintBufComSide restores them into
        /// iPaintDataPt together with the array copy.
        /// </summary>
        int iPaintDataPtMcr;		//ｻｲﾎﾟｲﾝﾀ
        int iPaintDataPtAct;		//ｻｲﾎﾟｲﾝﾀ
        int iPaintDataPtActSub;		//ｻｲﾎﾟｲﾝﾀ
        /// <summary>
        /// Values are '0' before any load, then 'M', 'A' or 'S'. When it already names the
        /// requested side, PaintBufComSide skips the copy and treats PaintData as that side's
        /// current list.
        /// </summary>
        char cSide;					//表示ﾌｧｲﾙ面指示

        /// <summary>
        /// Visible rows, computed as (area height - 25) / 85. The 25 px header row sits above a
        /// stack of 85 px action rows.
        /// </summary>
        int iRowQty;//保持可能行数
        /// <summary>
        /// Action columns, computed as (area width - 200) / 200 + 1. The first 200 px hold the
        /// number and comment columns, and each further 200 px holds a link column plus an action
        /// column.
        /// </summary>
        int iColQty;//保持可能桁数

        /// <summary>
        /// Current cursor frame, after the inset applied by CursorPaint or CursorPaintWithOutDel.
        /// ActViewPaint and MogiActViewPaint reset it to zero.
        /// </summary>
        int iCX1;//カーソル枠　左上Ｘ座標
        int iCY1;//カーソル枠　左上Ｙ座標
        int iCX2;//カーソル枠　右下Ｘ座標
        int iCY2;//カーソル枠　右下Ｙ座標
        /// <summary>
        /// CursorPaint copies the current frame here before replacing it. CursorPaintWithOutDel
        /// leaves these values unchanged.
        /// </summary>
        int iBefCX1;//消去用データ保存　カーソル枠　左上Ｘ座標
        int iBefCY1;//消去用データ保存　カーソル枠　左上Ｙ座標
        int iBefCX2;//消去用データ保存　カーソル枠　右下Ｘ座標
        int iBefCY2;//消去用データ保存　カーソル枠　右下Ｙ座標

        /// <summary>
        /// Index into CDataBase.MacroDefData that the lookups for device kinds 10 to 13 read. Only
        /// ActViewPaint sets it; until then it stays -1.
        /// </summary>
        int iDspMcroNmb; // 表示中のﾏｲｸﾛ番号

        string NMB_TITLE = "No.";
        string COMMENT_TITLE = "コメント";
        /// <summary>
        /// First column letter. The title builders increment this char once per action column, so
        /// the headers read A, B, C and so on.
        /// </summary>
        char ACTCOL_TITLE = 'A';
        string LINKCOL_TITLE = "→";

        /// <summary>
        /// Texts that GetDevInfo puts into the value slot when the operation data holds 0 or 1, and
        /// into the condition slot when it holds 2.
        /// </summary>
        string OFF_STR = "OFF";
        string ON_STR = "ON";
        string KEEP_STR = "保持";


        //***********************************************************
        //関数名：コンストラクタ
        //システム名：プログラマブルロジックシミュレーター
        //処理概要：ローカル変数の初期化
        //入力：１　親ＦｏｒｍのＩＤ
        //      ２　共通関数のＩＤ
        //出力：なし
        //***********************************************************
        public CActPaint(MainForm mainform, CComFunc comfunc)
        {
            MainActPaint = mainform;
            ComfuncPaint = comfunc;

            // Elements of these arrays are assigned field by field without being constructed, so
            // PAINT_DATA is a value type. A cleared array has usKind 0 in record 0 and therefore
            // reads as an empty list until a layout is built.
            PaintData = new PAINT_DATA[PAINT_QTY];
            Array.Clear(PaintData, 0, PAINT_QTY);

            PaintDataMacro = new PAINT_DATA[PAINT_QTY];
            Array.Clear(PaintDataMacro, 0, PAINT_QTY);

            PaintDataAct = new PAINT_DATA[PAINT_QTY];
            Array.Clear(PaintDataAct, 0, PAINT_QTY);

            PaintDataActSub = new PAINT_DATA[PAINT_QTY];
            Array.Clear(PaintDataActSub, 0, PAINT_QTY);

            PaintDataMoni = new PAINT_DATA[PAINT_QTY];
            Array.Clear(PaintDataMoni, 0, PAINT_QTY);

            // No macro selected yet. The device-name lookups for kinds 10 and above need
            // ActViewPaint to have run first.
            iDspMcroNmb = -1;

            iPaintDataPt = 0;
            iPaintDataPtMcr = 0;
            iPaintDataPtAct = 0;
            iPaintDataPtActSub = 0;
            // '0' matches none of 'M', 'A' or 'S', so the first PaintBufComSide call always copies
            // a saved buffer into PaintData.
            cSide = '0';
        }

        //***********************************************************
        //関数名：
        //システム名：プログラマブルロジックシミュレーター
        //処理概要：マクロ用アクション画面を表示する
        //入力：１　２Ｄグラフィック環境
        //      ２　横幅長さ
        //      ３　縦幅長さ
        //      ４　アクション設定データ
        //      ５　マイクロ番号
        //出力：０　終了コード　ｔｒｕｅ＝表示成功　ｆｌａｓｅ＝失敗
        //***********************************************************
        public bool ActViewPaint(Graphics gP, int iYoko, int iTate, ACT_DATA[] AryActData, int iMcroNmb)
        {
            // Stored first because the device-name lookups that ActViewDataSet runs below read
            // MacroDefData at this index.
            iDspMcroNmb = iMcroNmb;

            // Both the saved and the current cursor frames restart at zero, because the grid under
            // them is about to be rebuilt.
            iBefCX1 = 0;
            iBefCY1 = 0;
            iBefCX2 = 0;
            iBefCY2 = 0;

            iCX1 = 0;
            iCY1 = 0;
            iCX2 = 0;
            iCY2 = 0;
            // Set before the rebuild. The PaintBufComSide call inside ActViewDataSet then finds
            // the macro side already loaded, so it keeps the freshly built grid instead of copying
            // the older PaintDataMacro over it.
            cSide = 'M';

            //ｴﾘｱ作成
            ViewSectionSetMacro(iYoko, iTate);

            //行・列の名称表示
            ViewTiteleSetMacro();

            // Appends comments and action cells for 20 rows on top of the grid and titles.
            // ActViewDataSet also saves the finished list into PaintDataMacro as its last step.
            ActViewDataSet(AryActData, 20, 'M', 0);

            // Saves again; afterwards PaintDataMacro and iPaintDataPtMcr match PaintData and
            // iPaintDataPt.
            PaintBufPrivateSide('M', 0);

            // Always returns true, because no step in this method reports a failure.
            return true;
        }

        //***********************************************************
        //関数名：
        //システム名：プログラマブルロジックシミュレーター
        //処理概要：アクション画面を表示する
        //入力：１　２Ｄグラフィック環境
        //      ２　横幅長さ
        //      ３　縦幅長さ
        //      ４　アクション設定データ
        //出力：０　終了コード　ｔｒｕｅ＝表示成功　ｆｌａｓｅ＝失敗
        //***********************************************************
        public bool MogiActViewPaint(Graphics gP, int iYoko, int iTate, ACT_DATA[] AryActData, int iMainSub)
        {
            // Same cursor reset as ActViewPaint. Unlike ActViewPaint, this method does not change
            // iDspMcroNmb, so macro device lookups keep using the last macro that was shown.
            iBefCX1 = 0;
            iBefCY1 = 0;
            iBefCX2 = 0;
            iBefCY2 = 0;

            iCX1 = 0;
            iCY1 = 0;
            iCX2 = 0;
            iCY2 = 0;
            // iMainSub 1 selects the main side 'A' and every other value selects the sub side 'S',
            // the same split used by PaintBufComSide and PaintBufPrivateSide. Setting it before
            // the rebuild keeps ActViewDataSet from reloading an older saved copy.
            if (iMainSub == 1)
            {
                cSide = 'A';
            }
            else
            {
                cSide = 'S';
            }

            //ｴﾘｱ作成
            ViewSectionSet(iYoko, iTate);

            //コメント行の名称表示
            ViewTiteleSet();

            //コメント行のチェックボックスの表示
            ViewCheckBoxSet(AryActData);

            // Up to 100 action rows are appended. Rows from iRowQty onward get y positions of 25 +
            // 85 * row, which lie below the visible rows.
            ActViewDataSet(AryActData, 100, 'A', iMainSub);

            // Saves the finished list under the same side that was set in cSide above.
            PaintBufPrivateSide('A', iMainSub);

            return true;
        }

        //***********************************************************
        //関数名：
        //システム名：プログラマブルロジックシミュレーター
        //処理概要：エリアを作成する
        //入力：１　描画データを作成する元となる領域Ｘ方向長さ
        //      ２　描画データを作成する元となる領域Ｙ方向長さ
        //出力：なし
        //***********************************************************
        void ViewSectionSet(int iYoko, int iTate)
        {
            //横・縦のｴﾘｱｻｲｽﾞから対応する
            iRowQty = (iTate - 25) / 85;
            // Example: width 1000 and height 450 give iRowQty = 425 / 85 = 5 and iColQty = 800 /
            // 200 + 1 = 5. The 200 px subtracted is the 50 px number column plus the 150 px
            // comment column.
            iColQty = (iYoko - 50 - 150) / 200;
            iColQty = iColQty + 1;

            // The layout starts at record 0, so everything that PaintData held before is
            // overwritten. Records left after the new terminator stay in the array but are never
            // drawn.
            int iCt = 0;

            // 第１行目　名称表示領域
            PaintData[iCt].usKind = 5;
            // Light gray (color 2) header fill. ViewSectionSetMacro uses color 0 (black) for the
            // same two areas.
            PaintData[iCt].iColor = 2;

            PaintData[iCt].iX1 = 0;
            PaintData[iCt].iY1 = 0;
            PaintData[iCt].iX2 = iYoko;
            // For filled rectangles, iX2 and iY2 hold the opposite corner; ImgFillRectPaint turns
            // them into a width and a height.
            PaintData[iCt].iY2 = 25;
            iCt++;

            // 第１列目　行番号表示領域
            PaintData[iCt].usKind = 5;
            PaintData[iCt].iColor = 2;

            PaintData[iCt].iX1 = 0;
            PaintData[iCt].iY1 = 0;
            PaintData[iCt].iX2 = 50;
            PaintData[iCt].iY2 = iTate;
            iCt++;

            // 第１行目の下区切り線
            PaintData[iCt].usKind = 1;
            PaintData[iCt].iColor = 1;
            // usLineWid becomes the pen width in ImgLinePaint; every grid line uses 1.
            PaintData[iCt].usLineWid = 1;

            PaintData[iCt].iX1 = 0;
            PaintData[iCt].iY1 = 25;
            PaintData[iCt].iX2 = iYoko;
            PaintData[iCt].iY2 = 25;
            iCt++;

            // ↓　横区切り線
            int iBufY1 = 110;
            // iCt enters this loop at 3, so the condition iCt < iRowQty + 2 gives iRowQty - 1
            // lines at y = 110, 195 and so on. With 5 rows that is 4 lines at 110, 195, 280 and
            // 365. Adding a record before this loop would change the number of lines.
            for (; iCt < (iRowQty + 2); iCt++)
            {
                PaintData[iCt].usKind = 1;
                PaintData[iCt].iColor = 1;
                PaintData[iCt].usLineWid = 1;

                PaintData[iCt].iX1 = 0;
                PaintData[iCt].iY1 = iBufY1;
                PaintData[iCt].iX2 = iYoko;
                PaintData[iCt].iY2 = iBufY1;

                iBufY1 = iBufY1 + 85;
            }

            // 行番号列の右区切り線
            PaintData[iCt].usKind = 1;
            PaintData[iCt].iColor = 1;
            PaintData[iCt].usLineWid = 1;

            PaintData[iCt].iX1 = 50;
            PaintData[iCt].iY1 = 0;
            PaintData[iCt].iX2 = 50;
            PaintData[iCt].iY2 = iTate;
            iCt++;

            // コメント列の右区切り線
            PaintData[iCt].usKind = 1;
            PaintData[iCt].iColor = 1;
            PaintData[iCt].usLineWid = 1;

            // The comment column runs from x 50 to x 200, and the action columns start at x 200.
            PaintData[iCt].iX1 = 200;
            PaintData[iCt].iY1 = 0;
            PaintData[iCt].iX2 = 200;
            PaintData[iCt].iY2 = iTate;
            iCt++;

            // ↓　縦区切り線
            int iBufX1 = 350;
            // Each pass draws the right edge of a 150 px action column and then the right edge of
            // the 50 px link column after it. With iColQty 5 the lines fall at 350, 400, 550, 600,
            // 750, 800, 950 and 1000, and iBufX1 ends at 1150 for the final edge below.
            for (int i = 0; i < (iColQty - 1); i++)
            {
                //区切線を描く
                PaintData[iCt].usKind = 1;
                PaintData[iCt].iColor = 1;
                PaintData[iCt].usLineWid = 1;

                PaintData[iCt].iX1 = iBufX1;
                PaintData[iCt].iY1 = 0;
                PaintData[iCt].iX2 = iBufX1;
                PaintData[iCt].iY2 = iTate;

                iBufX1 = iBufX1 + 50;
                iCt++;

                //区切線を描く
                PaintData[iCt].usKind = 1;
                PaintData[iCt].iColor = 1;
                PaintData[iCt].usLineWid = 1;

                PaintData[iCt].iX1 = iBufX1;
                PaintData[iCt].iY1 = 0;
                PaintData[iCt].iX2 = iBufX1;
                PaintData[iCt].iY2 = iTate;

                iBufX1 = iBufX1 + 150;
                iCt++;
            }

            // 最終列の右区切線
            PaintData[iCt].usKind = 1;
            PaintData[iCt].iColor = 1;
            PaintData[iCt].usLineWid = 1;

            PaintData[iCt].iX1 = iBufX1;
            PaintData[iCt].iY1 = 0;
            PaintData[iCt].iX2 = iBufX1;
            PaintData[iCt].iY2 = iTate;
            iCt++;

            // Writes the terminator and records its index, so ViewTiteleSet appends right after
            // the grid.
            PaintData[iCt].usKind = 0;
            iPaintDataPt = iCt;
        }
        //***********************************************************
        //関数名：
        //システム名：プログラマブルロジックシミュレーター
        //処理概要：項目タイトルの設定
        //入力：なし
        //出力：なし
        //***********************************************************
        void ViewTiteleSet()
        {
            // Continues from the grid's terminator and overwrites it; a new terminator is written
            // at the end.
            int iCt = iPaintDataPt;

            // NOタイトル
            PaintData[iCt].usKind = 3;
            PaintData[iCt].iColor = 1;
            PaintData[iCt].iX1 = 15;
            PaintData[iCt].iY1 = 6;
            PaintData[iCt].strPaintString = NMB_TITLE;
            iCt++;

            // コメント
            PaintData[iCt].usKind = 3;
            PaintData[iCt].iColor = 1;
            PaintData[iCt].iX1 = 110;
            PaintData[iCt].iY1 = 6;

            PaintData[iCt].strPaintString = COMMENT_TITLE;
            iCt++;

            //列のタイトル
            int iXY;
            int iBufX1 = 200;

            char cTitle = ACTCOL_TITLE;

            // Headers sit 70 px into each action column and 15 px into each link column: 'A' at
            // 270, the arrow at 365, 'B' at 470, the arrow at 565. The loop leaves iBufX1 at the
            // start of the last action column, whose letter follows the loop, giving iColQty
            // letters and iColQty - 1 arrows.
            for (int i = 0; i < (iColQty - 1); i++)
            {
                PaintData[iCt].usKind = 3;
                PaintData[iCt].iColor = 1;
                PaintData[iCt].iX1 = iBufX1 + 70;
                PaintData[iCt].iY1 = 6;
                PaintData[iCt].strPaintString = Convert.ToString(cTitle);
                iBufX1 = iBufX1 + 150;
                // Advancing the char gives the next letter. Past 'Z' it continues into the
                // characters that follow in the code table.
                cTitle++;

                iCt++;

                PaintData[iCt].usKind = 3;
                PaintData[iCt].iColor = 1;
                PaintData[iCt].usLineWid = 0;
                PaintData[iCt].iX1 = iBufX1 + 15;
                PaintData[iCt].iY1 = 6;
                PaintData[iCt].strPaintString = LINKCOL_TITLE;
                iBufX1 = iBufX1 + 50;
                iCt++;
            }
            PaintData[iCt].usKind = 3;
            PaintData[iCt].iColor = 1;
            PaintData[iCt].usLineWid = 0;
            PaintData[iCt].iX1 = iBufX1 + 70;
            PaintData[iCt].iY1 = 6;
            PaintData[iCt].strPaintString = Convert.ToString(cTitle);

            iCt++;

            //行のタイトル
            iXY = 25;
            int iLineNmb = 1;
            for (int i = 0; i < iRowQty; i++)
            {
                PaintData[iCt].usKind = 3;
                PaintData[iCt].iColor = 1;
                PaintData[iCt].iX1 = 15;
                PaintData[iCt].iY1 = iXY + 40;
                PaintData[iCt].strPaintString = Convert.ToString(iLineNmb);
                iXY = iXY + 85;
                iLineNmb++;

                iCt++;
            }

            // The list now holds grid and titles. For the action screen, ViewCheckBoxSet continues
            // from here.
            PaintData[iCt].usKind = 0;
            iPaintDataPt = iCt;
        }
        //***********************************************************
        //関数名：：
        //システム名：プログラマブルロジックシミュレーター
        //処理概要：マクロ用エリアを作成する
        //入力：１　描画データを作成する元となる領域Ｘ方向長さ
        //      ２　描画データを作成する元となる領域Ｙ方向長さ
        //出力：なし
        //***********************************************************
        void ViewSectionSetMacro(int iYoko, int iTate)
        {
            //横・縦のｴﾘｱｻｲｽﾞから対応する
            iRowQty = (iTate - 25) / 85;
            // Same row and column counts and the same line positions as ViewSectionSet. Cell
            // coordinates computed in ActViewDataSet, ActCellErase and CommtCellErase therefore
            // fit both screens.
            iColQty = (iYoko - 50 - 150) / 200;
            iColQty = iColQty + 1;

            int iCt = 0;

            // 第１行目　名称表示領域
            PaintData[iCt].usKind = 5;
            // Black (color 0) fill for the header row and the number column on the macro screen.
            PaintData[iCt].iColor = 0;

            PaintData[iCt].iX1 = 0;
            PaintData[iCt].iY1 = 0;
            PaintData[iCt].iX2 = iYoko;
            PaintData[iCt].iY2 = 25;
            iCt++;

            // 第１列目　行番号表示領域
            PaintData[iCt].usKind = 5;
            PaintData[iCt].iColor = 0;

            PaintData[iCt].iX1 = 0;
            PaintData[iCt].iY1 = 0;
            PaintData[iCt].iX2 = 50;
            PaintData[iCt].iY2 = iTate;
            iCt++;

            // 第１行目の下区切り線
            PaintData[iCt].usKind = 1;
            PaintData[iCt].iColor = 1;
            PaintData[iCt].usLineWid = 1;

            PaintData[iCt].iX1 = 0;
            PaintData[iCt].iY1 = 25;
            PaintData[iCt].iX2 = iYoko;
            PaintData[iCt].iY2 = 25;
            iCt++;

            // ↓　横区切り線
            int iBufY1 = 110;
            // Same coupling as in ViewSectionSet: iCt is 3 here, which gives iRowQty - 1 row
            // lines.
            for (; iCt < (iRowQty + 2); iCt++)
            {
                PaintData[iCt].usKind = 1;
                PaintData[iCt].iColor = 1;
                PaintData[iCt].usLineWid = 1;

                PaintData[iCt].iX1 = 0;
                PaintData[iCt].iY1 = iBufY1;
                PaintData[iCt].iX2 = iYoko;
                PaintData[iCt].iY2 = iBufY1;

                iBufY1 = iBufY1 + 85;
            }

            // 行番号列の右区切り線
            PaintData[iCt].usKind = 1;
            PaintData[iCt].iColor = 1;
            PaintData[iCt].usLineWid = 1;

            PaintData[iCt].iX1 = 50;
            PaintData[iCt].iY1 = 0;
            PaintData[iCt].iX2 = 50;
            PaintData[iCt].iY2 = iTate;
            iCt++;

            // コメント列の右区切り線
            PaintData[iCt].usKind = 1;
            PaintData[iCt].iColor = 1;
            PaintData[iCt].usLineWid = 1;

            PaintData[iCt].iX1 = 200;
            PaintData[iCt].iY1 = 0;
            PaintData[iCt].iX2 = 200;
            PaintData[iCt].iY2 = iTate;
            iCt++;

            // ↓　縦区切り線
            int iBufX1 = 350;
            for (int i = 0; i < (iColQty - 1); i++)
            {
                //区切線を描く
                PaintData[iCt].usKind = 1;
                PaintData[iCt].iColor = 1;
                PaintData[iCt].usLineWid = 1;

                PaintData[iCt].iX1 = iBufX1;
                PaintData[iCt].iY1 = 0;
                PaintData[iCt].iX2 = iBufX1;
                PaintData[iCt].iY2 = iTate;

                iBufX1 = iBufX1 + 50;
                iCt++;

                //区切線を描く
                PaintData[iCt].usKind = 1;
                PaintData[iCt].iColor = 1;
                PaintData[iCt].usLineWid = 1;

                PaintData[iCt].iX1 = iBufX1;
                PaintData[iCt].iY1 = 0;
                PaintData[iCt].iX2 = iBufX1;
                PaintData[iCt].iY2 = iTate;

                iBufX1 = iBufX1 + 150;
                iCt++;
            }

            // 最終列の右区切線
            PaintData[iCt].usKind = 1;
            PaintData[iCt].iColor = 1;
            PaintData[iCt].usLineWid = 1;

            PaintData[iCt].iX1 = iBufX1;
            PaintData[iCt].iY1 = 0;
            PaintData[iCt].iX2 = iBufX1;
            PaintData[iCt].iY2 = iTate;
            iCt++;

            PaintData[iCt].usKind = 0;
            iPaintDataPt = iCt;
        }
        //***********************************************************
        //関数名：
        //システム名：プログラマブルロジックシミュレーター
        //処理概要：マクロ用項目タイトルの設定
        //入力：なし
        //出力：なし
        //***********************************************************
        void ViewTiteleSetMacro()
        {
            // Same positions as ViewTiteleSet, but the text uses color 2 (light gray) and is drawn
            // over the black fills of ViewSectionSetMacro.
            int iCt = iPaintDataPt;

            // NOタイトル
            PaintData[iCt].usKind = 3;
            PaintData[iCt].iColor = 2;
            PaintData[iCt].iX1 = 15;
            PaintData[iCt].iY1 = 6;
            PaintData[iCt].strPaintString = NMB_TITLE;
            iCt++;

            // コメント
            PaintData[iCt].usKind = 3;
            PaintData[iCt].iColor = 2;
            PaintData[iCt].iX1 = 110;
            PaintData[iCt].iY1 = 6;

            PaintData[iCt].strPaintString = COMMENT_TITLE;
            iCt++;

            //列のタイトル
            int iXY;
            int iBufX1 = 200;

            char cTitle = ACTCOL_TITLE;

            for (int i = 0; i < (iColQty - 1); i++)
            {
                PaintData[iCt].usKind = 3;
                PaintData[iCt].iColor = 2;
                PaintData[iCt].iX1 = iBufX1 + 70;
                PaintData[iCt].iY1 = 6;
                PaintData[iCt].strPaintString = Convert.ToString(cTitle);
                iBufX1 = iBufX1 + 150;
                cTitle++;

                iCt++;

                PaintData[iCt].usKind = 3;
                PaintData[iCt].iColor = 2;
                PaintData[iCt].usLineWid = 0;
                PaintData[iCt].iX1 = iBufX1 + 15;
                PaintData[iCt].iY1 = 6;
                PaintData[iCt].strPaintString = LINKCOL_TITLE;
                iBufX1 = iBufX1 + 50;
                iCt++;
            }
            PaintData[iCt].usKind = 3;
            PaintData[iCt].iColor = 2;
            PaintData[iCt].usLineWid = 0;
            PaintData[iCt].iX1 = iBufX1 + 70;
            PaintData[iCt].iY1 = 6;
            PaintData[iCt].strPaintString = Convert.ToString(cTitle);

            iCt++;

            //行のタイトル
            iXY = 25;
            int iLineNmb = 1;
            for (int i = 0; i < iRowQty; i++)
            {
                PaintData[iCt].usKind = 3;
                PaintData[iCt].iColor = 2;
                PaintData[iCt].iX1 = 15;
                PaintData[iCt].iY1 = iXY + 40;
                PaintData[iCt].strPaintString = Convert.ToString(iLineNmb);
                iXY = iXY + 85;
                iLineNmb++;

                iCt++;
            }

            PaintData[iCt].usKind = 0;
            iPaintDataPt = iCt;
        }
        //***********************************************************
        //関数名：
        //システム名：プログラマブルロジックシミュレーター
        //処理概要：チェックボックスを作成する
        //入力：アクション設定データ
        //出力：なし
        //***********************************************************
        void ViewCheckBoxSet(ACT_DATA[] AryActData)
        {
            // Checkboxes go at x 60 and y = 90, 175 and so on, 65 px below each row's top edge and
            // below the comment text, which ActViewDataSet places 20 px below the top.
            int iX = 60;
            int iY = 25;
            int iCt = iPaintDataPt;

            // Reads AryActData[0] to AryActData[iRowQty - 1], so the array must have at least
            // iRowQty entries. Only visible rows get a checkbox.
            for (int i = 0; i < iRowQty; i++)
            {
                PaintData[iCt].usKind = 4;

                PaintData[iCt].iX1 = iX;
                PaintData[iCt].iY1 = iY + 65;

                iY = iY + 85;
                // For kind 4 records the color field carries the checked state: 1 is drawn checked
                // and 0 unchecked (see ImgCheckBoxDraw).
                if (AryActData[i].ActComment.bMukou == true)
                {
                    PaintData[iCt].iColor = 1;
                }
                else
                {
                    PaintData[iCt].iColor = 0;
                }
                iCt++;
            }

            PaintData[iCt].usKind = 0;
            iPaintDataPt = iCt;
        }
        //***********************************************************
        //関数名：ベースボタン部描画用バッファを切り替える
        //システム名：プログラマブルロジックシミュレーター
        //処理概要：描画ﾊﾞｯﾌｧを切り替える
        //入力：切替目的
        //出力：なし
        //***********************************************************
        public void PaintBufComSide(char cMode, int iMainSub)
        {
            // Returns early when cSide already names the requested side. This keeps the current
            // PaintData, including a grid just built by ActViewPaint or MogiActViewPaint before
            // its first save, and avoids a 5000-record copy. cMode 'A' with iMainSub 1 means 'A',
            // 'A' with any other value means 'S', and any other cMode means 'M'.
            if (cMode == 'A')
            {
                if (iMainSub == 1)
                {
                    if (cSide == 'A')
                    {
                        return;
                    }
                }
                else
                {
                    if (cSide == 'S')
                    {
                        return;
                    }
                }
            }
            else
            {
                if (cSide == 'M')
                {
                    return;
                }
            }

            // Replaces the whole working list and its count with the saved copy. PaintData is not
            // written back first, so a change made without a closing PaintBufPrivateSide call
            // would be lost at the next side switch.
            if (cMode == 'A')
            {
                if (iMainSub == 1)
                {
                    Array.Copy(PaintDataAct, PaintData, PAINT_QTY);
                    iPaintDataPt = iPaintDataPtAct;
                    cSide = 'A';
                }
                else
                {
                    Array.Copy(PaintDataActSub, PaintData, PAINT_QTY);
                    iPaintDataPt = iPaintDataPtActSub;
                    cSide = 'S';
                }
            }
            else
            {
                Array.Copy(PaintDataMacro, PaintData, PAINT_QTY);
                iPaintDataPt = iPaintDataPtMcr;
                cSide = 'M';
            }

        }
        //***********************************************************
        //関数名：
        //システム名：プログラマブルロジックシミュレーター
        //処理概要：ベースボタン部描画用バッファを自面に格納する
        //入力：切替目的
        //出力：なし
        //***********************************************************
        void PaintBufPrivateSide(char cMode, int iMainSub)
        {
            // Uses the same side selection as PaintBufComSide. It copies all PAINT_QTY records,
            // not just those up to the terminator, together with the count, and leaves cSide
            // unchanged.
            if (cMode == 'A')
            {
                if (iMainSub == 1)
                {
                    Array.Copy(PaintData, PaintDataAct, PAINT_QTY);
                    iPaintDataPtAct = iPaintDataPt;
                }
                else
                {
                    Array.Copy(PaintData, PaintDataActSub, PAINT_QTY);
                    iPaintDataPtActSub = iPaintDataPt;

                }
            }
            else
            {
                Array.Copy(PaintData, PaintDataMacro, PAINT_QTY);
                iPaintDataPtMcr = iPaintDataPt;
            }

        }

        //***********************************************************
        //関数名：
        //システム名：プログラマブルロジックシミュレーター
        //処理概要：アクションデータを描画用バッファに描画に設定する
        //入力：アクションデータ
        //出力：なし
        //***********************************************************
        public void ActViewDataSet(ACT_DATA[] AryActData, int iLineMax, char cMode, int iMainSub)
        {
            //表示始めの描画用バッファに対象面のデータを設定する
            PaintBufComSide(cMode, iMainSub);

            //open時の状態表示
            int iCt = iPaintDataPt;

            int iSx, iSy;
            // Walks iLineMax rows (20 from ActViewPaint, 100 from MogiActViewPaint), so AryActData
            // needs that many rows, each with at least 20 ActDataEmt elements. Records are
            // appended after whatever the list already holds.
            for (int j = 0; j < iLineMax; j++)//行数　ｱｸｼｮﾝﾏｽ数分ﾙｰﾌﾟ
            {
                // A row needs one slot for its comment plus one for the terminator. Breaking here
                // skips this row and every row after it.
                if (iCt + 1 >= PAINT_QTY)
                {
                    break;
                }
                iSx = 50;
                // Top edge of row j: the 25 px header plus 85 px per row, so row 2 starts at 195.
                iSy = 25 + 85 * j;

                PaintData[iCt].usKind = 3;
                PaintData[iCt].iColor = 0;
                PaintData[iCt].iX1 = iSx + 10;
                PaintData[iCt].iY1 = iSy + 20;
                // Comment text at x 60, 20 px below the row's top edge. It is added even when the
                // comment string is empty.
                PaintData[iCt].strPaintString = AryActData[j].ActComment.strComme;
                iCt++;

                // Each row holds up to 20 elements; an element whose iActImage is 0 adds nothing.
                for (int i = 0; i < 20; i++)//列
                {
                    if (AryActData[j].ActDataEmt[i].iActImage != 0)
                    {
                        // An action element can add up to five records (its image plus four
                        // texts). This break only leaves this row's element loop, so later rows
                        // can still add their comment records while at least two slots remain.
                        if (iCt + 5 >= PAINT_QTY)
                        {
                            break;
                        }
                        // The element's iCol counts link and action columns alternately from 1:
                        // odd values are 150 px action columns and even values are 50 px link
                        // columns. Example: iCol 1 gives x 200, iCol 2 gives 200 + 150 = 350, iCol
                        // 3 gives 400 and iCol 4 gives 550, matching the grid lines.
                        int iHurui = (AryActData[j].ActDataEmt[i].iCol - 1) / 2;
                        int iAmari = (AryActData[j].ActDataEmt[i].iCol - 1) % 2;

                        iSx = 200 + 200 * iHurui;
                        if (iAmari != 0)
                        {
                            iSx = iSx + 150;

                        }
                        // The y position comes from the element's own iRow field, not from the
                        // loop index j.
                        iSy = 25 + 85 * AryActData[j].ActDataEmt[i].iRow;

                        PaintData[iCt].usKind = 2;
                        PaintData[iCt].iX1 = iSx + 10;
                        PaintData[iCt].iY1 = iSy + 25;
                        // iVal is the index into CDataBase.ActImageList that ActImgDraw uses.
                        PaintData[iCt].iVal = AryActData[j].ActDataEmt[i].iActImage;
                        iCt++;

                        // Only elements with sKind 1 get device texts; other kinds show just their
                        // image.
                        if (AryActData[j].ActDataEmt[i].sKind == 1)//アクション機器
                        {
                            //機器名を表示
                            string sDevName, sOnOff, sCond, sDevNmb;
                            // GetDevInfo starts all four strings empty and fills only the ones the
                            // element's command uses; the rest are drawn as empty text.
                            GetDevInfo(out sDevName, out sOnOff, out sCond, out sDevNmb, AryActData[j].ActDataEmt[i].sActComd, AryActData[j].ActDataEmt[i].iActOpeData, AryActData[j].ActDataEmt[i].iUseMacroNmb, AryActData[j].ActDataEmt[i].iMacroLinkDev, AryActData[j].ActDataEmt[i].dConstA);

                            //デバイス名称
                            PaintData[iCt].usKind = 3;
                            PaintData[iCt].iColor = 0;
                            PaintData[iCt].iX1 = iSx + 10;
                            PaintData[iCt].iY1 = iSy + 5;
                            PaintData[iCt].strPaintString = sDevName;
                            iCt++;

                            //デバイス番号
                            PaintData[iCt].usKind = 3;
                            PaintData[iCt].iColor = 0;
                            PaintData[iCt].iX1 = iSx + 10;
                            PaintData[iCt].iY1 = iSy + 65;
                            PaintData[iCt].strPaintString = sDevNmb;
                            iCt++;

                            //指定値
                            PaintData[iCt].usKind = 3;
                            PaintData[iCt].iColor = 0;
                            PaintData[iCt].iX1 = iSx + 60;
                            PaintData[iCt].iY1 = iSy + 65;
                            PaintData[iCt].strPaintString = sOnOff;
                            iCt++;

                            //Ｑ／Ｒ使用時の条件（保持のみ）
                            PaintData[iCt].usKind = 3;
                            PaintData[iCt].iColor = 0;
                            PaintData[iCt].iX1 = iSx + 90;
                            PaintData[iCt].iY1 = iSy + 65;
                            PaintData[iCt].strPaintString = sCond;
                            iCt++;
                        }

                    }
                }
            }

            // PAINT_QTY limits the total. Entries that would not fit, with room left for this
            // end marker, are not added.
            PaintData[iCt].usKind = 0;
            // The new count is saved together with the list by the PaintBufPrivateSide call below.
            iPaintDataPt = iCt;

            //終了時の描画用バッファに対象面のデータを設定する
            PaintBufPrivateSide(cMode, iMainSub);

        }
        //***********************************************************
        //関数名：
        //システム名：プログラマブルロジックシミュレーター
        //処理概要：アクションデータを描画用バッファに描画に設定する
        //      (１つの要素データのみ)
        //入力：アクションデータ
        //出力：なし
        //***********************************************************
        public void ActViewDataSet1Cell(ACT_DATA[] AryActData, int iRow, int iCol, char cMode, int iMainSub)
        {
            //表示始めの描画用バッファに対象面のデータを設定する
            PaintBufComSide(cMode, iMainSub);

            //open時の状態表示
            int iSx, iSy;

            // Appends after the current list instead of rebuilding it, so these records draw over
            // whatever is already at that cell. To replace a cell's contents, an ActCellErase
            // rectangle must come earlier in the list than these records.
            int iCt = iPaintDataPt;
            // iRow and iCol select the element in AryActData. The drawn position still comes from
            // the element's own iCol and iRow fields, using the same mapping as ActViewDataSet.
            if (AryActData[iRow].ActDataEmt[iCol].iActImage != 0)
            {
                int iHurui = (AryActData[iRow].ActDataEmt[iCol].iCol - 1) / 2;
                int iAmari = (AryActData[iRow].ActDataEmt[iCol].iCol - 1) % 2;
                iSx = 200 + 200 * iHurui;
                if (iAmari != 0)
                {
                    iSx = iSx + 150;
                }
                iSy = 25 + 85 * AryActData[iRow].ActDataEmt[iCol].iRow;

                PaintData[iCt].usKind = 2;
                PaintData[iCt].iX1 = iSx + 10;
                PaintData[iCt].iY1 = iSy + 25;
                PaintData[iCt].iVal = AryActData[iRow].ActDataEmt[iCol].iActImage;
                iCt++;

                if (AryActData[iRow].ActDataEmt[iCol].sKind == 1)//アクション機器
                {
                    //機器名を表示
                    string sDevName, sOnOff, sCond, sDevNmb;
                    GetDevInfo(out sDevName, out sOnOff, out sCond, out sDevNmb, AryActData[iRow].ActDataEmt[iCol].sActComd, AryActData[iRow].ActDataEmt[iCol].iActOpeData, AryActData[iRow].ActDataEmt[iCol].iUseMacroNmb, AryActData[iRow].ActDataEmt[iCol].iMacroLinkDev, AryActData[iRow].ActDataEmt[iCol].dConstA);

                    //デバイス名称
                    PaintData[iCt].usKind = 3;
                    PaintData[iCt].iColor = 0;
                    PaintData[iCt].iX1 = iSx + 10;
                    PaintData[iCt].iY1 = iSy + 5;
                    PaintData[iCt].strPaintString = sDevName;
                    iCt++;

                    //デバイス番号
                    PaintData[iCt].usKind = 3;
                    PaintData[iCt].iColor = 0;
                    PaintData[iCt].iX1 = iSx + 10;
                    PaintData[iCt].iY1 = iSy + 65;
                    PaintData[iCt].strPaintString = sDevNmb;
                    iCt++;

                    //指定値
                    PaintData[iCt].usKind = 3;
                    PaintData[iCt].iColor = 0;
                    PaintData[iCt].iX1 = iSx + 60;
                    PaintData[iCt].iY1 = iSy + 65;
                    PaintData[iCt].strPaintString = sOnOff;
                    iCt++;

                    //Ｑ／Ｒ使用時の条件（保持のみ）
                    PaintData[iCt].usKind = 3;
                    PaintData[iCt].iColor = 0;
                    PaintData[iCt].iX1 = iSx + 90;
                    PaintData[iCt].iY1 = iSy + 65;
                    PaintData[iCt].strPaintString = sCond;
                    iCt++;
                }
            }

            // When iActImage is 0, only the terminator is rewritten, and the side is saved
            // unchanged.
            PaintData[iCt].usKind = 0;
            iPaintDataPt = iCt;

            //終了時の描画用バッファに対象面のデータを設定する
            PaintBufPrivateSide(cMode, iMainSub);

        }

        //***********************************************************
        //関数名：
        //システム名：プログラマブルロジックシミュレーター
        //処理概要：指定されたアクションセルを消去する
        //入力：１　列
        //      ２　行
        //出力：なし
        //***********************************************************
        public void ActCellErase(int iCol, int iRow, char cMode, int iMainSub)
        {
            //表示始めの描画用バッファに対象面のデータを設定する
            PaintBufComSide(cMode, iMainSub);

            //open時の状態表示
            int iCt = iPaintDataPt;

            int iBufSx = 200;
            int iBufSx2;
            int iBufSy = 25 + 85 * iRow;

            // Even iCol is a 50 px link column and odd iCol a 150 px action column, the same
            // numbering as the elements' iCol. Example: iCol 2, iRow 1 covers x 350 to 400 and y
            // 110 to 195; iCol 3 covers x 400 to 550.
            if (iCol % 2 == 0)
            {
                iBufSx = iBufSx + (iCol / 2) * 200 - 50;//項目
                iBufSx2 = iBufSx + 50;
            }
            else
            {
                iBufSx = iBufSx + (iCol - 1) / 2 * 200;//項目
                iBufSx2 = iBufSx + 150;
            }

            int iBufSy2 = iBufSy + 85;

            // Appends a white (color 3) filled rectangle, inset 3 px on each side so it stops
            // short of the grid lines. Erasing works by painting over earlier records, which stay
            // in the list.
            PaintData[iCt].usKind = 5;
            PaintData[iCt].iColor = 3;

            PaintData[iCt].iX1 = iBufSx + 3;
            PaintData[iCt].iY1 = iBufSy + 3;
            PaintData[iCt].iX2 = iBufSx2 - 3;
            PaintData[iCt].iY2 = iBufSy2 - 3;
            iCt++;

            PaintData[iCt].usKind = 0;
            iPaintDataPt = iCt;

            //終了時の描画用バッファに対象面のデータを設定する
            PaintBufPrivateSide(cMode, iMainSub);
        }
        /// <summary>
        /// Appends a white rectangle over the comment column (x 50 to 200) for the upper 42 px of
        /// row iRow, inset by 3 px. It covers the comment text at +20 but not the checkbox at +65.
        /// </summary>
        public void CommtCellErase(int iCol, int iRow, char cMode, int iMainSub)
        {
            //表示始めの描画用バッファに対象面のデータを設定する
            PaintBufComSide(cMode, iMainSub);

            //open時の状態表示
            int iCt = iPaintDataPt;

            int iBufSx = 50;
            int iBufSx2;
            int iBufSy = 25 + 85 * iRow;

            iBufSx2 = iBufSx + 150;

            // Example: iRow 0 spans y 25 to 67, drawn as 28 to 64 after the inset.
            int iBufSy2 = iBufSy + 42;

            PaintData[iCt].usKind = 5;
            PaintData[iCt].iColor = 3;

            PaintData[iCt].iX1 = iBufSx + 3;
            PaintData[iCt].iY1 = iBufSy + 3;
            PaintData[iCt].iX2 = iBufSx2 - 3;
            PaintData[iCt].iY2 = iBufSy2 - 3;
            iCt++;

            PaintData[iCt].usKind = 0;
            iPaintDataPt = iCt;

            //終了時の描画用バッファに対象面のデータを設定する
            PaintBufPrivateSide(cMode, iMainSub);
        }
        //***********************************************************
        //関数名：
        //システム名：プログラマブルロジックシミュレーター
        //処理概要：指定範囲内のチェックボックスに変更を加えて表示する
        //入力：１　対象となるエリア左上Ｘ座標 0
        //      ２　対象となるエリア左上Ｙ座標
        //      ３　対象となるエリア右上Ｘ座標 0
        //      ４　対象となるエリア右上Ｙ座標 1
        //      ５  ＯＮ・ＯＦＦ
        //出力：なし
        //***********************************************************
        public void CheckBoxChengDsp(int iChkX1, int iChkY1, int iChkX2, int iChkY2, bool bChk, char cMode, int iMainSub)
        {
            //表示始めの描画用バッファに対象面のデータを設定する
            PaintBufComSide(cMode, iMainSub);

            // Searches the records before the terminator, in list order, for the first whose
            // origin (iX1, iY1) lies inside the inclusive rectangle. usKind is not checked, so the
            // rectangle must exclude the origins of grid, title and text records that come
            // earlier, or one of those is recolored instead.
            for (int i = 0; i < iPaintDataPt; i++)
            {
                if (PaintData[i].iX1 >= iChkX1 && PaintData[i].iX1 <= iChkX2)
                {
                    if (PaintData[i].iY1 >= iChkY1 && PaintData[i].iY1 <= iChkY2)
                    {
                        if (bChk)
                        {
                            // Sets the checked state through the color field; only the first match
                            // is changed.
                            PaintData[i].iColor = 1;
                        }
                        else
                        {
                            PaintData[i].iColor = 0;
                        }
                        //終了時の描画用バッファに対象面のデータを設定する
                        PaintBufPrivateSide(cMode, iMainSub);
                        // The side is saved only when a record matched. With no match, the saved
                        // buffers stay as they were.
                        return;
                    }
                }
            }
        }
        //***********************************************************
        //関数名：機器の情報を取得
        //システム名：プログラマブルロジックシミュレーター
        //処理概要：機器の情報を取得する
        //入力：アクションCmd
        //      デバイス情報
        //      コンスタント
        //出力：string    機器名称
        //      string    ON OFF または 指定値
        //      string    保持のみ／常時
        //***********************************************************
        void GetDevInfo(out string strName, out string strOnOff, out string strCond, out string strDevNmb, short sActComd, int[] iActOpeData, int iUseMacroNmb, int iMacroLinkDev, double dConst)
        {
            // All four outputs start empty, so any branch below that sets only some of them leaves
            // the rest empty.
            strName = "";
            strOnOff = "";
            strCond = "";
            strDevNmb = "";

            // Commands 30 and 31 show only a name: an instance name from CDataBase.MacroRealDev at
            // the link index, or a name from CDataBase.GetCtrlBlckName.
            if (sActComd == 30)
            {
                strName = CDataBase.MacroRealDev[iMacroLinkDev].strInstanceName;
                return;
            }
            if (sActComd == 31)//制御ブロック
            {
                strName = CDataBase.GetCtrlBlckName(iUseMacroNmb, iMacroLinkDev);
                return;
            }
            if (sActComd == 3)//オンディレータイマ
            {
                strName = "オンディレータイマ";
                strOnOff = "";
                strCond = "";
                // iActOpeData[0] is the time value and iActOpeData[2] picks the unit. 0 prints the
                // value as it is with 秒; any other value prints it divided by 60 with integer
                // division, so 150 gives "2分".
                if (iActOpeData[2] == 0)
                {
                    strDevNmb = iActOpeData[0].ToString() + "秒";
                }
                else
                {
                    strDevNmb = Convert.ToString(iActOpeData[0] / 60) + "分";
                }
                return;
            }
            if (sActComd == 4)//オフディレータイマ
            {
                strName = "オフディレータイマ";
                strOnOff = "";
                strCond = "";
                if (iActOpeData[2] == 0)
                {
                    strDevNmb = iActOpeData[0].ToString() + "秒";
                }
                else
                {
                    strDevNmb = Convert.ToString(iActOpeData[0] / 60) + "分";
                }
                return;
            }
            if (sActComd == 29)
            {
                strName = "パルス発生";
                strOnOff = "";
                strCond = "";
                // Two numbers from iActOpeData[0] and [1]; for example 5 and 3 give "ON 5  OFF 3".
                strDevNmb = "ON " + iActOpeData[0].ToString() + "  OFF " + iActOpeData[1].ToString();
                return;
            }
            if ((sActComd == 10) || (sActComd == 11))
            {
                strOnOff = "";
                strCond = "";
                // Device kinds 12 and above take their number text from the macro I/O tables
                // through GetMacroDevNmb. Lower kinds use the kind's prefix plus a two-digit
                // number, so 7 gives prefix + "07".
                if (iActOpeData[0] >= 12)
                {
                    strName = GetInOutName(sActComd, iActOpeData[0], iActOpeData[1], iActOpeData[2]);
                    strDevNmb = GetMacroDevNmb(sActComd, iActOpeData[0], iActOpeData[1], iActOpeData[2]);
                }
                else
                {
                    strName = GetInOutName(sActComd, iActOpeData[0], iActOpeData[1], iActOpeData[2]);
                    strDevNmb = ComfuncPaint.GetDevTopChar(iActOpeData[0]) + iActOpeData[1].ToString("00");
                }
                return;
            }
            if (sActComd == 12)
            {
                strName = "値設定";
                strOnOff = "";
                strCond = "";
                // The constant is printed with default double formatting.
                strDevNmb = dConst.ToString();
                return;
            }
            if (sActComd == 32)
            {
                strName = "NOP";
                strOnOff = "";
                strCond = "";
                strDevNmb = "";
                return;
            }
            if (sActComd == 35)
            {
                strName = "改行";
                strOnOff = "";
                strCond = "";
                strDevNmb = "";
                return;
            }
            // Commands 6 to 9 get their name from the analog lookups in GetInOutName and their
            // number as prefix plus the unpadded device number.
            if ((sActComd == 6) || (sActComd == 7) || (sActComd == 8) || (sActComd == 9))
            {
                strName = GetInOutName(sActComd, iActOpeData[0], iActOpeData[1], iActOpeData[2]);
                strDevNmb = ComfuncPaint.GetDevTopChar(iActOpeData[0]) + iActOpeData[1].ToString();
                strOnOff = "";
                strCond = "";
                return;
            }

            // Every remaining command, including 1 and 2, takes this general path. For a command
            // that GetInOutName has no case for, the name stays empty.
            strName = GetInOutName(sActComd, iActOpeData[0], iActOpeData[1], iActOpeData[2]);

            // iActOpeData[3] of 0 or 1 gives OFF or ON; any other value leaves the value text
            // empty. Below, iActOpeData[4] equal to 2 adds the keep text.
            if (iActOpeData[3] == 0)
            {
                strOnOff = OFF_STR;
            }
            else if (iActOpeData[3] == 1)
            {
                strOnOff = ON_STR;
            }
            if (iActOpeData[4] == 2)
            {
                strCond = KEEP_STR;
            }
            // Number text by device kind: kinds 8 and 9 use prefix plus two digits, and kind 9
            // also clears the value and condition texts. Kinds 10 and above use the macro I/O
            // names, and lower kinds depend on the configured PLC type.
            if (iActOpeData[0] == 8)
            {
                strDevNmb = ComfuncPaint.GetDevTopChar(iActOpeData[0]) + iActOpeData[1].ToString("00");
            }
            else if (iActOpeData[0] == 9)
            {
                strDevNmb = ComfuncPaint.GetDevTopChar(iActOpeData[0]) + iActOpeData[1].ToString("00");
                strOnOff = "";
                strCond = "";
            }
            else if (iActOpeData[0] >= 10)
            {
                strDevNmb = GetMacroDevNmb(sActComd, iActOpeData[0], iActOpeData[1], iActOpeData[2]);
            }
            else
            {
                // For the first PLC type, the number is prefix, decimal number, a dot and a
                // two-digit bit: number 12, bit 5 gives prefix + "12.05". For the second, kind 3
                // joins both in decimal ("125"), and other kinds give the number as at least two
                // hex digits plus the bit in hex ("0C5"). Any other type leaves the number empty.
                if (CComFunc.EnvSet.iPlcMaker == (int)CComFunc.PLC_TYPE.EN_PLC_MITUBISHI)
                {
                    strDevNmb = ComfuncPaint.GetDevTopChar(iActOpeData[0]) + iActOpeData[1].ToString() + "." + iActOpeData[2].ToString("00");
                }
                else if (CComFunc.EnvSet.iPlcMaker == (int)CComFunc.PLC_TYPE.EN_PLC_OMRON)
                {
                    if (iActOpeData[0] != 3)
                    {
                        strDevNmb = ComfuncPaint.GetDevTopChar(iActOpeData[0]) + iActOpeData[1].ToString("X2") + iActOpeData[2].ToString("X");
                    }
                    else
                    {
                        strDevNmb = ComfuncPaint.GetDevTopChar(iActOpeData[0]) + iActOpeData[1].ToString() + iActOpeData[2].ToString();
                    }
                }
            }
        }

        //***********************************************************
        //関数名：GetInOutName
        //システム名：
        //処理概要：変換コメント取得
        //入力：    アクションＣｍｄ
        //          デバイス種類
        //          デバイス番号
        //          デバイスビット
        //出力：なし
        //備考：PLCのﾎﾟｰﾄ0000にあるﾃﾞﾊﾞｲｽのｺﾒﾝﾄ取得
        //***********************************************************
        string GetInOutName(Int16 sActComd, int iDevKnd, int iDevNmb, int iBitNmb)
        {
            string strEx = "";
            // 非表示機器等と同名称機器は優先順位を入・出力信号とする
            switch (sActComd)
            {
                // Command 2 looks the address up as a digital input first and falls back to the
                // output table; command 1 tries the output table first.
                case 2:
                    strEx = GetInDevName(iDevKnd, iDevNmb, iBitNmb);
                    if (strEx == "")
                    {
                        strEx = GetOutDevName(iDevKnd, iDevNmb, iBitNmb);
                    }
                    break;
                case 1:
                    strEx = GetOutDevName(iDevKnd, iDevNmb, iBitNmb);
                    if (strEx == "")
                    {
                        strEx = GetInDevName(iDevKnd, iDevNmb, iBitNmb);
                    }
                    break;
                // Command 11 tries analog input first and command 10 analog output first. Commands
                // 6 to 9 below also try analog input first.
                case 11:
                    strEx = GetAngInDevName(iDevKnd, iDevNmb, iBitNmb);
                    if (strEx == "")
                    {
                        strEx = GetAngOutDevName(iDevKnd, iDevNmb, iBitNmb);
                    }
                    break;
                case 10:
                    strEx = GetAngOutDevName(iDevKnd, iDevNmb, iBitNmb);
                    if (strEx == "")
                    {
                        strEx = GetAngInDevName(iDevKnd, iDevNmb, iBitNmb);
                    }
                    break;
                case 6:
                case 7:
                case 8:
                case 9:
                    strEx = GetAngInDevName(iDevKnd, iDevNmb, iBitNmb);
                    if (strEx == "")
                    {
                        strEx = GetAngOutDevName(iDevKnd, iDevNmb, iBitNmb);
                    }
                    break;
            }
            // Commands not listed, and addresses found in neither table, return an empty string.
            return strEx;
        }

        //***********************************************************
        //関数名：
        //システム名：
        //処理概要：変換コメント取得
        //入力：    デバイス種類
        //          デバイス番号
        //          デバイスビット
        //出力：なし
        //***********************************************************
        public string GetInDevName(int iDevKnd, int iDevNmb, int iBitNmb)
        {
            string strEx = "";

            // Device kinds at or below 0 have no name.
            if (iDevKnd <= 0)
            {
                return strEx;
            }

            // Kinds 1 to 7 are rows 0 to 6 of CDataBase.DgtIn_Def. Only the first
            // iDgtInDevQty[kind - 1] entries are searched, and the first entry matching kind,
            // number and bit wins.
            if (iDevKnd < 8)
            {
                // デジタル入力ﾃﾞﾊﾞｲｽ
                // 検索用ﾃﾞﾊﾞｲｽ数取得
                int iDevQty = CDataBase.iDgtInDevQty[iDevKnd - 1];

                for (int k = 0; k < iDevQty; k++)
                {
                    if (CDataBase.DgtIn_Def[iDevKnd - 1, k].sDevKnd == iDevKnd &&
                        CDataBase.DgtIn_Def[iDevKnd - 1, k].iDevNmb == iDevNmb &&
                        CDataBase.DgtIn_Def[iDevKnd - 1, k].iDevBit == iBitNmb)
                    {
                        strEx = CDataBase.DgtIn_Def[iDevKnd - 1, k].strDigitalName;
                        break;
                    }
                }
            }
            else if (iDevKnd < 10)
            {
                // 内部ﾃﾞﾊﾞｲｽ
                strEx = CDataBase.InnerDev_Def[0, iDevNmb].strInnDevName;
            }
            else if (iDevKnd == 10)
            {
                // Kind 10 searches slots 0 to 9 of the current macro's PlcInDev, matching kind and
                // number only; the bit is ignored. This reads MacroDefData[iDspMcroNmb], which
                // depends on the macro last shown by ActViewPaint.
                for (int k = 0; k < 10; k++)
                {
                    if (CDataBase.MacroDefData[iDspMcroNmb].PlcInDev[k].sDevKnd == iDevKnd &&
                        CDataBase.MacroDefData[iDspMcroNmb].PlcInDev[k].iDevNmb == iDevNmb)
                    {
                        strEx = CDataBase.MacroDefData[iDspMcroNmb].PlcInDev[k].strExplant;
                        break;
                    }
                }
            }
            // Kinds 8 and 9 read row 0 of InnerDev_Def directly at the device number, with no
            // search. Kinds above 10 return an empty string.
            return strEx;
        }

        //***********************************************************
        //関数名：
        //システム名：
        //処理概要：変換コメント取得
        //入力：    デバイス種類
        //          デバイス番号
        //          デバイスビット
        //出力：なし
        //***********************************************************
        public string GetOutDevName(int iDevKnd, int iDevNmb, int iBitNmb)
        {
            string strEx = "";

            if (iDevKnd <= 0)
            {
                return strEx;
            }

            // Kinds 1 to 7 return the first matching entry among the first iDgtOutDevQty[kind - 1]
            // entries of DgtOut_Def row kind - 1.
            if (iDevKnd < 8)
            {
                // デジタル出力ﾃﾞﾊﾞｲｽ
                // 検索用ﾃﾞﾊﾞｲｽ数取得
                int iDevQty = CDataBase.iDgtOutDevQty[iDevKnd - 1];

                for (int k = 0; k < iDevQty; k++)
                {
                    if (CDataBase.DgtOut_Def[iDevKnd - 1, k].sDevKnd == iDevKnd &&
                        CDataBase.DgtOut_Def[iDevKnd - 1, k].iDevNmb == iDevNmb &&
                        CDataBase.DgtOut_Def[iDevKnd - 1, k].iDevBit == iBitNmb)
                    {
                        strEx = CDataBase.DgtOut_Def[iDevKnd - 1, k].strDigitalName;
                        break;
                    }
                }
            }
            else if (iDevKnd < 10)
            {
                // 内部ﾃﾞﾊﾞｲｽ
                int iSaki = iDevKnd - 8;
                // Kind 8 reads InnerDev_Def row 0 and kind 9 reads row 1, both at the device
                // number.
                strEx = CDataBase.InnerDev_Def[iSaki, iDevNmb].strInnDevName;
            }
            else if (iDevKnd == 10)
            {
                // Macro I/O slots: kind 10 is in PlcInDev 0 to 9, 11 in PlcOutDev 0 to 9, 12 in
                // PlcInDev 10 to 19 and 13 in PlcOutDev 10 to 19, each matched on kind and number.
                // All of them read MacroDefData[iDspMcroNmb].
                for (int k = 0; k < 10; k++)
                {
                    if (CDataBase.MacroDefData[iDspMcroNmb].PlcInDev[k].sDevKnd == iDevKnd &&
                        CDataBase.MacroDefData[iDspMcroNmb].PlcInDev[k].iDevNmb == iDevNmb)
                    {
                        strEx = CDataBase.MacroDefData[iDspMcroNmb].PlcInDev[k].strExplant;
                        break;
                    }
                }
            }
            else if (iDevKnd == 11)
            {
                for (int k = 0; k < 10; k++)
                {
                    if (CDataBase.MacroDefData[iDspMcroNmb].PlcOutDev[k].sDevKnd == iDevKnd &&
                        CDataBase.MacroDefData[iDspMcroNmb].PlcOutDev[k].iDevNmb == iDevNmb)
                    {
                        strEx = CDataBase.MacroDefData[iDspMcroNmb].PlcOutDev[k].strExplant;
                        break;
                    }
                }
            }

            else if (iDevKnd == 12)
            {
                for (int k = 10; k < 20; k++)
                {
                    if (CDataBase.MacroDefData[iDspMcroNmb].PlcInDev[k].sDevKnd == iDevKnd &&
                        CDataBase.MacroDefData[iDspMcroNmb].PlcInDev[k].iDevNmb == iDevNmb)
                    {
                        strEx = CDataBase.MacroDefData[iDspMcroNmb].PlcInDev[k].strExplant;
                        break;
                    }
                }
            }
            else if (iDevKnd == 13)
            {
                for (int k = 10; k < 20; k++)
                {
                    if (CDataBase.MacroDefData[iDspMcroNmb].PlcOutDev[k].sDevKnd == iDevKnd &&
                        CDataBase.MacroDefData[iDspMcroNmb].PlcOutDev[k].iDevNmb == iDevNmb)
                    {
                        strEx = CDataBase.MacroDefData[iDspMcroNmb].PlcOutDev[k].strExplant;
                        break;
                    }
                }
            }
            return strEx;
        }

        //***********************************************************
        //関数名：
        //システム名：
        //処理概要：変換コメント取得
        //入力：    デバイス種類
        //          デバイス番号
        //          デバイスビット
        //出力：なし
        //***********************************************************
        public string GetAngInDevName(int iDevKnd, int iDevNmb, int iBitNmb)
        {
            string strEx = "";
            if (iDevKnd <= 0)
            {
                return strEx;
            }

            // Kinds 1 to 7 search AngIn_Def the same way as the digital lookups. Kinds 8 and 9
            // both read InnerDev_Def row 1, and kind 12 searches PlcInDev slots 10 to 19. Kinds
            // 10, 11, 13 and above return an empty string.
            if (iDevKnd < 8)
            {
                // アナログ入力ﾃﾞﾊﾞｲｽ
                // 検索用ﾃﾞﾊﾞｲｽ数取得
                int iDevQty = CDataBase.iAngInDevQty[iDevKnd - 1];
                for (int k = 0; k < iDevQty; k++)
                {
                    if (CDataBase.AngIn_Def[iDevKnd - 1, k].sDevKnd == iDevKnd &&
                        CDataBase.AngIn_Def[iDevKnd - 1, k].iDevNmb == iDevNmb &&
                        CDataBase.AngIn_Def[iDevKnd - 1, k].iDevBit == iBitNmb)
                    {
                        strEx = CDataBase.AngIn_Def[iDevKnd - 1, k].strAnalogName;
                        break;
                    }
                }
            }
            else if (iDevKnd < 10)
            {
                strEx = CDataBase.InnerDev_Def[1, iDevNmb].strInnDevName;
            }
            else if (iDevKnd == 12)
            {
                for (int k = 10; k < 20; k++)
                {
                    if (CDataBase.MacroDefData[iDspMcroNmb].PlcInDev[k].sDevKnd == iDevKnd &&
                        CDataBase.MacroDefData[iDspMcroNmb].PlcInDev[k].iDevNmb == iDevNmb)
                    {
                        strEx = CDataBase.MacroDefData[iDspMcroNmb].PlcInDev[k].strExplant;
                        break;
                    }
                }
            }
            return strEx;
        }

        //***********************************************************
        //関数名：
        //システム名：
        //処理概要：変換コメント取得
        //入力：    デバイス種類
        //          デバイス番号
        //          デバイスビット
        //出力：なし
        //***********************************************************
        public string GetAngOutDevName(int iDevKnd, int iDevNmb, int iBitNmb)
        {
            string strEx = "";
            if (iDevKnd == 0)
            {
                return strEx;
            }

            // Kinds 1 to 7 search AngOut_Def, kinds 8 and 9 read InnerDev_Def row 1, and kind 13
            // searches PlcOutDev slots 10 to 19. Other kinds return an empty string.
            if (iDevKnd < 8)
            {
                // アナログ出力ﾃﾞﾊﾞｲｽ
                // 検索用ﾃﾞﾊﾞｲｽ数取得
                int iDevQty = CDataBase.iAngOutDevQty[iDevKnd - 1];
                for (int k = 0; k < iDevQty; k++)
                {
                    if (CDataBase.AngOut_Def[iDevKnd - 1, k].sDevKnd == iDevKnd &&
                        CDataBase.AngOut_Def[iDevKnd - 1, k].iDevNmb == iDevNmb &&
                        CDataBase.AngOut_Def[iDevKnd - 1, k].iDevBit == iBitNmb)
                    {
                        strEx = CDataBase.AngOut_Def[iDevKnd - 1, k].strAnalogName;
                        break;
                    }
                }
            }
            else if (iDevKnd < 10)
            {
                // 内部ﾃﾞﾊﾞｲｽ
                strEx = CDataBase.InnerDev_Def[1, iDevNmb].strInnDevName;
            }
            else if (iDevKnd == 13)
            {
                for (int k = 10; k < 20; k++)
                {
                    if (CDataBase.MacroDefData[iDspMcroNmb].PlcOutDev[k].sDevKnd == iDevKnd &&
                        CDataBase.MacroDefData[iDspMcroNmb].PlcOutDev[k].iDevNmb == iDevNmb)
                    {
                        strEx = CDataBase.MacroDefData[iDspMcroNmb].PlcOutDev[k].strExplant;
                        break;
                    }
                }
            }
            return strEx;
        }

        //***********************************************************
        //関数名：GetMacroDevNmb
        //システム名：PLCシミュレーター
        //処理概要：変換コメント取得(ﾏｸﾛ対応)
        //入力：アクション仕様
        //      デバイス種類
        //      デバイス番号
        //      デバイスビット
        //出力：なし
        //***********************************************************
        string GetMacroDevNmb(Int16 sActComd, int iDevKnd, int iDevNmb, int iBitNmb)
        {
            string strEx = "";

            // Unlike the name lookups, these loops scan all 20 slots. Kinds 10 and 12 share
            // PlcInDev, and 11 and 13 share PlcOutDev. The first slot matching kind and number
            // supplies strIoName.
            if (iDevKnd == 10 || iDevKnd == 12)
            {
                for (int k = 0; k < 20; k++)
                {
                    if (CDataBase.MacroDefData[iDspMcroNmb].PlcInDev[k].sDevKnd == iDevKnd &&
                        CDataBase.MacroDefData[iDspMcroNmb].PlcInDev[k].iDevNmb == iDevNmb)
                    {
                        strEx = CDataBase.MacroDefData[iDspMcroNmb].PlcInDev[k].strIoName;
                        break;
                    }
                }
            }
            else if (iDevKnd == 11 || iDevKnd == 13)
            {
                for (int k = 0; k < 20; k++)
                {
                    if (CDataBase.MacroDefData[iDspMcroNmb].PlcOutDev[k].sDevKnd == iDevKnd &&
                        CDataBase.MacroDefData[iDspMcroNmb].PlcOutDev[k].iDevNmb == iDevNmb)
                    {
                        strEx = CDataBase.MacroDefData[iDspMcroNmb].PlcOutDev[k].strIoName;
                        break;
                    }
                }
            }

            // Remove(0, 2) drops the first two characters, so "ab123" becomes "123". A non-empty
            // name shorter than two characters makes Remove throw ArgumentOutOfRangeException.
            if (strEx != "")
            {
                // 先頭の資源名（マイクロ名）は不要なので除く
                strEx = strEx.Remove(0, 2);
            }

            return strEx;
        }
        //***********************************************************
        //関数名：
        //システム名：プログラマブルロジックシミュレーター
        //処理概要：コメントを描画用バッファに描画に設定する
        //      (１つの要素データのみ)
        //入力：アクションデータ
        //出力：なし
        //***********************************************************
        public void ActViewDataSet_Commt(ACT_DATA[] AryActData, int iRow, int iCol, char cMode, int iMainSub)
        {

            //表示始めの描画用バッファに対象面のデータを設定する
            PaintBufComSide(cMode, iMainSub);

            //open時の状態表示
            int iSx = 50;
            // The y position comes from the comment's own iRow field, while AryActData is indexed
            // by the iRow parameter.
            int iSy = 25 + 85 * AryActData[iRow].ActComment.iRow;

            int iCt = iPaintDataPt;

            // Same position as the comment text in ActViewDataSet (x 60, row top + 20), so it
            // draws over a CommtCellErase rectangle placed earlier in the list.
            PaintData[iCt].usKind = 3;
            PaintData[iCt].iColor = 0;
            PaintData[iCt].iX1 = iSx + 10;
            PaintData[iCt].iY1 = iSy + 20;
            PaintData[iCt].strPaintString = AryActData[iRow].ActComment.strComme;
            iCt++;

            PaintData[iCt].usKind = 0;
            iPaintDataPt = iCt;

            //終了時の描画用バッファに対象面のデータを設定する
            PaintBufPrivateSide(cMode, iMainSub);

        }
        //***********************************************************
        //関数名：
        //システム名：プログラマブルロジックシミュレーター
        //処理概要：アクション画面を表示する
        //入力：描画情報コントロールアドレス
        //出力：なし
        //***********************************************************
        public void ActViewPaintExe(PaintEventArgs e, char cMode, int iMainSub)
        {
            //表示始めの描画用バッファに対象面のデータを設定する
            PaintBufComSide(cMode, iMainSub);

            //実際の表示開始
            for (int i = 0; i < PAINT_QTY; i++)
            {
                // Records are drawn in list order, later ones over earlier ones, which is how
                // erase rectangles and re-added cells hide older content. Drawing stops at the
                // first usKind 0 record; kinds with no branch below are skipped.
                if (PaintData[i].usKind == 0)
                {
                    break;
                }
                else if (PaintData[i].usKind == 1)
                {
                    ImgLinePaint(i, e.Graphics, PaintData);
                }
                else if (PaintData[i].usKind == 3)
                {
                    ImgStringPaint(i, e.Graphics, PaintData);
                }
                else if (PaintData[i].usKind == 5)
                {
                    ImgFillRectPaint(i, e.Graphics, PaintData);
                }
                else if (PaintData[i].usKind == 2)
                {
                    ActImgDraw(i, e.Graphics, PaintData);
                }
                else if (PaintData[i].usKind == 4)
                {
                    ImgCheckBoxDraw(i, e.Graphics, PaintData);
                }
            }
        }

        //***********************************************************
        //関数名：
        //システム名：プログラマブルロジックシミュレーター
        //処理概要：線を描画する
        //入力：１　描画用ＰＩＣＴＵＲＥＢＯＸ
        //      ２　描画情報
        //出力：なし
        //***********************************************************
        void ImgLinePaint(int iCt, Graphics g, PAINT_DATA[] Data)
        {
            Pen aPen;
            // usLineWid is the pen width; the grid lines use 1.
            int iWid = Data[iCt].usLineWid;
            // Color codes 0 to 5 map to black, gray, light gray, white, pink and red. Unknown
            // codes draw white here, while the brush-based painters fall back to black.
            switch (Data[iCt].iColor)
            {
                case 0:
                    aPen = new Pen(Color.Black, iWid);
                    break;
                case 1:
                    aPen = new Pen(Color.Gray, iWid);
                    break;
                case 2:
                    aPen = new Pen(Color.LightGray, iWid);
                    break;
                case 3:
                    aPen = new Pen(Color.White, iWid);
                    break;
                case 4:
                    aPen = new Pen(Color.Pink, iWid);
                    break;
                case 5:
                    aPen = new Pen(Color.Red, iWid);
                    break;
                default:
                    aPen = new Pen(Color.White, iWid);
                    break;
            }
            g.DrawLine(aPen, Data[iCt].iX1, Data[iCt].iY1, Data[iCt].iX2, Data[iCt].iY2);
            // A pen is created for each line record and disposed right after drawing.
            aPen.Dispose();
        }

        //***********************************************************
        //関数名：
        //システム名：プログラマブルロジックシミュレーター
        //処理概要：文字を表示する
        //入力：１　描画用ＰＩＣＴＵＲＥＢＯＸ
        //      ２　描画情報
        //出力：なし
        //***********************************************************
        void ImgStringPaint(int iCt, Graphics g, PAINT_DATA[] Data)
        {
            // A new 10-point font is created for each text record and disposed after DrawString.
            // The brushes come from the shared Brushes class and are not disposed.
            Font aFont = new Font("MS UI Gothic", 10);
            Brush aBrush;
            switch (Data[iCt].iColor)
            {
                case 0:
                    aBrush = Brushes.Black;
                    break;
                case 1:
                    aBrush = Brushes.Gray;
                    break;
                case 2:
                    aBrush = Brushes.LightGray;
                    break;
                case 3:
                    aBrush = Brushes.White;
                    break;
                case 4:
                    aBrush = Brushes.Pink;
                    break;
                case 5:
                    aBrush = Brushes.Red;
                    break;
                default:
                    aBrush = Brushes.Black;
                    break;
            }
            // iX1, iY1 is the top-left corner of the text.
            g.DrawString(Data[iCt].strPaintString, aFont, aBrush, Data[iCt].iX1, Data[iCt].iY1);
            aFont.Dispose();
        }

        //***********************************************************
        //関数名：
        //システム名：プログラマブルロジックシミュレーター
        //処理概要：矩形を塗りつぶす
        //入力：１　描画用ＰＩＣＴＵＲＥＢＯＸ
        //      ２　描画情報
        //出力：なし
        //***********************************************************
        void ImgFillRectPaint(int iCt, Graphics g, PAINT_DATA[] Data)
        {
            Brush aBrush;
            switch (Data[iCt].iColor)
            {
                case 0:
                    aBrush = Brushes.Black;
                    break;
                case 1:
                    aBrush = Brushes.Gray;
                    break;
                case 2:
                    aBrush = Brushes.LightGray;
                    break;
                case 3:
                    aBrush = Brushes.White;
                    break;
                case 4:
                    aBrush = Brushes.Pink;
                    break;
                case 5:
                    aBrush = Brushes.Red;
                    break;
                default:
                    aBrush = Brushes.Black;
                    break;
            }
            // Width and height are the corner differences: the header fill from 0,0 to iYoko,25
            // becomes an iYoko by 25 rectangle.
            g.FillRectangle(aBrush, Data[iCt].iX1, Data[iCt].iY1, Data[iCt].iX2 - Data[iCt].iX1, Data[iCt].iY2 - Data[iCt].iY1);
        }

        //***********************************************************
        //関数名：ActImgDraw
        //システム名：プログラマブルロジックシミュレーター
        //処理概要：ｱｸｼｮﾝ関係の画像を表示する
        //入力：１　描画用ＰＩＣＴＵＲＥＢＯＸ
        //      ２　描画情報
        //出力：なし
        //備考：
        //***********************************************************
        void ActImgDraw(int iCt, Graphics g, PAINT_DATA[] Data)
        {
            Image iLnkImg;
            // iVal, set by ActViewDataSet from the element's iActImage, indexes
            // CDataBase.ActImageList. The image is drawn at its own size with its top-left corner
            // at iX1, iY1.
            iLnkImg = CDataBase.ActImageList[Data[iCt].iVal];
            g.DrawImage(iLnkImg, Data[iCt].iX1, Data[iCt].iY1);
        }
        //***********************************************************
        //関数名：
        //システム名：プログラマブルロジックシミュレーター
        //処理概要：チェックボックスを書く
        //入力：１　描画用ＰＩＣＴＵＲＥＢＯＸ
        //      ２　描画情報
        //出力：なし
        //***********************************************************
        void ImgCheckBoxDraw(int iCt, Graphics g, PAINT_DATA[] Data)
        {
            // Color 1 means checked; any other value draws an unchecked 15 by 15 box.
            if (Data[iCt].iColor == 1)
            {
                ControlPaint.DrawCheckBox(g, Data[iCt].iX1, Data[iCt].iY1, 15, 15, ButtonState.Checked);
            }
            else
            {
                ControlPaint.DrawCheckBox(g, Data[iCt].iX1, Data[iCt].iY1, 15, 15, ButtonState.Normal);
            }
            //メッセージ表示
            Font sFont = new Font("MS UI Gothic", 10);
            Brush sBrush = Brushes.Black;
            // The label starts 20 px right of the box, just past its 15 px width.
            g.DrawString("無効", sFont, sBrush, Data[iCt].iX1 + 20, Data[iCt].iY1);
            sFont.Dispose();
        }


        //***********************************************************
        //関数名：
        //システム名：プログラマブルロジックシミュレーター
        //処理概要：アクション画面の項目にカーソルを描く
        //入力：１　２Ｄグラフィック環境
        //      ２　対象となるエリア左上Ｘ座標
        //      ３　対象となるエリア左上Ｙ座標
        //      ４　対象となるエリア右上Ｘ座標
        //      ５　対象となるエリア右上Ｙ座標
        //出力：なし
        //***********************************************************
        public void CursorPaint(Graphics gP, int iX1, int iY1, int iX2, int iY2)
        {
            // The current frame is copied into the iBef fields before it is replaced.
            iBefCX1 = iCX1;
            iBefCY1 = iCY1;
            iBefCX2 = iCX2;
            iBefCY2 = iCY2;

            // Insets the frame 3 px at top-left and 2 px at bottom-right: cell 200,25 to 350,110
            // becomes frame 203,28 to 348,108, drawn 145 by 80.
            iCX1 = iX1 + 3;
            iCY1 = iY1 + 3;
            iCX2 = iX2 - 2;
            iCY2 = iY2 - 2;

            // Drawn straight onto gP with a 2 px pen. No display list contains the frame, so
            // ActViewPaintExe never draws it.
            Pen aPen = new Pen(Color.LimeGreen, 2);
            gP.DrawRectangle(aPen, iCX1, iCY1, iCX2 - iCX1, iCY2 - iCY1);
            aPen.Dispose();
        }
        //***********************************************************
        //関数名：
        //システム名：プログラマブルロジックシミュレーター
        //処理概要：接続線消去のカーソルを描く
        //入力：１　２Ｄグラフィック環境
        //      ２　対象となるエリア左上Ｘ座標
        //      ３　対象となるエリア左上Ｙ座標
        //      ４　対象となるエリア右上Ｘ座標
        //      ５　対象となるエリア右上Ｙ座標
        //      ６  ｶｰｿﾙの色
        //出力：なし
        //***********************************************************
        public void CursorPaintWithOutDel(Graphics gP, int iX1, int iY1, int iX2, int iY2, char cMode)
        {
            // Same inset as CursorPaint, but the iBef fields keep their values.
            iCX1 = iX1 + 3;
            iCY1 = iY1 + 3;
            iCX2 = iX2 - 2;
            iCY2 = iY2 - 2;
            Pen aPen;
            // cMode picks the pen color: 'L' lime green, 'O' orange, 'R' red, 'Y' yellow, and any
            // other value white.
            if (cMode == 'L')
            {
                aPen = new Pen(Color.LimeGreen, 2);
            }
            else if (cMode == 'O')
            {
                aPen = new Pen(Color.Orange, 2);
            }
            else if (cMode == 'R')
            {
                aPen = new Pen(Color.Red, 2);
            }
            else if (cMode == 'Y')
            {
                aPen = new Pen(Color.Yellow, 2);
            }
            else
            {
                aPen = new Pen(Color.White, 2);
            }
            gP.DrawRectangle(aPen, iCX1, iCY1, iCX2 - iCX1, iCY2 - iCY1);
            aPen.Dispose();
        }
        //***********************************************************
        //関数名：
        //システム名：プログラマブルロジックシミュレーター
        //処理概要：アクション動作画像を表示する
        //入力：１　描画用ＰＩＣＴＵＲＥＢＯＸ
        //出力：なし
        //***********************************************************
        public void SimActionPaintExe(Graphics g)
        {
            //動作画像の実際の表示開始
            for (int i = 0; i < PAINT_QTY; i++)
            {
                // Same dispatch and terminator rule as ActViewPaintExe, but over PaintDataMoni and
                // without PaintBufComSide, so cSide and PaintData are neither read nor changed.
                if (PaintDataMoni[i].usKind == 0)
                {
                    break;
                }
                else if (PaintDataMoni[i].usKind == 1)
                {
                    ImgLinePaint(i, g, PaintDataMoni);
                }
                else if (PaintDataMoni[i].usKind == 3)
                {
                    ImgStringPaint(i, g, PaintDataMoni);
                }
                else if (PaintDataMoni[i].usKind == 5)
                {
                    ImgFillRectPaint(i, g, PaintDataMoni);
                }
                else if (PaintDataMoni[i].usKind == 2)
                {
                    ActImgDraw(i, g, PaintDataMoni);
                }
                else if (PaintDataMoni[i].usKind == 4)
                {
                    ImgCheckBoxDraw(i, g, PaintDataMoni);
                }
            }
        }

    }
}
