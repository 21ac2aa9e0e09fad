/*
 * Edits, displays and passes on one operation macro: a grid of 20 rows by 20 columns plus two
 * device lists of 20 slots each. It runs in one of three modes, picked by which owner form the
 * constructor received: edit from the macro list, selection from the action palette, or check from
 * the simulated-action form. Data is copied from the owner into ComActData_Sub, PlcOutDev and
 * PlcInDev. Clicks, palette callbacks and the copy, paste, insert, delete and erase commands
 * change it there, and the shared CActPaint object draws it. Mouse clicks set the selection that
 * nearly every editing method writes through. Structural edits first snapshot the grid for a
 * one-step undo.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace PltSim
{
    public partial class ComActDefineForm : Form
    {
        //動作マクロ編集画面
        ComActListForm ComActLtDef;
        //動作マクロ選択パレット
        ActPaletteForm ActPaletterDef;
        //動作マクロ作画パネルクラス
        CActPaint ActPaintDef;
        //動作マクロパレットクラス
        MacroPaletterForm ComActPaletDef;
        //共通関数集クラス
        CComFunc ComFuncActCom;

        //コントロールセンタパレット
        CtrlCentPaletteForm CcPaletDef;

        //模擬動作マクロ変更クラス
        Mogi_ActDefForm MogiActDef;
        //列挿入削除選択
        ColRowSelectForm ColRowMacro;
        //コメント設定
        CommentSetForm CommentMacro;
        //ビット形動作
        BitActSetForm BitActMacro;
        //時間形設定
        DelayTimerForm DelayTimerMacro;
        //設定バッファ
        public MACRO_DSP_BUF[] PlcOutDev;
        /// <summary>
        /// PlcOutDev and PlcInDev each hold 20 slots, and an sDevKnd of 0 marks a slot as free.
        /// MacroDevRegs files device kinds 10 and 11 into slots 0-9 and kinds 12 and 13 into slots
        /// 10-19. ComInDataGridViewEx lists PlcOutDev and ComOutDataGridViewEx lists PlcInDev, so
        /// each grid's name is the opposite of the buffer it shows.
        /// </summary>
        public MACRO_DSP_BUF[] PlcInDev;

        /// <summary>
        /// Size in pixels that Load gives the picture box and that ActViewPaint is told to draw
        /// into; the panel around it scrolls over the larger area.
        /// </summary>
        int iComYoko;    //描画エリア横サイズ
        int iComTate;    //   〃   縦サイズ

        /// <summary>
        /// Working copy of the macro on screen. Column 0 of each row is the comment cell, odd
        /// columns 1-19 are condition/output cells and even columns 2-18 are the link cells between
        /// them, matching the hit test in ComActPictureBox_Click.
        /// </summary>
        ACT_DATA[] ComActData_Sub;
        /// <summary>
        /// One-step undo snapshot. Erase, paste and the column and row insert and delete methods
        /// copy ComActData_Sub here before changing it, and UnDoButton_Click copies it back while
        /// bErase is true.
        /// </summary>
        ACT_DATA[] ComActData_Save;

        //動作マクロ名称
        string strCom_Name_Sub;
        //説明
        string strCom_Explant_Sub;
        //MCインスタンス名称(模擬動作マクロ変更用)
        string strInstanceName_Sub;

        //選択セルの座標
        int iCelX1, iCelY1, iCelX2, iCelY2;
        int iSelectCellKind;   //0:コメント 1:条件・出力 2:連結
        /// <summary>
        /// iSelCol/iSelRow hold the most recently clicked cell and iSelCol2/iSelRow2 hold the
        /// anchor of a Shift-click range. All four are -1 when nothing is selected, and the range
        /// methods check that before indexing the grid.
        /// </summary>
        int iSelCol;
        int iSelRow;
        int iSelCol2, iSelRow2;
        //マクロ使用設定バッファ
        MACRO_USE_SET MacroUseSetData;

        //入出力リストグリッドで選択したRowの記憶用
        bool bInPutGridSel;    //true:入力グリッドで選択、false:出力グリッドで選択
        /// <summary>
        /// Row last clicked in either device grid, and the buffer slot that row stands for. The
        /// slot differs from the row when MacroDevGridSet skipped empty slots. RealIoSet later
        /// writes through both values, so they must come from the same click.
        /// </summary>
        int iGridRowSel;
        //選択行に対応するデバイスバッファ番号
        int iGridSlotSel;

        /// <summary>
        /// Zero-based macro number. GetMcIoName uses it to index CDataBase.MacroDefData, and it is
        /// passed to ActViewPaint and to the palettes. It is -1 until ComActEdit_Dsp or
        /// ComActCheckDsp sets it.
        /// </summary>
        int iEditMacroNmb2;
        //挿入-削除選択画面表示
        bool bColRowSelectDsp;
        //動作マクロ編集中フラグ
        bool bEditAct;
        //消去中フラグ
        bool bErase;
        //コピーバッファ
        ACT_DATA[] McActCopyData;
        //コピー列数
        int iCopyColQty;
        //コピー行数
        int iCopyRowQty;

        /// <summary>
        /// Set only by ComActEdit_Dsp (false and 0) and ComActCheckDsp (true and the link device).
        /// Macro_ChkSet passes both unchanged to MogiActDef.MacroActionSet.
        /// </summary>
        bool bCheckOpen;
        int iEditReal;

        /// <summary>
        /// The non-null owner forms decide the mode: Load and Save test ComActLtDef first, then
        /// ActPaletterDef, then MogiActDef. When ComActLtDef is null, the single-click handlers on
        /// the picture box return at once, so the grid cannot be edited.
        /// </summary>
        public ComActDefineForm(ComActListForm comactlist, ActPaletteForm actpalet, Mogi_ActDefForm mogiact, CActPaint actpaint, CComFunc comfunc)
        {
            ComActLtDef = comactlist;
            ActPaletterDef = actpalet;
            ActPaintDef = actpaint;
            ComFuncActCom = comfunc;
            MogiActDef = mogiact;
            // InitializeComponent creates the controls, so it must run before the Harituke_Button
            // and Text changes further down.
            InitializeComponent();

            //動作マクロ表示バッファ用
            ComActData_Sub = new ACT_DATA[20];
            // Every cell gets its own 15-int operation array because the copy, paste and shift
            // code moves operation data with Array.Copy into the destination's existing array; a
            // missing array there would make the copy fail.
            int iCol = 20;
            int iRow = 0;
            int iCm = 0;
            for (iRow = 0; iRow < 20; iRow++)
            {
                ComActData_Sub[iRow].ActDataEmt = new ACT_DATA_EMT[iCol];
                for (iCm = 0; iCm < iCol; iCm++)
                {
                    ComActData_Sub[iRow].ActDataEmt[iCm].iActOpeData = new int[15];
                }
            }
            // Puts the display buffer into a blank state: no images or commands, zeroed operation
            // data and constants, empty comments, and start times set to the current time.
            ComActSubBuffClear();
            //動作マクロ保存バッファ用
            ComActData_Save = new ACT_DATA[20];
            iRow = 0;
            iCm = 0;
            for (iRow = 0; iRow < 20; iRow++)
            {
                ComActData_Save[iRow].ActDataEmt = new ACT_DATA_EMT[iCol];
                for (iCm = 0; iCm < iCol; iCm++)
                {
                    ComActData_Save[iRow].ActDataEmt[iCm].iActOpeData = new int[15];
                }
            }
            //コピーバッファ
            McActCopyData = new ACT_DATA[20];
            iRow = 0;
            iCm = 0;
            for (iRow = 0; iRow < 20; iRow++)
            {
                // Copy buffer for CopyButton_Click. Only the top-left block of iCopyRowQty by
                // iCopyColQty is read on paste, stored relative to the copied range's top-left
                // corner.
                McActCopyData[iRow].ActDataEmt = new ACT_DATA_EMT[iCol];
                for (iCm = 0; iCm < iCol;iCm++)
                {
                    McActCopyData[iRow].ActDataEmt[iCm].iActOpeData = new int[15];
                }
            }

            //PLC出力デバイスバッファ(PLCへの出力)
            PlcOutDev = new MACRO_DSP_BUF[20];
            //PLC入力デバイスバッファ(PLCへの入力)
            PlcInDev = new MACRO_DSP_BUF[20];

            iGridRowSel = 0;

            iEditMacroNmb2 = -1;

            bColRowSelectDsp = false;
            // No selection at start. The -1 values make MultiCursorPaintMc and MultiCellEraseMc
            // return, and make the button handlers ask for a cell, until the user clicks the grid.
            iSelCol = -1;
            iSelRow = -1;
            iSelCol2 = -1;
            iSelRow2 = -1;

            bEditAct = false;
            bErase = false;

            iCopyColQty = 0;
            iCopyRowQty = 0;
            // Paste stays off until CopyButton_Click has filled the copy buffer.
            Harituke_Button.Enabled = false;
            bCheckOpen = false;
            iEditReal = 0;

            //ランタイムの場合のみ表示
            if (CDataBase.iRunModeFlg == 0)
            {
                // The title is changed only when CDataBase.iRunModeFlg is 0; otherwise the
                // designer's text stays.
                this.Text = "動作マクロ設定";
            }
        }

        //動作マクロ表示バッファクリア
        void ComActSubBuffClear()
        {
            // Resets every listed field of all 400 cells and the 20 row comments. tSpanPass is not
            // touched, and dtStartTime gets the current time rather than a zero value.
            int iCol = 20;
            int iRow = 0;
            int iCmt = 0;
            for (iRow = 0; iRow < 20; iRow++)
            {
                ComActData_Sub[iRow].ActComment.iRow = 0;
                ComActData_Sub[iRow].ActComment.strComme = "";
                ComActData_Sub[iRow].ActComment.bMukou = false;
                for (iCmt = 0; iCmt < iCol; iCmt++)
                {
                    ComActData_Sub[iRow].ActDataEmt[iCmt].iCol = 0;
                    ComActData_Sub[iRow].ActDataEmt[iCmt].iRow = 0;
                    ComActData_Sub[iRow].ActDataEmt[iCmt].iActImage = 0;
                    ComActData_Sub[iRow].ActDataEmt[iCmt].sKind = 0;
                    ComActData_Sub[iRow].ActDataEmt[iCmt].sActComd = 0;
                    Array.Clear(ComActData_Sub[iRow].ActDataEmt[iCmt].iActOpeData, 0, 15);
                    ComActData_Sub[iRow].ActDataEmt[iCmt].iUseMacroNmb = 0;
                    ComActData_Sub[iRow].ActDataEmt[iCmt].iMacroLinkDev = 0;
                    ComActData_Sub[iRow].ActDataEmt[iCmt].dtStartTime = DateTime.Now;
                    ComActData_Sub[iRow].ActDataEmt[iCmt].dConstA = 0.0f;
                    ComActData_Sub[iRow].ActDataEmt[iCmt].dConstB = 0.0f;
                    ComActData_Sub[iRow].ActDataEmt[iCmt].dConstA1 = 0.0f;
                    ComActData_Sub[iRow].ActDataEmt[iCmt].dConstB1 = 0.0f;
                }
            }
        }
        //動作マクロ保存バッファクリア
        void ComActSaveBuffClear()
        {
            // Clears the snapshot's row comments, and each cell's kind, command, operation data
            // and first two constants. Image numbers and the other cell fields keep their values.
            int iCol = 20;
            int iRow = 0;
            int iCmt = 0;
            for (iRow = 0; iRow < 20; iRow++)
            {
                ComActData_Save[iRow].ActComment.iRow = 0;
                ComActData_Save[iRow].ActComment.strComme = "";
                ComActData_Save[iRow].ActComment.bMukou = false;
                for (iCmt = 0; iCmt < iCol; iCmt++)
                {
                    ComActData_Save[iRow].ActDataEmt[iCmt].iCol = 0;
                    ComActData_Save[iRow].ActDataEmt[iCmt].iRow = 0;
                    ComActData_Save[iRow].ActDataEmt[iCmt].sKind = 0;
                    ComActData_Save[iRow].ActDataEmt[iCmt].sActComd = 0;
                    Array.Clear(ComActData_Save[iRow].ActDataEmt[iCmt].iActOpeData, 0, 15);
                    ComActData_Save[iRow].ActDataEmt[iCmt].dConstA = 0.0f;
                    ComActData_Save[iRow].ActDataEmt[iCmt].dConstB = 0.0f;
                }
            }
        }

        //動作マクロバッファコピー(列行は２０行固定)
        void ActDataCopyMc(ref ACT_DATA[] DesActData, ref ACT_DATA[] SourActData)
        {
            // Copies all 20 rows and 20 cells field by field. Operation data goes through
            // Array.Copy, so the destination keeps its own 15-int arrays, and later edits to one
            // buffer do not change the other. Both buffers must already be allocated as in the
            // constructor.
            int iRow;
            int iCol;
            int iNest = 20;

            for (iRow = 0; iRow < 20; iRow++)
            {
                DesActData[iRow].ActComment.iRow = SourActData[iRow].ActComment.iRow;
                DesActData[iRow].ActComment.strComme = SourActData[iRow].ActComment.strComme;
                DesActData[iRow].ActComment.bMukou = SourActData[iRow].ActComment.bMukou;
                for (iCol = 0; iCol < iNest; iCol++)
                {
                    DesActData[iRow].ActDataEmt[iCol].iCol = SourActData[iRow].ActDataEmt[iCol].iCol;
                    DesActData[iRow].ActDataEmt[iCol].iRow = SourActData[iRow].ActDataEmt[iCol].iRow;
                    DesActData[iRow].ActDataEmt[iCol].iActImage = SourActData[iRow].ActDataEmt[iCol].iActImage;
                    DesActData[iRow].ActDataEmt[iCol].sKind = SourActData[iRow].ActDataEmt[iCol].sKind;
                    DesActData[iRow].ActDataEmt[iCol].sActComd = SourActData[iRow].ActDataEmt[iCol].sActComd;
                    DesActData[iRow].ActDataEmt[iCol].iUseMacroNmb = SourActData[iRow].ActDataEmt[iCol].iUseMacroNmb;
                    DesActData[iRow].ActDataEmt[iCol].iMacroLinkDev = SourActData[iRow].ActDataEmt[iCol].iMacroLinkDev;
                    DesActData[iRow].ActDataEmt[iCol].dtStartTime = SourActData[iRow].ActDataEmt[iCol].dtStartTime;
                    DesActData[iRow].ActDataEmt[iCol].tSpanPass = SourActData[iRow].ActDataEmt[iCol].tSpanPass;
                    DesActData[iRow].ActDataEmt[iCol].dConstA = SourActData[iRow].ActDataEmt[iCol].dConstA;
                    DesActData[iRow].ActDataEmt[iCol].dConstB = SourActData[iRow].ActDataEmt[iCol].dConstB;
                    DesActData[iRow].ActDataEmt[iCol].dConstA1 = SourActData[iRow].ActDataEmt[iCol].dConstA1;
                    DesActData[iRow].ActDataEmt[iCol].dConstB1 = SourActData[iRow].ActDataEmt[iCol].dConstB1;
                    Array.Copy(SourActData[iRow].ActDataEmt[iCol].iActOpeData, DesActData[iRow].ActDataEmt[iCol].iActOpeData, 15);
                }
            }
        }

        //動作マクロ設定シートの初期設定
        private void ComActDefineForm_Load(object sender, EventArgs e)
        {
            //動作マクロエリアの設定
            iComYoko = 2150;       //描画エリア横サイズ
            // The layout used by the hit test fills this area exactly: 50 + 150 + 9 × (150 + 50) +
            // 150 = 2150 across, and 25 + 20 × 85 = 1725 down. The picture box sits at the panel's
            // origin, and the panel's AutoScroll lets the user scroll over it.
            iComTate = 1725;        //   〃    縦サイズ
            ComActPictureBox.Top = 0;
            ComActPictureBox.Left = 0;
            ComActPictureBox.Width = iComYoko;
            ComActPictureBox.Height = iComTate;

            // ActViewPaint receives the buffer, the sizes and the macro number. The Refresh that
            // follows invalidates the box, so its Paint handler draws the grid through
            // ActViewPaintExe.
            Graphics g;      //グラフィックスデバイス
            g = ComActPictureBox.CreateGraphics();
            //動作マクロの表示
            ActPaintDef.ActViewPaint(g, iComYoko, iComTate, ComActData_Sub, iEditMacroNmb2);
            ComActPictureBox.Refresh();

            //動作マクロ編集から起動
            if (ComActLtDef != null)
            {
                // Edit mode: the grids get shaded device columns, the action-name box is hidden,
                // all editing buttons are shown and the apply button is captioned as save.
                InOutListGridInit_Edit();
                SaveButton.Text = "保存";

                InsButton.Visible = true;
                DelButton.Visible = true;
                EraseButton.Visible = true;
                CopyButton.Visible = true;
                Harituke_Button.Visible = true;
                UnDoButton.Visible = true;
            }
            //動作マクロ選択から起動
            else if (ActPaletterDef != null)
            {
                // Selection mode and check mode use the same layout: alternating row colours, the
                // action-name box shown, and every editing button hidden, since the grid cannot be
                // edited there.
                InOutListGridInit();
                SaveButton.Text = "設定";

                InsButton.Visible = false;
                DelButton.Visible = false;
                EraseButton.Visible = false;
                CopyButton.Visible = false;
                Harituke_Button.Visible = false;
                UnDoButton.Visible = false;
            }
            //動作マクロチェックから起動
            else if (MogiActDef != null)
            {
                InOutListGridInit();
                SaveButton.Text = "設定";

                InsButton.Visible = false;
                DelButton.Visible = false;
                EraseButton.Visible = false;
                CopyButton.Visible = false;
                Harituke_Button.Visible = false;
                UnDoButton.Visible = false;
            }
            // Paste is turned off again in every mode, since a new form has nothing copied.
            Harituke_Button.Enabled = false;
        }

        //入出力リスト画面及びグリッドのイニシャライズ(動作マクロ選択画面から起動の時)
        private void InOutListGridInit()
        {
            //入力グリッドの枠初期設定
            DataGridViewTextBoxColumn No1_TextBox = new DataGridViewTextBoxColumn();
            // The columns are built in code, so this runs once per form from Load; a second call
            // would add four more columns to each grid. The widths below total 70 + 170 + 70 + 170
            // = 480 pixels inside a 500-pixel grid.
            No1_TextBox.HeaderText = "No.";
            DataGridViewTextBoxColumn Name1_TextBox = new DataGridViewTextBoxColumn();
            Name1_TextBox.HeaderText = "説明";
            DataGridViewTextBoxColumn Address1_TextBox = new DataGridViewTextBoxColumn();
            Address1_TextBox.HeaderText = "アドレス";
            DataGridViewTextBoxColumn Niare_TextBox = new DataGridViewTextBoxColumn();
            Niare_TextBox.HeaderText = "名称";

            ComOutDataGridViewEx.Columns.Add(No1_TextBox);
            ComOutDataGridViewEx.Columns.Add(Name1_TextBox);
            ComOutDataGridViewEx.Columns.Add(Address1_TextBox);
            ComOutDataGridViewEx.Columns.Add(Niare_TextBox);
            ComOutDataGridViewEx.RowHeadersVisible = false;
            //カラム幅設定
            ComOutDataGridViewEx.Columns[0].Width = 70;
            ComOutDataGridViewEx.Columns[1].Width = 170;
            ComOutDataGridViewEx.Columns[2].Width = 70;
            ComOutDataGridViewEx.Columns[3].Width = 170;
            //グリッドの幅を補正
            ComOutDataGridViewEx.Width = 500;
            //行数設定(ヘッダー分を加算する場合は-1)
            int iRowQty = ComOutDataGridViewEx.RowTemplate.Height;
            // Six template rows high: with the designer's 21-pixel rows that is 126 pixels, and
            // the auto-sized header takes part of it.
            ComOutDataGridViewEx.Height = iRowQty * 6; 

            //行・列追加(&ユーザー操作による追加機能を無効にする)
            ComOutDataGridViewEx.AllowUserToAddRows = false;
            //ユーザーによる列の幅が変更できないようにする。
            ComOutDataGridViewEx.AllowUserToResizeColumns = false;
            //ユーザーによる行の高さが変更できないようにする
            ComOutDataGridViewEx.AllowUserToResizeRows = false;
            //複数行の選択を不可にする
            ComOutDataGridViewEx.MultiSelect = false;
            //行全体を選択
            ComOutDataGridViewEx.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            //すべてのカラムのソートモードをNotSortableにする
            foreach (DataGridViewColumn c in ComOutDataGridViewEx.Columns)
            {
                // Sorting is turned off because a row's position must keep matching its buffer
                // slot; in check mode the click handlers take the slot from the row index.
                c.SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            //グリッドの表示参照にする
            ComOutDataGridViewEx.ReadOnly = true;
            //交互に背景色を代えて行を見やすくする
            ComOutDataGridViewEx.AlternatingRowsDefaultCellStyle.BackColor = Color.LemonChiffon;
            //Cell選択で入力切替え時にCurrentCellをクリアする
            ComOutDataGridViewEx.CurrentCell = null;

            //出力グリッドの枠初期設定
            DataGridViewTextBoxColumn No2_TextBox = new DataGridViewTextBoxColumn();
            No2_TextBox.HeaderText = "No.";
            DataGridViewTextBoxColumn Name2_TextBox = new DataGridViewTextBoxColumn();
            Name2_TextBox.HeaderText = "説明";
            DataGridViewTextBoxColumn Address2_TextBox = new DataGridViewTextBoxColumn();
            Address2_TextBox.HeaderText = "アドレス";
            DataGridViewTextBoxColumn Niare2_TextBox = new DataGridViewTextBoxColumn();
            Niare2_TextBox.HeaderText = "名称";
            ComInDataGridViewEx.Columns.Add(No2_TextBox);
            ComInDataGridViewEx.Columns.Add(Name2_TextBox);
            ComInDataGridViewEx.Columns.Add(Address2_TextBox);
            ComInDataGridViewEx.Columns.Add(Niare2_TextBox);
            ComInDataGridViewEx.RowHeadersVisible = false;
            //カラム幅設定
            ComInDataGridViewEx.Columns[0].Width = 70;
            ComInDataGridViewEx.Columns[1].Width = 170;
            ComInDataGridViewEx.Columns[2].Width = 70;
            ComInDataGridViewEx.Columns[3].Width = 170;
            //グリッドの幅を補正
            ComInDataGridViewEx.Width = 500;
            //行数設定(ヘッダー分を加算する場合は-1)
            //行の高さを取得
            iRowQty = ComInDataGridViewEx.RowTemplate.Height;
            ComInDataGridViewEx.Height = iRowQty * 6; 

            //行・列追加(&ユーザー操作による追加機能を無効にする)
            ComInDataGridViewEx.AllowUserToAddRows = false;
            //ユーザーによる列の幅が変更できないようにする。
            ComInDataGridViewEx.AllowUserToResizeColumns = false;
            //ユーザーによる行の高さが変更できないようにする
            ComInDataGridViewEx.AllowUserToResizeRows = false;
            //複数行の選択を不可にする
            ComInDataGridViewEx.MultiSelect = false;
            //行全体を選択
            ComInDataGridViewEx.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            //すべてのカラムのソートモードをNotSortableにする
            foreach (DataGridViewColumn c in ComInDataGridViewEx.Columns)
            {
                c.SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            //グリッドの表示参照にする
            ComInDataGridViewEx.ReadOnly = true;
            //交互に背景色を代えて行を見やすくする
            ComInDataGridViewEx.AlternatingRowsDefaultCellStyle.BackColor = Color.LemonChiffon;
            //Cell選択で入力切替え時にCurrentCellをクリアする
            ComInDataGridViewEx.CurrentCell = null;

            //動作マクロ変更時(模擬動作から再定義時)
            ActNameLabel.Visible = true;
            // Selection and check modes show the action-name box. Save requires it in selection
            // mode, and RealIoSet may fill it with an I/O name.
            Dousa_TextBox.Visible = true;
        }
        //入出力リスト画面及びグリッドのイニシャライズ(動作マクロ編集画面から起動の時)
        private void InOutListGridInit_Edit()
        {
            //入力グリッドの枠初期設定
            DataGridViewTextBoxColumn No1_TextBox = new DataGridViewTextBoxColumn();
            No1_TextBox.HeaderText = "No.";
            DataGridViewTextBoxColumn Name1_TextBox = new DataGridViewTextBoxColumn();
            Name1_TextBox.HeaderText = "説明";
            DataGridViewTextBoxColumn Address1_TextBox = new DataGridViewTextBoxColumn();
            Address1_TextBox.HeaderText = "アドレス";
            DataGridViewTextBoxColumn Niare_TextBox = new DataGridViewTextBoxColumn();
            Niare_TextBox.HeaderText = "名称";

            ComOutDataGridViewEx.Columns.Add(No1_TextBox);
            ComOutDataGridViewEx.Columns.Add(Name1_TextBox);
            ComOutDataGridViewEx.Columns.Add(Address1_TextBox);
            ComOutDataGridViewEx.Columns.Add(Niare_TextBox);
            ComOutDataGridViewEx.RowHeadersVisible = false;
            //カラム幅設定
            ComOutDataGridViewEx.Columns[0].Width = 70;
            ComOutDataGridViewEx.Columns[1].Width = 170;
            ComOutDataGridViewEx.Columns[2].Width = 70;
            ComOutDataGridViewEx.Columns[3].Width = 170;
            //グリッドの幅を補正
            ComOutDataGridViewEx.Width = 500;
            //行数設定(ヘッダー分を加算する場合は-1)
            int iRowQty = ComOutDataGridViewEx.RowTemplate.Height;
            ComOutDataGridViewEx.Height = iRowQty * 6; 

            //行・列追加(&ユーザー操作による追加機能を無効にする)
            ComOutDataGridViewEx.AllowUserToAddRows = false;
            //ユーザーによる列の幅が変更できないようにする。
            ComOutDataGridViewEx.AllowUserToResizeColumns = false;
            //ユーザーによる行の高さが変更できないようにする
            ComOutDataGridViewEx.AllowUserToResizeRows = false;
            //複数行の選択を不可にする
            ComOutDataGridViewEx.MultiSelect = false;
            //行全体を選択
            ComOutDataGridViewEx.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            //すべてのカラムのソートモードをNotSortableにする
            foreach (DataGridViewColumn c in ComOutDataGridViewEx.Columns)
            {
                c.SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            //グリッドの表示参照にする
            ComOutDataGridViewEx.ReadOnly = true;

            //Cell選択で入力切替え時にCurrentCellをクリアする
            ComOutDataGridViewEx.CurrentCell = null;

            //テキストボックス反転表示設定
            ComOutDataGridViewEx.Columns[2].DefaultCellStyle.BackColor = SystemColors.ButtonFace;
            // Edit mode shades the address and name columns. MacroDevGridSet fills only the first
            // two columns, so these stay blank in this mode.
            ComOutDataGridViewEx.Columns[3].DefaultCellStyle.BackColor = SystemColors.ButtonFace;

            //出力グリッドの枠初期設定
            DataGridViewTextBoxColumn No2_TextBox = new DataGridViewTextBoxColumn();
            No2_TextBox.HeaderText = "No.";
            DataGridViewTextBoxColumn Name2_TextBox = new DataGridViewTextBoxColumn();
            Name2_TextBox.HeaderText = "説明";
            DataGridViewTextBoxColumn Address2_TextBox = new DataGridViewTextBoxColumn();
            Address2_TextBox.HeaderText = "アドレス";
            DataGridViewTextBoxColumn Niare2_TextBox = new DataGridViewTextBoxColumn();
            Niare2_TextBox.HeaderText = "名称";
            ComInDataGridViewEx.Columns.Add(No2_TextBox);
            ComInDataGridViewEx.Columns.Add(Name2_TextBox);
            ComInDataGridViewEx.Columns.Add(Address2_TextBox);
            ComInDataGridViewEx.Columns.Add(Niare2_TextBox);
            ComInDataGridViewEx.RowHeadersVisible = false;
            //カラム幅設定
            ComInDataGridViewEx.Columns[0].Width = 70;
            ComInDataGridViewEx.Columns[1].Width = 170;
            ComInDataGridViewEx.Columns[2].Width = 70;
            ComInDataGridViewEx.Columns[3].Width = 170;
            //グリッドの幅を補正
            ComInDataGridViewEx.Width = 500;
            //行数設定(ヘッダー分を加算する場合は-1)
            //行の高さを取得
            iRowQty = ComInDataGridViewEx.RowTemplate.Height;
            ComInDataGridViewEx.Height = iRowQty * 6;

            //行・列追加(&ユーザー操作による追加機能を無効にする)
            ComInDataGridViewEx.AllowUserToAddRows = false;
            //ユーザーによる列の幅が変更できないようにする。
            ComInDataGridViewEx.AllowUserToResizeColumns = false;
            //ユーザーによる行の高さが変更できないようにする
            ComInDataGridViewEx.AllowUserToResizeRows = false;
            //複数行の選択を不可にする
            ComInDataGridViewEx.MultiSelect = false;
            //行全体を選択
            ComInDataGridViewEx.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            //すべてのカラムのソートモードをNotSortableにする
            foreach (DataGridViewColumn c in ComInDataGridViewEx.Columns)
            {
                c.SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            //グリッドの表示参照にする
            ComInDataGridViewEx.ReadOnly = true;
            //Cell選択で入力切替え時にCurrentCellをクリアする
            ComInDataGridViewEx.CurrentCell = null;
            ComInDataGridViewEx.Columns[2].DefaultCellStyle.BackColor = SystemColors.ButtonFace;
            ComInDataGridViewEx.Columns[3].DefaultCellStyle.BackColor = SystemColors.ButtonFace;

            //動作マクロ変更時(模擬動作から再定義時)
            ActNameLabel.Visible = false;
            // Edit mode hides the action-name box, and MacroSave does not read it.
            Dousa_TextBox.Visible = false;
        }

        //動作マクロ画面の初期表示
        public void ComActDef_DspInit()
        {
            // Draws the title strip directly onto Dousa_PictureBox with CreateGraphics, so the
            // drawing is not kept. Dousa_PictureBox_Paint restarts DspInitTimer on each repaint so
            // the strip is drawn again.
            Color COLOR_BLACK = Color.Black;

            Graphics g = Dousa_PictureBox.CreateGraphics();

            // グラデーションブラシを作成
            LinearGradientBrush brush = new LinearGradientBrush(g.VisibleClipBounds, Color.White, Color.White, LinearGradientMode.Horizontal);
            // The brush's two end colours are replaced by the three-stop blend below, which is
            // grey at both ends and black at 70% of the width.
            ColorBlend blend = new ColorBlend();
            // グラデーションの位置  0% → 70% → 100% と順に色のセンターを遷移
            blend.Positions = new float[] { 0.0f, 0.7f, 1.0f };
            // グラデーションのセンター  灰色 → 黒 → 灰色
            blend.Colors = new Color[] { SystemColors.ControlDarkDark, COLOR_BLACK, SystemColors.ControlDarkDark };
            brush.InterpolationColors = blend;
            // 変更したBrushで背景を塗りつぶす
            g.FillRectangle(brush, g.VisibleClipBounds);

            //表示名称の描画
            int iStrtPos = Dousa_PictureBox.Width / 2 - 42;
            Font DrawFont = new Font("MS UI Gothic", 14, FontStyle.Bold);
            g.DrawString("動作マクロ設定", DrawFont, Brushes.LightGray, iStrtPos, 6);

            // The brush, graphics object and font are created on each call and disposed here.
            brush.Dispose();
            g.Dispose();
            DrawFont.Dispose();
        }

        //動作マクロセルの選択
        private void ComActPictureBox_Click(object sender, EventArgs e)
        {
            //ランタイムでは動作しない
            if (ComActLtDef == null)
            {
                return;
            }
            // Any click on the grid counts as an edit, so closing afterwards asks before
            // discarding, even when nothing was changed.
            bEditAct = true;
            int iCol = 0;
            int iRow = 0;
            int iCol2 = 0;
            System.Drawing.Point mePoint;
            bool bHit;
            bool bShiftKeyOn;
            // Shift extends a range from the anchor in iSelCol2/iSelRow2. iSelCol still holds the
            // previous click at this point, since the hit test below has not run yet, so a range
            // is never extended from a comment cell in column 0.
            if ((ModifierKeys & Keys.Shift) == Keys.Shift)
            {
                bShiftKeyOn = true;
            }
            else
            {
                bShiftKeyOn = false;
            }
            if (iSelCol == 0)
            {
                bShiftKeyOn = false;
            }
            //表示中のカーソルを消去
            MultiCursorPaintMc('W');
            bHit = false;

            //Mouseの位置を取得
            mePoint = ComActPictureBox.PointToClient(Cursor.Position);

            //セル位置の初期値
            iCelX1 = 50;
            // The hit test walks the layout of each row. The comment cell spans X 50-200. Nine
            // pairs follow, each a 150-wide condition/output cell and a 50-wide link cell, then a
            // last 150-wide output cell. Rows are 85 high, starting at Y 25. Example: a click at
            // (360, 40) misses the comment cell and output 200-350, then lands in link 350-400,
            // giving kind 2, column 2, row 0.
            iCelY1 = 25;
            for (iRow = 0; iRow < 20; iRow++)
            {
                iCol2 = 0;
                //表示左上座標及び右下座標
                iCelX2 = iCelX1 + 150;
                iCelY2 = iCelY1 + 85;
                // The bounds are strict, so a click exactly on a cell edge hits nothing. The old
                // selection values then stay, but the cursor has already been erased above.
                if (mePoint.X > iCelX1 && mePoint.X < iCelX2 && mePoint.Y > iCelY1 && mePoint.Y < iCelY2)
                {
                    iSelectCellKind = 0;
                    iSelCol = iCol2;
                    iSelRow = iRow;
                    bHit = true;
                    break;
                }
                else
                {
                    iCelX1 += 150;
                    // iCol2 counts grid columns as the scan moves right: odd values are
                    // condition/output cells and even values are link cells.
                    iCol2 = 1;
                    for (iCol = 0; iCol < 9; iCol++)
                    {
                        //　出力
                        iCelX2 = iCelX1 + 150;
                        iCelY2 = iCelY1 + 85;
                        //矩形内がクリックされたかを判定
                        if (mePoint.X > iCelX1 && mePoint.X < iCelX2 && mePoint.Y > iCelY1 && mePoint.Y < iCelY2)
                        {
                            iSelectCellKind = 1;
                            iSelCol = iCol2;
                            iSelRow = iRow;
                            bHit = true;
                            break;
                        }
                        iCelX1 += 150;
                        //矢印・カーソル幅
                        iCelX2 = iCelX1 + 50;
                        iCol2++;
                        //矩形内がクリックされたかを判定
                        if (mePoint.X > iCelX1 && mePoint.X < iCelX2 && mePoint.Y > iCelY1 && mePoint.Y < iCelY2)
                        {
                            iSelectCellKind = 2;
                            iSelCol = iCol2;
                            iSelRow = iRow;
                            bHit = true;
                            break;
                        }
                        iCelX1 += 50;
                        iCol2++;
                    }
                    if (bHit == true)
                    {
                        break;
                    }
                    //　出力
                    iCelX2 = iCelX1 + 150;
                    iCelY2 = iCelY1 + 85;
                    //矩形内がクリックされたかを判定
                    if (mePoint.X > iCelX1 && mePoint.X < iCelX2 && mePoint.Y > iCelY1 && mePoint.Y < iCelY2)
                    {
                        iSelectCellKind = 1;
                        iSelCol = iCol2;
                        iSelRow = iRow;
                        bHit = true;
                        break;
                    }
                }

                // Moves down one row of 85 pixels and starts again at the left margin.
                iCelY1 += 85;
                iCelX1 = 50;
            }
            if (bHit == true)
            {
                //動作マクロ選択カーソル表示
                if (bShiftKeyOn == false)
                {
                    // After a hit, iCelX1..iCelY2 still hold the rectangle of the hit cell, and
                    // CursorPaint draws it. A plain click makes the hit cell its own anchor, so
                    // the range is one cell.
                    iSelCol2 = iSelCol;
                    iSelRow2 = iSelRow;
                    Graphics gr;      //グラフィックスデバイス
                    gr = ComActPictureBox.CreateGraphics();
                    ActPaintDef.CursorPaint(gr, iCelX1, iCelY1, iCelX2, iCelY2);
                }
                else
                {
                    // A Shift-click that lands on a comment cell resets the anchor to that cell,
                    // so a range never mixes column 0 with data columns.
                    if (iSelCol == 0)
                    {
                        iSelCol2 = iSelCol;
                        iSelRow2 = iSelRow;
                    }
                    MultiCursorPaintMc('L');
                }
            }
        }

        //動作マクロセルのパレット表示(ComActPictureBox_MouseClickが解除出来ないため、分離)
        private void ComActPictureBox_MouseClick(object sender, MouseEventArgs e)
        {
            //ランタイムでは動作しない
            if (ComActLtDef == null)
            {
                return;
            }

            //ポップアップ位置演算用
            POPUP_POS o_pop;
            int iBuzai;
            // WinForms raises Click before MouseClick for the same button release.
            // ComActPictureBox_Click has therefore already selected the cell under the pointer,
            // including on a right click.
            if (e.Button != MouseButtons.Right)
            {
                return;
            }
            if (iSelRow < 0 || iSelCol < 0)
            {
                return;
            }
            // PopUpWindPos fills iXw/iYw from the mouse position, offsets, window size and screen
            // size. The palettes use a 600 by 450 window 65 pixels below the pointer.
            o_pop.iXw = 0;
            o_pop.iYw = 0;
            o_pop.iXms = Cursor.Position.X;
            o_pop.iYms = Cursor.Position.Y;
            o_pop.iXoff = -20;
            o_pop.iYoff = 65;
            o_pop.iWw = 600;
            o_pop.iHw = 450;
            o_pop.iWs = Screen.GetBounds(this).Width;
            o_pop.iHs = Screen.GetBounds(this).Height;
            ComFuncActCom.PopUpWindPos(ref o_pop);

            //マクロ動作パレット表示       
            if (iSelectCellKind == 1)  //条件セル
            {
                // iBuzai is 0 for the first output cell in column 1 and 1 for every later one, and
                // is passed on to ComActPalette_InitDsp.
                if (iSelCol == 1)
                {
                    iBuzai = 0;
                }
                else
                {
                    iBuzai = 1;
                }
                // A new palette form is created on each right click. It is given this form, then
                // the zero-based macro number after it is shown.
                ComActPaletDef = new MacroPaletterForm(this);
                //パレットフォームのスタート位置を指定
                ComActPaletDef.Location = new System.Drawing.Point(o_pop.iXw, o_pop.iYw);
                ComActPaletDef.Show();
                ComActPaletDef.ComActPalette_InitDsp(iEditMacroNmb2, iBuzai);
            }
            else if (iSelectCellKind == 2)  //連結セル
            {
                ComActPaletDef = new MacroPaletterForm(this);
                //パレットフォームのスタート位置を指定
                ComActPaletDef.Location = new System.Drawing.Point(o_pop.iXw, o_pop.iYw);
                ComActPaletDef.Show();
                ComActPaletDef.ComActPalette_LinkInitDsp(iEditMacroNmb2);
            }
            else if (iSelectCellKind == 0)  //コメントセル
            {
                // Comment cells use a smaller 230 by 140 window above the pointer, so the position
                // is computed again with these offsets.
                o_pop.iXoff = 20;
                o_pop.iYoff = -150;
                o_pop.iWw = 230;
                o_pop.iHw = 140;
                ComFuncActCom.PopUpWindPos(ref o_pop);

                CommentMacro = new CommentSetForm(null, this);
                //パレットフォームのスタート位置を指定
                CommentMacro.Location = new System.Drawing.Point(o_pop.iXw, o_pop.iYw);
                CommentMacro.Show();
                // The row's current comment text is shown for editing; CommentActSet stores the
                // new text under iSelRow.
                CommentMacro.CommentDsp(ComActData_Sub[iSelRow].ActComment.strComme);
            }
        }

        //動作マクロ表示
        private void ComActPictureBox_Paint(object sender, PaintEventArgs e)
        {
            // On every paint the grid is redrawn and then the selection range, so the cursor
            // reappears after scrolling and after each Refresh.
            ActPaintDef.ActViewPaintExe(e, 'M', 0);
            MultiCursorPaintMc('L');
        }

        private void Dousa_PictureBox_Paint(object sender, PaintEventArgs e)
        {
            // Paint only starts the 10 ms timer. The title is drawn on its tick, after the
            // control's own painting has finished.
            DspInitTimer.Enabled = true;
        }

        //動作マクロ画面初期化タイマー
        private void DspInitTimer_Tick(object sender, EventArgs e)
        {
            // Stopped first so the title is drawn once per paint request.
            DspInitTimer.Enabled = false;
            ComActDef_DspInit();
        }

        //動作マクロの編集画面表示 
        public void ComActEdit_Dsp(int iEditNmb)
        {
            // Used in edit and selection modes. bCheckOpen false and iEditReal 0 are the values
            // Macro_ChkSet would pass on.
            iEditMacroNmb2 = iEditNmb;
            bCheckOpen = false;
            iEditReal = 0;
            //動作マクロ編集からの動作マクロの設定
            if (ComActLtDef != null)
            {
                // Edit mode loads from the list form's working list, and selection mode from the
                // palette's macro list. With neither owner, the buffers keep their previous
                // contents.
                ComDataLoadCopy();
                ComDeviceDataLoadCopy();
            }
            //動作マクロ選択からの動作マクロの設定
            if (ActPaletterDef != null)
            {
                ComDefLoadCopy();
                ComDeviceLoadCopy();
            }
            //動作マクロの表示
            Graphics g;      //グラフィックスデバイス
            g = ComActPictureBox.CreateGraphics();
            ActPaintDef.ActViewPaint(g, iComYoko, iComTate, ComActData_Sub, iEditMacroNmb2);
            ComActPictureBox.Refresh();

            //動作マクロ設定名
            ComActName_TextBox.Text = strCom_Name_Sub;
            //説明
            Setsumei_TextBox.Text = strCom_Explant_Sub;

            // Fills the two-column device lists, leaving out slots with no explanation text.
            MacroDevGridSet();

            //動作マクロ編集中フラグをOffにしておく
            bEditAct = false;
            // Loading is not an edit, so the close prompt starts off. Undo starts off because no
            // snapshot has been taken yet.
            UnDoButton.Enabled = false;
        }

        //動作マクロの設定チェック画面表示 
        public void ComActCheckDsp(int iUseMacroNmb, int iMacroLinkDev)
        {
            // iUseMacroNmb is one-based: macro 3 becomes index 2 here, and Macro_ChkSet adds the 1
            // back.
            iEditMacroNmb2 = iUseMacroNmb - 1;
            bCheckOpen = true;
            iEditReal = iMacroLinkDev;
            //模擬動作からの動作マクロの設定
            if (MogiActDef != null)
            {
                // The order matters. ComDeviceLoadCopyChk clears and refills both device buffers,
                // then RealDeviceLoadCopyChk adds only the real-device fields, which that clear
                // would otherwise wipe.
                ComDefMogiLoadCopy(iUseMacroNmb);
                ComDeviceLoadCopyChk(iUseMacroNmb);
                RealDeviceLoadCopyChk(iMacroLinkDev);
            }
            //動作マクロの表示
            Graphics g;      //グラフィックスデバイス
            g = ComActPictureBox.CreateGraphics();
            ActPaintDef.ActViewPaint(g, iComYoko, iComTate, ComActData_Sub, iEditMacroNmb2);
            ComActPictureBox.Refresh();

            //動作マクロ設定名
            ComActName_TextBox.Text = strCom_Name_Sub;
            //説明
            Setsumei_TextBox.Text = strCom_Explant_Sub;
            //動作時名称表示
            Dousa_TextBox.Text = strInstanceName_Sub;

            // Fills the four-column lists, which include the real devices. Only the leading slots
            // up to the first empty one are shown.
            MacroDevGridSetChk();
        }
        
        //動作マクロの編集からのバッファコピー
        void ComDataLoadCopy()
        {
            // Copies the name, explanation, row comments and cell fields of entry iEditMacroNmb
            // from the list form. dConstA1, dConstB1, dtStartTime and tSpanPass are not copied, so
            // they keep whatever the display buffer already held.
            int iRow, iCol;
            int iEditNmb = ComActLtDef.iEditMacroNmb;

            //動作マクロ名称
            strCom_Name_Sub = ComActLtDef.MacroDefDataLst[iEditNmb].strSim_Name;
            //説明
            strCom_Explant_Sub = ComActLtDef.MacroDefDataLst[iEditNmb].strSim_Explant;

            int iNist = 20;
            for (iRow = 0; iRow < 20; iRow++)
            {
                ComActData_Sub[iRow].ActComment.iRow = ComActLtDef.MacroDefDataLst[iEditNmb].ActDataLine[iRow].ActComment.iRow;
                ComActData_Sub[iRow].ActComment.strComme = ComActLtDef.MacroDefDataLst[iEditNmb].ActDataLine[iRow].ActComment.strComme;
                ComActData_Sub[iRow].ActComment.bMukou = ComActLtDef.MacroDefDataLst[iEditNmb].ActDataLine[iRow].ActComment.bMukou;
                for (iCol = 0; iCol < iNist; iCol++)
                {
                    ComActData_Sub[iRow].ActDataEmt[iCol].iCol = ComActLtDef.MacroDefDataLst[iEditNmb].ActDataLine[iRow].ActDataEmt[iCol].iCol;
                    ComActData_Sub[iRow].ActDataEmt[iCol].iRow = ComActLtDef.MacroDefDataLst[iEditNmb].ActDataLine[iRow].ActDataEmt[iCol].iRow;
                    ComActData_Sub[iRow].ActDataEmt[iCol].iActImage = ComActLtDef.MacroDefDataLst[iEditNmb].ActDataLine[iRow].ActDataEmt[iCol].iActImage;
                    ComActData_Sub[iRow].ActDataEmt[iCol].sKind = ComActLtDef.MacroDefDataLst[iEditNmb].ActDataLine[iRow].ActDataEmt[iCol].sKind;
                    ComActData_Sub[iRow].ActDataEmt[iCol].sActComd = ComActLtDef.MacroDefDataLst[iEditNmb].ActDataLine[iRow].ActDataEmt[iCol].sActComd;
                    ComActData_Sub[iRow].ActDataEmt[iCol].iUseMacroNmb = ComActLtDef.MacroDefDataLst[iEditNmb].ActDataLine[iRow].ActDataEmt[iCol].iUseMacroNmb;
                    ComActData_Sub[iRow].ActDataEmt[iCol].iMacroLinkDev = ComActLtDef.MacroDefDataLst[iEditNmb].ActDataLine[iRow].ActDataEmt[iCol].iMacroLinkDev;
                    Array.Copy(ComActLtDef.MacroDefDataLst[iEditNmb].ActDataLine[iRow].ActDataEmt[iCol].iActOpeData, ComActData_Sub[iRow].ActDataEmt[iCol].iActOpeData, 15);
                    ComActData_Sub[iRow].ActDataEmt[iCol].dConstA = ComActLtDef.MacroDefDataLst[iEditNmb].ActDataLine[iRow].ActDataEmt[iCol].dConstA;
                    ComActData_Sub[iRow].ActDataEmt[iCol].dConstB = ComActLtDef.MacroDefDataLst[iEditNmb].ActDataLine[iRow].ActDataEmt[iCol].dConstB;
                }
            }
        }

        //模擬動作マクロの定義からのバッファコピー
        void ComDefMogiLoadCopy(int iUseMacroNmb)
        {
            // Copies the same fields as ComDataLoadCopy, read from CDataBase.MacroDefData at the
            // zero-based index iUseMacroNmb − 1.
            int iRow, iCol;
            int iEditNmb = iUseMacroNmb - 1;

            //動作マクロ名称
            strCom_Name_Sub = CDataBase.MacroDefData[iEditNmb].strSim_Name;
            //説明
            strCom_Explant_Sub = CDataBase.MacroDefData[iEditNmb].strSim_Explant;

            int iNist = 20;
            for (iRow = 0; iRow < 20; iRow++)
            {
                ComActData_Sub[iRow].ActComment.iRow = CDataBase.MacroDefData[iEditNmb].ActDataLine[iRow].ActComment.iRow;
                ComActData_Sub[iRow].ActComment.strComme = CDataBase.MacroDefData[iEditNmb].ActDataLine[iRow].ActComment.strComme;
                ComActData_Sub[iRow].ActComment.bMukou = CDataBase.MacroDefData[iEditNmb].ActDataLine[iRow].ActComment.bMukou;
                for (iCol = 0; iCol < iNist; iCol++)
                {
                    ComActData_Sub[iRow].ActDataEmt[iCol].iCol = CDataBase.MacroDefData[iEditNmb].ActDataLine[iRow].ActDataEmt[iCol].iCol;
                    ComActData_Sub[iRow].ActDataEmt[iCol].iRow = CDataBase.MacroDefData[iEditNmb].ActDataLine[iRow].ActDataEmt[iCol].iRow;
                    ComActData_Sub[iRow].ActDataEmt[iCol].iActImage = CDataBase.MacroDefData[iEditNmb].ActDataLine[iRow].ActDataEmt[iCol].iActImage;
                    ComActData_Sub[iRow].ActDataEmt[iCol].sKind = CDataBase.MacroDefData[iEditNmb].ActDataLine[iRow].ActDataEmt[iCol].sKind;
                    ComActData_Sub[iRow].ActDataEmt[iCol].sActComd = CDataBase.MacroDefData[iEditNmb].ActDataLine[iRow].ActDataEmt[iCol].sActComd;
                    ComActData_Sub[iRow].ActDataEmt[iCol].iUseMacroNmb = CDataBase.MacroDefData[iEditNmb].ActDataLine[iRow].ActDataEmt[iCol].iUseMacroNmb;
                    ComActData_Sub[iRow].ActDataEmt[iCol].iMacroLinkDev = CDataBase.MacroDefData[iEditNmb].ActDataLine[iRow].ActDataEmt[iCol].iMacroLinkDev;
                    Array.Copy(CDataBase.MacroDefData[iEditNmb].ActDataLine[iRow].ActDataEmt[iCol].iActOpeData, ComActData_Sub[iRow].ActDataEmt[iCol].iActOpeData, 15);
                    ComActData_Sub[iRow].ActDataEmt[iCol].dConstA = CDataBase.MacroDefData[iEditNmb].ActDataLine[iRow].ActDataEmt[iCol].dConstA;
                    ComActData_Sub[iRow].ActDataEmt[iCol].dConstB = CDataBase.MacroDefData[iEditNmb].ActDataLine[iRow].ActDataEmt[iCol].dConstB;
                }
            }
        }

        //動作マクロ選択画面からのバッファコピー
        void ComDefLoadCopy()
        {
            int iRow, iCol;
            // ActPaletterDef.iUseMacro is one-based, so 1 is taken off before indexing MacroList.
            int iEditNmb = ActPaletterDef.iUseMacro - 1;

            //動作マクロ名称
            strCom_Name_Sub = ActPaletterDef.MacroList[iEditNmb].strSim_Name;
            //説明
            strCom_Explant_Sub = ActPaletterDef.MacroList[iEditNmb].strSim_Explant;

            int iNist = 20;
            for (iRow = 0; iRow < 20; iRow++)
            {
                ComActData_Sub[iRow].ActComment.iRow = ActPaletterDef.MacroList[iEditNmb].ActDataLine[iRow].ActComment.iRow;
                ComActData_Sub[iRow].ActComment.strComme = ActPaletterDef.MacroList[iEditNmb].ActDataLine[iRow].ActComment.strComme;
                ComActData_Sub[iRow].ActComment.bMukou = ActPaletterDef.MacroList[iEditNmb].ActDataLine[iRow].ActComment.bMukou;
                for (iCol = 0; iCol < iNist; iCol++)
                {
                    ComActData_Sub[iRow].ActDataEmt[iCol].iCol = ActPaletterDef.MacroList[iEditNmb].ActDataLine[iRow].ActDataEmt[iCol].iCol;
                    ComActData_Sub[iRow].ActDataEmt[iCol].iRow = ActPaletterDef.MacroList[iEditNmb].ActDataLine[iRow].ActDataEmt[iCol].iRow;
                    ComActData_Sub[iRow].ActDataEmt[iCol].iActImage = ActPaletterDef.MacroList[iEditNmb].ActDataLine[iRow].ActDataEmt[iCol].iActImage;
                    ComActData_Sub[iRow].ActDataEmt[iCol].sKind = ActPaletterDef.MacroList[iEditNmb].ActDataLine[iRow].ActDataEmt[iCol].sKind;
                    ComActData_Sub[iRow].ActDataEmt[iCol].sActComd = ActPaletterDef.MacroList[iEditNmb].ActDataLine[iRow].ActDataEmt[iCol].sActComd;
                    ComActData_Sub[iRow].ActDataEmt[iCol].iUseMacroNmb = ActPaletterDef.MacroList[iEditNmb].ActDataLine[iRow].ActDataEmt[iCol].iUseMacroNmb;
                    ComActData_Sub[iRow].ActDataEmt[iCol].iMacroLinkDev = ActPaletterDef.MacroList[iEditNmb].ActDataLine[iRow].ActDataEmt[iCol].iMacroLinkDev;
                    Array.Copy(ActPaletterDef.MacroList[iEditNmb].ActDataLine[iRow].ActDataEmt[iCol].iActOpeData, ComActData_Sub[iRow].ActDataEmt[iCol].iActOpeData, 15);
                    ComActData_Sub[iRow].ActDataEmt[iCol].dConstA = ActPaletterDef.MacroList[iEditNmb].ActDataLine[iRow].ActDataEmt[iCol].dConstA;
                    ComActData_Sub[iRow].ActDataEmt[iCol].dConstB = ActPaletterDef.MacroList[iEditNmb].ActDataLine[iRow].ActDataEmt[iCol].dConstB;
                }
            }
        }

        //模擬入出力マクロI/Oバッファ作成
        private void ComDeviceDataLoadCopy()
        {
            // Clears both buffers, then copies the five macro-side fields of all 20 slots. The
            // real-device fields stay cleared until RealIoSet fills them.
            int i;
            int iEditNmb = ComActLtDef.iEditMacroNmb;
            //バッファクリア
            Array.Clear(PlcOutDev, 0, 20);
            Array.Clear(PlcInDev, 0, 20);

            //入出力マクロ出力デバイスバッファ(PLCへの出力)
            for (i = 0; i < 20; i++)
            {
                PlcOutDev[i].sDevKnd = ComActLtDef.MacroDefDataLst[iEditNmb].PlcOutDev[i].sDevKnd;
                PlcOutDev[i].iDevNmb = ComActLtDef.MacroDefDataLst[iEditNmb].PlcOutDev[i].iDevNmb;
                PlcOutDev[i].iDevBit = ComActLtDef.MacroDefDataLst[iEditNmb].PlcOutDev[i].iDevBit;
                PlcOutDev[i].strIoName = ComActLtDef.MacroDefDataLst[iEditNmb].PlcOutDev[i].strIoName;
                PlcOutDev[i].strExplant = ComActLtDef.MacroDefDataLst[iEditNmb].PlcOutDev[i].strExplant;
            }
            //入出力マクロ入力デバイスバッファ(PLCへの入力)
            for (i = 0; i < 20; i++)
            {
                PlcInDev[i].sDevKnd = ComActLtDef.MacroDefDataLst[iEditNmb].PlcInDev[i].sDevKnd;
                PlcInDev[i].iDevNmb = ComActLtDef.MacroDefDataLst[iEditNmb].PlcInDev[i].iDevNmb;
                PlcInDev[i].iDevBit = ComActLtDef.MacroDefDataLst[iEditNmb].PlcInDev[i].iDevBit;
                PlcInDev[i].strIoName = ComActLtDef.MacroDefDataLst[iEditNmb].PlcInDev[i].strIoName;
                PlcInDev[i].strExplant = ComActLtDef.MacroDefDataLst[iEditNmb].PlcInDev[i].strExplant;
            }
        }

        //模擬入出力マクロI/Oバッファ作成
        private void ComDeviceLoadCopy()
        {
            // Same steps as ComDeviceDataLoadCopy, read from the palette's macro list at iUseMacro
            // − 1.
            int i;
            int iEditNmb = ActPaletterDef.iUseMacro - 1;
            //バッファクリア
            Array.Clear(PlcOutDev, 0, 20);
            Array.Clear(PlcInDev, 0, 20);

            //入出力マクロ出力デバイスバッファ(PLCへの出力)
            for (i = 0; i < 20; i++)
            {
                PlcOutDev[i].sDevKnd = ActPaletterDef.MacroList[iEditNmb].PlcOutDev[i].sDevKnd;
                PlcOutDev[i].iDevNmb = ActPaletterDef.MacroList[iEditNmb].PlcOutDev[i].iDevNmb;
                PlcOutDev[i].iDevBit = ActPaletterDef.MacroList[iEditNmb].PlcOutDev[i].iDevBit;
                PlcOutDev[i].strIoName = ActPaletterDef.MacroList[iEditNmb].PlcOutDev[i].strIoName;
                PlcOutDev[i].strExplant = ActPaletterDef.MacroList[iEditNmb].PlcOutDev[i].strExplant;
            }
            //入出力マクロ入力デバイスバッファ(PLCへの入力)
            for (i = 0; i < 20; i++)
            {
                PlcInDev[i].sDevKnd = ActPaletterDef.MacroList[iEditNmb].PlcInDev[i].sDevKnd;
                PlcInDev[i].iDevNmb = ActPaletterDef.MacroList[iEditNmb].PlcInDev[i].iDevNmb;
                PlcInDev[i].iDevBit = ActPaletterDef.MacroList[iEditNmb].PlcInDev[i].iDevBit;
                PlcInDev[i].strIoName = ActPaletterDef.MacroList[iEditNmb].PlcInDev[i].strIoName;
                PlcInDev[i].strExplant = ActPaletterDef.MacroList[iEditNmb].PlcInDev[i].strExplant;
            }
        }
        //模擬定義チェック用
        void ComDeviceLoadCopyChk(int iUseMacroNmb)
        {
            // Same clear-and-copy, read from CDataBase.MacroDefData; check mode calls it before
            // RealDeviceLoadCopyChk.
            int i;
            int iEditNmb = iUseMacroNmb - 1;
            //バッファクリア
            Array.Clear(PlcOutDev, 0, 20);
            Array.Clear(PlcInDev, 0, 20);

            //入出力マクロ出力デバイスバッファ(PLCへの出力)
            for (i = 0; i < 20; i++)
            {
                PlcOutDev[i].sDevKnd = CDataBase.MacroDefData[iEditNmb].PlcOutDev[i].sDevKnd;
                PlcOutDev[i].iDevNmb = CDataBase.MacroDefData[iEditNmb].PlcOutDev[i].iDevNmb;
                PlcOutDev[i].iDevBit = CDataBase.MacroDefData[iEditNmb].PlcOutDev[i].iDevBit;
                PlcOutDev[i].strIoName = CDataBase.MacroDefData[iEditNmb].PlcOutDev[i].strIoName;
                PlcOutDev[i].strExplant = CDataBase.MacroDefData[iEditNmb].PlcOutDev[i].strExplant;
            }
            //入出力マクロ入力デバイスバッファ(PLCへの入力)
            for (i = 0; i < 20; i++)
            {
                PlcInDev[i].sDevKnd = CDataBase.MacroDefData[iEditNmb].PlcInDev[i].sDevKnd;
                PlcInDev[i].iDevNmb = CDataBase.MacroDefData[iEditNmb].PlcInDev[i].iDevNmb;
                PlcInDev[i].iDevBit = CDataBase.MacroDefData[iEditNmb].PlcInDev[i].iDevBit;
                PlcInDev[i].strIoName = CDataBase.MacroDefData[iEditNmb].PlcInDev[i].strIoName;
                PlcInDev[i].strExplant = CDataBase.MacroDefData[iEditNmb].PlcInDev[i].strExplant;
            }
        }

        //模擬定義チェック用
        void RealDeviceLoadCopyChk(int iMacroLinkDev)
        {
            // GetRealIoInfo fills two scratch arrays for the link device and returns the instance
            // name. ComActCheckDsp shows that name as the action name.
            MACRO_DSP_BUF[] DevOutDsp = new MACRO_DSP_BUF[20];
            MACRO_DSP_BUF[] DevInDsp = new MACRO_DSP_BUF[20];
            Array.Clear(DevOutDsp, 0, 20);
            Array.Clear(DevInDsp, 0, 20);

            int i;
            string strInstanceNmbDummy;
            CDataBase.GetRealIoInfo(iMacroLinkDev, out strInstanceNmbDummy, ref DevOutDsp, ref DevInDsp);
            strInstanceName_Sub = strInstanceNmbDummy;
            for (i = 0; i < 20; i++)
            {
                // Only the five real-device fields are taken over, so the macro-side fields
                // already in each slot stay as loaded.
                PlcOutDev[i].strDevNmbReal = DevOutDsp[i].strDevNmbReal;
                PlcOutDev[i].strIoNameReal = DevOutDsp[i].strIoNameReal;
                PlcOutDev[i].sDevKndReal = DevOutDsp[i].sDevKndReal;
                PlcOutDev[i].iDevNmbReal = DevOutDsp[i].iDevNmbReal;
                PlcOutDev[i].iDevBitReal = DevOutDsp[i].iDevBitReal;
                
            }
            //入出力マクロ入力デバイスバッファ(PLCへの入力)
            for (i = 0; i < 20; i++)
            {
                PlcInDev[i].strDevNmbReal = DevInDsp[i].strDevNmbReal;
                PlcInDev[i].strIoNameReal = DevInDsp[i].strIoNameReal;
                PlcInDev[i].sDevKndReal = DevInDsp[i].sDevKndReal;
                PlcInDev[i].iDevNmbReal = DevInDsp[i].iDevNmbReal;
                PlcInDev[i].iDevBitReal = DevInDsp[i].iDevBitReal;
            }
        }

        //ビット形動作設定
        public void BitDevActionSet(DIGTAL_DSPBUF DigitalDevInfo)
        {
            //もし条件セルが表示されていたら消去
            if (ComActData_Sub[iSelRow].ActDataEmt[iSelCol].iActImage != 0)
            {
                // Erases the target cell's old drawing first so the new image is not drawn over
                // it. iSelRow and iSelCol must already be valid, as set by a previous click.
                ActPaintDef.ActCellErase(iSelCol, iSelRow, 'M', 0);
            }

            ComActData_Sub[iSelRow].ActDataEmt[iSelCol].iCol = iSelCol;
            ComActData_Sub[iSelRow].ActDataEmt[iSelCol].iRow = iSelRow;
            // Stores the kind chosen by the last hit test: 1 for a condition/output cell, 2 for a
            // link cell.
            ComActData_Sub[iSelRow].ActDataEmt[iSelCol].sKind = (short)iSelectCellKind;     // 条件設定
            ComActData_Sub[iSelRow].ActDataEmt[iSelCol].sActComd = DigitalDevInfo.sActComd;
            ComActData_Sub[iSelRow].ActDataEmt[iSelCol].iActImage = DigitalDevInfo.iImgNmb;    // イメージグラフィック番号

            //デバイス種別
            ComActData_Sub[iSelRow].ActDataEmt[iSelCol].iActOpeData[0] = (int)DigitalDevInfo.sDevKnd;     // ビットデバイス

            // Operation data layout for bit cells: [0] device kind from DigitalDevInfo, [1] device
            // number, [2] the third value XchgDevStringToInt parses from the device string, [3] 1
            // for on or 0 for off, [4] 2 for keep or 3 otherwise. The kind parsed into sSetDevKnd
            // is not used.
            int iWork;
            short sSetDevKnd;
            //置き換え
            ComFuncActCom.XchgDevStringToInt(DigitalDevInfo.strDgDevNmb, out sSetDevKnd, out iWork, out ComActData_Sub[iSelRow].ActDataEmt[iSelCol].iActOpeData[2]);
            //デバイス
            ComActData_Sub[iSelRow].ActDataEmt[iSelCol].iActOpeData[1] = iWork;

            if (DigitalDevInfo.blOnOff)
            {
                ComActData_Sub[iSelRow].ActDataEmt[iSelCol].iActOpeData[3] = 1;
            }
            else
            {
                ComActData_Sub[iSelRow].ActDataEmt[iSelCol].iActOpeData[3] = 0;
            }
            if (DigitalDevInfo.blKeep)
            {
                ComActData_Sub[iSelRow].ActDataEmt[iSelCol].iActOpeData[4] = 2;
            }
            else
            {
                ComActData_Sub[iSelRow].ActDataEmt[iSelCol].iActOpeData[4] = 3;
            }
            // Draws only this cell into the view. The screen updates on the Refresh below or after
            // the auto-link tick.
            ActPaintDef.ActViewDataSet1Cell(ComActData_Sub, iSelRow, iSelCol, 'M', 0);
            //出力セルの場合は連結セルの表示
            if (iSelectCellKind == 1)
            {
                //ワンショットONの場合は、出力セル自動設定しoff
                if (DigitalDevInfo.sActComd == 2)
                {
                    ComActPictureBox.Refresh();
                }
                else
                {
                    // Leaves link placement to AutoLinkSetTimerMc_Tick, which puts a link in the
                    // next column and moves the cursor on. With the timer's default 100 ms
                    // interval, this method returns before that happens.
                    AutoLinkSetTimerMc.Enabled = true;
                }
            }
            else
            {
                ComActPictureBox.Refresh();
            }
            // A new cell setting drops the undo snapshot; UnDoButton_Click returns while bErase is
            // false.
            bErase = false;
            UnDoButton.Enabled = false;
        }

        //連結セル
        public void LinkDevActionSet(DIGTAL_DSPBUF LinkDevInfo)
        {
            //もし条件セルが表示されていたら消去
            if (ComActData_Sub[iSelRow].ActDataEmt[iSelCol].iActImage != 0)
            {
                // Link cells get no operation data; only position, kind, command and image are
                // written. The whole view is then rebuilt with ActViewDataSet before the Refresh.
                ActPaintDef.ActCellErase(iSelCol, iSelRow, 'M', 0);
            }

            ComActData_Sub[iSelRow].ActDataEmt[iSelCol].iCol = iSelCol;
            ComActData_Sub[iSelRow].ActDataEmt[iSelCol].iRow = iSelRow;
            ComActData_Sub[iSelRow].ActDataEmt[iSelCol].sKind = (short)iSelectCellKind;     // 条件設定
            ComActData_Sub[iSelRow].ActDataEmt[iSelCol].sActComd = LinkDevInfo.sActComd;
            ComActData_Sub[iSelRow].ActDataEmt[iSelCol].iActImage = LinkDevInfo.iImgNmb;    // イメージグラフィック番号

            ActPaintDef.ActViewDataSet(ComActData_Sub, 20, 'M', 0);
            ComActPictureBox.Refresh();
        }

        // デバイスコメントリストに登録
        void MacroDevInfoSet()
        {
            int i, k;
            int iCol = 20;

            // Rebuilds both device buffers from new arrays. Slot names come only from GetMcIoName,
            // and no real-device fields are set.
            PlcOutDev = new MACRO_DSP_BUF[20];
            PlcInDev = new MACRO_DSP_BUF[20];
            Array.Clear(PlcOutDev, 0, 20);
            Array.Clear(PlcInDev, 0, 20);

            for (i = 0; i < 20;i++)
            {
                // Starts at column 1 to skip the comment cell. Devices are registered only from
                // cells whose command is 1, 2, 10 or 11, taking [0] as the kind and [1] as the
                // number.
                for (k = 1; k < iCol; k++)
                {
                    //　ビット形PLC-OUT PLC-IN M-OUT M-IN
                    if (ComActData_Sub[i].ActDataEmt[k].sActComd == 1 ||
                        ComActData_Sub[i].ActDataEmt[k].sActComd == 2 ||
                        ComActData_Sub[i].ActDataEmt[k].sActComd == 10 ||
                        ComActData_Sub[i].ActDataEmt[k].sActComd == 11 )
                    {
                        MacroDevRegs(ComActData_Sub[i].ActDataEmt[k].iActOpeData[0], ComActData_Sub[i].ActDataEmt[k].iActOpeData[1]);
                    }
                }
            }
        }

        //模擬入出力マクロ用デバイス登録
        void MacroDevRegs(int iDevKnd, int iDevNmb)
        {
            // Files a device into the first free slot of its range, or stops at a slot already
            // holding the same kind and number, so a duplicate is registered once. Kinds 10 and 12
            // go to PlcInDev, and 11 and 13 go to PlcOutDev. When all ten slots of the range are
            // taken, the device is not registered, and any other kind is ignored.
            int i;
            string strIoName;
            string strExplant;

            //デバイス種別が未設定の場合落とす
            if (iDevKnd == 0)
            {
                return;
            }
            //デバイス種別が10の場合
            if (iDevKnd == 10)
            {
                // Example: registering kind 10 number 5 twice fills slot 0 the first time. The
                // second time slot 0 matches, so the loop stops without any change.
                for (i = 0; i < 10; i++)
                {
                    //既に同じデバイス番号が登録されていた場合
                    if (PlcInDev[i].sDevKnd == iDevKnd && PlcInDev[i].iDevNmb == iDevNmb)
                    {
                        break;
                    }
                    //未登録の場合
                    if (PlcInDev[i].sDevKnd == 0)
                    {
                        PlcInDev[i].sDevKnd = (short)iDevKnd;
                        PlcInDev[i].iDevNmb = iDevNmb;
                        //模擬入出力マクロ用デバイスコメントを取得
                        GetMcIoName(iDevKnd, iDevNmb, out strIoName, out strExplant);
                        PlcInDev[i].strIoName = strIoName;
                        PlcInDev[i].strExplant = strExplant;
                        break;
                    }
                }
                return;
            }
            //デバイス種別が11の場合
            if (iDevKnd == 11)
            {
                for (i = 0; i < 10; i++)
                {
                    //既に同じデバイス番号が登録されていた場合
                    if (PlcOutDev[i].sDevKnd == iDevKnd && PlcOutDev[i].iDevNmb == iDevNmb)
                    {
                        break;
                    }
                    //未登録の場合
                    if (PlcOutDev[i].sDevKnd == 0)
                    {
                        PlcOutDev[i].sDevKnd = (short)iDevKnd;
                        PlcOutDev[i].iDevNmb = iDevNmb;
                        //模擬入出力マクロ用デバイスコメントを取得
                        GetMcIoName(iDevKnd, iDevNmb, out strIoName, out strExplant);
                        PlcOutDev[i].strIoName = strIoName;
                        PlcOutDev[i].strExplant = strExplant;
                        break;
                    }
                }
                return;
            }
            //マクロ外部入力の場合
            if (iDevKnd == 12)
            {
                for (i = 10; i < 20; i++)
                {
                    //既に同じデバイス番号が登録されていた場合
                    if (PlcInDev[i].sDevKnd == iDevKnd && PlcInDev[i].iDevNmb == iDevNmb)
                    {
                        break;
                    }
                    //未登録の場合
                    if (PlcInDev[i].sDevKnd == 0)
                    {
                        PlcInDev[i].sDevKnd = (short)iDevKnd;
                        PlcInDev[i].iDevNmb = iDevNmb;
                        //模擬入出力マクロ用デバイスコメントを取得
                        GetMcIoName(iDevKnd, iDevNmb, out strIoName, out strExplant);
                        PlcInDev[i].strIoName = strIoName;
                        PlcInDev[i].strExplant = strExplant;
                        break;
                    }
                }
                return;
            }
            //マクロ外部出力の場合
            if (iDevKnd == 13)
            {
                for (i = 10; i < 20; i++)
                {
                    //既に同じデバイス番号が登録されていた場合
                    if (PlcOutDev[i].sDevKnd == iDevKnd && PlcOutDev[i].iDevNmb == iDevNmb)
                    {
                        break;
                    }
                    //未登録の場合
                    if (PlcOutDev[i].sDevKnd == 0)
                    {
                        PlcOutDev[i].sDevKnd = (short)iDevKnd;
                        PlcOutDev[i].iDevNmb = iDevNmb;
                        //模擬入出力マクロ用デバイスコメントを取得
                        GetMcIoName(iDevKnd, iDevNmb, out strIoName, out strExplant);
                        PlcOutDev[i].strIoName = strIoName;
                        PlcOutDev[i].strExplant = strExplant;
                        break;
                    }
                }
                return;
            }
        }

        //模擬入出力マクロ用デバイスコメントを取得
        void GetMcIoName(int iDevKnd, int iDevNmb, out string strIoName, out string strExplant)
        {
            // Looks up the names in the stored definition CDataBase.MacroDefData[iEditMacroNmb2],
            // so iEditMacroNmb2 must already hold a valid index. The loops do not stop at a match:
            // with duplicate entries the last one wins, and with none both outputs stay empty.
            int i;
            strIoName = "";
            strExplant = "";

            //デバイス種別が10の場合
            if (iDevKnd == 10)
            {
                // Kinds 10 and 11 are searched across all 20 slots here, while MacroDevRegs places
                // them only in slots 0-9.
                for (i = 0; i < 20; i++)
                {
                    if (CDataBase.MacroDefData[iEditMacroNmb2].PlcInDev[i].sDevKnd == iDevKnd && CDataBase.MacroDefData[iEditMacroNmb2].PlcInDev[i].iDevNmb == iDevNmb )
                    {
                        strIoName = CDataBase.MacroDefData[iEditMacroNmb2].PlcInDev[i].strIoName;
                        strExplant = CDataBase.MacroDefData[iEditMacroNmb2].PlcInDev[i].strExplant;
                    }
                }
                return;
            }
            //デバイス種別が11の場合
            if (iDevKnd == 11)
            {
                for (i = 0; i < 20; i++)
                {
                    if (CDataBase.MacroDefData[iEditMacroNmb2].PlcOutDev[i].sDevKnd == iDevKnd && CDataBase.MacroDefData[iEditMacroNmb2].PlcOutDev[i].iDevNmb == iDevNmb)
                    {
                        strIoName = CDataBase.MacroDefData[iEditMacroNmb2].PlcOutDev[i].strIoName;
                        strExplant = CDataBase.MacroDefData[iEditMacroNmb2].PlcOutDev[i].strExplant;
                    }
                }
                return;
            }
            //マクロ外部入力の場合
            if (iDevKnd == 12)
            {
                for (i = 10; i < 20; i++ )
                {
                    if (CDataBase.MacroDefData[iEditMacroNmb2].PlcInDev[i].sDevKnd == iDevKnd && CDataBase.MacroDefData[iEditMacroNmb2].PlcInDev[i].iDevNmb == iDevNmb)
                    {
                        strIoName = CDataBase.MacroDefData[iEditMacroNmb2].PlcInDev[i].strIoName;
                        strExplant = CDataBase.MacroDefData[iEditMacroNmb2].PlcInDev[i].strExplant;
                    }
                }
                return;
            }
            //マクロ外部出力の場合
            if (iDevKnd == 13)
            {
                for (i = 10; i < 20; i++)
                {
                    if (CDataBase.MacroDefData[iEditMacroNmb2].PlcOutDev[i].sDevKnd == iDevKnd && CDataBase.MacroDefData[iEditMacroNmb2].PlcOutDev[i].iDevNmb == iDevNmb)
                    {
                        strIoName = CDataBase.MacroDefData[iEditMacroNmb2].PlcOutDev[i].strIoName;
                        strExplant = CDataBase.MacroDefData[iEditMacroNmb2].PlcOutDev[i].strExplant;
                    }
                }
                return;
            }
        }

        //動作マクロ入出力グリッドデバイスコメント挿入
        public void MacroDevGridSet()
        {
            //入力(PLCの出力)リストを更新
            ComInDataGridViewEx.Rows.Clear();
            // Adds a row only for slots with explanation text, and each row's Tag keeps its slot
            // number so the click handlers find the slot. Example: with slots 0 and 3 filled, rows
            // 0 and 1 get Tags 0 and 3.
            for (int iCnt = 0; iCnt < 20; iCnt++)
            {
                if (PlcOutDev[iCnt].strExplant != null && PlcOutDev[iCnt].strExplant != "")
                {
                    // Only the first two columns get values: the I/O name under No. and the
                    // explanation under the description column.
                    int iRowIdx = this.ComInDataGridViewEx.Rows.Add(
                    new Object[] { PlcOutDev[iCnt].strIoName,
                                    PlcOutDev[iCnt].strExplant});
                    this.ComInDataGridViewEx.Rows[iRowIdx].Tag = iCnt;
                }
            }
            // Clears the current cell the grid picks by itself, so no row looks selected until the
            // user clicks one.
            ComInDataGridViewEx.CurrentCell = null;

            //出力(PLCの入力)リストを更新
            ComOutDataGridViewEx.Rows.Clear();
            for (int iCnt = 0; iCnt < 20; iCnt++)
            {
                if (PlcInDev[iCnt].strExplant != null && PlcInDev[iCnt].strExplant != "")
                {
                    int iRowIdx = this.ComOutDataGridViewEx.Rows.Add(
                    new Object[] { PlcInDev[iCnt].strIoName,
                                    PlcInDev[iCnt].strExplant});
                    this.ComOutDataGridViewEx.Rows[iRowIdx].Tag = iCnt;
                    
                }
            }
            ComOutDataGridViewEx.CurrentCell = null;
        }
        //動作マクロ模擬定義設定グリッドデバイスコメント挿入
        void MacroDevGridSetChk()
        {
            //入力(PLCの出力)リストを更新
            ComOutDataGridViewEx.Rows.Clear();
            // Lists only slots 0-9 and stops at the first slot with no kind or no explanation. No
            // Tag is set, so the click handlers fall back to the row index, which equals the slot
            // index because the rows start at slot 0 with no gaps.
            for (int iCnt = 0; iCnt < 10; iCnt++)
            {
                if (PlcInDev[iCnt].sDevKnd == 0 || PlcInDev[iCnt].strExplant == null || PlcInDev[iCnt].strExplant == "")
                {
                    break;
                }
                // Fills the columns in order: I/O name, explanation, real device address and real
                // I/O name.
                this.ComOutDataGridViewEx.Rows.Add(
                new Object[] {PlcInDev[iCnt].strIoName,
                                PlcInDev[iCnt].strExplant,
                                PlcInDev[iCnt].strDevNmbReal,
                                PlcInDev[iCnt].strIoNameReal});
            }
            ComOutDataGridViewEx.CurrentCell = null;

            //出力(PLCの入力)リストを更新
            ComInDataGridViewEx.Rows.Clear();
            for (int iCnt = 0; iCnt < 10; iCnt++)
            {
                if (PlcOutDev[iCnt].sDevKnd == 0 || PlcOutDev[iCnt].strExplant == null || PlcOutDev[iCnt].strExplant == "")
                {
                    break;
                }
                this.ComInDataGridViewEx.Rows.Add(
                new Object[] { PlcOutDev[iCnt].strIoName,
                                PlcOutDev[iCnt].strExplant,
                                PlcOutDev[iCnt].strDevNmbReal,
                                PlcOutDev[iCnt].strIoNameReal});
            }
            ComInDataGridViewEx.CurrentCell = null;
        }

        //動作マクロ設定更新キー
        private void SaveButton_Click(object sender, EventArgs e)
        {
            //動作マクロ名称
            if (ComActName_TextBox.Text == "" || ComActName_TextBox.Text == null)
            {
                MessageBox.Show("動作マクロの設定名を入力してください。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            // The owner checks pick the path. Edit mode saves into the list form and its file.
            // Selection mode first requires an action name, then passes a use setting to the
            // palette. Check mode, tested separately, passes it to the simulated-action form. The
            // last two paths close the form.
            if (ComActLtDef != null)
            {
                MacroSave();
            }
            else if(ActPaletterDef != null)
            {
                if (Dousa_TextBox.Text == null || Dousa_TextBox.Text == "")
                {
                    MessageBox.Show("動作時名称を入力してください。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
                Macro_UseSet();
            }
            if (MogiActDef != null)
            {
                Macro_ChkSet();
            }
            // Marks the buffer as saved. In edit mode the form stays open, and a later close then
            // does not ask to discard.
            bEditAct = false;
        }

        //動作マクロ設定の保存
        void MacroSave()
        {
            //MACROﾃﾞｰﾀを登録
            //動作マクロ名称
            strCom_Name_Sub = ComActName_TextBox.Text;
            //説明
            strCom_Explant_Sub = Setsumei_TextBox.Text;

            //動作マクロ設定済をSet
            ComActLtDef.MacroDefDataLst[ComActLtDef.iEditMacroNmb].bDef = true;
            //動作マクロ表示バッファから保存バッファにそっくりコピー
            MacroActDataSaveCopy();
            //動作マクロ入出力デバイスバッファから保存バッファにそっくりコピー
            MacroDevInfoLstSet();
            //定義ノードデータを再格納
            ComActLtDef.MacroDefSaveCopy();
            // These two list-form calls come last, after the list entry already holds the new
            // name, explanation, cells, device slots and bDef flag.
            ComActLtDef.MacroActDefFileMake();

            MessageBox.Show("保存しました。", "情報", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        // デバイスコメントリストに登録
        void MacroDevInfoDbSet()
        {
            // Writes the device slots directly into CDataBase.MacroDefData for the edited macro,
            // stopping at the first free slot in each buffer. Slots after a gap are therefore not
            // written; for example, kind 12 entries in slots 10-19 are skipped while slot 3 is
            // free.
            int i;
            int iEditNmb = ComActLtDef.iEditMacroNmb;
            for (i = 0; i < 20; i++)
            {
                if (PlcOutDev[i].sDevKnd == 0)
                {
                    break;
                }
                CDataBase.MacroDefData[iEditNmb].PlcOutDev[i].sDevKnd = PlcOutDev[i].sDevKnd;
                CDataBase.MacroDefData[iEditNmb].PlcOutDev[i].iDevNmb = PlcOutDev[i].iDevNmb;
                CDataBase.MacroDefData[iEditNmb].PlcOutDev[i].iDevBit = PlcOutDev[i].iDevBit;
                CDataBase.MacroDefData[iEditNmb].PlcOutDev[i].strIoName = PlcOutDev[i].strIoName;
                CDataBase.MacroDefData[iEditNmb].PlcOutDev[i].strExplant = PlcOutDev[i].strExplant;
            }
            for (i = 0; i < 20; i++)
            {
                if (PlcInDev[i].sDevKnd == 0)
                {
                    break;
                }
                CDataBase.MacroDefData[iEditNmb].PlcInDev[i].sDevKnd = PlcInDev[i].sDevKnd;
                CDataBase.MacroDefData[iEditNmb].PlcInDev[i].iDevNmb = PlcInDev[i].iDevNmb;
                CDataBase.MacroDefData[iEditNmb].PlcInDev[i].iDevBit = PlcInDev[i].iDevBit;
                CDataBase.MacroDefData[iEditNmb].PlcInDev[i].strIoName = PlcInDev[i].strIoName;
                CDataBase.MacroDefData[iEditNmb].PlcInDev[i].strExplant = PlcInDev[i].strExplant;

            }
        }
        /// <summary>
        /// Copies all 20 slots of both buffers into the list form's entry, empty slots included.
        /// Only the macro-side fields go across, not the real-device ones.
        /// </summary>
        void MacroDevInfoLstSet()
        {
            int i;
            int iEditNmb = ComActLtDef.iEditMacroNmb;
            for (i = 0; i < 20; i++)
            {
                ComActLtDef.MacroDefDataLst[iEditNmb].PlcOutDev[i].sDevKnd = PlcOutDev[i].sDevKnd;
                ComActLtDef.MacroDefDataLst[iEditNmb].PlcOutDev[i].iDevNmb = PlcOutDev[i].iDevNmb;
                ComActLtDef.MacroDefDataLst[iEditNmb].PlcOutDev[i].iDevBit = PlcOutDev[i].iDevBit;
                ComActLtDef.MacroDefDataLst[iEditNmb].PlcOutDev[i].strIoName = PlcOutDev[i].strIoName;
                ComActLtDef.MacroDefDataLst[iEditNmb].PlcOutDev[i].strExplant = PlcOutDev[i].strExplant;
            }
            for (i = 0; i < 20; i++)
            {
                ComActLtDef.MacroDefDataLst[iEditNmb].PlcInDev[i].sDevKnd = PlcInDev[i].sDevKnd;
                ComActLtDef.MacroDefDataLst[iEditNmb].PlcInDev[i].iDevNmb = PlcInDev[i].iDevNmb;
                ComActLtDef.MacroDefDataLst[iEditNmb].PlcInDev[i].iDevBit = PlcInDev[i].iDevBit;
                ComActLtDef.MacroDefDataLst[iEditNmb].PlcInDev[i].strIoName = PlcInDev[i].strIoName;
                ComActLtDef.MacroDefDataLst[iEditNmb].PlcInDev[i].strExplant = PlcInDev[i].strExplant;
            }
        }

        //動作マクロバッファコピー(列行は２０行固定)
        void MacroActDataSaveCopy()
        {
            // Reverse of ComDataLoadCopy with the same fields: name, explanation, row comments,
            // and each cell's position, image, kind, command, macro number, link device, operation
            // data and dConstA/dConstB.
            int iRow, iCol;
            int iEditNmb = ComActLtDef.iEditMacroNmb;
            //動作マクロ名称
            ComActLtDef.MacroDefDataLst[iEditNmb].strSim_Name = strCom_Name_Sub;
            //説明
            ComActLtDef.MacroDefDataLst[iEditNmb].strSim_Explant = strCom_Explant_Sub;
            int iNest = 20;
            for (iRow = 0; iRow < 20; iRow++)
            {
                ComActLtDef.MacroDefDataLst[iEditNmb].ActDataLine[iRow].ActComment.iRow = ComActData_Sub[iRow].ActComment.iRow;
                ComActLtDef.MacroDefDataLst[iEditNmb].ActDataLine[iRow].ActComment.strComme = ComActData_Sub[iRow].ActComment.strComme;
                ComActLtDef.MacroDefDataLst[iEditNmb].ActDataLine[iRow].ActComment.bMukou = ComActData_Sub[iRow].ActComment.bMukou;
                for (iCol = 0; iCol < iNest; iCol++)
                {
                    ComActLtDef.MacroDefDataLst[iEditNmb].ActDataLine[iRow].ActDataEmt[iCol].iCol = ComActData_Sub[iRow].ActDataEmt[iCol].iCol;
                    ComActLtDef.MacroDefDataLst[iEditNmb].ActDataLine[iRow].ActDataEmt[iCol].iRow = ComActData_Sub[iRow].ActDataEmt[iCol].iRow;
                    ComActLtDef.MacroDefDataLst[iEditNmb].ActDataLine[iRow].ActDataEmt[iCol].iActImage = ComActData_Sub[iRow].ActDataEmt[iCol].iActImage;
                    ComActLtDef.MacroDefDataLst[iEditNmb].ActDataLine[iRow].ActDataEmt[iCol].sKind = ComActData_Sub[iRow].ActDataEmt[iCol].sKind;
                    ComActLtDef.MacroDefDataLst[iEditNmb].ActDataLine[iRow].ActDataEmt[iCol].sActComd = ComActData_Sub[iRow].ActDataEmt[iCol].sActComd;
                    ComActLtDef.MacroDefDataLst[iEditNmb].ActDataLine[iRow].ActDataEmt[iCol].iUseMacroNmb = ComActData_Sub[iRow].ActDataEmt[iCol].iUseMacroNmb;
                    ComActLtDef.MacroDefDataLst[iEditNmb].ActDataLine[iRow].ActDataEmt[iCol].iMacroLinkDev = ComActData_Sub[iRow].ActDataEmt[iCol].iMacroLinkDev;
                    Array.Copy(ComActData_Sub[iRow].ActDataEmt[iCol].iActOpeData, ComActLtDef.MacroDefDataLst[iEditNmb].ActDataLine[iRow].ActDataEmt[iCol].iActOpeData, 15);
                    ComActLtDef.MacroDefDataLst[iEditNmb].ActDataLine[iRow].ActDataEmt[iCol].dConstA = ComActData_Sub[iRow].ActDataEmt[iCol].dConstA;
                    ComActLtDef.MacroDefDataLst[iEditNmb].ActDataLine[iRow].ActDataEmt[iCol].dConstB = ComActData_Sub[iRow].ActDataEmt[iCol].dConstB;
                }
            }
        }

        //マクロ使用設定
        void Macro_UseSet()
        {
            //模擬動作マクロのイメージ番号
            MacroUseSetData.iMacroImg = 99;
            // The use setting carries the action name typed by the user, the one-based macro
            // number from the palette and a link device of 0. Every setting made here gets image
            // number 99.
            MacroUseSetData.strInstanceName = Dousa_TextBox.Text;
            //使用動作マクロ番号
            MacroUseSetData.iUseMacroNmb = ActPaletterDef.iUseMacro;
            //模擬デバイスの関連付けは0
            MacroUseSetData.iMacroLinkDev = 0;

            //動作マクロ設定入出力名称
            Array.Copy(PlcOutDev, CDataBase.MacroPlcOutInfo, 20);
            // Both full device buffers, including the real devices chosen through RealIoSet, are
            // copied into the shared CDataBase arrays before the palette is given the setting.
            Array.Copy(PlcInDev, CDataBase.MacroPlcInInfo, 20);


            //パレットにﾃﾞｰﾀ転送
            ActPaletterDef.MacroUseSetProc(MacroUseSetData);
            Close();
        }
        //模擬動作からのマクロ使用設定
        void Macro_ChkSet()
        {
            //模擬動作マクロのイメージ番号
            MacroUseSetData.iMacroImg = 99;
            // Same steps as Macro_UseSet, but the macro number is rebuilt as iEditMacroNmb2 + 1,
            // and the check flag and link device loaded by ComActCheckDsp are passed along.
            MacroUseSetData.strInstanceName = Dousa_TextBox.Text;
            //使用動作マクロ番号
            MacroUseSetData.iUseMacroNmb = iEditMacroNmb2 + 1;
            //模擬デバイスの関連付けは0
            MacroUseSetData.iMacroLinkDev = 0;

            //動作マクロ設定入出力名称
            Array.Copy(PlcOutDev, CDataBase.MacroPlcOutInfo, 20);
            Array.Copy(PlcInDev, CDataBase.MacroPlcInInfo, 20);


            //模擬動作画面にﾃﾞｰﾀ転送
            MogiActDef.MacroActionSet(MacroUseSetData, bCheckOpen, iEditReal);
            Close();
        }
        //動作マクロ入出力出力定義から
        private void ComOutDataGridViewEx_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Clears the other grid's current cell so only one grid shows a selection;
            // bInPutGridSel records which grid was clicked last.
            ComInDataGridViewEx.CurrentCell = null;
            if (e.RowIndex < 0)
            {
                return;
            }
            // Row and slot are stored for any button, so a left click also picks the target for a
            // later RealIoSet. Header clicks (row −1) are ignored.
            iGridRowSel = e.RowIndex;
            // The Tag set by MacroDevGridSet gives the slot. Rows added by MacroDevGridSetChk have
            // no Tag, so the row index is used.
            iGridSlotSel = ComOutDataGridViewEx.Rows[iGridRowSel].Tag is int ? (int)ComOutDataGridViewEx.Rows[iGridRowSel].Tag : iGridRowSel;
            //右クリック以外なら終了
            if (e.Button != MouseButtons.Right)
            {
                return;
            }
            //ｺﾝﾄﾛｰﾙｾﾝﾀﾊﾟﾚｯﾄ画面展開
            CcPaletDef = new CtrlCentPaletteForm(ComFuncActCom, null, this, null, null, null, null, null);
            CcPaletDef.Show();

            if (PlcInDev[iGridSlotSel].sDevKnd == 10)
            {
                //ﾎﾞﾀﾝ・ﾗﾝﾌﾟ入力
                CcPaletDef.PaletteDspInit(1, 'N');
            }
            else if (PlcInDev[iGridSlotSel].sDevKnd == 11)
            {
                //標示器出力
                CcPaletDef.PaletteDspInit(0, 'N');
            }
            else if (PlcInDev[iGridSlotSel].sDevKnd == 12)
            {
                //ﾏｸﾛ外部入力
                CcPaletDef.PaletteDspInit(3, 'N');
            }
            else if (PlcInDev[iGridSlotSel].sDevKnd == 13)
            {
                //ﾏｸﾛ外部出力
                CcPaletDef.PaletteDspInit(2, 'N');
            }
            // This grid lists PlcInDev, so true sends RealIoSet to PlcInDev and this grid.
            bInPutGridSel = true;
        }

        //動作マクロ入出力入力定義から
        private void ComInDataGridViewEx_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            ComOutDataGridViewEx.CurrentCell = null;
            if (e.RowIndex < 0)
            {
                return;
            }
            iGridRowSel = e.RowIndex;
            iGridSlotSel = ComInDataGridViewEx.Rows[iGridRowSel].Tag is int ? (int)ComInDataGridViewEx.Rows[iGridRowSel].Tag : iGridRowSel;
            //右クリック以外なら終了
            if (e.Button != MouseButtons.Right)
            {
                return;
            }
            //ｺﾝﾄﾛｰﾙｾﾝﾀﾊﾟﾚｯﾄ画面展開
            CcPaletDef = new CtrlCentPaletteForm(ComFuncActCom, null, this, null, null, null, null, null);
            CcPaletDef.Show();

            if (PlcOutDev[iGridSlotSel].sDevKnd == 10)
            {
                //ﾎﾞﾀﾝ・ﾗﾝﾌﾟ入力
                CcPaletDef.PaletteDspInit(1, 'N');
            }
            else if (PlcOutDev[iGridSlotSel].sDevKnd == 11)
            {
                //標示器出力
                CcPaletDef.PaletteDspInit(0, 'N');
            }
            else if (PlcOutDev[iGridSlotSel].sDevKnd == 12)
            {
                //ﾏｸﾛ外部入力
                CcPaletDef.PaletteDspInit(3, 'N');
            }
            else if (PlcOutDev[iGridSlotSel].sDevKnd == 13)
            {
                //ﾏｸﾛ外部出力
                CcPaletDef.PaletteDspInit(2, 'N');
            }
            // This grid lists PlcOutDev, so false sends RealIoSet to PlcOutDev and this grid.
            bInPutGridSel = false;
        }

        //模擬マクロ入出力実デバイス定義呼出
        public void RealIoSet(string strDevNmb, string strIoName, short sDevKnd,int iDevNmb, int iDevBit)
        {
            // Writes the chosen real device into the slot and row kept from the last grid click,
            // and shows it in columns 2 and 3 of the same grid. Only the PlcOutDev path also fills
            // an empty action name with the I/O name.
            if (bInPutGridSel == false)
            {
                //出力(PLCの入力)リストを更新
                PlcOutDev[iGridSlotSel].strDevNmbReal = strDevNmb;
                PlcOutDev[iGridSlotSel].strIoNameReal = strIoName;
                PlcOutDev[iGridSlotSel].sDevKndReal = sDevKnd;
                PlcOutDev[iGridSlotSel].iDevNmbReal = iDevNmb;
                PlcOutDev[iGridSlotSel].iDevBitReal = iDevBit;
                ComInDataGridViewEx[2, iGridRowSel].Value = strDevNmb;
                ComInDataGridViewEx[3, iGridRowSel].Value = strIoName;
                if (Dousa_TextBox.Text == "" || Dousa_TextBox.Text == null)
                {
                    Dousa_TextBox.Text = strIoName;
                }
            }
            else
            {
                PlcInDev[iGridSlotSel].strDevNmbReal = strDevNmb;
                PlcInDev[iGridSlotSel].strIoNameReal = strIoName;
                PlcInDev[iGridSlotSel].sDevKndReal = sDevKnd;
                PlcInDev[iGridSlotSel].iDevNmbReal = iDevNmb;
                PlcInDev[iGridSlotSel].iDevBitReal = iDevBit;
                ComOutDataGridViewEx[2, iGridRowSel].Value = strDevNmb;
                ComOutDataGridViewEx[3, iGridRowSel].Value = strIoName;

            }
        }

        //動作マクロ詳細設定画面のクローズ処理
        private void ComActDefineForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            //列行挿入削除選択フォーム表示中は削除
            if (bColRowSelectDsp == true)
            {
                // The row/column chooser is closed first, even if the user then decides to keep
                // the form open.
                bColRowSelectDsp = false;
                ColRowMacro.Close();
            }
            //動作マクロ編集中にｷｬﾝｾﾙｷｰでクローズしてきた場合
            if (bEditAct == true)
            {
                // bEditAct is set by grid clicks and the edit commands, and cleared by loading and
                // by saving in edit mode.
                DialogResult dialogResult;
                //MessageBoxに表示する、ボタン、アイコンを指定
                dialogResult = MessageBox.Show("編集した内容が失われます。よろしいですか？ ", "確認", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                //何が選択されたか調べる
                if (dialogResult == DialogResult.No)
                {
                    //｢いいえ｣が選択された時
                    //フォームを閉じないようにする
                    e.Cancel = true;
                    return;
                }
                bEditAct = false;
            }

            // Stops following the shared minimised flag now that the form is closing.
            SizeTimer.Enabled = false;

            if(MogiActDef != null)
            {
                // Clears MogiActDef.bEditCmdFormsDsp when the form was opened from the
                // simulated-action form.
                MogiActDef.bEditCmdFormsDsp = false;
            }
        }

        //タイマー時間設定・動作マクロセットmc
        public void TimerDevActionSetMc(int iTimerCommd, int iTimeVal, int iUnit, int iImgNmb)
        {
            // Sets the same cell fields as BitDevActionSet, with the timer command and image
            // supplied by the caller.
            if (ComActData_Sub[iSelRow].ActDataEmt[iSelCol].iActImage != 0)
            {
                ActPaintDef.ActCellErase(iSelCol, iSelRow, 'M', 0);
            }

            ComActData_Sub[iSelRow].ActDataEmt[iSelCol].iCol = iSelCol;
            ComActData_Sub[iSelRow].ActDataEmt[iSelCol].iRow = iSelRow;
            ComActData_Sub[iSelRow].ActDataEmt[iSelCol].sKind = (short)iSelectCellKind;     // 条件設定
            ComActData_Sub[iSelRow].ActDataEmt[iSelCol].sActComd = (short)iTimerCommd;
            ComActData_Sub[iSelRow].ActDataEmt[iSelCol].iActImage = iImgNmb;    // イメージグラフィック番号

            //時間形は必ず秒で持つ
            int iSecsTimVal;
            // The time is kept in seconds in [0], and the unit goes in [2] so the value can be
            // shown in its original unit. Unit 0 keeps the value; any other unit multiplies it by
            // 60. Example: 5 with unit 1 stores 300 and 1.
            if (iUnit == 0)
            {
                iSecsTimVal = iTimeVal;
            }
            else
            {
                iSecsTimVal = iTimeVal * 60;
            }
            ComActData_Sub[iSelRow].ActDataEmt[iSelCol].iActOpeData[0] = iSecsTimVal;
            ComActData_Sub[iSelRow].ActDataEmt[iSelCol].iActOpeData[2] = iUnit;
            ComActData_Sub[iSelRow].ActDataEmt[iSelCol].iActOpeData[5] = 1;    //デフォルトでワンショットON
            ActPaintDef.ActViewDataSet(ComActData_Sub, 20, 'M', 0);
            //次のセルに連結を自動設定
            AutoLinkSetTimerMc.Enabled = true;
        }

        //データ形動作設定
        public void DataDevActionSet(DIGTAL_DSPBUF DevInfo)
        {
            //もし条件セルが表示されていたら消去
            if (ComActData_Sub[iSelRow].ActDataEmt[iSelCol].iActImage != 0)
            {
                ActPaintDef.ActCellErase(iSelCol, iSelRow, 'M', 0);
            }

            ComActData_Sub[iSelRow].ActDataEmt[iSelCol].iCol = iSelCol;
            ComActData_Sub[iSelRow].ActDataEmt[iSelCol].iRow = iSelRow;
            ComActData_Sub[iSelRow].ActDataEmt[iSelCol].sKind = (short)iSelectCellKind;     // 条件設定
            ComActData_Sub[iSelRow].ActDataEmt[iSelCol].sActComd = DevInfo.sActComd;
            ComActData_Sub[iSelRow].ActDataEmt[iSelCol].iActImage = DevInfo.iImgNmb;        // イメージグラフィック番号

            //デバイス種別
            ComActData_Sub[iSelRow].ActDataEmt[iSelCol].iActOpeData[0] = (int)DevInfo.sDevKnd;

            // Like BitDevActionSet, but only [0]-[2] of the operation data are written; [3] and
            // [4] keep their previous values.
            int iWork;
            short sSetDevKnd;
            ComFuncActCom.XchgDevStringToInt(DevInfo.strDgDevNmb, out sSetDevKnd, out iWork, out ComActData_Sub[iSelRow].ActDataEmt[iSelCol].iActOpeData[2]);
            //デバイス
            ComActData_Sub[iSelRow].ActDataEmt[iSelCol].iActOpeData[1] = iWork;
            // Rebuilds the whole view, then either queues the automatic link for command 10 or
            // just refreshes.
            ActPaintDef.ActViewDataSet(ComActData_Sub, 20, 'M', 0);

            //コマンド10の場合は次のセルに連結を自動設定
            if (DevInfo.sActComd == 10)
            {
                AutoLinkSetTimerMc.Enabled = true;
            }
            else
            {
                ComActPictureBox.Refresh();
            }
        }

        //即値設定
        public void ImmedValActionSet(Double dSetVal, int iImgNmb)
        {
            //もし条件セルが表示されていたら消去
            if (ComActData_Sub[iSelRow].ActDataEmt[iSelCol].iActImage != 0)
            {
                ActPaintDef.ActCellErase(iSelCol, iSelRow, 'M', 0);
            }

            ComActData_Sub[iSelRow].ActDataEmt[iSelCol].iCol = iSelCol;
            ComActData_Sub[iSelRow].ActDataEmt[iSelCol].iRow = iSelRow;
            ComActData_Sub[iSelRow].ActDataEmt[iSelCol].sKind = (short)iSelectCellKind;     // 条件設定
            // Immediate values always get command 12. The value goes in dConstA, which load and
            // save copy along with the cell.
            ComActData_Sub[iSelRow].ActDataEmt[iSelCol].sActComd = 12;
            ComActData_Sub[iSelRow].ActDataEmt[iSelCol].iActImage = iImgNmb;    // イメージグラフィック番号

            //定数
            ComActData_Sub[iSelRow].ActDataEmt[iSelCol].dConstA = dSetVal;
            ActPaintDef.ActViewDataSet(ComActData_Sub, 20, 'M', 0);
            //次のセルに連結を自動設定
            AutoLinkSetTimerMc.Enabled = true;
        }

        //動作マクロ挿入
        private void InsButton_Click(object sender, EventArgs e)
        {
            // Pressing the button while the chooser is open closes the chooser, so the button
            // toggles it.
            if (bColRowSelectDsp == true)
            {
                //行列選択画面表示中はｸﾛｰｽﾞし返る
                bColRowSelectDsp = false;
                ColRowMacro.Close();
                return;
            }
            // Needs both ends of the range, since the range methods index the grid with all four
            // values.
            if (iSelCol < 0 || iSelCol2 < 0 || iSelRow < 0 || iSelRow2 < 0)
            {
                MessageBox.Show("挿入する位置のセルを選択してください。 ", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            //挿入ボタンのすぐ下に出す
            int iActPointX = Cursor.Position.X;
            int iActPointY = Cursor.Position.Y + 5;

            // Opens the chooser in mode 'I' here, where DelButton_Click uses 'D'. It is placed 5
            // pixels below the pointer and stays open until a button press or the form closes it.
            ColRowMacro = new ColRowSelectForm(null, this, 'I');
            //パレットフォームのスタート位置を指定
            ColRowMacro.Location = new System.Drawing.Point(iActPointX, iActPointY);
            ColRowMacro.Show();
            bColRowSelectDsp = true;
        }

        //動作マクロ削除
        private void DelButton_Click(object sender, EventArgs e)
        {
            // Same toggle and selection checks as InsButton_Click.
            if (bColRowSelectDsp == true)
            {
                //行列選択画面表示中はｸﾛｰｽﾞし返る
                bColRowSelectDsp = false;
                ColRowMacro.Close();
                return;
            }
            if (iSelCol < 0 || iSelCol2 < 0 || iSelRow < 0 || iSelRow2 < 0)
            {
                MessageBox.Show("削除する位置のセルを選択してください。 ", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            //削除ボタンのすぐ下に出す
            int iActPointX = Cursor.Position.X;
            int iActPointY = Cursor.Position.Y + 5;

            ColRowMacro = new ColRowSelectForm(null, this, 'D');
            //パレットフォームのスタート位置を指定
            ColRowMacro.Location = new System.Drawing.Point(iActPointX, iActPointY);
            ColRowMacro.Show();
            bColRowSelectDsp = true;
            // Opening the delete chooser already counts as an edit for the close prompt.
            bEditAct = true;
        }

        //複数セル選択カーソル表示
        private void MultiCursorPaintMc(char cMode)
        {
            // Draws or erases the cursor on every cell of the rectangle between the clicked cell
            // and the anchor, swapping the corners when needed. Callers pass 'L' to show the range
            // and 'W' to remove it before a new click. Example: clicked cell (5, 2) with anchor
            // (3, 4) covers columns 3-5 and rows 2-4, nine cells.
            if (iSelCol < 0 || iSelCol2 < 0 || iSelRow < 0 || iSelRow2 < 0)
            {
                return;
            }
            int iCol, iRow;
            int iColStrt, iColEnd;
            int iRowStrt, iRowEnd;
            if (iSelCol <= iSelCol2)
            {
                iColStrt = iSelCol;
                iColEnd = iSelCol2;
            }
            else
            {
                iColStrt = iSelCol2;
                iColEnd = iSelCol;
            }
            if (iSelRow <= iSelRow2)
            {
                iRowStrt = iSelRow;
                iRowEnd = iSelRow2;
            }
            else
            {
                iRowStrt = iSelRow2;
                iRowEnd = iSelRow;
            }
            for (iRow = iRowStrt; iRow <= iRowEnd; iRow++)
            {
                for (iCol = iColStrt; iCol <= iColEnd; iCol++)
                {
                    int iPintX1, iPintY1, iPintX2, iPintY2;
                    // GetCellPicel turns a grid position into its pixel rectangle for
                    // CursorPaintWithOutDel.
                    ComFuncActCom.GetCellPicel(out iPintX1, out iPintY1, out iPintX2, out iPintY2, iCol, iRow);
                    Graphics g;      //グラフィックスデバイス
                    g = ComActPictureBox.CreateGraphics();
                    ActPaintDef.CursorPaintWithOutDel(g, iPintX1, iPintY1, iPintX2, iPintY2, cMode);
                }
            }
        }

        //出力押し出し連続配置
        private void AutoLinkSetTimerMc_Tick(object sender, EventArgs e)
        {
            // Stopped first so each output setting produces one link.
            AutoLinkSetTimerMc.Enabled = false;
            //次が無い場合は終了
            if (iSelCol >= 19)
            {
                // Column 19 is the last output cell, so there is no link column after it.
                ComActPictureBox.Refresh();
                return;
            }
            //次の位置へカーソルを移し、連結セルを作成
            iSelCol++;
            // Moves to the link column on the right and treats it as a link cell. Example: an
            // output set at column 3 gets a link at column 4, and the cursor then moves on to
            // output column 5.
            iSelectCellKind = 2;
            DIGTAL_DSPBUF dmy;
            // Link entry for LinkDevActionSet, which reads only sActComd 13 and image 100. Every
            // other field is given a blank value because a local struct must be fully assigned
            // before it is passed.
            dmy.sActComd = 13;
            dmy.iImgNmb = 100;
            dmy.sDevKnd = 0;
            dmy.strDgDevNmb = "";
            dmy.strDigitalName = ""; //デジタルマークコメント
            dmy.strDgTagName = "";
            dmy.sGrpNmb = 0;         //デジタル表示部品グループ番号
            dmy.strProperty = "";
            dmy.sDigitalType = 0;   //ビット、2ビット、10進、模擬
            dmy.sActType = 0;       //0:マクロ、1:時間設定
            dmy.sCuplNmb = 0;       //連動デジタルマーク番号
            dmy.strAnalogUnit = "";
            dmy.sDp = 0;
            dmy.sOnVal = 0;
            dmy.sOffVal = 0;
            dmy.usOnTime = 0;
            dmy.blOnOff = false;
            dmy.blKeep = false;
            dmy.iDevNmb = 0;
            dmy.iDevBit = 0;
            dmy.bScrOpe = false;
            dmy.bMark = false;
            dmy.bMoment = false;
            dmy.bIconChg = false;
            LinkDevActionSet(dmy);
            //残していたカーソルを消去
            MultiCursorPaintMc('W');
            //カーソル表示を前に進める
            iSelCol++;
            // Both ends move together, so the selection becomes the single next output cell, ready
            // for the next palette entry.
            iSelCol2 = iSelCol;
            ActCell_SelectLineDspMc();
        }

        //選択行表示
        private void ActCell_SelectLineDspMc()
        {
            // Turns an output column into pixels: X = 200 + ((iSelCol − 1) / 2) × 200 and Y = 25 +
            // iSelRow × 85. Example: column 5, row 1 gives X 600 and Y 110, matching the hit
            // test's layout.
            int iCelX1 = 200;
            int iCelY1 = 25;
            //出力セルの位置
            iCelX1 += ((iSelCol - 1) / 2) * 200;
            iCelY1 += iSelRow * 85;
            int iCelX2 = iCelX1 + 150;
            int iCelY2 = iCelY1 + 85;

            Graphics g;      //グラフィックスデバイス
            g = ComActPictureBox.CreateGraphics();
            ActPaintDef.CursorPaint(g, iCelX1, iCelY1, iCelX2, iCelY2);
        }

        //動作マクロ消去
        private void EraseButton_Click(object sender, EventArgs e)
        {
            // Closes the chooser and carries on with the erase, unlike the insert and delete
            // buttons.
            if (bColRowSelectDsp == true)
            {
                //行列選択画面表示中はｸﾛｰｽﾞし返る
                bColRowSelectDsp = false;
                ColRowMacro.Close();
            }
            // Only the clicked cell is checked for the message; MultiCellEraseMc also needs the
            // anchor and does nothing without it.
            if (iSelCol < 0 || iSelRow < 0)
            {
                MessageBox.Show("消去するセルを選択してください。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            if (MessageBox.Show("選択されたセルの内容を消去します。よろしいですか？ ", "確認", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {
                return;
            }
            // bErase marks the snapshot as valid for UnDoButton_Click, and the snapshot is taken
            // before any cell changes.
            bErase = true;
            //消去前バッファ
            ActDataCopyMc(ref ComActData_Save, ref ComActData_Sub);
            UnDoButton.Enabled = true;

            MultiCellEraseMc();
            bEditAct = true;
        }

        //動作マクロ複数セル消去
        void MultiCellEraseMc()
        {
            // Clears the image and command of every cell in the selected rectangle and erases its
            // drawing. Position, operation data and constants stay in the buffer, and row comments
            // are not touched.
            if (iSelCol < 0 || iSelCol2 < 0 || iSelRow < 0 || iSelRow2 < 0)
            {
                return;
            }
            int iCol, iRow;
            int iColStrt, iColEnd;
            int iRowStrt, iRowEnd;
            if (iSelCol <= iSelCol2)
            {
                iColStrt = iSelCol;
                iColEnd = iSelCol2;
            }
            else
            {
                iColStrt = iSelCol2;
                iColEnd = iSelCol;
            }
            if (iSelRow <= iSelRow2)
            {
                iRowStrt = iSelRow;
                iRowEnd = iSelRow2;
            }
            else
            {
                iRowStrt = iSelRow2;
                iRowEnd = iSelRow;
            }
            for (iRow = iRowStrt; iRow <= iRowEnd; iRow++)
            {
                for (iCol = iColStrt; iCol <= iColEnd; iCol++)
                {
                    //バッファ上は消去しておく
                    ComActData_Sub[iRow].ActDataEmt[iCol].iActImage = 0;
                    ComActData_Sub[iRow].ActDataEmt[iCol].sActComd = 0;
                    ActPaintDef.ActCellErase(iCol, iRow, 'M', 0);
                }
            }
            //描画の更新
            ComActPictureBox.Refresh();
        }

        //元に戻す
        private void UnDoButton_Click(object sender, EventArgs e)
        {
            //列行挿入削除選択カーソルが表示されていれば消去
            if (bColRowSelectDsp == true)
            {
                bColRowSelectDsp = false;
                ColRowMacro.Close();
            }
            //消去していなければもどらない
            if (bErase == false)
            {
                return;
            }
            bErase = false;

            // Builds a new display buffer, clears it and copies the snapshot into it. bErase is
            // cleared first, so each snapshot can be restored only once.
            ComActData_Sub = new ACT_DATA[20];
            int iRow = 0;
            int iCm = 0;
            int iCols = 20;
            for (iRow = 0; iRow < 20; iRow++)
            {
                ComActData_Sub[iRow].ActDataEmt = new ACT_DATA_EMT[iCols];
                for (iCm = 0; iCm < iCols; iCm++)
                {
                    ComActData_Sub[iRow].ActDataEmt[iCm].iActOpeData = new int[15];
                }
            }

            ComActSubBuffClear();
            ActDataCopyMc(ref ComActData_Sub, ref ComActData_Save);

            UnDoButton.Enabled = false;

            //動作マクロ表示バッファの取得
            Graphics g = ComActPictureBox.CreateGraphics();

            ActPaintDef.ActViewPaint(g, iComYoko, iComTate, ComActData_Sub, iEditMacroNmb2);
            ComActPictureBox.Refresh();

            // Clears the selection, so no cursor is drawn and the edit buttons ask for a new
            // click.
            iSelCol = -1;
            iSelRow = -1;
            iSelCol2 = -1;
            iSelRow2 = -1;
            bEditAct = true;
        }

        /// <summary>
        /// Copies the rectangle between the clicked cell and the anchor into McActCopyData for
        /// Harituke_Button_Click.
        /// </summary>
        private void CopyButton_Click(object sender, EventArgs e)
        {
            // Closes the chooser and carries on, as EraseButton_Click does.
            if (bColRowSelectDsp == true)
            {
                //行列選択画面表示中はｸﾛｰｽﾞし返る
                bColRowSelectDsp = false;
                ColRowMacro.Close();
            }
            if (iSelCol < 0 || iSelCol2 < 0 || iSelRow < 0 || iSelRow2 < 0)
            {
                MessageBox.Show("コピーするセルを選択してください。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            // Range size in cells, both ends counted. Example: columns 7 and 3 with rows 2 and 4
            // give 5 columns and 3 rows.
            iCopyColQty = Math.Abs(iSelCol2 - iSelCol) + 1;
            iCopyRowQty = Math.Abs(iSelRow2 - iSelRow) + 1;
            //コピー元開始位置左上座標を作る
            int iColStrt;
            if (iSelCol <= iSelCol2)
            {
                iColStrt = iSelCol;
            }
            else
            {
                iColStrt = iSelCol2;
            }
            int iRowStrt;
            if (iSelRow <= iSelRow2)
            {
                iRowStrt = iSelRow;
            }
            else
            {
                iRowStrt = iSelRow2;
            }

            int iCol, iRow;
            int iColOrig;
            // Reads from the range's top-left corner. Each cell is stored at its offset in the
            // copy buffer, with iCol/iRow set to that offset. Cells outside the new block are not
            // cleared, but paste reads only the new block.
            iColOrig = iColStrt;
            for (iRow = 0; iRow < iCopyRowQty; iRow++)
            {
                iColStrt = iColOrig;
                for (iCol = 0; iCol < iCopyColQty; iCol++)
                {
                    McActCopyData[iRow].ActDataEmt[iCol].iCol = iCol;
                    McActCopyData[iRow].ActDataEmt[iCol].iRow = iRow;
                    McActCopyData[iRow].ActDataEmt[iCol].iActImage = ComActData_Sub[iRowStrt].ActDataEmt[iColStrt].iActImage;
                    McActCopyData[iRow].ActDataEmt[iCol].sKind = ComActData_Sub[iRowStrt].ActDataEmt[iColStrt].sKind;
                    McActCopyData[iRow].ActDataEmt[iCol].sActComd = ComActData_Sub[iRowStrt].ActDataEmt[iColStrt].sActComd;
                    Array.Copy(ComActData_Sub[iRowStrt].ActDataEmt[iColStrt].iActOpeData, McActCopyData[iRow].ActDataEmt[iCol].iActOpeData, 15);
                    McActCopyData[iRow].ActDataEmt[iCol].iUseMacroNmb = ComActData_Sub[iRowStrt].ActDataEmt[iColStrt].iUseMacroNmb;
                    McActCopyData[iRow].ActDataEmt[iCol].iMacroLinkDev = ComActData_Sub[iRowStrt].ActDataEmt[iColStrt].iMacroLinkDev;
                    McActCopyData[iRow].ActDataEmt[iCol].dtStartTime = ComActData_Sub[iRowStrt].ActDataEmt[iColStrt].dtStartTime;
                    McActCopyData[iRow].ActDataEmt[iCol].tSpanPass = ComActData_Sub[iRowStrt].ActDataEmt[iColStrt].tSpanPass;
                    McActCopyData[iRow].ActDataEmt[iCol].dConstA = ComActData_Sub[iRowStrt].ActDataEmt[iColStrt].dConstA;
                    McActCopyData[iRow].ActDataEmt[iCol].dConstB = ComActData_Sub[iRowStrt].ActDataEmt[iColStrt].dConstB;
                    McActCopyData[iRow].ActDataEmt[iCol].dConstA1 = ComActData_Sub[iRowStrt].ActDataEmt[iColStrt].dConstA1;
                    McActCopyData[iRow].ActDataEmt[iCol].dConstB1 = ComActData_Sub[iRowStrt].ActDataEmt[iColStrt].dConstB1;
                    iColStrt++;
                }
                iRowStrt++;
            }
            // Paste becomes available after the first copy and stays available.
            Harituke_Button.Enabled = true;
        }
        //貼り付け
        private void Harituke_Button_Click(object sender, EventArgs e)
        {
            if (bColRowSelectDsp == true)
            {
                //行列選択画面表示中はｸﾛｰｽﾞし返る
                bColRowSelectDsp = false;
                ColRowMacro.Close();
            }
            if (iSelCol < 0 || iSelRow < 0)
            {
                MessageBox.Show("貼り付ける基準のセルを選択してください。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            // Paste needs a single target cell, which becomes the top-left corner of the block.
            if (iSelCol != iSelCol2 || iSelRow != iSelRow2)
            {
                MessageBox.Show("貼り付ける基準のセルは、ひとつにしてください。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            // The block must fit within the 20 columns and 20 rows. Example: 5 copied columns at
            // column 17 leave only 20 − 17 = 3, so the paste is refused.
            if (20 - iSelCol < iCopyColQty)
            {
                MessageBox.Show("横の貼り付け幅が、不足しているため貼り付けできません。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            if (20 - iSelRow < iCopyRowQty)
            {
                MessageBox.Show("縦の貼り付け高さが、不足しているため貼り付けできません。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            //セルの種類・列チェック
            bool bKindChk;
            // bKindChk true means the kinds do not match. A block starting with a condition/output
            // cell (kind 1) needs an odd target column; any other kind, including 0 from an empty
            // cell, needs an even one. Example: a block copied from output column 3 may go to
            // column 5 but not to column 6.
            if (McActCopyData[0].ActDataEmt[0].sKind == 1)
            {
                if (iSelCol % 2 == 0)
                {
                    bKindChk = true;
                }
                else
                {
                    bKindChk = false;
                }
            }
            else
            {
                if (iSelCol % 2 != 0)
                {
                    bKindChk = true;
                }
                else
                {
                    bKindChk = false;
                }
            }
            if (bKindChk == true)
            {
                MessageBox.Show("貼り付けるセルの種類が一致していません。ひとつ右か左のセルを選択してください。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            //貼り付け前ﾊﾞｯﾌｧ
            bErase = true;
            ActDataCopyMc(ref ComActData_Save, ref ComActData_Sub);

            UnDoButton.Enabled = true;

            int iCol, iRow;
            int iColOrig;
            int iRowOrig;
            iRowOrig = iSelRow;
            for (iRow = 0; iRow < iCopyRowQty; iRow++)
            {
                iColOrig = iSelCol;
                for (iCol = 0; iCol < iCopyColQty; iCol++)
                {
                    // Stored positions are the copy-buffer offsets moved by the target corner, so
                    // pasted cells carry their new grid position.
                    ComActData_Sub[iRowOrig].ActDataEmt[iColOrig].iCol = McActCopyData[iRow].ActDataEmt[iCol].iCol + iSelCol;
                    ComActData_Sub[iRowOrig].ActDataEmt[iColOrig].iRow = McActCopyData[iRow].ActDataEmt[iCol].iRow + iSelRow;
                    ComActData_Sub[iRowOrig].ActDataEmt[iColOrig].iActImage = McActCopyData[iRow].ActDataEmt[iCol].iActImage;
                    ComActData_Sub[iRowOrig].ActDataEmt[iColOrig].sKind = McActCopyData[iRow].ActDataEmt[iCol].sKind;
                    ComActData_Sub[iRowOrig].ActDataEmt[iColOrig].sActComd = McActCopyData[iRow].ActDataEmt[iCol].sActComd;
                    Array.Copy(McActCopyData[iRow].ActDataEmt[iCol].iActOpeData, ComActData_Sub[iRowOrig].ActDataEmt[iColOrig].iActOpeData, 15);
                    ComActData_Sub[iRowOrig].ActDataEmt[iColOrig].iUseMacroNmb = McActCopyData[iRow].ActDataEmt[iCol].iUseMacroNmb;
                    ComActData_Sub[iRowOrig].ActDataEmt[iColOrig].iMacroLinkDev = McActCopyData[iRow].ActDataEmt[iCol].iMacroLinkDev;
                    ComActData_Sub[iRowOrig].ActDataEmt[iColOrig].dtStartTime = McActCopyData[iRow].ActDataEmt[iCol].dtStartTime;
                    ComActData_Sub[iRowOrig].ActDataEmt[iColOrig].tSpanPass = McActCopyData[iRow].ActDataEmt[iCol].tSpanPass;
                    ComActData_Sub[iRowOrig].ActDataEmt[iColOrig].dConstA = McActCopyData[iRow].ActDataEmt[iCol].dConstA;
                    ComActData_Sub[iRowOrig].ActDataEmt[iColOrig].dConstB = McActCopyData[iRow].ActDataEmt[iCol].dConstB;
                    ComActData_Sub[iRowOrig].ActDataEmt[iColOrig].dConstA1 = McActCopyData[iRow].ActDataEmt[iCol].dConstA1;
                    ComActData_Sub[iRowOrig].ActDataEmt[iColOrig].dConstB1 = McActCopyData[iRow].ActDataEmt[iCol].dConstB1;
                    iColOrig++;
                }
                iRowOrig++;
            }
            //動作マクロ表示バッファの取得
            Graphics g = ComActPictureBox.CreateGraphics();

            ActPaintDef.ActViewPaint(g, iComYoko, iComTate, ComActData_Sub, iEditMacroNmb2);
            ComActPictureBox.Refresh();

            // The delay timer redraws the selection cursor after the refresh has repainted the
            // grid.
            DspDlayTimer.Enabled = true;

            bEditAct = true;
        }

        //列挿入
        public void McColInsProc()
        {
            bColRowSelectDsp = false;

            //動作マクロに関して
            //選択バッファから-1
            if (iSelCol <= 0)
            {
                // No selection or column 0 (the comment cell) ends silently. Link columns are
                // refused with a message, so an insert always opens an output/link pair.
                return;
            }
            if (iSelCol % 2 == 0)
            {
                MessageBox.Show("このセルは指定できません。ひとつ左か右のセルを選択してください。 ", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            // The row is full when its last output cell, column 19, is in use, since the insert
            // would push it off the end.
            if (ComActData_Sub[iSelRow].ActDataEmt[19].iActImage != 0)
            {
                MessageBox.Show("これ以上挿入できません。 ", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            //挿入前ﾊﾞｯﾌｧ
            bErase = true;
            ActDataCopyMc(ref ComActData_Save, ref ComActData_Sub);
            UnDoButton.Enabled = true;

            //動作マクロ操作バッファ
            int iCol2;
            // Shifts the row right by two columns, working from the right so each source is read
            // before it is overwritten. The first pass skips index 20, which does not exist, and
            // only moves 17 to 19. Example: with iSelCol 5 the passes move 17→19, then 16→18 and
            // 15→17, down to 6→8 and 5→7, and stop at iCol2 6.
            for (iCol2 = 20; iCol2 - 3 >= iSelCol; iCol2 = iCol2 - 2)
            {
                if(iCol2 != 20)
                {
                    ComActData_Sub[iSelRow].ActDataEmt[iCol2].iCol = ComActData_Sub[iSelRow].ActDataEmt[iCol2 - 2].iCol;
                    ComActData_Sub[iSelRow].ActDataEmt[iCol2].iRow = ComActData_Sub[iSelRow].ActDataEmt[iCol2 - 2].iRow;
                    ComActData_Sub[iSelRow].ActDataEmt[iCol2].iActImage = ComActData_Sub[iSelRow].ActDataEmt[iCol2 - 2].iActImage;
                    ComActData_Sub[iSelRow].ActDataEmt[iCol2].sKind = ComActData_Sub[iSelRow].ActDataEmt[iCol2 - 2].sKind;
                    ComActData_Sub[iSelRow].ActDataEmt[iCol2].sActComd = ComActData_Sub[iSelRow].ActDataEmt[iCol2 - 2].sActComd;
                    Array.Copy(ComActData_Sub[iSelRow].ActDataEmt[iCol2 - 2].iActOpeData, ComActData_Sub[iSelRow].ActDataEmt[iCol2].iActOpeData, 15);
                    ComActData_Sub[iSelRow].ActDataEmt[iCol2].iUseMacroNmb = ComActData_Sub[iSelRow].ActDataEmt[iCol2 - 2].iUseMacroNmb;
                    ComActData_Sub[iSelRow].ActDataEmt[iCol2].iMacroLinkDev = ComActData_Sub[iSelRow].ActDataEmt[iCol2 - 2].iMacroLinkDev;
                    ComActData_Sub[iSelRow].ActDataEmt[iCol2].dtStartTime = ComActData_Sub[iSelRow].ActDataEmt[iCol2 - 2].dtStartTime;
                    ComActData_Sub[iSelRow].ActDataEmt[iCol2].tSpanPass = ComActData_Sub[iSelRow].ActDataEmt[iCol2 - 2].tSpanPass;
                    ComActData_Sub[iSelRow].ActDataEmt[iCol2].dConstA = ComActData_Sub[iSelRow].ActDataEmt[iCol2 - 2].dConstA;
                    ComActData_Sub[iSelRow].ActDataEmt[iCol2].dConstA1 = ComActData_Sub[iSelRow].ActDataEmt[iCol2 - 2].dConstA1;
                    ComActData_Sub[iSelRow].ActDataEmt[iCol2].dConstB = ComActData_Sub[iSelRow].ActDataEmt[iCol2 - 2].dConstB;
                    ComActData_Sub[iSelRow].ActDataEmt[iCol2].dConstB1 = ComActData_Sub[iSelRow].ActDataEmt[iCol2 - 2].dConstB1;
                    // Raises the stored column number by 2 so it matches the new position.
                    ComActData_Sub[iSelRow].ActDataEmt[iCol2].iCol += 2;
                }
                ComActData_Sub[iSelRow].ActDataEmt[iCol2 - 1].iCol = ComActData_Sub[iSelRow].ActDataEmt[iCol2 - 3].iCol;
                ComActData_Sub[iSelRow].ActDataEmt[iCol2 - 1].iRow = ComActData_Sub[iSelRow].ActDataEmt[iCol2 - 3].iRow;
                ComActData_Sub[iSelRow].ActDataEmt[iCol2 - 1].iActImage = ComActData_Sub[iSelRow].ActDataEmt[iCol2 - 3].iActImage;
                ComActData_Sub[iSelRow].ActDataEmt[iCol2 - 1].sKind = ComActData_Sub[iSelRow].ActDataEmt[iCol2 - 3].sKind;
                ComActData_Sub[iSelRow].ActDataEmt[iCol2 - 1].sActComd = ComActData_Sub[iSelRow].ActDataEmt[iCol2 - 3].sActComd;
                Array.Copy(ComActData_Sub[iSelRow].ActDataEmt[iCol2 - 3].iActOpeData, ComActData_Sub[iSelRow].ActDataEmt[iCol2 - 1].iActOpeData, 15);
                ComActData_Sub[iSelRow].ActDataEmt[iCol2 - 1].iUseMacroNmb = ComActData_Sub[iSelRow].ActDataEmt[iCol2 - 3].iUseMacroNmb;
                ComActData_Sub[iSelRow].ActDataEmt[iCol2 - 1].iMacroLinkDev = ComActData_Sub[iSelRow].ActDataEmt[iCol2 - 3].iMacroLinkDev;
                ComActData_Sub[iSelRow].ActDataEmt[iCol2 - 1].dtStartTime = ComActData_Sub[iSelRow].ActDataEmt[iCol2 - 3].dtStartTime;
                ComActData_Sub[iSelRow].ActDataEmt[iCol2 - 1].tSpanPass = ComActData_Sub[iSelRow].ActDataEmt[iCol2 - 3].tSpanPass;
                ComActData_Sub[iSelRow].ActDataEmt[iCol2 - 1].dConstA = ComActData_Sub[iSelRow].ActDataEmt[iCol2 - 3].dConstA;
                ComActData_Sub[iSelRow].ActDataEmt[iCol2 - 1].dConstA1 = ComActData_Sub[iSelRow].ActDataEmt[iCol2 - 3].dConstA1;
                ComActData_Sub[iSelRow].ActDataEmt[iCol2 - 1].dConstB = ComActData_Sub[iSelRow].ActDataEmt[iCol2 - 3].dConstB;
                ComActData_Sub[iSelRow].ActDataEmt[iCol2 - 1].dConstB1 = ComActData_Sub[iSelRow].ActDataEmt[iCol2 - 3].dConstB1;
                ComActData_Sub[iSelRow].ActDataEmt[iCol2 - 1].iCol += 2;
            }
            // Empties the freed output cell and the link after it of image and command; their
            // other fields keep the old values.
            ComActData_Sub[iSelRow].ActDataEmt[iSelCol].iActImage = 0;
            // Column 19 has no link cell after it, so this second clear is skipped there.
            if (iSelCol + 1 < 20) ComActData_Sub[iSelRow].ActDataEmt[iSelCol + 1].iActImage = 0;
            ComActData_Sub[iSelRow].ActDataEmt[iSelCol].sActComd = 0;
            if (iSelCol + 1 < 20) ComActData_Sub[iSelRow].ActDataEmt[iSelCol + 1].sActComd = 0;

            //動作マクロ表示バッファの取得
            Graphics g = ComActPictureBox.CreateGraphics();

            ActPaintDef.ActViewPaint(g, iComYoko, iComTate, ComActData_Sub, iEditMacroNmb2);
            ComActPictureBox.Refresh();

            DspDlayTimer.Enabled = true;
            bEditAct = true;
        }

        //選択カーソル表示遅延タイマー
        private void DspDlayTimer_Tick(object sender, EventArgs e)
        {
            // One-shot timer: stops itself, then draws the selection range once.
            DspDlayTimer.Enabled = false;
            MultiCursorPaintMc('L');
        }


        //行挿入
        public void McRowInsProc()
        {
            // Only columns 1-19 of the last row are checked, so a comment alone in row 19 does not
            // block the insert.
            bColRowSelectDsp = false;
            int iRow;
            int iCols = 20;
            //行数チェック
            iRow = 19;
            int iCol;
            for (iCol = 1; iCol < iCols; iCol++)
            {
                if (ComActData_Sub[iRow].ActDataEmt[iCol].iActImage != 0)
                {
                    MessageBox.Show("これ以上挿入できません。 ", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
            }

            //挿入前ﾊﾞｯﾌｧ
            bErase = true;
            ActDataCopyMc(ref ComActData_Save, ref ComActData_Sub);
            UnDoButton.Enabled = true;

            //行挿入
            for (iRow = 19; iRow - 1 >= iSelRow; iRow--)
            {
                // Moves rows down starting at the bottom, so row 18 goes to 19 first and no row is
                // overwritten before it is copied; row 19's old contents are dropped. Each moved
                // cell's stored row number is raised by 1.
                ComActData_Sub[iRow].ActComment = ComActData_Sub[iRow - 1].ActComment;
                for (iCol = 0; iCol < iCols; iCol++)
                {
                    ComActData_Sub[iRow].ActDataEmt[iCol].iCol = ComActData_Sub[iRow - 1].ActDataEmt[iCol].iCol;
                    ComActData_Sub[iRow].ActDataEmt[iCol].iRow = ComActData_Sub[iRow - 1].ActDataEmt[iCol].iRow;
                    ComActData_Sub[iRow].ActDataEmt[iCol].iActImage = ComActData_Sub[iRow - 1].ActDataEmt[iCol].iActImage;
                    ComActData_Sub[iRow].ActDataEmt[iCol].sKind = ComActData_Sub[iRow - 1].ActDataEmt[iCol].sKind;
                    ComActData_Sub[iRow].ActDataEmt[iCol].sActComd = ComActData_Sub[iRow - 1].ActDataEmt[iCol].sActComd;
                    Array.Copy(ComActData_Sub[iRow - 1].ActDataEmt[iCol].iActOpeData, ComActData_Sub[iRow].ActDataEmt[iCol].iActOpeData, 15);
                    ComActData_Sub[iRow].ActDataEmt[iCol].iUseMacroNmb = ComActData_Sub[iRow - 1].ActDataEmt[iCol].iUseMacroNmb;
                    ComActData_Sub[iRow].ActDataEmt[iCol].iMacroLinkDev = ComActData_Sub[iRow - 1].ActDataEmt[iCol].iMacroLinkDev;
                    ComActData_Sub[iRow].ActDataEmt[iCol].dtStartTime = ComActData_Sub[iRow - 1].ActDataEmt[iCol].dtStartTime;
                    ComActData_Sub[iRow].ActDataEmt[iCol].tSpanPass = ComActData_Sub[iRow - 1].ActDataEmt[iCol].tSpanPass;
                    ComActData_Sub[iRow].ActDataEmt[iCol].dConstA = ComActData_Sub[iRow - 1].ActDataEmt[iCol].dConstA;
                    ComActData_Sub[iRow].ActDataEmt[iCol].dConstB = ComActData_Sub[iRow - 1].ActDataEmt[iCol].dConstB;
                    ComActData_Sub[iRow].ActDataEmt[iCol].dConstA1 = ComActData_Sub[iRow - 1].ActDataEmt[iCol].dConstA1;
                    ComActData_Sub[iRow].ActDataEmt[iCol].dConstB1 = ComActData_Sub[iRow - 1].ActDataEmt[iCol].dConstB1;
                    ComActData_Sub[iRow].ActDataEmt[iCol].iRow++;
                }
            }
            //選択行を消去
            ComActData_Sub[iSelRow].ActComment.strComme = "";
            // Empties the selected row's comment text, images and commands; its other fields keep
            // the values of the row that moved down.
            for (iCol = 0; iCol < iCols; iCol++)
            {
                ComActData_Sub[iSelRow].ActDataEmt[iCol].iActImage = 0;
                ComActData_Sub[iSelRow].ActDataEmt[iCol].sActComd = 0;
            }

            //動作マクロ表示バッファの取得
            Graphics g = ComActPictureBox.CreateGraphics();

            ActPaintDef.ActViewPaint(g, iComYoko, iComTate, ComActData_Sub, iEditMacroNmb2);
            ComActPictureBox.Refresh();

            DspDlayTimer.Enabled = true;
            bEditAct = true;
        }

        //列削除
        public void McColDelProc()
        {
            bColRowSelectDsp = false;

            //動作マクロに関して
            //選択バッファから-1
            if (iSelCol <= 0)
            {
                // Uses the same column rules as McColInsProc; no fullness check is needed for a
                // delete.
                return;
            }
            if (iSelCol % 2 == 0)
            {
                MessageBox.Show("このセルは指定できません。ひとつ左か右のセルを選択してください。 ", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            //削除前ﾊﾞｯﾌｧ
            bErase = true;
            ActDataCopyMc(ref ComActData_Save, ref ComActData_Sub);
            UnDoButton.Enabled = true;

            //動作マクロ操作バッファ
            int iCol2;
            // Shifts the row left by two columns starting at the selected cell, and the last pass
            // skips the link copy because index 20 does not exist. Example: with iSelCol 5 the
            // passes move 7→5 and 8→6 up to 19→17, and the loop ends with iCol2 at 19.
            for (iCol2 = iSelCol; iCol2 < 18; iCol2 = iCol2 + 2)
            {
                    ComActData_Sub[iSelRow].ActDataEmt[iCol2].iCol = ComActData_Sub[iSelRow].ActDataEmt[iCol2 + 2].iCol;
                    ComActData_Sub[iSelRow].ActDataEmt[iCol2].iRow = ComActData_Sub[iSelRow].ActDataEmt[iCol2 + 2].iRow;
                    ComActData_Sub[iSelRow].ActDataEmt[iCol2].iActImage = ComActData_Sub[iSelRow].ActDataEmt[iCol2 + 2].iActImage;
                    ComActData_Sub[iSelRow].ActDataEmt[iCol2].sKind = ComActData_Sub[iSelRow].ActDataEmt[iCol2 + 2].sKind;
                    ComActData_Sub[iSelRow].ActDataEmt[iCol2].sActComd = ComActData_Sub[iSelRow].ActDataEmt[iCol2 + 2].sActComd;
                    Array.Copy(ComActData_Sub[iSelRow].ActDataEmt[iCol2 + 2].iActOpeData, ComActData_Sub[iSelRow].ActDataEmt[iCol2].iActOpeData, 15);
                    ComActData_Sub[iSelRow].ActDataEmt[iCol2].iUseMacroNmb = ComActData_Sub[iSelRow].ActDataEmt[iCol2 + 2].iUseMacroNmb;
                    ComActData_Sub[iSelRow].ActDataEmt[iCol2].iMacroLinkDev = ComActData_Sub[iSelRow].ActDataEmt[iCol2 + 2].iMacroLinkDev;
                    ComActData_Sub[iSelRow].ActDataEmt[iCol2].dtStartTime = ComActData_Sub[iSelRow].ActDataEmt[iCol2 + 2].dtStartTime;
                    ComActData_Sub[iSelRow].ActDataEmt[iCol2].tSpanPass = ComActData_Sub[iSelRow].ActDataEmt[iCol2 + 2].tSpanPass;
                    ComActData_Sub[iSelRow].ActDataEmt[iCol2].dConstA = ComActData_Sub[iSelRow].ActDataEmt[iCol2 + 2].dConstA;
                    ComActData_Sub[iSelRow].ActDataEmt[iCol2].dConstA1 = ComActData_Sub[iSelRow].ActDataEmt[iCol2 + 2].dConstA1;
                    ComActData_Sub[iSelRow].ActDataEmt[iCol2].dConstB = ComActData_Sub[iSelRow].ActDataEmt[iCol2 + 2].dConstB;
                    ComActData_Sub[iSelRow].ActDataEmt[iCol2].dConstB1 = ComActData_Sub[iSelRow].ActDataEmt[iCol2 + 2].dConstB1;
                    ComActData_Sub[iSelRow].ActDataEmt[iCol2].iCol -= 2;
                
                if (iCol2 + 3 != 20)
                {
                    ComActData_Sub[iSelRow].ActDataEmt[iCol2 + 1].iCol = ComActData_Sub[iSelRow].ActDataEmt[iCol2 + 3].iCol;
                    ComActData_Sub[iSelRow].ActDataEmt[iCol2 + 1].iRow = ComActData_Sub[iSelRow].ActDataEmt[iCol2 + 3].iRow;
                    ComActData_Sub[iSelRow].ActDataEmt[iCol2 + 1].iActImage = ComActData_Sub[iSelRow].ActDataEmt[iCol2 + 3].iActImage;
                    ComActData_Sub[iSelRow].ActDataEmt[iCol2 + 1].sKind = ComActData_Sub[iSelRow].ActDataEmt[iCol2 + 3].sKind;
                    ComActData_Sub[iSelRow].ActDataEmt[iCol2 + 1].sActComd = ComActData_Sub[iSelRow].ActDataEmt[iCol2 + 3].sActComd;
                    Array.Copy(ComActData_Sub[iSelRow].ActDataEmt[iCol2 + 3].iActOpeData, ComActData_Sub[iSelRow].ActDataEmt[iCol2 + 1].iActOpeData, 15);
                    ComActData_Sub[iSelRow].ActDataEmt[iCol2 + 1].iUseMacroNmb = ComActData_Sub[iSelRow].ActDataEmt[iCol2 + 3].iUseMacroNmb;
                    ComActData_Sub[iSelRow].ActDataEmt[iCol2 + 1].iMacroLinkDev = ComActData_Sub[iSelRow].ActDataEmt[iCol2 + 3].iMacroLinkDev;
                    ComActData_Sub[iSelRow].ActDataEmt[iCol2 + 1].dtStartTime = ComActData_Sub[iSelRow].ActDataEmt[iCol2 + 3].dtStartTime;
                    ComActData_Sub[iSelRow].ActDataEmt[iCol2 + 1].tSpanPass = ComActData_Sub[iSelRow].ActDataEmt[iCol2 + 3].tSpanPass;
                    ComActData_Sub[iSelRow].ActDataEmt[iCol2 + 1].dConstA = ComActData_Sub[iSelRow].ActDataEmt[iCol2 + 3].dConstA;
                    ComActData_Sub[iSelRow].ActDataEmt[iCol2 + 1].dConstA1 = ComActData_Sub[iSelRow].ActDataEmt[iCol2 + 3].dConstA1;
                    ComActData_Sub[iSelRow].ActDataEmt[iCol2 + 1].dConstB = ComActData_Sub[iSelRow].ActDataEmt[iCol2 + 3].dConstB;
                    ComActData_Sub[iSelRow].ActDataEmt[iCol2 + 1].dConstB1 = ComActData_Sub[iSelRow].ActDataEmt[iCol2 + 3].dConstB1;
                    ComActData_Sub[iSelRow].ActDataEmt[iCol2 + 1].iCol -= 2;
                }

            }
            // iCol2 leaves the loop as 19 for any odd starting column, so the last output cell and
            // link 18 are emptied. Example: iSelCol 19 skips the loop and clears only those two
            // cells.
            ComActData_Sub[iSelRow].ActDataEmt[iCol2].iActImage = 0;
            ComActData_Sub[iSelRow].ActDataEmt[iCol2 - 1].iActImage = 0;
            ComActData_Sub[iSelRow].ActDataEmt[iCol2].sActComd = 0;
            ComActData_Sub[iSelRow].ActDataEmt[iCol2 - 1].sActComd = 0;
            //動作マクロ表示バッファの取得
            Graphics g = ComActPictureBox.CreateGraphics();

            ActPaintDef.ActViewPaint(g, iComYoko, iComTate, ComActData_Sub, iEditMacroNmb2);
            ComActPictureBox.Refresh();

            DspDlayTimer.Enabled = true;
            bEditAct = true;
        }

        //行削除
        public void McRowDelProc()
        {
            // Moves rows up starting at the selected row, lowering each moved cell's stored row
            // number by 1. With row 19 selected the loop does not run, and only the last row is
            // cleared.
            bColRowSelectDsp = false;
            int iRow;
            int iCol;
            int iCols = 20;
            //削除前ﾊﾞｯﾌｧ
            bErase = true;
            ActDataCopyMc(ref ComActData_Save, ref ComActData_Sub);
            UnDoButton.Enabled = true;

            //行削除
            for (iRow = iSelRow; iRow < 19; iRow++)
            {
                ComActData_Sub[iRow].ActComment = ComActData_Sub[iRow + 1].ActComment;
                for (iCol = 0; iCol < iCols; iCol++)
                {
                    ComActData_Sub[iRow].ActDataEmt[iCol].iCol = ComActData_Sub[iRow + 1].ActDataEmt[iCol].iCol;
                    ComActData_Sub[iRow].ActDataEmt[iCol].iRow = ComActData_Sub[iRow + 1].ActDataEmt[iCol].iRow;
                    ComActData_Sub[iRow].ActDataEmt[iCol].iActImage = ComActData_Sub[iRow + 1].ActDataEmt[iCol].iActImage;
                    ComActData_Sub[iRow].ActDataEmt[iCol].sKind = ComActData_Sub[iRow + 1].ActDataEmt[iCol].sKind;
                    ComActData_Sub[iRow].ActDataEmt[iCol].sActComd = ComActData_Sub[iRow + 1].ActDataEmt[iCol].sActComd;
                    Array.Copy(ComActData_Sub[iRow + 1].ActDataEmt[iCol].iActOpeData, ComActData_Sub[iRow].ActDataEmt[iCol].iActOpeData, 15);
                    ComActData_Sub[iRow].ActDataEmt[iCol].iUseMacroNmb = ComActData_Sub[iRow + 1].ActDataEmt[iCol].iUseMacroNmb;
                    ComActData_Sub[iRow].ActDataEmt[iCol].iMacroLinkDev = ComActData_Sub[iRow + 1].ActDataEmt[iCol].iMacroLinkDev;
                    ComActData_Sub[iRow].ActDataEmt[iCol].dtStartTime = ComActData_Sub[iRow + 1].ActDataEmt[iCol].dtStartTime;
                    ComActData_Sub[iRow].ActDataEmt[iCol].tSpanPass = ComActData_Sub[iRow + 1].ActDataEmt[iCol].tSpanPass;
                    ComActData_Sub[iRow].ActDataEmt[iCol].dConstA = ComActData_Sub[iRow + 1].ActDataEmt[iCol].dConstA;
                    ComActData_Sub[iRow].ActDataEmt[iCol].dConstB = ComActData_Sub[iRow + 1].ActDataEmt[iCol].dConstB;
                    ComActData_Sub[iRow].ActDataEmt[iCol].dConstA1 = ComActData_Sub[iRow + 1].ActDataEmt[iCol].dConstA1;
                    ComActData_Sub[iRow].ActDataEmt[iCol].dConstB1 = ComActData_Sub[iRow + 1].ActDataEmt[iCol].dConstB1;
                    ComActData_Sub[iRow].ActDataEmt[iCol].iRow--;
                }
            }
            //最終行を消去
            for (iCol = 0; iCol < iCols; iCol++)
            {
                // iRow leaves the loop as 19, so the last row loses its images and commands; its
                // comment is kept.
                ComActData_Sub[iRow].ActDataEmt[iCol].iActImage = 0;
                ComActData_Sub[iRow].ActDataEmt[iCol].sActComd = 0;
            }

            //動作マクロ表示バッファの取得
            Graphics g = ComActPictureBox.CreateGraphics();

            ActPaintDef.ActViewPaint(g, iComYoko, iComTate, ComActData_Sub, iEditMacroNmb2);
            ComActPictureBox.Refresh();

            DspDlayTimer.Enabled = true;
            bEditAct = true;
        }

        //キャンセル
        private void ActCancelButton_Click(object sender, EventArgs e)
        {
            // In edit mode the stored device slots for this macro are cleared and then reloaded by
            // MacroFileReadUnit, which takes the one-based macro number. Close then still asks
            // first if bEditAct is set.
            if (ComActLtDef != null)
            {
                //ランタイム入出力バッファに読み込みなおす
                Array.Clear(CDataBase.MacroDefData[ComActLtDef.iEditMacroNmb].PlcInDev, 0, 20);
                Array.Clear(CDataBase.MacroDefData[ComActLtDef.iEditMacroNmb].PlcOutDev, 0, 20);
                ComFuncActCom.MacroFileReadUnit(ComActLtDef.iEditMacroNmb + 1);
            }
            //なにも呼ばずにClose処理を行う
            Close();
        }

        //コメント設定
        public void CommentActSet(string strComment)
        {
            // Erases the drawing of any existing comment, stores the text and its row number in
            // the row entry, then draws only that comment.
            if (ComActData_Sub[iSelRow].ActComment.strComme != "")
            {
                ActPaintDef.CommtCellErase(iSelCol, iSelRow, 'M', 0);
            }
            ComActData_Sub[iSelRow].ActComment.strComme = strComment;
            ComActData_Sub[iSelRow].ActComment.iRow = iSelRow;
            ActPaintDef.ActViewDataSet_Commt(ComActData_Sub, iSelRow, iSelCol, 'M', 0);

            ComActPictureBox.Refresh();
            DspDlayTimer.Enabled = true;
        }

        //セル詳細設定画面表示
        private void ComActPictureBox_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Works in every mode, unlike the single-click handlers, and acts on the cell chosen
            // by the last click.
            if (iSelRow == -1 || iSelCol == -1)
            {
                return;
            }
            // The detail window is 300 by 300 and placed 305 pixels up and to the left of the
            // pointer.
            int iWidth = Screen.GetBounds(this).Width;
            int iHeight = Screen.GetBounds(this).Height;
            POPUP_POS o_pop;
            o_pop.iXw = 0;
            o_pop.iYw = 0;
            o_pop.iXms = Cursor.Position.X;
            o_pop.iYms = Cursor.Position.Y;
            o_pop.iXoff = -305;
            o_pop.iYoff = -305;
            o_pop.iWw = 300;
            o_pop.iHw = 300;
            o_pop.iWs = iWidth;
            o_pop.iHs = iHeight;
            ComFuncActCom.PopUpWindPos(ref o_pop);

            //ビット形動作
            if (ComActData_Sub[iSelRow].ActDataEmt[iSelCol].sActComd == 1)
            {
                // Commands 1 and 2 open the bit-action form with the cell's operation data and
                // mode 1 or 2. Commands 3 and 4 open the delay-timer form, and any other command
                // opens nothing.
                BitActMacro = new BitActSetForm(null, null, null, null, this);
                //パレットフォームのスタート位置を指定
                BitActMacro.Location = new System.Drawing.Point(o_pop.iXw, o_pop.iYw);
                BitActMacro.Show();
                BitActMacro.CondDsp(ComActData_Sub[iSelRow].ActDataEmt[iSelCol].iActOpeData, 1);
            }
            else if (ComActData_Sub[iSelRow].ActDataEmt[iSelCol].sActComd == 2)
            {
                BitActMacro = new BitActSetForm(null, null, null, null, this);
                //パレットフォームのスタート位置を指定
                BitActMacro.Location = new System.Drawing.Point(o_pop.iXw, o_pop.iYw);
                BitActMacro.Show();
                BitActMacro.CondDsp(ComActData_Sub[iSelRow].ActDataEmt[iSelCol].iActOpeData, 2);
            }
            //時間形動作
            else if (ComActData_Sub[iSelRow].ActDataEmt[iSelCol].sActComd == 3 || ComActData_Sub[iSelRow].ActDataEmt[iSelCol].sActComd == 4)
            {
                DelayTimerMacro = new DelayTimerForm(null, null, null, this);
                //パレットフォームのスタート位置を指定
                DelayTimerMacro.Location = new System.Drawing.Point(o_pop.iXw, o_pop.iYw);
                DelayTimerMacro.Show();
                DelayTimerMacro.DelayTimerDsp(ComActData_Sub[iSelRow].ActDataEmt[iSelCol].sActComd, ComActData_Sub[iSelRow].ActDataEmt[iSelCol].iActOpeData);
            }
        }

        //ビット形動作設定の設定条件をセット
        public void SetOnOffCndMc(bool bOnOff, bool bKeep)
        {
            // Uses the same encoding as BitDevActionSet: [3] is 1 or 0 for on/off and [4] is 2 or
            // 3 for keep. The cell is erased and redrawn so the new condition shows.
            if (bOnOff)
            {
                ComActData_Sub[iSelRow].ActDataEmt[iSelCol].iActOpeData[3] = 1;
            }
            else
            {
                ComActData_Sub[iSelRow].ActDataEmt[iSelCol].iActOpeData[3] = 0;
            }
            if (bKeep)
            {
                ComActData_Sub[iSelRow].ActDataEmt[iSelCol].iActOpeData[4] = 2;
            }
            else
            {
                ComActData_Sub[iSelRow].ActDataEmt[iSelCol].iActOpeData[4] = 3;
            }
            ActPaintDef.ActCellErase(iSelCol, iSelRow, 'M', 0);
            ActPaintDef.ActViewDataSet1Cell(ComActData_Sub, iSelRow, iSelCol, 'M', 0);

            //描画の更新
            ComActPictureBox.Refresh();
            DspDlayTimer.Enabled = true;
        }

        //時間形で時間を変更
        public void TimeValChgSetMc(int iVal, int iUnit)
        {
            // Same seconds conversion as TimerDevActionSetMc. Example: 2 with unit 1 stores 120 in
            // [0] and 1 in [2].
            if (iUnit == 0)
            {
                ComActData_Sub[iSelRow].ActDataEmt[iSelCol].iActOpeData[0] = iVal;
            }
            else
            {
                ComActData_Sub[iSelRow].ActDataEmt[iSelCol].iActOpeData[0] = iVal * 60;
            }
            ComActData_Sub[iSelRow].ActDataEmt[iSelCol].iActOpeData[2] = iUnit;
            ActPaintDef.ActCellErase(iSelCol, iSelRow, 'M', 0);
            ActPaintDef.ActViewDataSet1Cell(ComActData_Sub, iSelRow, iSelCol, 'M', 0);

            //描画の更新
            ComActPictureBox.Refresh();
            DspDlayTimer.Enabled = true;
        }

        //フォーム表示
        private void ComActDefineForm_Shown(object sender, EventArgs e)
        {
            // Starts checking the shared minimised flag every 500 ms.
            SizeTimer.Enabled = true;
        }
        //フォームサイズ変更タイマー
        private void SizeTimer_Tick(object sender, EventArgs e)
        {
            //フォーム最小化情報
            if (CComFunc.bMainMini == true)
            {
                // On each tick the form follows the shared CComFunc.bMainMini flag: it is
                // minimised while the flag is set and restored to normal once the flag is cleared.
                if (WindowState != FormWindowState.Minimized)
                {
                    WindowState = FormWindowState.Minimized;
                }
            }
            else
            {
                if (WindowState == FormWindowState.Minimized)
                {
                    WindowState = FormWindowState.Normal;
                }
            }
        }
        //フォームサイズ変更スタート
        private void ComActDefineForm_SizeChanged(object sender, EventArgs e)
        {
            //最小化以外のときは最小化情報を解除
            if (WindowState != FormWindowState.Minimized)
            {
                // Restoring or resizing this form clears the shared flag, so the next tick does
                // not minimise it again.
                CComFunc.bMainMini = false;
            }
        }
    }
}
