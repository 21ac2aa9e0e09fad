/*
 * Edits the kind, action, selector pair number and icon of one contact-input record held by
 * BitIn_DefForm. BitInPrpty_DspInit must run after construction to copy the record into the radio
 * buttons, combo box, icon preview and the DspPrpty working copy. The click handlers then change
 * the controls and set bEdtPry. PropertySet, reached from the set button on either tab, reads the
 * controls back into DspPrpty, hands it to BitInDef.BitInPrptySet and closes without a prompt. Any
 * other close asks before discarding edits, and a timer keeps this window's minimized state in
 * step with CComFunc.bMainMini.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace PltSim
{
    public partial class BitInPrptyForm : Form
    {
        /// <summary>
        /// Owner form: supplies DigitalInputBuf for loading, receives the result through
        /// BitInPrptySet, and has its bPrptyDsp cleared when this form closes.
        /// </summary>
        private BitIn_DefForm BitInDef;                       // 接点入力定義画面
        /// <summary>
        /// Image number shown in the preview; it indexes CDataBase.ActImageList and comes from
        /// CDataBase.iInputImageNmb.
        /// </summary>
        private int iActImgNmb;                               // 選択中のアイコン番号
        /// <summary>
        /// Working copy filled by BitInPrpty_DspInit, updated by icon clicks and by PropertySet,
        /// then passed back to the owner.
        /// </summary>
        private DIGTAL_DSPBUF DspPrpty;                       // 属性情報
        /// <summary>
        /// Set once the user changes anything. FormClosing asks for confirmation only while it is
        /// set, and PropertySet clears it so that saving closes silently.
        /// </summary>
        private bool bEdtPry = false;                         // デフォルト値を編集状態か

        public BitInPrptyForm(BitIn_DefForm bitin_defform)
        {
            BitInDef  = bitin_defform;
            InitializeComponent();

            // The single image column holds the icon list. Row i shows
            // CDataBase.iInputImageNmb[i], the same index CellMouseClick uses to pick the icon.
            DataGridViewImageColumn Imgcol = new DataGridViewImageColumn();
            Imgcol.HeaderText              = "アイコン";
            Imgcol.ValuesAreIcons          = false;
            Imgcol.ImageLayout             = DataGridViewImageCellLayout.Zoom;
            Imgcol.Description             = "アイコン";
            Imgcol.Name                    = "アイコン";

            BitInIcon_DataGridViewEx.Columns.Add(Imgcol);     // DataGridViewに追加
            BitInIcon_DataGridViewEx.RowHeadersVisible = false;  // 行ヘッダを非表示にする
            BitInIcon_DataGridViewEx.Columns[0].Width  = 100;    // 列幅
            BitInIcon_DataGridViewEx.Width = 120;                // グリッド幅

            int iHeight = BitInIcon_DataGridViewEx.RowTemplate.Height;  // 行の高さ
            // Fits exactly 15 rows plus one pixel; with the template height of 21 this gives 21 *
            // 15 + 1 = 316.
            BitInIcon_DataGridViewEx.Height = (iHeight * 15) + 1;   // 表示行 + 1

            BitInIcon_DataGridViewEx.AllowUserToAddRows    = false;     // ユーザーが新しい行の追加を行うのを許可しない。
            BitInIcon_DataGridViewEx.AllowUserToResizeColumns = false;  // ユーザーによる列サイズ変更を不許可
            BitInIcon_DataGridViewEx.AllowUserToResizeRows = false;     // ユーザーによる行サイズ変更を不許可
            BitInIcon_DataGridViewEx.MultiSelect           = false;     // 複数行を選択を不許可
            BitInIcon_DataGridViewEx.SelectionMode = DataGridViewSelectionMode.FullRowSelect;  // 行全体を選択

            foreach (DataGridViewColumn Column in BitInIcon_DataGridViewEx.Columns)  // 列毎に処理
            {
                Column.SortMode = DataGridViewColumnSortMode.NotSortable;   // ソートを不可とする
            }

            BitInIcon_DataGridViewEx.ReadOnly = true;            // ReadOnly を TRUE 
            // Clears the selection so that no row appears chosen until the user clicks one.
            BitInIcon_DataGridViewEx.CurrentCell = null;         // DataGridViewのカレントセルの選択を解除

            CupNmbComboBox.DropDownStyle = ComboBoxStyle.DropDownList;   // ドロップダウンリスト
            CupNmbComboBox.SelectionLength = 0;                          // ハイライトを解除

            bEdtPry = false;

            // Only run mode 0 replaces the designer title; other modes keep it.
            if (CDataBase.iRunModeFlg == 0) this.Text = "接点入力属性";     // Text復帰
        }

        // フォーム
        public void BitInPrpty_DspInit(int iRec)
        {
            // 種類
            if (BitInDef.DigitalInputBuf[iRec].sDigitalType == 1)
            {
                // sDigitalType 1, 2, 3 and 0 select push button, selector, sensor and other, and
                // only the group box for the chosen kind stays visible. Checked is set directly,
                // which raises no Click, so loading leaves bEdtPry false.
                PB_RadioButton.Checked = true;
                CS_RradioButton.Checked = false;
                LS_RadioButton.Checked = false;
                Oth_RadioButton.Checked = false;
                PB_GroupBox.Visible = true;       // Visible
                CS_GroupBox.Visible = false;      // Visibleを解除
                // sActType 2 is alternate and 1 is momentary-held; any other value falls back to
                // plain momentary.
                if(BitInDef.DigitalInputBuf[iRec].sActType == 2) AltRadioButton.Checked = true;
                else if(BitInDef.DigitalInputBuf[iRec].sActType == 1) MomeContnRadioButton.Checked = true;
                else MomeRadioButton.Checked = true;
            }
            else if (BitInDef.DigitalInputBuf[iRec].sDigitalType == 2)
            {
                PB_RadioButton.Checked = false;
                CS_RradioButton.Checked = true;
                LS_RadioButton.Checked = false;
                Oth_RadioButton.Checked = false;
                PB_GroupBox.Visible = false;      // Visibleを解除
                CS_GroupBox.Visible = true;       // Visible
                // sActType 4 is spring return; any other value shows per-notch stop.
                if(BitInDef.DigitalInputBuf[iRec].sActType == 4) SpRtnRadioButton.Checked = true;
                else NotchRadioButton.Checked = true;
                // The list must be rebuilt before SelectedIndex is set, because the stored pair
                // number is used directly as the item index, with 0 meaning none.
                SetCupleComboBox();
                CupNmbComboBox.SelectedIndex = BitInDef.DigitalInputBuf[iRec].sCuplNmb;
            }
            else if (BitInDef.DigitalInputBuf[iRec].sDigitalType == 3)
            {
                PB_RadioButton.Checked = false;
                CS_RradioButton.Checked = false;
                LS_RadioButton.Checked = true;
                Oth_RadioButton.Checked = false;
                PB_GroupBox.Visible = false;      // Visibleを解除
                CS_GroupBox.Visible = false;      // Visibleを解除
            }
            else if (BitInDef.DigitalInputBuf[iRec].sDigitalType == 0)
            {
                PB_RadioButton.Checked = false;
                CS_RradioButton.Checked = false;
                LS_RadioButton.Checked = false;
                Oth_RadioButton.Checked = true;
                PB_GroupBox.Visible = false;      // Visibleを解除
                CS_GroupBox.Visible = false;      // Visibleを解除
            }
            // Icon
            iActImgNmb = BitInDef.DigitalInputBuf[iRec].iImgNmb;
            // Image number 0 means no icon was chosen, so the first entry of the input icon list
            // is shown instead.
            if(iActImgNmb == 0) iActImgNmb = CDataBase.iInputImageNmb[0];
            DspPrpty.iImgNmb = iActImgNmb;
            BitIcon_PictureBox.SizeMode = PictureBoxSizeMode.StretchImage;
            BitIcon_PictureBox.Image = CDataBase.ActImageList[iActImgNmb];
            // Rows are appended to the grid without clearing it first.
            InputIconListSet();

            // 属性
            DspPrpty.strProperty = BitInDef.DigitalInputBuf[iRec].strProperty;
            // sActType keeps its loaded value for sensor and other kinds, because PropertySet
            // overwrites it only for push buttons and selectors.
            DspPrpty.sDigitalType = BitInDef.DigitalInputBuf[iRec].sDigitalType;
            DspPrpty.sActType = BitInDef.DigitalInputBuf[iRec].sActType;
            DspPrpty.sCuplNmb = BitInDef.DigitalInputBuf[iRec].sCuplNmb;

        }
        /// <summary>
        /// Rebuilds the pair list: item 0 is none, and items 1..iCsSwCuplNmb carry their own
        /// number, so each item index equals its pair number. With iCsSwCuplNmb at 3, the items are
        /// なし, 1, 2, 3.
        /// </summary>
        private void SetCupleComboBox()       // cuplenmb set
        {
            CupNmbComboBox.Items.Clear();
            int i;
            string strData = "なし";
            CupNmbComboBox.Items.Add(strData);
            for (i = 1; i < (CDataBase.iCsSwCuplNmb + 1); i++)
            {
                strData = i.ToString();
                CupNmbComboBox.Items.Add(strData);
            }
        }
        private void InputIconListSet()       // アイコン一覧 set
        {
            int i, iMax;
            // The last entry of iInputImageNmb is left out, so a length of 16 gives 15 rows.
            iMax = CDataBase.iInputImageNmb.Length - 1;
            for (i = 0; i < iMax; i++)          // 行作成
            {
                // A placeholder icon creates each row; the second loop replaces it with the real
                // image.
                BitInIcon_DataGridViewEx.Rows.Add(new object[] { SystemIcons.Application });
            }
            for (i = 0; i < iMax; i++)          // データセット
            {
                BitInIcon_DataGridViewEx[0, i].Value = CDataBase.ActImageList[CDataBase.iInputImageNmb[i]];
            }
        }

        // 名称設定
        #region
        // 全般
        private void BitInTabControl_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Dropping the current cell keeps the grid from showing a selected row after a tab
            // switch.
            BitInIcon_DataGridViewEx.CurrentCell = null;       // DataGridViewのカレントセルの選択を解除
        }
        private void PB_RadioButton_Click(object sender, System.EventArgs e)
        {
            PB_GroupBox.Visible = true;                        // visible
            CS_GroupBox.Visible = false;                       // visible
            // Choosing a kind resets its action to the default instead of keeping the record's
            // previous action.
            MomeRadioButton.Checked = true;                    // 押ボタンスイッチ初期値
            
            bEdtPry = true;
        }
        private void CS_RradioButton_Click(object sender, System.EventArgs e)
        {
            PB_GroupBox.Visible = false;                       // visible
            CS_GroupBox.Visible = true;                        // visible
            NotchRadioButton.Checked = true;                   // セレクタスイッチ初期値
            SetCupleComboBox();
            // Resets the pair to none; the list is rebuilt first so that index 0 exists.
            CupNmbComboBox.SelectedIndex = 0;                  // なし初期値

            bEdtPry = true;
        }
        private void LS_RadioButton_Click(object sender, System.EventArgs e)
        {
            PB_GroupBox.Visible = false;                       // visible
            CS_GroupBox.Visible = false;                       // visible

            bEdtPry = true;
        }
        private void Oth_RadioButton_Click(object sender, System.EventArgs e)
        {
            PB_GroupBox.Visible = false;                       // visible
            CS_GroupBox.Visible = false;                       // visible

            bEdtPry = true;
        }
        private void NewCupButton_Click(object sender, System.EventArgs e)
        {
            // Raises the shared CDataBase counter immediately, before any save. For example, 3
            // becomes 4, the list gains item 4, and that item is selected. The counter keeps the
            // new value even if the dialog is later cancelled.
            CDataBase.iCsSwCuplNmb++;
            SetCupleComboBox();
            CupNmbComboBox.SelectedIndex = CDataBase.iCsSwCuplNmb;
            DspPrpty.sCuplNmb = (short)CDataBase.iCsSwCuplNmb;

            bEdtPry = true;
        }
        // アイコン
        private void BitInIcon_DataGridViewEx_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            int iRec = e.RowIndex;
            // RowIndex is -1 for a header click.
            if (iRec < 0) return;                              // ヘッダ行
            // The row index maps back through iInputImageNmb to the image number, matching how
            // InputIconListSet filled the rows.
            iActImgNmb = CDataBase.iInputImageNmb[iRec];
            BitIcon_PictureBox.Image = CDataBase.ActImageList[iActImgNmb];
            DspPrpty.iImgNmb = iActImgNmb;
        }
        // 設定
        private void GeneSetbutton_Click(object sender, System.EventArgs e)
        {
            PropertySet();
        }
        private void IconSetButton_Click(object sender, System.EventArgs e)
        {
            PropertySet();
        }
        /// <summary>
        /// Both tabs share this save path, so the settings on both tabs are saved together.
        /// </summary>
        private void PropertySet()
        {
            // 種類
            if (PB_RadioButton.Checked == true) DspPrpty.sDigitalType = 1;
            else if (CS_RradioButton.Checked == true) DspPrpty.sDigitalType = 2;
            else if (LS_RadioButton.Checked == true) DspPrpty.sDigitalType = 3;
            else DspPrpty.sDigitalType = 0;
            // タイプ
            if (DspPrpty.sDigitalType == 1)
            {
                // Action codes are 0 momentary, 1 momentary-held and 2 alternate for push buttons,
                // and 3 notch and 4 spring return for selectors.
                if (MomeRadioButton.Checked == true) DspPrpty.sActType = 0;
                else if (MomeContnRadioButton.Checked == true) DspPrpty.sActType = 1;
                else DspPrpty.sActType = 2;
            }
            else if (DspPrpty.sDigitalType == 2)
            {
                if (NotchRadioButton.Checked == true) DspPrpty.sActType = 3;
                else DspPrpty.sActType = 4;
            }
            // 属性
            string strBuf;
            if (DspPrpty.sDigitalType == 1)
            {
                strBuf = "押ボタンスイッチ  ";
                // Codes 0 and 1 both produce the momentary text; only 2 is labelled alternate.
                if (DspPrpty.sActType == 2) strBuf += "オルタネイト";
                else strBuf += "モーメンタリー";
            }
            else if (DspPrpty.sDigitalType == 2)
            {
                strBuf = "セレクタスイッチ  ";
                if (DspPrpty.sActType == 4) strBuf += "スプリングリターン";
                else strBuf += "各ノッチ停止";
            }
            else if (DspPrpty.sDigitalType == 3)
            {
                strBuf = "センサー  ";
            }
            else
            {
                strBuf = "その他  ";
            }
            // Cleared before Close so that FormClosing does not ask to discard what is being
            // saved.
            bEdtPry = false;
            DspPrpty.strProperty = strBuf;
            // Stored for every kind, not only selectors. If the list was never filled,
            // SelectedIndex is -1 and that value is stored.
            DspPrpty.sCuplNmb = (short)CupNmbComboBox.SelectedIndex;            // 組合せ番号
            // The owner receives the whole working copy, including the icon number set by
            // BitInPrpty_DspInit or by a grid click.
            BitInDef.BitInPrptySet(DspPrpty);
            Close();
        }
        // キャンセル
        private void GeneCancelButton_Click(object sender, System.EventArgs e)
        {
            Close();
        }
        private void IconCancelButton_Click(object sender, System.EventArgs e)
        {
            Close();
        }
        // 編集
        private void MomeRadioButton_Click(object sender, System.EventArgs e)
        {
            bEdtPry = true;
        }
        private void MomeContnRadioButton_Click(object sender, System.EventArgs e)
        {
            bEdtPry = true;
        }
        private void AltRadioButton_Click(object sender, System.EventArgs e)
        {
            bEdtPry = true;
        }
        private void NotchRadioButton_Click(object sender, System.EventArgs e)
        {
            bEdtPry = true;
        }
        private void SpRtnRadioButton_Click(object sender, System.EventArgs e)
        {
            bEdtPry = true;
        }
        private void CupNmbComboBox_Click(object sender, System.EventArgs e)
        {
            bEdtPry = true;
        }
        private void BitInIcon_DataGridViewEx_Click(object sender, System.EventArgs e)
        {
            bEdtPry = true;
        }
        #endregion

        // 画面制御
        #region
        private void BitInPrptyForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // 終了処理確認
            if (bEdtPry == true)
            {
                // Answering No cancels the close and keeps the form open with its edits; Yes lets
                // it close.
                if (MessageBox.Show("編集したデータが失われます。よろしいですか？ ",
                    "確認", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    e.Cancel = true;
                    return;
                }
            }
            bEdtPry = false;
            // Tells the owner that the property form is no longer shown.
            BitInDef.bPrptyDsp = false;
            SizeTimer.Enabled = false;                             // タイマー(画面サイズ監視、監視終了)
        }
        private void BitInPrptyForm_Shown(object sender, System.EventArgs e)
        {
            // Monitoring starts only once the form is visible and stops in FormClosing.
            SizeTimer.Enabled = true;                              // タイマー(画面サイズ監視、監視開始)
        }
        private void SizeTimer_Tick(object sender, System.EventArgs e)
        {
            // Every 500 ms the form follows the shared flag: it is minimized while bMainMini is
            // set and restored to normal once the flag is cleared.
            if (CComFunc.bMainMini == true)
            {
                if (WindowState != FormWindowState.Minimized)
                {
                    WindowState = FormWindowState.Minimized;       // Minimized
                }
            }
            else
            {
                if (WindowState == FormWindowState.Minimized)
                {
                    WindowState = FormWindowState.Normal;          // Normal
                }
            }
        }
        private void BitInPrptyForm_SizeChanged(object sender, System.EventArgs e)
        {
            // main最小化設定
            if (this.WindowState != FormWindowState.Minimized)     // 最小化以外
            {
                // Any non-minimized size clears the shared flag, so if the user restores this
                // form, the next tick does not minimize it again.
                CComFunc.bMainMini = false;
            }
        }
        #endregion

    }
}
