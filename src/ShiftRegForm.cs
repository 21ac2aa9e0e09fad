/*
 * Edits one shift register control block in a working copy, SftRegEmtEdit, and shows it on three
 * tabs: basic settings, a device grid of 52 positions, and an icon list. After construction the
 * caller must call SftReg_DspInit for a new block or Kizon_Dsp for an existing one. A right click
 * on a device cell opens a CtrlCentPaletteForm with this form as its shift register owner. That
 * palette then calls Ari_SwSet, SideOut_SwSet, PutData_OutSet or SideOut_MgSet, and each of these
 * writes into the row of the grid's current cell. The Set button validates the input, gives the
 * block its number, saves it to CDataBase and the template file, notifies whichever screen opened
 * the form, and closes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PltSim
{
    /// <summary>
    /// シフトレジスタ機能画面
    /// </summary>
    public class ShiftRegForm : Form
    {
        //==============/
        //クラス変数
        //==============/
        private CComFunc ComFuncSftReg = null;                  //共通関数クラスのインスタンス生成
        /// <summary>
        /// Set only when a right click opens a palette; SftRegCtrlSet reads it to refuse saving
        /// while that palette is still showing.
        /// </summary>
        private CtrlCentPaletteForm CcPaletSftReg = null;       //制御対象パレット画面クラスのインスタンス生成
        private CtrlBlkListForm CtrlListSftReg = null;          //制御対象一覧画面
        private ActPaletteForm ActPaletSftReg = null;           //パレット画面クラスのインスタンス生成
        private CtrlBlkMenuForm CtrlBkMenuSftReg = null;        //ﾃﾝﾌﾟﾚｰﾄ制御対象メニュー画面
        private CAutoSim AutoSimSftReg = null;                  //自動模擬設定クラスのインスタンス生成
        /// <summary>
        /// One-based number of the block being edited, set by Kizon_Dsp and used by SftRegCtrlSet
        /// to look up the block's existing sequence number.
        /// </summary>
        public Int16 sCtrlNmbInBlk;                             //ブロック内No

        //************************/
        //      画面内状態保持変数   
        //************************/        
        private SFTREG_EMT SftRegEmtEdit;       //編集中制御データ
        /// <summary>
        /// True after Kizon_Dsp and false after SftReg_DspInit; it decides whether saving keeps the
        /// current block number or takes a free one.
        /// </summary>
        private bool bKizon_Edit = false;       //既存ﾃﾝﾌﾟﾚｰﾄ編集中

        //************************/
        //      コントロール
        //************************/
        private System.ComponentModel.IContainer components = null;
        private TextBox SftRegCtrlTextBox;
        private Label label1;
        private TextBox SetsumeiTextBox;
        private Label label2;
        private TabControl SftReg_TabControl;
        private TabPage BaseSetTabPage;
        private GroupBox groupBox1;
        private Label label3;
        private TextBox ShiftQtyTextBox;
        private Label label4;
        private TextBox MoveTimeTextBox;
        private PictureBox SftRegPictureBox;
        private Button SetButton1;
        private Button CancelButton1;
        private TabPage DevTabPage;
        private Label label5;
        private Label label6;
        private Label label7;
        private DataGridViewEx DevDataGridViewEx;
        private Button DevDeleteButton;
        private Button SetButton2;
        private Button CancelButton2;
        private TabPage IconTabPage;
        private PictureBox CtrlIcon_PictureBox;
        private DataGridViewEx CtrlIcon_DataGridViewEx;
        private Button SetButton3;
        private Button CancelButton3;
        private Timer SizeTimer;

        //***************************/
        //			コンストラクタ       
        //***************************/
        public ShiftRegForm(CtrlBlkMenuForm ctrlbkmenu,
                            CtrlBlkListForm ctrllist,
                            ActPaletteForm  actpalet,
                            CComFunc        comfunc,
                            CAutoSim        autosim)
        {
            ComFuncSftReg = comfunc;
            CtrlListSftReg = ctrllist;
            ActPaletSftReg = actpalet;
            CtrlBkMenuSftReg = ctrlbkmenu;              //状態遷移制御ﾒﾆｭｰにより画面起動
            AutoSimSftReg = autosim;                    //自動模擬設定

            //コンポーネント初期化
            InitializeComponent();

            // Fills the working copy so its device arrays exist before any grid or palette code
            // touches them; the screen itself is filled only by SftReg_DspInit or Kizon_Dsp.
            ComFuncSftReg.SftRegEditBuffClear(out SftRegEmtEdit);

            //　アイコンリスト-データグリッドビューの属性設定
            DataGridViewImageColumn c0 = new DataGridViewImageColumn();
            c0.HeaderText  = "アイコン";
            c0.ValuesAreIcons = false;
            c0.ImageLayout = DataGridViewImageCellLayout.Zoom;
            CtrlIcon_DataGridViewEx.Columns.Add(c0);
            CtrlIcon_DataGridViewEx.RowHeadersVisible = false;
            CtrlIcon_DataGridViewEx.Columns[0].Width = 100;
            CtrlIcon_DataGridViewEx.AllowUserToAddRows = false;
            CtrlIcon_DataGridViewEx.AllowUserToResizeColumns = false;
            CtrlIcon_DataGridViewEx.AllowUserToResizeRows = false;
            CtrlIcon_DataGridViewEx.MultiSelect = false;
            CtrlIcon_DataGridViewEx.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            CtrlIcon_DataGridViewEx.ReadOnly = true;
            //アイコンリスト設定
            for (int iCnt = 0; iCnt < 30; iCnt++) {
                // The list holds at most 30 entries, and a UInt16.MaxValue entry ends it early.
                if (CDataBase.iSftRegImageNmb[iCnt] == UInt16.MaxValue) {
                    break;
                }
                // Each row is added with a placeholder icon whose cell is then replaced by the
                // image. Row i therefore matches iSftRegImageNmb[i], and the icon click handler
                // relies on that.
                CtrlIcon_DataGridViewEx.Rows.Add(SystemIcons.Application);
                CtrlIcon_DataGridViewEx[0, iCnt].Value = CDataBase.ActImageList[CDataBase.iSftRegImageNmb[iCnt]];
            }
            // Clears the current cell so no icon row looks chosen before the user picks one.
            CtrlIcon_DataGridViewEx.CurrentCell = null;

            //　デバイス設定-データグリッドビューの属性設定
            //	行は位置（0:投入、1～51）、列はSFTREG_EMTの4つのデバイス一覧
            DevDataGridViewEx.Columns.Add("Pos", "位置");
            DevDataGridViewEx.Columns.Add("AriSw", "在荷スイッチ");
            DevDataGridViewEx.Columns.Add("HaisytsuSw", "排出スイッチ");
            DevDataGridViewEx.Columns.Add("PutData", "データ");
            DevDataGridViewEx.Columns.Add("OutMecha", "排出機構");
            DevDataGridViewEx.RowHeadersVisible = false;
            DevDataGridViewEx.Columns[0].Width = 60;
            for (int i = 1; i < 5; i++) {
                // Columns 1 to 4 hold the four device lists; column 0 is the position label.
                DevDataGridViewEx.Columns[i].Width = 150;
            }
            DevDataGridViewEx.AllowUserToAddRows = false;
            DevDataGridViewEx.AllowUserToResizeColumns = false;
            DevDataGridViewEx.AllowUserToResizeRows = false;
            foreach (DataGridViewColumn c in DevDataGridViewEx.Columns) {
                c.SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            DevDataGridViewEx.ReadOnly = true;
            DevDataGridViewEx.AlternatingRowsDefaultCellStyle.BackColor = Color.LemonChiffon;
            for (int iPos = 0; iPos < 52; iPos++) {
                // Row 0 is the input position and rows 1 to 51 are numbered, giving 52 rows that
                // match the 52-entry Ari_SwDev and PutDataOutDev arrays.
                DevDataGridViewEx.Rows.Add(iPos == 0 ? "投入" : iPos.ToString(), "", "", "", "");
            }
            //排出スイッチ・排出機構は位置1～50だけ
            foreach (int iPos in new int[] { 0, 51 }) {
                // Rows 0 and 51 have no discharge switch or mechanism, because those arrays hold
                // 50 entries with row r stored at index r-1. Their cells are grayed, and both the
                // right-click and delete handlers ignore them.
                DevDataGridViewEx[2, iPos].Style.BackColor = Color.Gray;
                DevDataGridViewEx[4, iPos].Style.BackColor = Color.Gray;
            }

            if (CDataBase.iRunModeFlg == 0) {
                // When iRunModeFlg is not 0, the designer title "ShiftRegForm" stays.
                this.Text = "シフトレジスタ";
            }
        }

        /*##################################################*/
        /*          シフトレジスタ機能画面表示初期化          */
        /*##################################################*/
        public void SftReg_DspInit()
        {
            bKizon_Edit = false;
            // A new block starts from a cleared buffer, so every device is empty and its sDevKind
            // is 0 until the user picks one.
            ComFuncSftReg.SftRegEditBuffClear(out SftRegEmtEdit);
            //新規はアイコンリストの先頭
            SftRegEmtEdit.iImgNmb = CDataBase.iSftRegImageNmb[0];
            SftRegDsp();
        }

        /*** 既存コントロール情報を表示する */
        public void Kizon_Dsp(Int16 sCtrlNmb)
        {
            // Zero or a negative number returns before anything changes, so the screen keeps
            // whatever it showed before.
            if (sCtrlNmb < 1) {
                return;         //ブロック内No.が不正ならスルー
            }
            bKizon_Edit = true;
            sCtrlNmbInBlk = sCtrlNmb;

            //実行中の状態を持ち込まないよう、クリアした領域へ設定値だけ写す
            SFTREG_EMT SftRegEmtDb = CDataBase.SftRegEmt[sCtrlNmb - 1];
            // sBlkSeqNmb and sCtrlNmbInBlck are not copied; SftRegCtrlSet fills them again when
            // saving.
            ComFuncSftReg.SftRegEditBuffClear(out SftRegEmtEdit);
            SftRegEmtEdit.strCtrlBlkName = SftRegEmtDb.strCtrlBlkName;
            SftRegEmtEdit.strCtrlExplant = SftRegEmtDb.strCtrlExplant;
            SftRegEmtEdit.iShiftQty = SftRegEmtDb.iShiftQty;
            SftRegEmtEdit.iMoveTime = SftRegEmtDb.iMoveTime;
            SftRegEmtEdit.iImgNmb = SftRegEmtDb.iImgNmb;
            // The counts match the array sizes: 52 for the switch and data lists, 50 for the
            // discharge switch and mechanism lists.
            Array.Copy(SftRegEmtDb.Ari_SwDev, SftRegEmtEdit.Ari_SwDev, 52);
            Array.Copy(SftRegEmtDb.Haisytsu_SwDev, SftRegEmtEdit.Haisytsu_SwDev, 50);
            Array.Copy(SftRegEmtDb.PutDataOutDev, SftRegEmtEdit.PutDataOutDev, 52);
            Array.Copy(SftRegEmtDb.OutMechaDev, SftRegEmtEdit.OutMechaDev, 50);
            SftRegDsp();
        }

        /*** 編集中制御データを画面に表示する */
        private void SftRegDsp()
        {
            SftRegCtrlTextBox.Text = SftRegEmtEdit.strCtrlBlkName;      //制御対象名称
            SetsumeiTextBox.Text = SftRegEmtEdit.strCtrlExplant;        //説明
            ShiftQtyTextBox.Text = SftRegEmtEdit.iShiftQty.ToString();  //シフト数
            MoveTimeTextBox.Text = SftRegEmtEdit.iMoveTime.ToString();  //移動時間
            // Row r shows Ari_SwDev[r] and PutDataOutDev[r]. Rows 1 to 50 also show the side
            // arrays at r-1, so row 1 shows index 0 and row 50 shows index 49.
            for (int iPos = 0; iPos < 52; iPos++) {
                DevDataGridViewEx[1, iPos].Value = SftRegEmtEdit.Ari_SwDev[iPos].strDevNmb;
                DevDataGridViewEx[3, iPos].Value = SftRegEmtEdit.PutDataOutDev[iPos].strDevNmb;
                if ((iPos > 0) && (iPos < 51)) {
                    DevDataGridViewEx[2, iPos].Value = SftRegEmtEdit.Haisytsu_SwDev[iPos - 1].strDevNmb;
                    DevDataGridViewEx[4, iPos].Value = SftRegEmtEdit.OutMechaDev[iPos - 1].strDevNmb;
                }
            }
            // Clears the current cell; DevSet later uses the current cell to know which row a
            // palette pick belongs to.
            DevDataGridViewEx.CurrentCell = null;
            //表示アイコンの設定
            CtrlIcon_PictureBox.SizeMode = PictureBoxSizeMode.StretchImage;
            // iImgNmb indexes ActImageList directly, the same way as in the icon list.
            CtrlIcon_PictureBox.Image = CDataBase.ActImageList[SftRegEmtEdit.iImgNmb];
        }

        //デバイス一覧を右クリックしたときのイベント
        private void DevDataGridViewEx_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            int iPos = e.RowIndex;
            // Only right clicks on a data row act here; column 0 holds only the position label.
            if ((e.Button != MouseButtons.Right) || (iPos < 0) || (e.ColumnIndex < 1)) {
                return;
            }
            //排出スイッチ・排出機構は位置1～50だけ
            if (((e.ColumnIndex == 2) || (e.ColumnIndex == 4)) && ((iPos == 0) || (iPos == 51))) {
                return;
            }
            //パレットで選んだデバイスはこのセルの位置に設定する
            DevDataGridViewEx.CurrentCell = DevDataGridViewEx[e.ColumnIndex, iPos];

            // Only the sftreg argument is non-null, so the palette has only this form to report
            // the picked device to.
            CcPaletSftReg = new CtrlCentPaletteForm(
                ComFuncSftReg,          //comfunc               //共通関数クラスのインスタンス生成
                null,                   //ctrlcentform          //制御センタ画面
                null,                   //comactdef             //共通動作定義画面
                null,                   //tankctrl              //タンク増減制御画面
                null,                   //lineupdown            //直線増減画面
                null,                   //updowncnt             //増減カウンタ画面
                this,                   //sftreg                //シフトレジスタ画面
                null);                  //logset                //ロギング設定画面
            CcPaletSftReg.Show();
            //模擬が読む投入・排出機構は PLC出力、模擬が出す在荷・排出・データは PLC入力から選ぶ
            switch (e.ColumnIndex) {
            case 1:     //在荷スイッチ
                // The second argument is the SET_POS letter for the target list: 'A' ASW, 'B' BSW,
                // 'C' CPUT, 'D' DMEM. The first argument differs for row 0 in columns 1 and 3 (1
                // and 3 there, 0 and 2 at the other positions), which is the split between the
                // input row and the positions described above.
                CcPaletSftReg.PaletteDspInit((iPos == 0) ? 1 : 0, 'A');
                break;
            case 2:     //排出スイッチ
                CcPaletSftReg.PaletteDspInit(0, 'B');
                break;
            case 3:     //データ
                CcPaletSftReg.PaletteDspInit((iPos == 0) ? 3 : 2, 'C');
                break;
            case 4:     //排出機構
                CcPaletSftReg.PaletteDspInit(1, 'D');
                break;
            }
        }

        //*******************************/
        // パレットで選ばれたデバイスの設定
        //*******************************/
        //在荷スイッチ
        public void Ari_SwSet(String strDgDevNmb, String strDigitalName, Int16 sDevKnd, Int32 iDevNmb, Int32 iDevBit, Int16 sGrpNmb, Int32 iImgNmb)
        {
            // Switches and data use the full 52-entry arrays, so iTop is 0 and the grid row is the
            // array index.
            DevSet(SftRegEmtEdit.Ari_SwDev, 0, 1, strDgDevNmb, sDevKnd, iDevNmb, iDevBit);
        }

        //排出スイッチ
        public void SideOut_SwSet(String strDgDevNmb, String strDigitalName, Int16 sDevKnd, Int32 iDevNmb, Int32 iDevBit, Int16 sGrpNmb, Int32 iImgNmb)
        {
            // The discharge arrays start at position 1, so iTop is 1: a pick on row 7 goes to
            // Haisytsu_SwDev[6].
            DevSet(SftRegEmtEdit.Haisytsu_SwDev, 1, 2, strDgDevNmb, sDevKnd, iDevNmb, iDevBit);
        }

        //データ
        public void PutData_OutSet(String strDgDevNmb, String strDigitalName, Int16 sDevKnd, Int32 iDevNmb, Int32 iDevBit, Int16 sGrpNmb, Int32 iImgNmb)
        {
            DevSet(SftRegEmtEdit.PutDataOutDev, 0, 3, strDgDevNmb, sDevKnd, iDevNmb, iDevBit);
        }

        //排出機構
        public void SideOut_MgSet(String strDgDevNmb, String strDigitalName, Int16 sDevKnd, Int32 iDevNmb, Int32 iDevBit, Int16 sGrpNmb, Int32 iImgNmb)
        {
            DevSet(SftRegEmtEdit.OutMechaDev, 1, 4, strDgDevNmb, sDevKnd, iDevNmb, iDevBit);
        }

        //選択中の行（位置）へ設定　iTop:一覧の先頭要素の位置
        private void DevSet(CTRLBLK_INOUT_DEV[] DevList, int iTop, int iCol, String strDevNmb, Int16 sDevKnd, Int32 iDevNmb, Int32 iDevBit)
        {
            // Relies on the current cell that the right-click handler set; the column of the
            // current cell is not checked, only its row is used.
            int iPos = DevDataGridViewEx.CurrentCell.RowIndex;
            // The entry's kind, display string, number and bit are all overwritten, and the grid
            // cell in column iCol is updated to match.
            DevList[iPos - iTop].sDevKind = sDevKnd;
            DevList[iPos - iTop].strDevNmb = strDevNmb;
            DevList[iPos - iTop].iDevNmb = iDevNmb;
            DevList[iPos - iTop].iDevBit = iDevBit;
            DevDataGridViewEx[iCol, iPos].Value = strDevNmb;
        }

        //選択したセルのデバイスを削除する
        private void DevDeleteButton_Click(object sender, EventArgs e)
        {
            if (DevDataGridViewEx.SelectedCells.Count == 0) {
                MessageBox.Show("削除するセルを選択してください。 ", "確認", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (MessageBox.Show("選択したデバイスを削除します。よろしいですか？ ", "確認",
                MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) {
                return;
            }
            // Each selected cell is reset to a new default entry. Gray cells and column 0 hit the
            // continue branch, so their text is left as it is.
            foreach (DataGridViewCell cell in DevDataGridViewEx.SelectedCells) {
                int iPos = cell.RowIndex;
                // bSide is true only for rows 1 to 50; it keeps the r-1 index inside the 50-entry
                // side arrays.
                bool bSide = (iPos > 0) && (iPos < 51);     //排出スイッチ・排出機構のある位置
                if (cell.ColumnIndex == 1) {
                    SftRegEmtEdit.Ari_SwDev[iPos] = new CTRLBLK_INOUT_DEV();
                }
                else if ((cell.ColumnIndex == 2) && bSide) {
                    SftRegEmtEdit.Haisytsu_SwDev[iPos - 1] = new CTRLBLK_INOUT_DEV();
                }
                else if (cell.ColumnIndex == 3) {
                    SftRegEmtEdit.PutDataOutDev[iPos] = new CTRLBLK_INOUT_DEV();
                }
                else if ((cell.ColumnIndex == 4) && bSide) {
                    SftRegEmtEdit.OutMechaDev[iPos - 1] = new CTRLBLK_INOUT_DEV();
                }
                else {
                    continue;
                }
                cell.Value = "";
            }
        }

        //アイコンリスト上で選択された時のイベントトリガ
        private void CtrlIcon_DataGridViewEx_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex < 0) {
                return;
            }
            // The row index works directly as an index into iSftRegImageNmb because the list rows
            // were added in that order.
            SftRegEmtEdit.iImgNmb = CDataBase.iSftRegImageNmb[e.RowIndex];
            CtrlIcon_PictureBox.Image = CDataBase.ActImageList[SftRegEmtEdit.iImgNmb];
        }

        //*****************************/
        //  ボタンｸﾘｯｸ処理              
        //*****************************/
        private void SetButton_Click(object sender, EventArgs e)
        {
            // All three Set buttons share this handler.
            SftRegCtrlSet();    //設定
        }

        private void CancelButton_Click(object sender, EventArgs e)
        {
            // Closing without saving drops every change, because the database and the file are
            // written only in SftRegCtrlSet.
            this.Close();
        }

        //*****************************/
        //  シフトレジスタ制御ｾｯﾄ       
        //*****************************/
        private void SftRegCtrlSet()
        {
            //パレット表示中は「設定」「キャンセル」をさせない
            if ((CcPaletSftReg != null) && (CcPaletSftReg.bCtrlPalettDsp == true)) {
                // While the palette is open the click does nothing, so a pick that arrives later
                // cannot land after the block has been saved.
                return;
            }
            if (SftRegCtrlTextBox.Text == "") {
                MessageBox.Show("制御対象名称を設定してください。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            //名称・説明文字列のカンマ対応
            if ((ComFuncSftReg.JudStringChar_1(SftRegCtrlTextBox.Text) == false) ||
                (ComFuncSftReg.JudStringChar_1(SetsumeiTextBox.Text) == false)) {
                MessageBox.Show("使用できない文字カンマ( , )が含まれています。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            //シフト数で移動時間を割るので、1以上
            int iShiftQty, iMoveTime;
            // The shift count must parse and be at least 1, and the moving time at least 0. The
            // text boxes allow 2 and 5 digits, so the limits are 99 and 99999.
            if ((Int32.TryParse(ShiftQtyTextBox.Text, out iShiftQty) == false) || (iShiftQty < 1) ||
                (Int32.TryParse(MoveTimeTextBox.Text, out iMoveTime) == false) || (iMoveTime < 0)) {
                MessageBox.Show("シフト数(1以上)、移動時間を正しく設定してください。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            //投入の在荷スイッチは模擬の入力として必須
            if (SftRegEmtEdit.Ari_SwDev[0].sDevKind == 0) {
                MessageBox.Show("投入の「在荷スイッチ」が設定されていません。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            //制御対象種別
            SftRegEmtEdit.sCtrlBlkType = (Int16)CTRL_BLCK_EMT.SFT_REG;
            Int16 ShorIndex;
            Int16 sNmbInBlck;
            if (bKizon_Edit == true) {              //既存の制御を編集する場合は登録されている値を取得
                // An existing block keeps its number and gets its sequence number looked up again
                // from CDataBase.
                CDataBase.GetCtrlBlck_SeqNmb(out ShorIndex, SftRegEmtEdit.sCtrlBlkType, sCtrlNmbInBlk);
                SftRegEmtEdit.sBlkSeqNmb = ShorIndex;
                SftRegEmtEdit.sCtrlNmbInBlck = sCtrlNmbInBlk;
            }
            else {                                  //新規登録の場合は空き制御No
                // A new block gets both its sequence number and a free number within the block
                // type.
                CDataBase.GetCtrlBlckNmb(out ShorIndex, out sNmbInBlck, SftRegEmtEdit.sCtrlBlkType);
                SftRegEmtEdit.sBlkSeqNmb = ShorIndex;
                SftRegEmtEdit.sCtrlNmbInBlck = sNmbInBlck;
            }
            // The text values are written only after every check has passed, so a failed Set
            // leaves the buffer's name and numbers unchanged.
            SftRegEmtEdit.strCtrlBlkName = SftRegCtrlTextBox.Text;     //制御対象名称
            SftRegEmtEdit.strCtrlExplant = SetsumeiTextBox.Text;       //説明
            SftRegEmtEdit.iShiftQty = iShiftQty;                       //シフト数
            SftRegEmtEdit.iMoveTime = iMoveTime;                       //移動時間

            //本番DB
            CDataBase.SftRegSaveDataBase(SftRegEmtEdit);
            //テンプレートファイルへの書き込み
            ComFuncSftReg.SftRegCtrlFileSave(SftRegEmtEdit);

            // Opened from the menu or list: confirms the save and rebuilds the list through
            // CtrlListSftReg.
            if ((CtrlBkMenuSftReg != null) || (CtrlListSftReg != null)) {      //状態遷移制御ﾒﾆｭｰにより画面起動
                MessageBox.Show("設定しました。 ", "確認", MessageBoxButtons.OK, MessageBoxIcon.Information);
                CtrlListSftReg.BlkListFormInit();   //メニュー画面の初期化
            }
            else if (ActPaletSftReg != null) {      //行動ﾊﾟﾚｯﾄから起動の場合
                // Opened from the action palette: passes back the block type, number and icon so
                // the palette can use the block.
                ActPaletSftReg.CtrlBlckUseSetProc(SftRegEmtEdit.sCtrlBlkType, SftRegEmtEdit.sCtrlNmbInBlck, SftRegEmtEdit.iImgNmb);
            }
            //自動模擬画面との整合性保持（行動ﾊﾟﾚｯﾄからは自動模擬なしで起動）
            if (AutoSimSftReg != null) {
                // Sets a flag on the automatic simulation settings object to show that shift
                // register data has changed.
                AutoSimSftReg.bSftRegRead = true;
            }

            // Close raises FormClosing, which unlocks the list and stops the size timer.
            this.Close();
        }

        private void ShiftRegForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            //一覧画面のロックを解除
            if (CtrlListSftReg != null) {
                // Releases the list grid so the user can work in the list again.
                CtrlListSftReg.PbGridUnLock();
            }
            // Stopping the timer keeps SizeTimer_Tick from changing the window state of a closing
            // form.
            this.SizeTimer.Enabled = false;     //タイマ動作停止
        }

        private void ShiftRegForm_Shown(object sender, EventArgs e)
        {
            // The timer starts only once the form is visible, because the designer leaves it
            // disabled.
            SizeTimer.Enabled = true;           //タイマ動作開始
        }

        /// <summary>
        /// 最大化、最小化ボタンを削除した際にタスクバーの最小化が効かなくなる対応とした
        /// </summary>
        private void SizeTimer_Tick(object sender, EventArgs e)
        {
            // Every 500 ms the form follows the shared CComFunc.bMainMini flag. The form has no
            // minimize or maximize buttons, so this is how it is minimized and restored along with
            // the rest of the program.
            if (CComFunc.bMainMini == true) {
                if (this.WindowState != FormWindowState.Minimized) {
                    this.WindowState = FormWindowState.Minimized;
                }
            }
            else {
                if (this.WindowState == FormWindowState.Minimized) {
                    this.WindowState = FormWindowState.Normal;
                }
            }
        }

        private void ShiftRegForm_SizeChanged(object sender, EventArgs e)
        {
            if (this.WindowState != FormWindowState.Minimized) {
                // When this form is restored by other means, the flag is cleared so the next tick
                // does not minimize it again.
                CComFunc.bMainMini = false;
            }
        }

        // 使用中のリソースをすべてクリーンアップ
        protected override void Dispose(bool disposing)
        {
            // components owns SizeTimer, so this also disposes the timer.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        // フォームのコントロール初期化
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.SftRegCtrlTextBox = new TextBox();
            this.label1 = new Label();
            this.SetsumeiTextBox = new TextBox();
            this.label2 = new Label();
            this.SftReg_TabControl = new TabControl();
            this.BaseSetTabPage = new TabPage();
            this.groupBox1 = new GroupBox();
            this.label3 = new Label();
            this.ShiftQtyTextBox = new TextBox();
            this.label4 = new Label();
            this.MoveTimeTextBox = new TextBox();
            this.SftRegPictureBox = new PictureBox();
            this.SetButton1 = new Button();
            this.CancelButton1 = new Button();
            this.DevTabPage = new TabPage();
            this.label5 = new Label();
            this.label6 = new Label();
            this.label7 = new Label();
            this.DevDataGridViewEx = new DataGridViewEx();
            this.DevDeleteButton = new Button();
            this.SetButton2 = new Button();
            this.CancelButton2 = new Button();
            this.IconTabPage = new TabPage();
            this.CtrlIcon_PictureBox = new PictureBox();
            this.CtrlIcon_DataGridViewEx = new DataGridViewEx();
            this.SetButton3 = new Button();
            this.CancelButton3 = new Button();
            this.SizeTimer = new Timer(this.components);
            this.SftReg_TabControl.SuspendLayout();
            this.BaseSetTabPage.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.DevTabPage.SuspendLayout();
            this.IconTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SftRegPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DevDataGridViewEx)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CtrlIcon_PictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CtrlIcon_DataGridViewEx)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(12, 11);
            this.label1.Name = "label1";
            this.label1.Text = "制御対象名称";
            // 
            // SftRegCtrlTextBox
            // 
            this.SftRegCtrlTextBox.Location = new Point(95, 8);
            this.SftRegCtrlTextBox.Name = "SftRegCtrlTextBox";
            this.SftRegCtrlTextBox.Size = new Size(161, 19);
            this.SftRegCtrlTextBox.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(286, 11);
            this.label2.Name = "label2";
            this.label2.Text = "説明";
            // 
            // SetsumeiTextBox
            // 
            this.SetsumeiTextBox.Location = new Point(321, 8);
            this.SetsumeiTextBox.Name = "SetsumeiTextBox";
            this.SetsumeiTextBox.Size = new Size(360, 19);
            this.SetsumeiTextBox.TabIndex = 2;
            // 
            // SftReg_TabControl
            // 
            this.SftReg_TabControl.Controls.Add(this.BaseSetTabPage);
            this.SftReg_TabControl.Controls.Add(this.DevTabPage);
            this.SftReg_TabControl.Controls.Add(this.IconTabPage);
            this.SftReg_TabControl.Location = new Point(5, 36);
            this.SftReg_TabControl.Name = "SftReg_TabControl";
            this.SftReg_TabControl.SelectedIndex = 0;
            this.SftReg_TabControl.Size = new Size(784, 528);
            this.SftReg_TabControl.TabIndex = 3;
            // 
            // BaseSetTabPage
            // 
            this.BaseSetTabPage.Controls.Add(this.groupBox1);
            this.BaseSetTabPage.Controls.Add(this.SftRegPictureBox);
            this.BaseSetTabPage.Controls.Add(this.SetButton1);
            this.BaseSetTabPage.Controls.Add(this.CancelButton1);
            this.BaseSetTabPage.Location = new Point(4, 22);
            this.BaseSetTabPage.Name = "BaseSetTabPage";
            this.BaseSetTabPage.Padding = new Padding(3);
            this.BaseSetTabPage.Size = new Size(776, 502);
            this.BaseSetTabPage.Text = "基本設定";
            this.BaseSetTabPage.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.ShiftQtyTextBox);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.MoveTimeTextBox);
            this.groupBox1.Location = new Point(19, 23);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(476, 70);
            this.groupBox1.Text = "シフト動作";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(24, 33);
            this.label3.Name = "label3";
            this.label3.Text = "シフト数";
            // 
            // ShiftQtyTextBox
            // 
            this.ShiftQtyTextBox.Location = new Point(90, 30);
            this.ShiftQtyTextBox.MaxLength = 2;
            this.ShiftQtyTextBox.Name = "ShiftQtyTextBox";
            this.ShiftQtyTextBox.Size = new Size(48, 19);
            this.ShiftQtyTextBox.TextAlign = HorizontalAlignment.Right;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(186, 33);
            this.label4.Name = "label4";
            this.label4.Text = "移動時間(秒)";
            // 
            // MoveTimeTextBox
            // 
            this.MoveTimeTextBox.Location = new Point(270, 30);
            this.MoveTimeTextBox.MaxLength = 5;
            this.MoveTimeTextBox.Name = "MoveTimeTextBox";
            this.MoveTimeTextBox.Size = new Size(48, 19);
            this.MoveTimeTextBox.TextAlign = HorizontalAlignment.Right;
            // 
            // SftRegPictureBox
            // 
            this.SftRegPictureBox.Image = Properties.Resources.ShiftRegPic;
            this.SftRegPictureBox.Location = new Point(19, 110);
            this.SftRegPictureBox.Name = "SftRegPictureBox";
            this.SftRegPictureBox.Size = new Size(740, 330);
            this.SftRegPictureBox.SizeMode = PictureBoxSizeMode.Zoom;
            this.SftRegPictureBox.TabStop = false;
            // 
            // SetButton1
            // 
            this.SetButton1.Location = new Point(622, 459);
            this.SetButton1.Name = "SetButton1";
            this.SetButton1.Size = new Size(70, 30);
            this.SetButton1.Text = "設定";
            this.SetButton1.UseVisualStyleBackColor = true;
            this.SetButton1.Click += new EventHandler(this.SetButton_Click);
            // 
            // CancelButton1
            // 
            this.CancelButton1.Location = new Point(693, 459);
            this.CancelButton1.Name = "CancelButton1";
            this.CancelButton1.Size = new Size(70, 30);
            this.CancelButton1.Text = "キャンセル";
            this.CancelButton1.UseVisualStyleBackColor = true;
            this.CancelButton1.Click += new EventHandler(this.CancelButton_Click);
            // 
            // DevTabPage
            // 
            this.DevTabPage.Controls.Add(this.label5);
            this.DevTabPage.Controls.Add(this.label6);
            this.DevTabPage.Controls.Add(this.label7);
            this.DevTabPage.Controls.Add(this.DevDataGridViewEx);
            this.DevTabPage.Controls.Add(this.DevDeleteButton);
            this.DevTabPage.Controls.Add(this.SetButton2);
            this.DevTabPage.Controls.Add(this.CancelButton2);
            this.DevTabPage.Location = new Point(4, 22);
            this.DevTabPage.Name = "DevTabPage";
            this.DevTabPage.Padding = new Padding(3);
            this.DevTabPage.Size = new Size(776, 502);
            this.DevTabPage.Text = "入出力デバイス";
            this.DevTabPage.UseVisualStyleBackColor = true;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new Point(16, 10);
            this.label5.Name = "label5";
            this.label5.Text = "※表内のセルを右クリックで、その位置のデバイスを設定できます。";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new Point(16, 26);
            this.label6.Name = "label6";
            this.label6.Text = "投入：在荷スイッチ(PLC出力)がONになると品物が入り、データ(PLC出力)の値を品物が持ちます。";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new Point(16, 42);
            this.label7.Name = "label7";
            this.label7.Text = "位置1～：在荷・排出スイッチ、データは模擬からの出力(PLC入力)、排出機構(PLC出力)がONで品物を排出します。";
            // 
            // DevDataGridViewEx
            // 
            this.DevDataGridViewEx.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DevDataGridViewEx.Location = new Point(16, 62);
            this.DevDataGridViewEx.Name = "DevDataGridViewEx";
            this.DevDataGridViewEx.RowTemplate.Height = 21;
            this.DevDataGridViewEx.ScrollBars = ScrollBars.Vertical;
            this.DevDataGridViewEx.Size = new Size(683, 390);
            this.DevDataGridViewEx.CellMouseClick += new DataGridViewCellMouseEventHandler(this.DevDataGridViewEx_CellMouseClick);
            // 
            // DevDeleteButton
            // 
            this.DevDeleteButton.Location = new Point(16, 459);
            this.DevDeleteButton.Name = "DevDeleteButton";
            this.DevDeleteButton.Size = new Size(140, 30);
            this.DevDeleteButton.Text = "ﾃﾞﾊﾞｲｽ削除";
            this.DevDeleteButton.UseVisualStyleBackColor = true;
            this.DevDeleteButton.Click += new EventHandler(this.DevDeleteButton_Click);
            // 
            // SetButton2
            // 
            this.SetButton2.Location = new Point(622, 459);
            this.SetButton2.Name = "SetButton2";
            this.SetButton2.Size = new Size(70, 30);
            this.SetButton2.Text = "設定";
            this.SetButton2.UseVisualStyleBackColor = true;
            this.SetButton2.Click += new EventHandler(this.SetButton_Click);
            // 
            // CancelButton2
            // 
            this.CancelButton2.Location = new Point(693, 459);
            this.CancelButton2.Name = "CancelButton2";
            this.CancelButton2.Size = new Size(70, 30);
            this.CancelButton2.Text = "キャンセル";
            this.CancelButton2.UseVisualStyleBackColor = true;
            this.CancelButton2.Click += new EventHandler(this.CancelButton_Click);
            // 
            // IconTabPage
            // 
            this.IconTabPage.Controls.Add(this.CtrlIcon_PictureBox);
            this.IconTabPage.Controls.Add(this.CtrlIcon_DataGridViewEx);
            this.IconTabPage.Controls.Add(this.SetButton3);
            this.IconTabPage.Controls.Add(this.CancelButton3);
            this.IconTabPage.Location = new Point(4, 22);
            this.IconTabPage.Name = "IconTabPage";
            this.IconTabPage.Padding = new Padding(3);
            this.IconTabPage.Size = new Size(776, 502);
            this.IconTabPage.Text = "アイコン";
            this.IconTabPage.UseVisualStyleBackColor = true;
            // 
            // CtrlIcon_PictureBox
            // 
            this.CtrlIcon_PictureBox.BackColor = Color.White;
            this.CtrlIcon_PictureBox.BorderStyle = BorderStyle.FixedSingle;
            this.CtrlIcon_PictureBox.Location = new Point(29, 34);
            this.CtrlIcon_PictureBox.Name = "CtrlIcon_PictureBox";
            this.CtrlIcon_PictureBox.Size = new Size(32, 32);
            this.CtrlIcon_PictureBox.TabStop = false;
            // 
            // CtrlIcon_DataGridViewEx
            // 
            this.CtrlIcon_DataGridViewEx.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.CtrlIcon_DataGridViewEx.Location = new Point(104, 34);
            this.CtrlIcon_DataGridViewEx.Name = "CtrlIcon_DataGridViewEx";
            this.CtrlIcon_DataGridViewEx.RowTemplate.Height = 21;
            this.CtrlIcon_DataGridViewEx.Size = new Size(120, 316);
            this.CtrlIcon_DataGridViewEx.CellMouseClick += new DataGridViewCellMouseEventHandler(this.CtrlIcon_DataGridViewEx_CellMouseClick);
            // 
            // SetButton3
            // 
            this.SetButton3.Location = new Point(622, 459);
            this.SetButton3.Name = "SetButton3";
            this.SetButton3.Size = new Size(70, 30);
            this.SetButton3.Text = "設定";
            this.SetButton3.UseVisualStyleBackColor = true;
            this.SetButton3.Click += new EventHandler(this.SetButton_Click);
            // 
            // CancelButton3
            // 
            this.CancelButton3.Location = new Point(693, 459);
            this.CancelButton3.Name = "CancelButton3";
            this.CancelButton3.Size = new Size(70, 30);
            this.CancelButton3.Text = "キャンセル";
            this.CancelButton3.UseVisualStyleBackColor = true;
            this.CancelButton3.Click += new EventHandler(this.CancelButton_Click);
            // 
            // SizeTimer
            // 
            this.SizeTimer.Interval = 500;
            this.SizeTimer.Tick += new EventHandler(this.SizeTimer_Tick);
            // 
            // ShiftRegForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.Control;
            this.ClientSize = new Size(794, 568);
            this.Controls.Add(this.SetsumeiTextBox);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.SftReg_TabControl);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.SftRegCtrlTextBox);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ShiftRegForm";
            this.StartPosition = FormStartPosition.Manual;
            this.Text = "ShiftRegForm";
            this.FormClosing += new FormClosingEventHandler(this.ShiftRegForm_FormClosing);
            this.Shown += new EventHandler(this.ShiftRegForm_Shown);
            this.SizeChanged += new EventHandler(this.ShiftRegForm_SizeChanged);
            this.SftReg_TabControl.ResumeLayout(false);
            this.BaseSetTabPage.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.DevTabPage.ResumeLayout(false);
            this.DevTabPage.PerformLayout();
            this.IconTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SftRegPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DevDataGridViewEx)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CtrlIcon_PictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CtrlIcon_DataGridViewEx)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
