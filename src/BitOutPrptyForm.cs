/*
 * Edits the kind and icon of one digital output entry held by the owner form. The caller builds
 * the form, then calls BitOutPrpty_DspInit with a record index; that loads the radio buttons, the
 * preview and the working buffer DspPrpty. Clicking a grid row changes only the image number in
 * DspPrpty. Either set button runs PropertySet, which adds the kind and its text and passes the
 * buffer to the owner. bEdtPry decides whether closing asks for confirmation. SizeTimer makes this
 * form follow the shared minimize flag in CComFunc.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PltSim
{
    public partial class BitOutPrptyForm : Form
    {
        /// <summary>
        /// Owner form: DspInit reads its DigitalOutputBuf, PropertySet sends the result back
        /// through BitOutPrptySet, and FormClosing clears its bPrptyDsp.
        /// </summary>
        BitOutDefForm BitOutDef;

        int iActImgNmb;                             //実画像番号
        /// <summary>
        /// Working copy that is passed whole to BitOutPrptySet; DspInit fills it, row clicks update
        /// iImgNmb, and PropertySet overwrites the kind, action code and text.
        /// </summary>
        DIGTAL_DSPBUF DspPrpty;                     //表示属性
        /// <summary>
        /// Set by any radio button or grid click, cleared by PropertySet and after a close goes
        /// through, so FormClosing prompts only for unsaved clicks.
        /// </summary>
        bool bEdtPry;                               //属性編集フラグ

        public BitOutPrptyForm(BitOutDefForm bitoutdefform)
        {
            BitOutDef = bitoutdefform;
            InitializeComponent();

            //出力ビットマップ列
            DataGridViewImageColumn dgvimg = new DataGridViewImageColumn();
            dgvimg.HeaderText = "アイコン";
            dgvimg.ValuesAreIcons = false;  //値はアイコンでない。
            dgvimg.ImageLayout = DataGridViewImageCellLayout.Zoom;  //幅に合わせる
            dgvimg.Description = "アイコン";
            dgvimg.Name = "アイコン";
            BitOutIcon_DataGridViewEx.Columns.Add(dgvimg);

            //疑似行ヘッダーセルを非表示にする
            BitOutIcon_DataGridViewEx.RowHeadersVisible = false;

            //列幅を調整
            BitOutIcon_DataGridViewEx.Columns[0].Width = 100;
            BitOutIcon_DataGridViewEx.Width = 120;

            //行の高さを調整し、リストボックスの高さも調整
            int iHeight = BitOutIcon_DataGridViewEx.RowTemplate.Height;
            // With the designer's row height of 21 this gives 21 * 15 + 1 = 316 pixels, replacing
            // the designer height of 336 so fifteen rows fit.
            BitOutIcon_DataGridViewEx.Height = iHeight * 15 + 1;

            //ユーザーによる行の追加を禁止
            BitOutIcon_DataGridViewEx.AllowUserToAddRows = false;
            //ユーザーによる列幅の変更を禁止
            BitOutIcon_DataGridViewEx.AllowUserToResizeColumns = false;
            //ユーザーによる行の高さの変更を禁止
            BitOutIcon_DataGridViewEx.AllowUserToResizeRows = false;
            //複数行選択を禁止
            BitOutIcon_DataGridViewEx.MultiSelect = false;
            //行単位で選択するように設定
            //ただし列見出しのセルは除く（デフォルトではCellとなっている）
            BitOutIcon_DataGridViewEx.SelectionMode =
                DataGridViewSelectionMode.FullRowSelect;
            //ヘッダーセルのクリックによるソートモードを解除
            foreach (DataGridViewColumn c in BitOutIcon_DataGridViewEx.Columns)
            {
                c.SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            //セルを編集不可に設定しても、選択はできるように設定
            BitOutIcon_DataGridViewEx.ReadOnly = true;
            // Leaves no row highlighted at start, so no row looks chosen before the user clicks
            // one.
            BitOutIcon_DataGridViewEx.CurrentCell = null;
            bEdtPry = false;

            // The title changes only when iRunModeFlg is 0; otherwise the designer text stays.
            if (CDataBase.iRunModeFlg == 0)
            {
                Text = "接点出力属性";
            }
        }

        //機能別属性初期表示処理
        public void BitOutPrpty_DspInit(int iRec)
        {
            //機能属性
            switch (BitOutDef.DigitalOutputBuf[iRec].sDigitalType)
            {
                // A stored type outside 0 to 5 leaves every radio button unchecked; PropertySet
                // then falls to its else branch and saves it as 0.
                case 1:     //表示灯
                    LampRadioButton.Checked = true;
                    break;
                case 2:     //電磁弁
                    ValveRadioButton.Checked = true;
                    break;
                case 3:     //ソレノイド
                    SolenoideRadioButton.Checked = true;
                    break;
                case 4:     //モーター
                    MotorRadioButton.Checked = true;
                    break;
                case 5:     //ヒーター
                    HeaterRadioButton.Checked = true;
                    break;
                case 0:     //その他
                    OthOutRadioButton.Checked = true;
                    break;
            }

            //実画像番号
            iActImgNmb = BitOutDef.DigitalOutputBuf[iRec].iImgNmb;
            // Image number 0 falls back to the first listed output image, and the fallback is
            // copied into DspPrpty, so saving stores it.
            if (iActImgNmb == 0)
            {
                iActImgNmb = CDataBase.iOutputImageNmb[0];
            }
            DspPrpty.iImgNmb = iActImgNmb;

            //実画像
            BitIcon_PictureBox.SizeMode = PictureBoxSizeMode.StretchImage;
            // ActImageList is indexed by image number, not by grid row.
            BitIcon_PictureBox.Image = CDataBase.ActImageList[iActImgNmb];

            //実画像一覧
            OutputIconListSet();

            //機能属性文字列
            DspPrpty.strProperty = BitOutDef.DigitalOutputBuf[iRec].strProperty;
            //機能属性
            DspPrpty.sDigitalType = BitOutDef.DigitalOutputBuf[iRec].sDigitalType;
            //アクション･コード
            DspPrpty.sActType = BitOutDef.DigitalOutputBuf[iRec].sActType;
            //接合番号
            DspPrpty.sCuplNmb = BitOutDef.DigitalOutputBuf[iRec].sCuplNmb;
        }

        //実画像一覧設定
        private void OutputIconListSet()
        {
            // The last entry of iOutputImageNmb is the 65535 end marker, so only Length - 1 entries
            // are listed. Row i shows the image of iOutputImageNmb[i], which the click handler
            // relies on to map a row back to an image number.
            int imax = CDataBase.iOutputImageNmb.Length - 1;
            // Rows are first added with a stock icon as a placeholder and then given their real
            // images in the second loop. For example, with a Length of 4, rows 0 to 2 show
            // ActImageList[iOutputImageNmb[0]] to ActImageList[iOutputImageNmb[2]].
            for (int i = 0; i < imax; i++)
            {
                BitOutIcon_DataGridViewEx.Rows.Add(SystemIcons.Application);
            }

            for (int i = 0; i < imax; i++)
            {
                BitOutIcon_DataGridViewEx[0, i].Value =
                    CDataBase.ActImageList[CDataBase.iOutputImageNmb[i]];
            }
        }

        private void BitOutTabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Switching tabs drops the current cell so no grid row stays highlighted.
            BitOutIcon_DataGridViewEx.CurrentCell = null;
        }

        //セルクリック時：アイコン選択
        private void BitOutIcon_DataGridViewEx_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            int iX = e.RowIndex;
            // RowIndex is -1 for a column header click, which would be out of range for
            // iOutputImageNmb; the chosen image stays as it was.
            if (iX < 0)
            {
                return;
            }
            // Row iX maps to iOutputImageNmb[iX], the same order in which OutputIconListSet filled
            // the grid.
            iActImgNmb = CDataBase.iOutputImageNmb[iX];
            BitIcon_PictureBox.Image = CDataBase.ActImageList[iActImgNmb];
            DspPrpty.iImgNmb = iActImgNmb;
        }

        #region 設定/キャンセルボタン押下時処理
        //設定ボタン押下時処理
        private void GeneSetButton_Click(object sender, EventArgs e)
        {
            PropertySet();
        }
        private void IconSetButton_Click(object sender, EventArgs e)
        {
            PropertySet();
        }

        //キャンセルボタン押下時処理
        private void GeneCancelButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion

        //属性設定
        private void PropertySet()
        {
            // If no button is checked, the else branch stores 0, the same as "その他".
            if (LampRadioButton.Checked)
            {
                DspPrpty.sDigitalType = 1;
            }
            else if (ValveRadioButton.Checked)
            {
                DspPrpty.sDigitalType = 2;
            }
            else if (SolenoideRadioButton.Checked)
            {
                DspPrpty.sDigitalType = 3;

            }
            else if (MotorRadioButton.Checked)
            {
                DspPrpty.sDigitalType = 4;
            }
            else if (HeaterRadioButton.Checked)
            {
                DspPrpty.sDigitalType = 5;
            }
            else
            {
                DspPrpty.sDigitalType = 0;
            }

            // The action code is always reset to 0, so the value loaded in DspInit is never passed
            // back.
            DspPrpty.sActType = 0;

            //文字列
            string strList;
            // The text follows the kind just chosen; for example, the motor button gives 4 and
            // then "モーター".
            switch (DspPrpty.sDigitalType)
            {
                case 1:
                    strList = "表示灯";
                    break;
                case 2:
                    strList = "電磁弁";
                    break;
                case 3:
                    strList = "ソレノイド";
                    break;
                case 4:
                    strList = "モーター";
                    break;
                case 5:
                    strList = "ヒーター";
                    break;
                case 0:
                    strList = "その他";
                    break;
                default:
                    strList = "";
                    break;
            }

            // Cleared before Close so FormClosing does not ask whether to discard the values just
            // saved.
            bEdtPry = false;
            DspPrpty.strProperty = strList;
            // The owner receives the buffer before the form closes.
            BitOutDef.BitOutPrptySet(DspPrpty);     //属性反映
            this.Close();
        }

        //キャンセルボタン押下時
        private void IconCancelButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #region 属性変更監視
        private void LampRadioButton_Click(object sender, EventArgs e)
        {
            bEdtPry = true;
        }

        private void ValveRadioButton_Click(object sender, EventArgs e)
        {
            bEdtPry = true;
        }
        private void SolenoideRadioButton_Click(object sender, EventArgs e)
        {
            bEdtPry = true;
        }
        private void MotorRadioButton_Click(object sender, EventArgs e)
        {
            bEdtPry = true;
        }
        private void HeaterRadioButton_Click(object sender, EventArgs e)
        {
            bEdtPry = true;
        }
        private void OthOutRadioButton_Click(object sender, EventArgs e)
        {
            bEdtPry = true;
        }
        private void BitOutIcon_DataGridViewEx_Click(object sender, EventArgs e)
        {
            // Marks an edit on any click on the grid, including the header clicks that
            // CellMouseClick ignores.
            bEdtPry = true;
        }
        #endregion

        //プロパティ設定フォーム閉じる時
        private void BitOutPrptyForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Answering No cancels the close and keeps bEdtPry set, so the form stays open and
            // will ask again.
            if (bEdtPry)
            {
                if (MessageBox.Show("編集したデータが失われます。よろしいですか？ ", "確認",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    e.Cancel = true;
                    return;
                }
            }
            bEdtPry = false;    //属性編集フラグリセット
            // Runs only when the close goes through, after any confirmation.
            BitOutDef.bPrptyDsp = false;
            // Stops the timer so it does not tick on a closing form.
            SizeTimer.Enabled = false;
        }

        //フォームサイズ変更タイマースタート
        private void BitOutPrptyForm_Shown(object sender, EventArgs e)
        {
            // The timer starts only once the form is shown and then ticks every 500 ms until
            // closing.
            SizeTimer.Enabled = true;
        }


        //フォームサイズ変更タイマー処理
        private void SizeTimer_Tick(object sender, EventArgs e)
        {
            // While the shared flag is set, each tick minimizes this form; once the flag is
            // cleared, a minimized form is restored to Normal.
            if (CComFunc.bMainMini)
            {
                if (this.WindowState != FormWindowState.Minimized)
                {
                    this.WindowState = FormWindowState.Minimized;
                }
            }
            else
            {
                if (this.WindowState == FormWindowState.Minimized)
                {
                    this.WindowState = FormWindowState.Normal;
                }
            }

        }

        //サイズ変更時（サイズ変更フラグリセット）
        private void BitOutPrptyForm_SizeChanged(object sender, EventArgs e)
        {
            // Any size change that leaves the form not minimized clears the shared flag, so the
            // next tick does not minimize the form again.
            if (this.WindowState != FormWindowState.Minimized)
            {
                CComFunc.bMainMini = false;//最小化フラグOFF
            }
        }
    }
}
