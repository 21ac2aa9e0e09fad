using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace PltSim
{
    // 環境設定画面
    public partial class EnviSetForm : Form
    {
        /// <summary>
        /// Collaborators handed in by the constructor. ComFuncEnv is the instance whose
        /// EnvSetFileWrite2 EnvSetSave calls to write the settings file.
        /// </summary>
        MainForm MainEnv;
        CComFunc ComFuncEnv;
        CMainSeq MainSeqEnv;

        /// <summary>
        /// The constructor moves both detail panels to this one point: ComiGroupBox2 (serial) and
        /// ComiGroupBox3 (Ethernet). The two panels overlap, so only their Visible flags decide
        /// which one shows.
        /// </summary>
        const int SIO_DETAIL_X = 222;           // 詳細位置ｘ
        const int SIO_DETAIL_Y = 21;            // 詳細位置y
        /// <summary>
        /// Port placed in iOmronLanPalam[0] whenever that slot is 0. This happens when ComiValDsp
        /// draws the Ethernet panel for maker 1, and again when EnvSetSave stores a blank,
        /// unparsable or zero port. For example, an empty port box is saved as 9600.
        /// </summary>
        const int OM_DEF_POART_NMB = 9600;      // ｵﾑﾛﾝ ﾎﾟｰﾄ番号ﾃﾞﾌｫﾙﾄ値

        /// <summary>
        /// Maker chosen on this form: 1 for OMRON_Rbutton, 2 for MITSUBISHI_Rbutton, 3 for
        /// KEYENCE_Rbutton. Radio clicks change only this field; EnvSet.iPlcMaker is overwritten
        /// from it in EnvSetSave.
        /// </summary>
        int iPlcMakerTmp;       // ﾒｰｶｰ一時保存
        /// <summary>
        /// Model index copied from EnvSet.iTypeNmb by EnviSetDspInt; EnvSetSave compares it with
        /// EnvSet.iTypeNmb. The model actually saved comes from Kisyu_ComboBox.SelectedIndex, not
        /// from this field.
        /// </summary>
        int iPlcType;           // 機種
        /// <summary>
        /// Link type: 0 for Ethernet, 1 for serial, and ComiValDsp treats any non-zero value as
        /// serial. The radio handlers and the model handler keep it equal to EnvSet.iComiType, and
        /// EnvSetSave stores it.
        /// </summary>
        int iComiType;          // 通信種類
        /// <summary>
        /// Set only by the Click handlers of this form and cleared by CanselProc; while true,
        /// cancelling asks for confirmation first. Changes made from code leave it false, and so do
        /// keyboard changes made without a click.
        /// </summary>
        bool bEdit;             // 編集フラグ

        /// <summary>
        /// InitializeComponent must run before any control is touched, because the designer code
        /// creates every control used below. EnviSetDspInt later overwrites most of the defaults
        /// set in this constructor.
        /// </summary>
        public EnviSetForm(MainForm mainform, CComFunc comfunc, CMainSeq mainseq)
        {
            MainEnv = mainform;
            ComFuncEnv = comfunc;
            MainSeqEnv = mainseq;

            InitializeComponent();

            // ｺﾝﾎﾞﾎﾞｯｸｽ ﾎﾟｰﾄ追加
            ComPortComboBox.Items.Clear();
            // Exactly nine port names are added, so CComFunc.strPoartName needs at least nine
            // entries. ComiValDsp later uses the saved EnvSet.iComPort as an index into this list,
            // so that value has to be 0 to 8.
            for (int i = 0; i < 9; i++)
            {
                ComPortComboBox.Items.Add(CComFunc.strPoartName[i]);
            }
            // 編集不可にする
            Kisyu_ComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            Kisyu_ComboBox.SelectionLength = 0;
            ComPortComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            ComPortComboBox.SelectionLength = 0;
            BpsComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            BpsComboBox.SelectionLength = 0;
            
            // The designer lists five rates, and index 0 is "9600", so valid saved iBps values are
            // 0 to 4. EnvSetSave stores the index, not the rate itself.
            ComPortComboBox.SelectedIndex = 0;
            BpsComboBox.SelectedIndex = 0;

            // Setting Checked from code raises no Click, so these defaults do not set bEdit.
            // Ethernet is the starting link, and ComiGroupBox3, visible by default, is the panel
            // left showing.
            LanRadioButton.Checked = true;
            RsRadioButton.Checked = false;
            ComiGroupBox2.Visible = false;

            //詳細位置を決める
            ComiGroupBox2.Location = new System.Drawing.Point(SIO_DETAIL_X, SIO_DETAIL_Y);
            ComiGroupBox3.Location = new System.Drawing.Point(SIO_DETAIL_X, SIO_DETAIL_Y);
            // 編集フラグ
            bEdit = false;
            // The window title is replaced only when CDataBase.iRunModeFlg is 0; otherwise it
            // keeps the designer text "EnviSetForm".
            if(CDataBase.iRunModeFlg == 0)
            { 
                Text = "環境設定";
            }
        }

        // フォーム初期化処理
        private void EnviSetForm_Load(object sender, EventArgs e)
        {
            // エリア設定 初期化
            AreaGridInit();

            // When JudIoDefEmpty returns false, the maker radio buttons and the model list are
            // disabled, so only the link, address and start-option controls stay editable. When it
            // returns true all four are enabled; enabling KEYENCE_Rbutton does not show it,
            // because the designer keeps it hidden.
            if (CComFunc.JudIoDefEmpty() == false)
            {
                OMRON_Rbutton.Enabled = false;
                MITSUBISHI_Rbutton.Enabled = false;
                KEYENCE_Rbutton.Enabled = false;
                Kisyu_ComboBox.Enabled = false;
            }
            else
            {
                OMRON_Rbutton.Enabled = true;
                MITSUBISHI_Rbutton.Enabled = true;
                KEYENCE_Rbutton.Enabled = true;
                Kisyu_ComboBox.Enabled = true;
            }
        }

        // エリア設定初期化
        private void AreaGridInit()
        {
            // 列追加(入力)
            DataGridViewTextBoxColumn InColumn0 = new DataGridViewTextBoxColumn();
            // The columns are built from scratch with Columns.Add, so this must run once per form
            // instance. Load is its caller here, and a second call would append another 61 columns
            // and 6 rows.
            InColumn0.HeaderText = "種類";
            InAreaGridViewEx.Columns.Add(InColumn0);

            // Each of the 30 address slots gets a start column and an end column, so slot i sits
            // at columns 2i+1 and 2i+2 after the kind column 0. Slot 0 takes columns 1–2 and slot
            // 29 takes columns 59–60, 61 columns in all. EnviSetDspInt writes its cells by this
            // arithmetic.
            for (int iCol = 0; iCol < 30; iCol++)
            {
                DataGridViewTextBoxColumn InTopColumn = new DataGridViewTextBoxColumn();
                InTopColumn.HeaderText = "先頭番地" + iCol.ToString();
                InAreaGridViewEx.Columns.Add(InTopColumn);

                DataGridViewTextBoxColumn InEndColumn = new DataGridViewTextBoxColumn();
                InEndColumn.HeaderText = "終了番地" + iCol.ToString();
                InAreaGridViewEx.Columns.Add(InEndColumn);
            }

            InAreaGridViewEx.RowHeadersVisible = false;         // 最左端の項目表示を停止

            // 列サイズを設定する
            InAreaGridViewEx.Columns[0].Width = 50;
            // The kind column is 50 px and the other 60 columns are 71 px each, 4310 px in total.
            // That is far wider than the 763 px control, so later slots are reached only through
            // the designer's horizontal scroll bar.
            InAreaGridViewEx.Columns[1].Width = 71;
            InAreaGridViewEx.Columns[2].Width = 71;
            InAreaGridViewEx.Columns[3].Width = 71;
            InAreaGridViewEx.Columns[4].Width = 71;
            InAreaGridViewEx.Columns[5].Width = 71;
            InAreaGridViewEx.Columns[6].Width = 71;
            InAreaGridViewEx.Columns[7].Width = 71;
            InAreaGridViewEx.Columns[8].Width = 71;
            InAreaGridViewEx.Columns[9].Width = 71;
            InAreaGridViewEx.Columns[10].Width = 71;
            InAreaGridViewEx.Columns[11].Width = 71;
            InAreaGridViewEx.Columns[12].Width = 71;
            InAreaGridViewEx.Columns[13].Width = 71;
            InAreaGridViewEx.Columns[14].Width = 71;
            InAreaGridViewEx.Columns[15].Width = 71;
            InAreaGridViewEx.Columns[16].Width = 71;
            InAreaGridViewEx.Columns[17].Width = 71;
            InAreaGridViewEx.Columns[18].Width = 71;
            InAreaGridViewEx.Columns[19].Width = 71;
            InAreaGridViewEx.Columns[20].Width = 71;
            InAreaGridViewEx.Columns[21].Width = 71;
            InAreaGridViewEx.Columns[22].Width = 71;
            InAreaGridViewEx.Columns[23].Width = 71;
            InAreaGridViewEx.Columns[24].Width = 71;
            InAreaGridViewEx.Columns[25].Width = 71;
            InAreaGridViewEx.Columns[26].Width = 71;
            InAreaGridViewEx.Columns[27].Width = 71;
            InAreaGridViewEx.Columns[28].Width = 71;
            InAreaGridViewEx.Columns[29].Width = 71;
            InAreaGridViewEx.Columns[30].Width = 71;
            InAreaGridViewEx.Columns[31].Width = 71;
            InAreaGridViewEx.Columns[32].Width = 71;
            InAreaGridViewEx.Columns[33].Width = 71;
            InAreaGridViewEx.Columns[34].Width = 71;
            InAreaGridViewEx.Columns[35].Width = 71;
            InAreaGridViewEx.Columns[36].Width = 71;
            InAreaGridViewEx.Columns[37].Width = 71;
            InAreaGridViewEx.Columns[38].Width = 71;
            InAreaGridViewEx.Columns[39].Width = 71;
            InAreaGridViewEx.Columns[40].Width = 71;
            InAreaGridViewEx.Columns[41].Width = 71;
            InAreaGridViewEx.Columns[42].Width = 71;
            InAreaGridViewEx.Columns[43].Width = 71;
            InAreaGridViewEx.Columns[44].Width = 71;
            InAreaGridViewEx.Columns[45].Width = 71;
            InAreaGridViewEx.Columns[46].Width = 71;
            InAreaGridViewEx.Columns[47].Width = 71;
            InAreaGridViewEx.Columns[48].Width = 71;
            InAreaGridViewEx.Columns[49].Width = 71;
            InAreaGridViewEx.Columns[50].Width = 71;
            InAreaGridViewEx.Columns[51].Width = 71;
            InAreaGridViewEx.Columns[52].Width = 71;
            InAreaGridViewEx.Columns[53].Width = 71;
            InAreaGridViewEx.Columns[54].Width = 71;
            InAreaGridViewEx.Columns[55].Width = 71;
            InAreaGridViewEx.Columns[56].Width = 71;
            InAreaGridViewEx.Columns[57].Width = 71;
            InAreaGridViewEx.Columns[58].Width = 71;
            InAreaGridViewEx.Columns[59].Width = 71;
            InAreaGridViewEx.Columns[60].Width = 71;
            InAreaGridViewEx.Width = 763;

            InAreaGridViewEx.AllowUserToAddRows = false;        // 行の追加を不可にする
            InAreaGridViewEx.AllowUserToResizeColumns = false;  // 列の最大幅を変更させない
            InAreaGridViewEx.AllowUserToResizeRows = false;     // 行の最大幅を変更させない
            InAreaGridViewEx.MultiSelect = false;               // 複数行 選択不可

            // 並べ替え不可にする
            foreach (DataGridViewColumn InSortColumn in InAreaGridViewEx.Columns)
            {
                InSortColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            // Grid-wide ReadOnly makes the address tables display-only. Values reach them only
            // from EnvSet in EnviSetDspInt, and EnvSetSave never reads the grids back.
            InAreaGridViewEx.ReadOnly = true;                   // 編集不可にする
            InAreaGridViewEx.Columns[0].ReadOnly = true;
            // Clearing CurrentCell leaves no cell highlighted at start; DspInitTimer_Tick clears
            // it again after each tab switch.
            InAreaGridViewEx.CurrentCell = null;
            InAreaGridViewEx.Columns[0].Frozen = true;          // 種類列を固定する
            InAreaGridViewEx.Columns[0].DefaultCellStyle.BackColor = SystemColors.Control;

            // 1組おきに背景色を付ける
            for (int iCol = 3; iCol < 61; iCol += 4)
            {
                // iCol runs 3, 7, 11 … 59 and tints columns 3–4, 7–8 … 59–60, which are slots 1,
                // 3, 5 … 29; the even slots keep the default white. The last pass reaches column
                // 60, the final column, and the next value, 63, ends the loop.
                InAreaGridViewEx.Columns[iCol].DefaultCellStyle.BackColor = Color.LemonChiffon;
                InAreaGridViewEx.Columns[iCol + 1].DefaultCellStyle.BackColor = Color.LemonChiffon;
            }

            // 行追加
            for (int iRow = 0; iRow < 6; iRow++)
            {
                // Six rows are made up front because OMRON_AreaSet and MITSUBISHI_AreaSet write
                // the kind column of rows 0–5 by index. Each Rows.Add passes 41 empty strings,
                // which fill columns 0–40; columns 41–60 start out null until EnviSetDspInt writes
                // them.
                InAreaGridViewEx.Rows.Add(Enumerable.Repeat((object)"", 41).ToArray());
            }

            // 列追加(出力)
            DataGridViewTextBoxColumn OutColumn0 = new DataGridViewTextBoxColumn();
            // The output grid copies the input grid's layout exactly, so EnviSetDspInt and the
            // maker setups use the same column arithmetic and row indices on both grids.
            OutColumn0.HeaderText = "種類";
            OutAreaGridViewEx.Columns.Add(OutColumn0);

            for (int iCol = 0; iCol < 30; iCol++)
            {
                DataGridViewTextBoxColumn OutTopColumn = new DataGridViewTextBoxColumn();
                OutTopColumn.HeaderText = "先頭番地" + iCol.ToString();
                OutAreaGridViewEx.Columns.Add(OutTopColumn);

                DataGridViewTextBoxColumn OutEndColumn = new DataGridViewTextBoxColumn();
                OutEndColumn.HeaderText = "終了番地" + iCol.ToString();
                OutAreaGridViewEx.Columns.Add(OutEndColumn);
            }

            OutAreaGridViewEx.RowHeadersVisible = false;            // 最左端の項目表示を停止

            // 列サイズを設定する 入力側と同じ
            OutAreaGridViewEx.Columns[0].Width = 50;
            OutAreaGridViewEx.Columns[1].Width = 71;
            OutAreaGridViewEx.Columns[2].Width = 71;
            OutAreaGridViewEx.Columns[3].Width = 71;
            OutAreaGridViewEx.Columns[4].Width = 71;
            OutAreaGridViewEx.Columns[5].Width = 71;
            OutAreaGridViewEx.Columns[6].Width = 71;
            OutAreaGridViewEx.Columns[7].Width = 71;
            OutAreaGridViewEx.Columns[8].Width = 71;
            OutAreaGridViewEx.Columns[9].Width = 71;
            OutAreaGridViewEx.Columns[10].Width = 71;
            OutAreaGridViewEx.Columns[11].Width = 71;
            OutAreaGridViewEx.Columns[12].Width = 71;
            OutAreaGridViewEx.Columns[13].Width = 71;
            OutAreaGridViewEx.Columns[14].Width = 71;
            OutAreaGridViewEx.Columns[15].Width = 71;
            OutAreaGridViewEx.Columns[16].Width = 71;
            OutAreaGridViewEx.Columns[17].Width = 71;
            OutAreaGridViewEx.Columns[18].Width = 71;
            OutAreaGridViewEx.Columns[19].Width = 71;
            OutAreaGridViewEx.Columns[20].Width = 71;
            OutAreaGridViewEx.Columns[21].Width = 71;
            OutAreaGridViewEx.Columns[22].Width = 71;
            OutAreaGridViewEx.Columns[23].Width = 71;
            OutAreaGridViewEx.Columns[24].Width = 71;
            OutAreaGridViewEx.Columns[25].Width = 71;
            OutAreaGridViewEx.Columns[26].Width = 71;
            OutAreaGridViewEx.Columns[27].Width = 71;
            OutAreaGridViewEx.Columns[28].Width = 71;
            OutAreaGridViewEx.Columns[29].Width = 71;
            OutAreaGridViewEx.Columns[30].Width = 71;
            OutAreaGridViewEx.Columns[31].Width = 71;
            OutAreaGridViewEx.Columns[32].Width = 71;
            OutAreaGridViewEx.Columns[33].Width = 71;
            OutAreaGridViewEx.Columns[34].Width = 71;
            OutAreaGridViewEx.Columns[35].Width = 71;
            OutAreaGridViewEx.Columns[36].Width = 71;
            OutAreaGridViewEx.Columns[37].Width = 71;
            OutAreaGridViewEx.Columns[38].Width = 71;
            OutAreaGridViewEx.Columns[39].Width = 71;
            OutAreaGridViewEx.Columns[40].Width = 71;
            OutAreaGridViewEx.Columns[41].Width = 71;
            OutAreaGridViewEx.Columns[42].Width = 71;
            OutAreaGridViewEx.Columns[43].Width = 71;
            OutAreaGridViewEx.Columns[44].Width = 71;
            OutAreaGridViewEx.Columns[45].Width = 71;
            OutAreaGridViewEx.Columns[46].Width = 71;
            OutAreaGridViewEx.Columns[47].Width = 71;
            OutAreaGridViewEx.Columns[48].Width = 71;
            OutAreaGridViewEx.Columns[49].Width = 71;
            OutAreaGridViewEx.Columns[50].Width = 71;
            OutAreaGridViewEx.Columns[51].Width = 71;
            OutAreaGridViewEx.Columns[52].Width = 71;
            OutAreaGridViewEx.Columns[53].Width = 71;
            OutAreaGridViewEx.Columns[54].Width = 71;
            OutAreaGridViewEx.Columns[55].Width = 71;
            OutAreaGridViewEx.Columns[56].Width = 71;
            OutAreaGridViewEx.Columns[57].Width = 71;
            OutAreaGridViewEx.Columns[58].Width = 71;
            OutAreaGridViewEx.Columns[59].Width = 71;
            OutAreaGridViewEx.Columns[60].Width = 71;
            OutAreaGridViewEx.Width = 763;

            OutAreaGridViewEx.AllowUserToAddRows = false;           // 行の追加を不可にする
            OutAreaGridViewEx.AllowUserToResizeColumns = false;     // 列の最大幅を変更させない
            OutAreaGridViewEx.AllowUserToResizeRows = false;        // 行の最大幅を変更させない
            OutAreaGridViewEx.MultiSelect = false;                  // 複数行 選択不可

            // 並べ替え不可にする
            foreach (DataGridViewColumn OutSortColumn in OutAreaGridViewEx.Columns)
            {
                OutSortColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            OutAreaGridViewEx.ReadOnly = true;                      // 編集不可にする
            OutAreaGridViewEx.Columns[0].ReadOnly = true;
            OutAreaGridViewEx.CurrentCell = null;
            OutAreaGridViewEx.Columns[0].Frozen = true;             // 種類列を固定する
            OutAreaGridViewEx.Columns[0].DefaultCellStyle.BackColor = SystemColors.Control;

            // 1組おきに背景色を付ける
            for (int iCol = 3; iCol < 61; iCol += 4)
            {
                OutAreaGridViewEx.Columns[iCol].DefaultCellStyle.BackColor = Color.LemonChiffon;
                OutAreaGridViewEx.Columns[iCol + 1].DefaultCellStyle.BackColor = Color.LemonChiffon;
            }

            // 行追加
            for (int iRow = 0; iRow < 6; iRow++)
            {
                // The output grid also gets six rows of 41 empty strings, which matches the
                // highest row index (5) that the maker setups and EnviSetDspInt address.
                OutAreaGridViewEx.Rows.Add(Enumerable.Repeat((object)"", 41).ToArray());
            }
        }

        // テストデータ作成
        void GridTest()
        {
            // Rows.Add appends, so on grids already built by AreaGridInit these six rows become
            // rows 6–11. Each row supplies 11 values: the kind column and the first five start/end
            // pairs.
            InAreaGridViewEx.Rows.Add(new object[] { "X", "0", "100", "200", "300", "400", "500", "600", "700", "800", "900" });
            InAreaGridViewEx.Rows.Add(new object[] { "Y", "1000", "1100", "1200", "1300", "1400", "1500", "1600", "1700", "1800", "1900" });
            InAreaGridViewEx.Rows.Add(new object[] { "M", "", "", "", "", "", "", "", "", "", "" });
            InAreaGridViewEx.Rows.Add(new object[] { "B", "", "", "", "", "", "", "", "", "", "" });
            InAreaGridViewEx.Rows.Add(new object[] { "D", "", "", "", "", "", "", "", "", "", "" });
            InAreaGridViewEx.Rows.Add(new object[] { "W", "", "", "", "", "", "", "", "", "", "" });
        }

        //環境設定画面データ初期値設定    メーカー別の表示設定
        public void EnviSetDspInt()
        {
            // メーカー設定選択 
            OMRON_Rbutton.Checked = false;
            // Must run after Load, because the cell writes below need the columns and rows that
            // AreaGridInit adds. All three makers are unchecked first, so that afterwards at most
            // the one matching EnvSet.iPlcMaker is checked. ComiValDsp, ComiSetDsp and the model
            // handler all branch on which one is Checked. A maker code other than 1, 2 or 3 leaves
            // none checked.
            MITSUBISHI_Rbutton.Checked = false;
            KEYENCE_Rbutton.Checked = false;

            // The baseline values are captured before the maker's area setup runs. That setup
            // refills the model list and sets index 0, which raises TextChanged, and that handler
            // overwrites EnvSet.iComiType (and iComiType, with the link type of the model shown).
            iPlcMakerTmp = CComFunc.EnvSet.iPlcMaker;       // ﾒｰｶｰ一時保存
            iPlcType = CComFunc.EnvSet.iTypeNmb;         // 環境ﾌｧｲﾙ記録
            iComiType = CComFunc.EnvSet.iComiType;           // 通信種類

             int iGridCnt;      // 行数
             int iGridLoop;     // 行番号
             int iLoop;         // ﾃﾞﾊﾞｲｽ番号
             int iSetCnt = 1;        // ﾃﾞﾊﾞｲｽﾃﾞｰﾀ設定列ｶｳﾝﾀ

            // OMRON の設定 行数確定 3
            if (CComFunc.EnvSet.iPlcMaker == 1)
            {
                OMRON_Rbutton.Checked = true;
                OMRON_AreaSet();

                // Maker 1 fills only rows 0–2 of each grid. Rows 3–5 keep whatever text they
                // already held, and OMRON_AreaSet draws them in white.
                iGridCnt = 3;

                for (iGridLoop = 0; iGridLoop < iGridCnt; iGridLoop++)
                {
                    iLoop = 0;
                    iSetCnt = 1;        // ﾃﾞﾊﾞｲｽﾃﾞｰﾀ設定列ｶｳﾝﾀ初期値
                    while (iLoop < 30)
                    {
                        // Slot iLoop goes to columns iSetCnt and iSetCnt+1, that is 2·iLoop+1 and
                        // 2·iLoop+2. Values show in decimal here, so iInDevTop[0, 0] = 100 appears
                        // as "100" in column 1.
                        InAreaGridViewEx[iSetCnt, iGridLoop].Value
                            = CComFunc.EnvSet.iInDevTop[iGridLoop, iLoop].ToString();
                        InAreaGridViewEx[iSetCnt + 1, iGridLoop].Value
                            = CComFunc.EnvSet.iInDevEnd[iGridLoop, iLoop].ToString();
                        iLoop++;            // ﾃﾞﾊﾞｲｽ番号
                        iSetCnt = iSetCnt + 2;        // 表ｸﾞﾘｯﾄﾞの対応ﾃﾞﾊﾞｲｽ列
                    }
                    // ﾃﾞﾊﾞｲｽﾃﾞｰﾀ設定
                    iLoop = 0;
                    iSetCnt = 1;        // ﾃﾞﾊﾞｲｽﾃﾞｰﾀ設定列ｶｳﾝﾀ初期値
                    // The input loop left iLoop at 30 and iSetCnt at 61, so both are reset here.
                    // Without the reset the output loop would not run, since iLoop would already
                    // be 30.
                    while (iLoop < 30)
                    {
                        // 出力の設定値
                        OutAreaGridViewEx[iSetCnt, iGridLoop].Value
                            = CComFunc.EnvSet.iOutDevTop[iGridLoop, iLoop].ToString();
                        OutAreaGridViewEx[iSetCnt + 1, iGridLoop].Value
                            = CComFunc.EnvSet.iOutDevEnd[iGridLoop, iLoop].ToString();
                        iLoop++;            // ﾃﾞﾊﾞｲｽ番号
                        iSetCnt = iSetCnt + 2;        // 表ｸﾞﾘｯﾄﾞの対応ﾃﾞﾊﾞｲｽ列
                    }
                }
            }
            // 三菱の設定 行数確定 6
            else if (CComFunc.EnvSet.iPlcMaker == 2)
            {
                MITSUBISHI_Rbutton.Checked = true;
                // Maker 2 fills all six rows. The text format depends on the row and is chosen by
                // strEvenNmb below and by the row branches in the two loops.
                int iGridCnt0 = 6;
                string strEvenNmb;          // 偶数時付加文字

                MITSUBISHI_AreaSet();

                for (iGridLoop = 0; iGridLoop < iGridCnt0; iGridLoop++)
                {
                    // strEvenNmb is the suffix appended to non-zero end addresses: "0" for row 2,
                    // "F" for rows 0, 1 and 4, and empty for rows 3 and 5. Rows 3 and 5 never use
                    // it, because their branches format the end value without a suffix.
                    if(iGridLoop == 2)              // 2 ：DM(ファイル レジスター)
                    {
                        strEvenNmb = "0";            // 偶数時付加文字
                    }
                    else
                    {
                      if(iGridLoop < 2)             // 入力
                      {
                            // 入力設定
                            strEvenNmb = "F";       // 偶数時付加文字
                      }
                        else if(iGridLoop == 4)     // 入力エクスパンド
                      {
                            strEvenNmb = "F";       // 偶数時付加文字
                        }
                        else
                      {
                              strEvenNmb = "";       // 偶数時付加文字
                        }

                    }

                    iLoop = 0;
                    iSetCnt = 1;        // ﾃﾞﾊﾞｲｽﾃﾞｰﾀ設定列ｶｳﾝﾀ初期値
                    while (iLoop < 30)
                    {
                        if (iGridLoop == 2)             // 2 ：DM(ファイル レジスター)
                        {
                            // Row 2 shows decimal with one extra digit on both ends: top 12 and
                            // end 34 appear as "120" and "340", and a stored 0 appears as "00".
                            InAreaGridViewEx[iSetCnt, iGridLoop].Value
                                = CComFunc.EnvSet.iInDevTop[iGridLoop, iLoop].ToString() + "0";
                            InAreaGridViewEx[iSetCnt + 1, iGridLoop].Value
                                = CComFunc.EnvSet.iInDevEnd[iGridLoop, iLoop].ToString() + strEvenNmb;
                        }
                        else if (iGridLoop == 3)     //  3 ：W 
                        {
                            // Row 3 shows both values as plain decimal, with no suffix.
                            InAreaGridViewEx[iSetCnt, iGridLoop].Value
                                = CComFunc.EnvSet.iInDevTop[iGridLoop, iLoop].ToString();
                            InAreaGridViewEx[iSetCnt + 1, iGridLoop].Value
                                = CComFunc.EnvSet.iInDevEnd[iGridLoop, iLoop].ToString();
                        }
                        else if (iGridLoop == 5)       // 5 ：R（ファイルレジスター）
                        {
                            // Row 5 shows plain hexadecimal without a suffix: 255 appears as "FF".
                            InAreaGridViewEx[iSetCnt, iGridLoop].Value
                                = CComFunc.EnvSet.iInDevTop[iGridLoop, iLoop].ToString("X");
                            InAreaGridViewEx[iSetCnt + 1, iGridLoop].Value
                                = CComFunc.EnvSet.iInDevEnd[iGridLoop, iLoop].ToString("X");
                        }
                        // 偶数になるように補正しての表示
                        else                        // 0.1.4
                        {
                            // 終了番地をHex表示にして出力
                            if (CComFunc.EnvSet.iInDevTop[iGridLoop, iLoop] != 0)
                            {
                                // Rows 0, 1 and 4 show hexadecimal with one extra digit. A
                                // non-zero top gets "0" and a non-zero end gets strEvenNmb ("F"),
                                // so top 2 and end 3 appear as "20" and "3F", and top 0x1A appears
                                // as "1A0". A stored 0 stays "0" on either side.
                                InAreaGridViewEx[iSetCnt, iGridLoop].Value
                                = CComFunc.EnvSet.iInDevTop[iGridLoop, iLoop].ToString("X") + "0";
                            }
                            else
                            {
                                InAreaGridViewEx[iSetCnt, iGridLoop].Value
                                = CComFunc.EnvSet.iInDevTop[iGridLoop, iLoop].ToString("X");
                            }

                            if (CComFunc.EnvSet.iInDevEnd[iGridLoop, iLoop] != 0)
                            {
                                InAreaGridViewEx[iSetCnt + 1, iGridLoop].Value
                                    = CComFunc.EnvSet.iInDevEnd[iGridLoop, iLoop].ToString("X") + strEvenNmb;
                            }
                            else
                            {
                                InAreaGridViewEx[iSetCnt + 1, iGridLoop].Value
                                    = CComFunc.EnvSet.iInDevEnd[iGridLoop, iLoop].ToString("X");
                            }
                        }

                        iLoop++;            // ﾃﾞﾊﾞｲｽ番号
                        iSetCnt = iSetCnt + 2;        // 表ｸﾞﾘｯﾄﾞの対応ﾃﾞﾊﾞｲｽ列
                    }
                    // ﾃﾞﾊﾞｲｽﾃﾞｰﾀ設定
                    iLoop = 0;
                    iSetCnt = 1;        // ﾃﾞﾊﾞｲｽﾃﾞｰﾀ設定列ｶｳﾝﾀ初期値
                    // The output loop applies the same row formatting to iOutDevTop and
                    // iOutDevEnd, using the strEvenNmb already chosen for this row.
                    while (iLoop < 30)
                    {
                        // 出力の設定値
                        if (iGridLoop == 2)             // 2 ：DM(ファイル レジスター)
                        {
                            OutAreaGridViewEx[iSetCnt, iGridLoop].Value
                                = CComFunc.EnvSet.iOutDevTop[iGridLoop, iLoop].ToString() + "0";
                            OutAreaGridViewEx[iSetCnt + 1, iGridLoop].Value
                                = CComFunc.EnvSet.iOutDevEnd[iGridLoop, iLoop].ToString() + strEvenNmb;

                        }
                        else if (iGridLoop == 3)        //  3 ：W
                        {
                            OutAreaGridViewEx[iSetCnt, iGridLoop].Value
                                = CComFunc.EnvSet.iOutDevTop[iGridLoop, iLoop].ToString();
                            OutAreaGridViewEx[iSetCnt + 1, iGridLoop].Value
                                = CComFunc.EnvSet.iOutDevEnd[iGridLoop, iLoop].ToString();
                        }
                        else if (iGridLoop == 5)        // 5 ：R（ファイルレジスター）
                        {
                            OutAreaGridViewEx[iSetCnt, iGridLoop].Value
                                = CComFunc.EnvSet.iOutDevTop[iGridLoop, iLoop].ToString("X");
                            OutAreaGridViewEx[iSetCnt + 1, iGridLoop].Value
                                = CComFunc.EnvSet.iOutDevEnd[iGridLoop, iLoop].ToString("X");
                        }
                        // 偶数になるように補正しての表示
                        else                        // 0.1.4
                        {
                            // 終了番地をHex表示にして出力
                            if (CComFunc.EnvSet.iOutDevTop[iGridLoop, iLoop] != 0)
                            {
                                OutAreaGridViewEx[iSetCnt, iGridLoop].Value
                                = CComFunc.EnvSet.iOutDevTop[iGridLoop, iLoop].ToString("X") + "0";
                            }
                            else
                            {
                                OutAreaGridViewEx[iSetCnt,iGridLoop].Value
                                = CComFunc.EnvSet.iOutDevTop[iGridLoop, iLoop].ToString("X");
                            }

                            if (CComFunc.EnvSet.iOutDevEnd[iGridLoop, iLoop] != 0)
                            {
                                OutAreaGridViewEx[iSetCnt + 1, iGridLoop].Value
                                    = CComFunc.EnvSet.iOutDevEnd[iGridLoop, iLoop].ToString("X") + strEvenNmb;
                            }
                            else
                            {
                                OutAreaGridViewEx[iSetCnt + 1, iGridLoop].Value
                                    = CComFunc.EnvSet.iOutDevEnd[iGridLoop, iLoop].ToString("X");
                            }
                        }

                        iLoop++;            // ﾃﾞﾊﾞｲｽ番号
                        iSetCnt = iSetCnt + 2;        // 表ｸﾞﾘｯﾄﾞの対応ﾃﾞﾊﾞｲｽ列
                    }
                }

                // 入力/  fileの見えなくする
                InAreaGridViewEx.Rows[1].DefaultCellStyle.ForeColor = Color.LightGray;
                OutAreaGridViewEx.Rows[0].DefaultCellStyle.ForeColor = Color.LightGray;

                // 多重指定の場合は、入力・出力ともに、選択肢なし（X,M,Dまで）
                if (CComFunc.EnvSet.iTypeNmb == 2)
                {
                    // Model 2 greys rows 4 and 5 in both grids. The model handler, raised when the
                    // model is selected below, applies its own rule from the list index (grey for
                    // any index other than 0 and 1), so for model 2 both give grey.
                    InAreaGridViewEx.Rows[4].DefaultCellStyle.ForeColor = Color.LightGray;
                    InAreaGridViewEx.Rows[5].DefaultCellStyle.ForeColor = Color.LightGray;
                    OutAreaGridViewEx.Rows[4].DefaultCellStyle.ForeColor = Color.LightGray;
                    OutAreaGridViewEx.Rows[5].DefaultCellStyle.ForeColor = Color.LightGray;
                }
            }
            // キーエンスの設定 行数確定 不明
            else if (CComFunc.EnvSet.iPlcMaker == 3)
            {
                // Maker 3 leaves both grids and the model list as they were, because
                // KEYENCE_AreaSet returns at once.
                KEYENCE_Rbutton.Checked = true;
                KEYENCE_AreaSet();
                iGridCnt = 3;
            }

            // 機種
            Kisyu_ComboBox.SelectedIndex = CComFunc.EnvSet.iTypeNmb;

            // 通信設定を表示する
            ComiValDsp();

            // 通信の設定を表示する
            ComiSetDsp();
            // Any non-zero iSimStMode checks the box, while EnvSetSave writes back only 1 or 0, so
            // a stored 2 is saved again as 1.
            if (CComFunc.EnvSet.iSimStMode != 0)
            {
                SimStartCheckBox.Checked = true;
            }
            else
            {
                SimStartCheckBox.Checked = false;
            }

            // Assigning the saved model index runs Kisyu_ComboBox_TextChanged whenever the index
            // changes. That handler sets the link radios, EnvSet.iComiType and iComiType to match
            // the model before ComiValDsp and ComiSetDsp draw the panels. The assignment throws
            // ArgumentOutOfRangeException if iTypeNmb is not below the number of listed models.
            return;
        }

        // オムロン選択時
        private void OMRON_Rbutton_Click(object sender, EventArgs e)
        {
            // メーカー設定初期化
            iPlcMakerTmp = 1;

            // エリア表示設定
            OMRON_AreaSet();

            // 通信設定を表示する
            ComiValDsp();

            // 通信の設定を表示する
            ComiSetDsp();

            // 編集フラグ
            bEdit = true;
        }

        // エリア表示設定（オムロン）

        private void OMRON_AreaSet()
        {
            // デバイスを表示する
            InAreaGridViewEx[0, 0].Value = CComFunc.strOMRON_Dev[0];
            // Row labels come from CComFunc.strOMRON_Dev[0..5], so that array needs six entries.
            // Both grids get the same six labels.
            InAreaGridViewEx[0, 1].Value = CComFunc.strOMRON_Dev[1];
            InAreaGridViewEx[0, 2].Value = CComFunc.strOMRON_Dev[2];
            InAreaGridViewEx[0, 3].Value = CComFunc.strOMRON_Dev[3];
            InAreaGridViewEx[0, 4].Value = CComFunc.strOMRON_Dev[4];
            InAreaGridViewEx[0, 5].Value = CComFunc.strOMRON_Dev[5];

            // デバイスを表示する
            OutAreaGridViewEx[0, 0].Value = CComFunc.strOMRON_Dev[0];
            OutAreaGridViewEx[0, 1].Value = CComFunc.strOMRON_Dev[1];
            OutAreaGridViewEx[0, 2].Value = CComFunc.strOMRON_Dev[2];
            OutAreaGridViewEx[0, 3].Value = CComFunc.strOMRON_Dev[3];
            OutAreaGridViewEx[0, 4].Value = CComFunc.strOMRON_Dev[4];
            OutAreaGridViewEx[0, 5].Value = CComFunc.strOMRON_Dev[5];

            // 行の表示色を設定する
            InAreaGridViewEx.Rows[1].DefaultCellStyle.ForeColor = Color.Black;
            // Black undoes the grey that MITSUBISHI_AreaSet puts on input row 1 and output row 0,
            // for the case where that maker was shown before.
            OutAreaGridViewEx.Rows[0].DefaultCellStyle.ForeColor = Color.Black;

            // Rows 3–5 are drawn in white, so their text hardly shows on the white and pale yellow
            // cells. EnviSetDspInt fills only rows 0–2 for this maker, so any text an earlier
            // maker left in rows 3–5 stays in the cells, only hidden.
            InAreaGridViewEx.Rows[3].DefaultCellStyle.ForeColor = Color.White;
            InAreaGridViewEx.Rows[4].DefaultCellStyle.ForeColor = Color.White;
            InAreaGridViewEx.Rows[5].DefaultCellStyle.ForeColor = Color.White;
            OutAreaGridViewEx.Rows[3].DefaultCellStyle.ForeColor = Color.White;
            OutAreaGridViewEx.Rows[4].DefaultCellStyle.ForeColor = Color.White;
            OutAreaGridViewEx.Rows[5].DefaultCellStyle.ForeColor = Color.White;

            int iGrid,h;

            // With the designer's RowTemplate.Height of 21 this gives 21 × 7 + 1 + 20 = 168, the
            // designer height again. A different template height resizes the grid to seven row
            // heights plus 21 px.
            h = InAreaGridViewEx.RowTemplate.Height;
            InAreaGridViewEx.Height = h * 7 + 1 + 20;

            h = OutAreaGridViewEx.RowTemplate.Height;
            OutAreaGridViewEx.Height = h * 7 + 1 + 20;

            // Clearing the items drops the selection to -1, so the SelectedIndex = 0 below is
            // always a change. It raises SelectedIndexChanged and runs Kisyu_ComboBox_TextChanged,
            // with OMRON_Rbutton already checked both in the click path and in EnviSetDspInt.
            Kisyu_ComboBox.Items.Clear();

            for(iGrid = 0;iGrid < 5; iGrid++)
            {
                // 機種名が空の時は終了とする
                if (CComFunc.strOMRON_Type[iGrid] == "")
                {
                    // The list holds at most five models and stops at the first empty name. If
                    // entry 0 is empty the list stays empty, and SelectedIndex = 0 below throws
                    // ArgumentOutOfRangeException.
                    break;
                }
                Kisyu_ComboBox.Items.Add(CComFunc.strOMRON_Type[iGrid]);
            }
            
            // The model handler treats model 0 of maker 1 as Ethernet only, so this selection also
            // switches the link to Ethernet and disables the serial radio.
            Kisyu_ComboBox.SelectedIndex = 0;
        }

        // 三菱選択時
        private void MITSUBISHI_Rbutton_Click(object sender, EventArgs e)
        {
            // メーカー設定初期化
            iPlcMakerTmp = 2;

            // エリア表示設定
            MITSUBISHI_AreaSet();

            // 通信設定を表示する
            ComiValDsp();

            // 通信の設定を表示する
            ComiSetDsp();

            // 編集フラグ
            bEdit = true;
        }

        // エリア表示設定（三菱）
        private void MITSUBISHI_AreaSet()
        {
            // デバイスを表示する
            InAreaGridViewEx[0, 0].Value = CComFunc.strMITSUBISHI_Dev[0];
            // Same six-label layout as OMRON_AreaSet, taken from strMITSUBISHI_Dev[0..5]; that
            // array also needs six entries.
            InAreaGridViewEx[0, 1].Value = CComFunc.strMITSUBISHI_Dev[1];
            InAreaGridViewEx[0, 2].Value = CComFunc.strMITSUBISHI_Dev[2];
            InAreaGridViewEx[0, 3].Value = CComFunc.strMITSUBISHI_Dev[3];
            InAreaGridViewEx[0, 4].Value = CComFunc.strMITSUBISHI_Dev[4];
            InAreaGridViewEx[0, 5].Value = CComFunc.strMITSUBISHI_Dev[5];

            // デバイスを表示する
            OutAreaGridViewEx[0, 0].Value = CComFunc.strMITSUBISHI_Dev[0];
            OutAreaGridViewEx[0, 1].Value = CComFunc.strMITSUBISHI_Dev[1];
            OutAreaGridViewEx[0, 2].Value = CComFunc.strMITSUBISHI_Dev[2];
            OutAreaGridViewEx[0, 3].Value = CComFunc.strMITSUBISHI_Dev[3];
            OutAreaGridViewEx[0, 4].Value = CComFunc.strMITSUBISHI_Dev[4];
            OutAreaGridViewEx[0, 5].Value = CComFunc.strMITSUBISHI_Dev[5];

            // 入力/  fileの見えなくする
            InAreaGridViewEx.Rows[1].DefaultCellStyle.ForeColor = Color.LightGray;
            OutAreaGridViewEx.Rows[0].DefaultCellStyle.ForeColor = Color.LightGray;
            // Row 3 goes back to black in case OMRON_AreaSet whitened it earlier.
            InAreaGridViewEx.Rows[3].DefaultCellStyle.ForeColor = Color.Black;
            OutAreaGridViewEx.Rows[3].DefaultCellStyle.ForeColor = Color.Black;

            // 多重以外でWR,ERの場合、入力・出力ともに、見えるようにする
            if (CComFunc.EnvSet.iTypeNmb != 2)
            { 
                // This test reads the saved EnvSet.iTypeNmb, not the list. The model handler
                // raised by SelectedIndex = 0 at the end then recolours rows 4 and 5 for model 0,
                // which is black.
                InAreaGridViewEx.Rows[4].DefaultCellStyle.ForeColor = Color.Black;
                InAreaGridViewEx.Rows[5].DefaultCellStyle.ForeColor = Color.Black;
                OutAreaGridViewEx.Rows[4].DefaultCellStyle.ForeColor = Color.Black;
                OutAreaGridViewEx.Rows[5].DefaultCellStyle.ForeColor = Color.Black;
            }
            else
            {
                InAreaGridViewEx.Rows[4].DefaultCellStyle.ForeColor = Color.LightGray;
                InAreaGridViewEx.Rows[5].DefaultCellStyle.ForeColor = Color.LightGray;
                OutAreaGridViewEx.Rows[4].DefaultCellStyle.ForeColor = Color.LightGray;
                OutAreaGridViewEx.Rows[5].DefaultCellStyle.ForeColor = Color.LightGray;
            }

            int iGrid;
            int h;


            h = InAreaGridViewEx.RowTemplate.Height;
            InAreaGridViewEx.Height = h * 7 + 1 + 20;

            h = OutAreaGridViewEx.RowTemplate.Height;
            OutAreaGridViewEx.Height = h * 7 + 1 + 20;

            // As in OMRON_AreaSet, clearing the list and the final SelectedIndex = 0 raise the
            // model handler. For this maker, models 0 and 1 select Ethernet and any later model
            // selects serial.
            Kisyu_ComboBox.Items.Clear();

            for (iGrid = 0; iGrid < 5; iGrid++)
            {
                // 機種名が空の時は終了とする
                if(CComFunc.strMITSUBISHI_Type[iGrid] =="")
                {
                    // At most five models, ending at the first empty name; an empty first name
                    // leaves the list empty, and SelectedIndex = 0 then throws.
                    break;
                }
                Kisyu_ComboBox.Items.Add(CComFunc.strMITSUBISHI_Type[iGrid]);
            }

            Kisyu_ComboBox.SelectedIndex = 0;
        }

        // キーエンス表示設定
        private void KEYENCE_Rbutton_Click(object sender, EventArgs e)
        {
            // メーカー設定初期化
            iPlcMakerTmp = 3;

            // エリア表示設定
            KEYENCE_AreaSet();

            // 通信設定を表示する
            ComiValDsp();


            // 通信の設定を表示する
            ComiSetDsp();

            // 編集フラグ
            bEdit = true;
        }

        /// <summary>
        /// Returns at once, so choosing maker 3 keeps the grid labels, row colours and model list
        /// of the previous maker, and no model handler runs. KEYENCE_Rbutton itself starts hidden,
        /// because the designer sets Visible to false.
        /// </summary>
        private void KEYENCE_AreaSet()
        {
            return;
        }

        /// <summary>
        /// Both cancel buttons (PLC tab and action tab) and ComCancelButton share CanselProc, so
        /// the prompt covers edits made on any tab.
        /// </summary>
        private void PlcCancelButton_Click(object sender, EventArgs e)
        {
            CanselProc();
        }

        private void ActCanButton_Click(object sender, EventArgs e)
        {
            CanselProc();
        }

        //  キャンセル処理
        private void CanselProc()
        {

            // The prompt appears only when bEdit is set; answering No returns and leaves the form
            // open with the flag still set. Nothing here restores EnvSet, so link types that the
            // radio and model handlers already wrote into EnvSet.iComiType remain in memory after
            // a cancel.
            if (bEdit)
            {
                DialogResult result = MessageBox.Show("編集した内容が失われます。よろしいですか？ ",
                    "確認", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                if (result == DialogResult.No)
                {
                    return;
                }
                bEdit = false;
                Close();
            }
            else
            {
                Close();
            }
            return;
        }

        /// <summary>
        /// Saves and closes without a prompt. EnvSetSave stores the whole form, communication and
        /// action tab values included, whichever Set button is pressed.
        /// </summary>
        private void PlcSetButton_Click(object sender, EventArgs e)
        {
            // 環境設定データの書込み
            EnvSetSave();

            Close();

        }

        private void ActSetButton_Click(object sender, EventArgs e)
        {
            // 環境設定データの書込み
            EnvSetSave();

            Close();
        }

        // 環境設定ﾌｧ－ﾙ保存処理ここから
        void EnvSetSave()
        {
            // ﾒｰｶｰ変化判定
            if (CComFunc.EnvSet.iPlcMaker != iPlcMakerTmp)
            {
                // Change flags are only ever set to true here, never cleared, so a flag raised by
                // an earlier save stays set until something else resets it. They are worked out
                // before the EnvSet fields are overwritten below, because afterwards both sides of
                // each test would match.
                CComFunc.bPlcMakerChg = true;
            }

            // 機種変化判定
            if (CComFunc.EnvSet.iTypeNmb != iPlcType)
            {
                // A model change raises the same bPlcMakerChg flag as a maker change.
                CComFunc.bPlcMakerChg = true;
            }

            // 通信手法判定
            if (CComFunc.EnvSet.iComiType != iComiType)
            {
                CComFunc.bComiTypeChg = true;
            }

            // COMﾎﾟｰﾄ変化判定
            if (CComFunc.EnvSet.iComPort != ComPortComboBox.SelectedIndex)
            {
                // Port and baud rate share bComPortChg. Both tests compare stored indices with the
                // current combo indices.
                CComFunc.bComPortChg = true;
            }

            // BPS変化判定
            if (CComFunc.EnvSet.iBps != BpsComboBox.SelectedIndex)
            {
                CComFunc.bComPortChg = true;
            }

            // 環境設定ﾃﾞｰﾀ書込み
            CComFunc.EnvSet.iPlcMaker = iPlcMakerTmp;   //ﾒｰｶｰ

            // The model is stored as its list index; an empty list gives -1.
            CComFunc.EnvSet.iTypeNmb = Kisyu_ComboBox.SelectedIndex;                      //機種
            CComFunc.EnvSet.iComiType = iComiType;                  //通信種類

            // COMﾎﾟｰﾄ
            CComFunc.EnvSet.iComPort = ComPortComboBox.SelectedIndex;

            // ボーレート
            CComFunc.EnvSet.iBps = BpsComboBox.SelectedIndex;

            // 自動実行指定ﾁｪｯｸ判定
            if (SimStartCheckBox.Checked)
            {
                CComFunc.EnvSet.iSimStMode = 1;
            }
            else
            {
                CComFunc.EnvSet.iSimStMode = 0;
            }

            // IPアドレス
            CComFunc.EnvSet.strIpAdr = IpTextBox1.Text + "." + IpTextBox2.Text + "." +
                                        IpTextBox3.Text + "." + IpTextBox4.Text;

            // 三菱の時
            if (CComFunc.EnvSet.iPlcMaker == 2)
            {
                // ポート番号
                if (PortNmbTextBox.Text == "" || PortNmbTextBox.Text == null)
                {
                    // 初期値
                    CComFunc.EnvSet.iMitsuLanPalam[0] = 0;
                }
                else
                {
                    // Maker 2 keeps only the port. "" gives 0 directly, and any other text goes
                    // through ParseOrZero, so "80a" is stored as 0.
                    CComFunc.EnvSet.iMitsuLanPalam[0]
                        = ParseOrZero(PortNmbTextBox.Text);
                }

                // Slots 1–4 are set to 0 on every save for maker 2, whatever they held before.
                CComFunc.EnvSet.iMitsuLanPalam[1] = 0;
                CComFunc.EnvSet.iMitsuLanPalam[2] = 0;
                CComFunc.EnvSet.iMitsuLanPalam[3] = 0;
                CComFunc.EnvSet.iMitsuLanPalam[4] = 0;

            }
            // オムロンの時
            else if (CComFunc.EnvSet.iPlcMaker == 1)
            {
                // ポート番号
                if (PortNmbTextBox.Text == "" || PortNmbTextBox.Text == null)
                {
                    // 初期値
                    CComFunc.EnvSet.iOmronLanPalam[0] = 0;
                }
                else
                {
                    // For maker 1 the port box feeds iOmronLanPalam[0]. A blank or unparsable
                    // entry stores 0 here, and the end of this branch turns that 0 into 9600.
                    CComFunc.EnvSet.iOmronLanPalam[0]
                        = ParseOrZero(PortNmbTextBox.Text);
                }

                // DNA (ﾃｽﾄPLCのFINSﾈｯﾄﾜｰｸｱﾄﾞﾚｽ)
                if (LanPmTextBox1.Text == "" || LanPmTextBox1.Text == null)
                {
                    CComFunc.EnvSet.iOmronLanPalam[1] = 0;
                }
                else
                {
                    // The four parameter boxes are parsed as decimal by int.TryParse, so "10"
                    // stores 10 and "1A" stores 0.
                    CComFunc.EnvSet.iOmronLanPalam[1] = ParseOrZero(LanPmTextBox1.Text);
                }

                // DA2 (ﾃｽﾄPLCの号機ｱﾄﾞﾚｽ)
                if (LanPmTextBox2.Text == "" || LanPmTextBox2.Text == null)
                {
                    CComFunc.EnvSet.iOmronLanPalam[2] = 0;
                }
                else
                {
                    CComFunc.EnvSet.iOmronLanPalam[2] = ParseOrZero(LanPmTextBox2.Text);
                }

                // SNA (予模擬ﾊﾟｿｺﾝのFINSﾈｯﾄﾜｰｸｱﾄﾞﾚｽ)
                if (LanPmTextBox3.Text == "" || LanPmTextBox3.Text == null)
                {
                    CComFunc.EnvSet.iOmronLanPalam[3] = 0;
                }
                else
                {
                    CComFunc.EnvSet.iOmronLanPalam[3] = ParseOrZero(LanPmTextBox3.Text);
                }

                // SA1 (予模擬ﾊﾟｿｺﾝの号機ﾉｰﾄﾞｱﾄﾞﾚｽ)
                if (LanPmTextBox4.Text == "" || LanPmTextBox4.Text == null)
                {
                    CComFunc.EnvSet.iOmronLanPalam[4] = 0;
                }
                else
                {
                    // For maker 1, ComiValDsp makes LanPmTextBox4 read-only, so slot 4 normally
                    // gets back the value ComiValDsp put into that box.
                    CComFunc.EnvSet.iOmronLanPalam[4] = ParseOrZero(LanPmTextBox4.Text);
                }

                // ﾎﾟｰﾄ番号ﾃﾞﾌｫﾙﾄ値設定
                if (CComFunc.EnvSet.iOmronLanPalam[0] == 0)
                {
                    // Applied after parsing, so the default also replaces a "0" typed explicitly
                    // into the port box.
                    CComFunc.EnvSet.iOmronLanPalam[0] = OM_DEF_POART_NMB;
                }
            }
            // 環境設定ﾌｧｲﾙ書込み
            ComFuncEnv.EnvSetFileWrite2();

            // The confirmation appears after EnvSetFileWrite2 returns; both happen before the
            // calling button handler closes the form.
            MessageBox.Show("環境設定データを保存しました。", "確認", MessageBoxButtons.OK, MessageBoxIcon.Information);

        }

        // 環境設定ﾌｧｲﾙ保存処理ここまで

        // 数値に変換できない時は初期値0とする
        private static int ParseOrZero(string strVal)
        {
            // int.TryParse uses the current culture and accepts surrounding whitespace and a
            // leading sign, so " 42 " gives 42 and "-1" gives -1. Text outside the Int32 range
            // such as "3000000000" fails and yields 0, as do "" and null.
            int iVal;
            if (!int.TryParse(strVal, out iVal))
            {
                iVal = 0;
            }
            return iVal;
        }

        /// <summary>
        /// The radio is already checked when Click is raised. EnvSet.iComiType is written at once,
        /// before any save, because ComiValDsp below chooses which panel to build from EnvSet and
        /// not from the radio.
        /// </summary>
        private void LanRadioButton_Click(object sender, EventArgs e)
        {
            // 目で見える範囲に詳細表示を変更する
            ComiGroupBox2.Visible = false;
            ComiGroupBox3.Visible = true;

            // 通信種類設定
            iComiType = 0;
            CComFunc.EnvSet.iComiType = iComiType;

            // 通信設定を表示する
            ComiValDsp();

            // 通信の設定を表示する
            ComiSetDsp();

            // 編集フラグ
            bEdit = true;
        }

        /// <summary>
        /// Same as LanRadioButton_Click but for link type 1; ComiValDsp then selects the saved COM
        /// port and rate indices in the serial panel.
        /// </summary>
        private void RsRadioButton_Click(object sender, EventArgs e)
        {
            // 目で見える範囲に詳細表示を変更する
            ComiGroupBox2.Visible = true;
            ComiGroupBox3.Visible = false;

            // 通信種類設定
            iComiType = 1;
            CComFunc.EnvSet.iComiType = iComiType;

            // 通信設定を表示する
            ComiValDsp();

            // 通信の設定を表示する
            ComiSetDsp();

            // 編集フラグ
            bEdit = true;
        }

        /// <summary>
        /// Same save-and-close path as the other two Set buttons.
        /// </summary>
        private void ComSetButton_Click(object sender, EventArgs e)
        {
            //環境設定ﾌｧｲﾙの書込み

            EnvSetSave();
            Close();
        }

        private void ComCancelButton_Click(object sender, EventArgs e)
        {
            //  キャンセル処理
            CanselProc();
        }

        // 通信の設定を表示する
        private void ComiSetDsp()
        {
            //種類  メーカー
            if( OMRON_Rbutton.Checked == true)
            {
                // Labels change only for a combination matched below. For maker 1 or 2 on serial,
                // and for maker 3, LanLabel1–4 and NoteLabel1–4 keep the text they last had.
                if(LanRadioButton.Checked == true)
                {
                    LanLabel1.Text = "DNA (ﾃｽﾄPLCのFINSﾈｯﾄﾜｰｸｱﾄﾞﾚｽ)";
                    LanLabel2.Text = "DA2 (ﾃｽﾄPLCの号機ｱﾄﾞﾚｽ)";
                    LanLabel3.Text = "SNA (予模擬ﾊﾟｿｺﾝのFINSﾈｯﾄﾜｰｸｱﾄﾞﾚｽ)";
                    LanLabel4.Text = "SA1 (予模擬ﾊﾟｿｺﾝの号機ﾉｰﾄﾞｱﾄﾞﾚｽ\u30000Hex)";
                    NoteLabel1.Text = "DNA 0Hex:自ﾈｯﾄﾜｰｸ、 1～7FHex:送信先ﾈｯﾄﾜｰｸｱﾄﾞﾚｽ";
                    NoteLabel2.Text = "DA2 0Hex:PLC本体 10～1FHex:CPU高機能ﾕﾆｯﾄ  E1Hex:INNERﾎﾞｰﾄﾞ";
                    NoteLabel3.Text = "SNA 自ﾉｰﾄﾞのﾈｯﾄﾜｰｸｱﾄﾞﾚｽ  0～7FHex";
                    NoteLabel4.Text = "SA1 自ﾉｰﾄﾞのﾉｰﾄﾞｱﾄﾞﾚｽ\u30000Hex";
                }
                else
                {
                    //オムロンRsは何も表示しない
                }
            }
            else if(MITSUBISHI_Rbutton.Checked == true)
            {
                if (LanRadioButton.Checked == true)
                {
                    // 機種2はPC番号以外のパラメータは無効
                    if (Kisyu_ComboBox.SelectedIndex == 2)
                    {
                        // For maker 2, model 2 replaces three of the four labels with a single
                        // space and keeps only the second.
                        LanLabel1.Text = " ";
                        LanLabel2.Text = "PC番号\u3000FFH";
                        LanLabel3.Text = " ";
                        LanLabel4.Text = " ";
                    }
                    else
                    {
                        LanLabel1.Text = "ネットワーク番号\u30000";
                        LanLabel2.Text = "PC番号\u3000FFH";
                        LanLabel3.Text = "要求先I/O番号  3FFH";
                        LanLabel4.Text = "要求先ユニット局番号  0";
                    }
                }
                else
                {
                    //Rsは何も表示しない
                }
            }
        }


        //設定保存値表示
        private void ComiValDsp()
        {
            // 判定値保存値
            if (CComFunc.EnvSet.iComiType == 0)
            {
                // Driven by EnvSet.iComiType, not by the radio buttons: it sets the radios to
                // match, with 0 meaning Ethernet and any other value serial. Setting Checked from
                // code raises no Click, so this does not call back into the radio handlers.
                LanRadioButton.Checked = true;
                RsRadioButton.Checked = false;
                ComiGroupBox2.Visible = false;
                ComiGroupBox2.Visible = false;
                ComiGroupBox3.Visible = true;
                string[] ipadr = new string[5];

                // ipadrをClassで分けて表示
                if (CComFunc.EnvSet.strIpAdr != null 
                    && CComFunc.EnvSet.strIpAdr != "")
                {
                    ipadr = CComFunc.EnvSet.strIpAdr.Split('.');
                    IpTextBox1.Text = ipadr[0];
                    IpTextBox2.Text = ipadr[1];
                    IpTextBox3.Text = ipadr[2];
                    IpTextBox4.Text = ipadr[3];
                } 
                else
                {
                    IpTextBox1.Text = "0";
                    IpTextBox2.Text = "0";
                    IpTextBox3.Text = "0";
                    IpTextBox4.Text = "0";
                }

                // ﾒｰｶｰによる表示の切り替え
                if (MITSUBISHI_Rbutton.Checked == true)
                {
                    // ５桁ポート入力
                    LanPmTextBox1.Visible = false;
                    LanPmTextBox2.Visible = false;
                    LanPmTextBox3.Visible = false;
                    LanPmTextBox4.Visible = false;

                    // Maker 2 shows only the port, taken from iMitsuLanPalam[0]; it shows 0 if
                    // none was saved.
                    PortNmbTextBox.Text = CComFunc.EnvSet.iMitsuLanPalam[0].ToString();
                    LanPmTextBox4.ReadOnly = false;

                    // ノート表示の非表示
                    NoteLabel1.Visible = false;
                    NoteLabel2.Visible = false;
                    NoteLabel3.Visible = false;
                    NoteLabel4.Visible = false;
                }
                else 
                if(OMRON_Rbutton.Checked == true)
                {
                    // ５桁ポート入力
                    LanPmTextBox1.Visible = true;
                    LanPmTextBox2.Visible = true;
                    LanPmTextBox3.Visible = true;
                    LanPmTextBox4.Visible = true;

                    // ポート番号９６００
                    if (CComFunc.EnvSet.iOmronLanPalam[0] == 0)
                    {
                        // The default goes into EnvSet itself, in memory, as soon as this panel is
                        // drawn, even if the form is later cancelled.
                        CComFunc.EnvSet.iOmronLanPalam[0] = OM_DEF_POART_NMB;
                    }
                    PortNmbTextBox.Text = CComFunc.EnvSet.iOmronLanPalam[0].ToString();
                    LanPmTextBox1.Text = CComFunc.EnvSet.iOmronLanPalam[1].ToString();
                    LanPmTextBox2.Text = CComFunc.EnvSet.iOmronLanPalam[2].ToString();
                    LanPmTextBox3.Text = CComFunc.EnvSet.iOmronLanPalam[3].ToString();
                    LanPmTextBox4.Text = CComFunc.EnvSet.iOmronLanPalam[4].ToString();
                    // For maker 1 box 4 is read-only, so the SA1 value shown here is the one
                    // EnvSetSave reads back.
                    LanPmTextBox4.ReadOnly = true;

                    // ノート表示の設定
                    NoteLabel1.Visible = true;
                    NoteLabel2.Visible = true;
                    NoteLabel3.Visible = true;
                    NoteLabel4.Visible = true;
                }

            }
            else
            {
                RsRadioButton.Checked = true;
                LanRadioButton.Checked = false;
                ComiGroupBox2.Visible = true;

                // In the serial branch the stored indices must be valid, port 0–8 and rate 0–4;
                // otherwise these SelectedIndex assignments throw ArgumentOutOfRangeException.
                ComPortComboBox.SelectedIndex = CComFunc.EnvSet.iComPort;
                BpsComboBox.SelectedIndex = CComFunc.EnvSet.iBps;


                // 目で見える範囲に詳細表示を変更する
                ComiGroupBox2.Visible = true;
                ComiGroupBox3.Visible = false;

            }

        }

        /// <summary>
        /// This handler and the other small Click handlers only set bEdit. They react to a mouse
        /// click on the control, not to a value change, so clicking a box without changing it still
        /// brings up the cancel prompt.
        /// </summary>
        private void ComPortComboBox_Click(object sender, EventArgs e)
        {
            // 編集フラグ
            bEdit = true;

        }

        private void BpsComboBox_Click(object sender, EventArgs e)
        {
            // 編集フラグ
            bEdit = true;

        }

        // TCPの設定---------------------------

        private void IpTextBox1_Click(object sender, EventArgs e)
        {
            // 編集フラグ
            bEdit = true;
        }

        private void IpTextBox2_Click(object sender, EventArgs e)
        {
            // 編集フラグ
            bEdit = true;
        }

        private void IpTextBox3_Click(object sender, EventArgs e)
        {
            // 編集フラグ
            bEdit = true;
        }

        private void IpTextBox4_Click(object sender, EventArgs e)
        {
            // 編集フラグ
            bEdit = true;
        }

        private void PortNmbTextBox_Click(object sender, EventArgs e)
        {
            // 編集フラグ
            bEdit = true;
        }

        /// <summary>
        /// A click on the model list marks the form as edited; the selection change itself is
        /// handled by Kisyu_ComboBox_TextChanged.
        /// </summary>
        private void Kisyu_ComboBox_Click(object sender, EventArgs e)
        {
            // 編集フラグ
            bEdit = true;
        }

        private void SetTabPage_Click(object sender, EventArgs e)
        {

        }

        private void SimStartCheckBox_Click(object sender, EventArgs e)
        {
            // 編集フラグ
            bEdit = true;
        }

        //機種変更をすると通信方式rsとEthernetが切り替わるようにする
        private void Kisyu_ComboBox_TextChanged(object sender, EventArgs e)
        {
            // Each model fixes the link type. The other radio button is disabled, and
            // EnvSet.iComiType and the form's iComiType (which EnvSetSave stores) are overwritten.
            // Omron model 0 is Ethernet only, and every other Omron model is serial only.
            if (OMRON_Rbutton.Checked == true)
            {
                if(Kisyu_ComboBox.SelectedIndex == 0)
                {
                    // The radio for the other link type is disabled so it cannot be clicked for
                    // this model. Setting Checked from code raises no Click, so the panels are
                    // redrawn by the two display calls at the end of this handler instead.
                    RsRadioButton.Enabled = false;
                    LanRadioButton.Enabled = true;
                    RsRadioButton.Checked = false;
                    LanRadioButton.Checked = true;
                    CComFunc.EnvSet.iComiType = 0;

                }
                else
                {
                     RsRadioButton.Enabled = true;
                     LanRadioButton.Enabled = false;
                     RsRadioButton.Checked = true;
                     LanRadioButton.Checked = false;
                    CComFunc.EnvSet.iComiType = 1;
                }
            }
            else if(MITSUBISHI_Rbutton.Checked == true)
            {

                // For maker 2, models 0 and 1 are Ethernet and show rows 4 and 5 of both grids in
                // black. Any other model, index 2 included, is serial and greys those rows.
                if (Kisyu_ComboBox.SelectedIndex == 0)        // 0
                {
                    RsRadioButton.Enabled = false;
                    LanRadioButton.Enabled = true;
                    RsRadioButton.Checked = false;
                    LanRadioButton.Checked = true;
                    CComFunc.EnvSet.iComiType = 0;

                    // 入力・出力ともに、見えるようにする
                    InAreaGridViewEx.Rows[4].DefaultCellStyle.ForeColor = Color.Black;
                    InAreaGridViewEx.Rows[5].DefaultCellStyle.ForeColor = Color.Black;
                    OutAreaGridViewEx.Rows[4].DefaultCellStyle.ForeColor = Color.Black;
                    OutAreaGridViewEx.Rows[5].DefaultCellStyle.ForeColor = Color.Black;
                }
                else if (Kisyu_ComboBox.SelectedIndex == 1)        // 1
                {
                    RsRadioButton.Enabled = false;
                    LanRadioButton.Enabled = true;
                    RsRadioButton.Checked = false;
                    LanRadioButton.Checked = true;
                    CComFunc.EnvSet.iComiType = 0;

                    // 入力・出力ともに、見えるようにする
                    InAreaGridViewEx.Rows[4].DefaultCellStyle.ForeColor = Color.Black;
                    InAreaGridViewEx.Rows[5].DefaultCellStyle.ForeColor = Color.Black;
                    OutAreaGridViewEx.Rows[4].DefaultCellStyle.ForeColor = Color.Black;
                    OutAreaGridViewEx.Rows[5].DefaultCellStyle.ForeColor = Color.Black;
                }
                else
                {
                    RsRadioButton.Enabled = true;
                    LanRadioButton.Enabled = false;
                    RsRadioButton.Checked = true;
                    LanRadioButton.Checked = false;
                    CComFunc.EnvSet.iComiType = 1;

                    // 入力・出力ともに、見えないようにする
                    InAreaGridViewEx.Rows[4].DefaultCellStyle.ForeColor = Color.LightGray;
                    InAreaGridViewEx.Rows[5].DefaultCellStyle.ForeColor = Color.LightGray;
                    OutAreaGridViewEx.Rows[4].DefaultCellStyle.ForeColor = Color.LightGray;
                    OutAreaGridViewEx.Rows[5].DefaultCellStyle.ForeColor = Color.LightGray;
                }
            }

            // When neither maker branch applies (maker 3), nothing is forced and this only copies
            // the current EnvSet value. The two display calls after it read the radios and EnvSet
            // that were just set. The handler is wired to both TextChanged and
            // SelectedIndexChanged, so one selection can run it twice, with the same result each
            // time.
            iComiType = CComFunc.EnvSet.iComiType;          // 通信種類（保存する値も表示に合わせる）

            // 通信の設定を表示する
            ComiSetDsp();
            // 通信設定を表示する
            ComiValDsp();

        }


        /// <summary>
        /// Stops the minimize-sync timer so it no longer ticks against a closing form. No
        /// confirmation is asked here, so closing with the window's X button skips CanselProc.
        /// </summary>
        private void EnviSetForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            SizeTimer.Enabled = false;       //　タイマー停止  
        }

        /// <summary>
        /// Polling starts only once the form is on screen. With the designer interval of 500 ms, a
        /// change in CComFunc.bMainMini shows up here within about half a second.
        /// </summary>
        private void EnviSetForm_Shown(object sender, EventArgs e)
        {
        SizeTimer.Enabled = true;       //　タイマー起動  
        }

        private void SizeTimer_Tick(object sender, EventArgs e)
        {
            // Follows the static bMainMini flag: true minimizes this form, and false restores it
            // from minimized. Minimizing this form by hand leaves the flag false, so the next tick
            // restores the form.
            if(CComFunc.bMainMini)
            { 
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

        /// <summary>
        /// Any size change that leaves the form not minimized clears the flag, whether the user
        /// restored the form or SizeTimer_Tick did. The flag is static on CComFunc, so the change
        /// applies well beyond this form.
        /// </summary>
        private void EnviSetForm_SizeChanged(object sender, EventArgs e)
        {
            // ユーザー側の手動操作を記憶
            if(WindowState != FormWindowState.Minimized)
            { 
                CComFunc.bMainMini = false;
            }
        }

        // タブ切り替え時にレイアウトを確定させるタイマーを稼働させる 
        private void EnviSetTabControl_Selected(object sender, TabControlEventArgs e)
        {
            // The work is deferred through a timer. DspInitTimer has no Interval set in the
            // designer, so it uses the WinForms default of 100 ms.
            DspInitTimer.Enabled = true;
        }


        // タブ切り替え時にレイアウトを確定させるイベント
        private void DspInitTimer_Tick(object sender, EventArgs e)
        {
            // Disabling the timer first makes this a single tick per tab switch; a second switch
            // before it fires only re-enables the timer that is already running.
            DspInitTimer.Enabled = false;

            // テーブルセルの選択状態を解除する
            InAreaGridViewEx.CurrentCell = null;
            // Clearing CurrentCell on both grids leaves no cell highlighted after the switch,
            // whichever tab was selected.
            OutAreaGridViewEx.CurrentCell = null;
        }
    }
}
