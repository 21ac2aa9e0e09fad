/*
 * Edits the properties of one analog output record owned by DataOutDefForm. DataOutPrpty_DspInit
 * copies the record into the general, scaling and icon tabs and into the working copy AngDspPrpty.
 * AngOutPropertySet validates every tab, builds a summary string and passes AngDspPrpty back
 * through DataOutDef.DataOutPrptySet before closing. Clicks on inputs set bEditPry, so closing
 * without saving asks for confirmation. A half-second timer keeps this window's minimized state in
 * step with the shared CComFunc.bMainMini flag. The form expects DspInit to be called once after
 * construction, because the icon rows are appended on each call.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace PltSim
{
    public partial class DataOutPrptyForm : Form
    {
        /// <summary>
        /// Owning definition form: source of AnalogOutputBuf, receiver of the saved result through
        /// DataOutPrptySet, and holder of bPrptyDsp, which is cleared on close.
        /// </summary>
        private DataOutDefForm DataOutDef;
        private CComFunc ComFuncPty;
        /// <summary>
        /// Index into CDataBase.ActImageList of the icon currently chosen for this record.
        /// </summary>
        private int iActImgNmb;
        /// <summary>
        /// Working copy of the record. DspInit fills it, icon clicks update its image number, and
        /// AngOutPropertySet overwrites it before passing it whole to DataOutPrptySet.
        /// </summary>
        ANALOG_DSPBUF AngDspPrpty;
        /// <summary>
        /// True once any input has been clicked. A successful save clears it, and FormClosing asks
        /// for confirmation while it is still true.
        /// </summary>
        bool bEditPry;

        /// <summary>
        /// Keeps both references before InitializeComponent, then builds the icon grid in code: one
        /// image column, read-only, unsortable, single full-row selection.
        /// </summary>
        public DataOutPrptyForm(DataOutDefForm dataoutdef, CComFunc comfunc)
        {
            DataOutDef = dataoutdef;
            ComFuncPty = comfunc;
            InitializeComponent();

            ((Bitmap)ScalePictureBox.Image).MakeTransparent();

            DataGridViewImageColumn imageColumn = new DataGridViewImageColumn();
            imageColumn.HeaderText = "アイコン";
            imageColumn.ValuesAreIcons = false;       // false (default): not icons.
            imageColumn.ImageLayout = DataGridViewImageCellLayout.Zoom;
            imageColumn.Description = "アイコン";
            imageColumn.Name = "アイコン";
            DataOutIcon_DataGridViewEx.Columns.Add(imageColumn);
            DataOutIcon_DataGridViewEx.RowHeadersVisible = false;
            DataOutIcon_DataGridViewEx.Columns[0].Width = 100;
            DataOutIcon_DataGridViewEx.Width = 120;
            int iRowHeight = DataOutIcon_DataGridViewEx.RowTemplate.Height;
            // With the designer's row height of 21 this gives 21 * 15 + 1 = 316 pixels.
            DataOutIcon_DataGridViewEx.Height = (iRowHeight * 15) + 1;
            DataOutIcon_DataGridViewEx.AllowUserToAddRows = false;
            DataOutIcon_DataGridViewEx.AllowUserToResizeColumns = false;
            DataOutIcon_DataGridViewEx.AllowUserToResizeRows = false;
            DataOutIcon_DataGridViewEx.MultiSelect = false;
            DataOutIcon_DataGridViewEx.SelectionMode = DataGridViewSelectionMode.FullRowSelect;

            foreach (DataGridViewColumn c in DataOutIcon_DataGridViewEx.Columns)
            {
                c.SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            DataOutIcon_DataGridViewEx.ReadOnly = true;
            // Clears the grid's initial current cell.
            DataOutIcon_DataGridViewEx.CurrentCell = null;

            // DropDownList restricts the combo to its six listed items. The SelectedIndex 0 to 5
            // is used directly as the decimal-place count sDp.
            DpPosComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            DpPosComboBox.SelectionLength = 0;
            bEditPry = false;
            // Only in run mode 0 is the caption replaced; other modes keep the caption set by
            // InitializeComponent.
            if (CDataBase.iRunModeFlg == 0)
            {
                this.Text = "数値出力属性";
            }
        }

        /// <summary>
        /// iRec indexes DataOutDef.AnalogOutputBuf. An sAnalogType of 5 selects BCD; any other
        /// value selects binary, and the range hint labels follow that choice.
        /// </summary>
        public void DataOutPrpty_DspInit(int iRec)
        {
            // 全般セット
            if (DataOutDef.AnalogOutputBuf[iRec].sAnalogType == 5)
            {
                this.BcdRadioButton.Checked = true;
                this.Max_Label.Text = CComFunc.strBcdMaxComment;
                this.Min_Label.Text = CComFunc.strBcdMinComment;
            }
            else
            {
                this.BinRadioButton.Checked = true;
                this.Max_Label.Text = CComFunc.strBinMaxComment;
                this.Min_Label.Text = CComFunc.strBinMinComment;
            }
            this.UnitTextBox.Text = DataOutDef.AnalogOutputBuf[iRec].strUnit;
            // ComboBox throws ArgumentOutOfRangeException if sDp is outside -1 to 5.
            this.DpPosComboBox.SelectedIndex = DataOutDef.AnalogOutputBuf[iRec].sDp;
            string strConvert;
            // Max, min, Y1 and Y2 are formatted with sDp decimals. X1 and X2 use 0 decimals
            // because X is the raw device output value, while Y is the control value in the chosen
            // unit.
            ComFuncPty.NmberFormatNoSp(out strConvert, DataOutDef.AnalogOutputBuf[iRec].iMaxVal, DataOutDef.AnalogOutputBuf[iRec].sDp);
            this.MaxValTextBox.Text = strConvert;
            ComFuncPty.NmberFormatNoSp(out strConvert, DataOutDef.AnalogOutputBuf[iRec].iMinVal, DataOutDef.AnalogOutputBuf[iRec].sDp);
            this.MinValTextBox.Text = strConvert;

            // スケーリングセット
            ComFuncPty.NmberFormatNoSp(out strConvert, DataOutDef.AnalogOutputBuf[iRec].iScaleX1, 0);
            this.X1_TextBox.Text = strConvert;
            ComFuncPty.NmberFormatNoSp(out strConvert, DataOutDef.AnalogOutputBuf[iRec].iScaleY1, DataOutDef.AnalogOutputBuf[iRec].sDp);
            this.Y1_TextBox.Text = strConvert;
            ComFuncPty.NmberFormatNoSp(out strConvert, DataOutDef.AnalogOutputBuf[iRec].iScaleX2, 0);
            this.X2_TextBox.Text = strConvert;
            ComFuncPty.NmberFormatNoSp(out strConvert, DataOutDef.AnalogOutputBuf[iRec].iScaleY2, DataOutDef.AnalogOutputBuf[iRec].sDp);
            this.Y2_TextBox.Text = strConvert;

            // アイコンセット
            iActImgNmb = DataOutDef.AnalogOutputBuf[iRec].iImgNmb;
            // Image number 0 is treated as unset and replaced by the first entry of
            // iAnalogOutImageNmb.
            if(iActImgNmb == 0)
            {
                iActImgNmb = CDataBase.iAnalogOutImageNmb[0];
            }
            AngDspPrpty.iImgNmb = iActImgNmb;
            DataIcon_PictureBox.SizeMode = PictureBoxSizeMode.StretchImage;
            DataIcon_PictureBox.Image = CDataBase.ActImageList[iActImgNmb];

            // Appends icon rows to the grid, so a second call would duplicate them.
            OutputIconListSet();

            // データセット
            AngDspPrpty.sAnalogType = DataOutDef.AnalogOutputBuf[iRec].sAnalogType;
            AngDspPrpty.strProperty = DataOutDef.AnalogOutputBuf[iRec].strProperty;
            AngDspPrpty.sDp = DataOutDef.AnalogOutputBuf[iRec].sDp;
            AngDspPrpty.strUnit = DataOutDef.AnalogOutputBuf[iRec].strUnit;
            AngDspPrpty.iScaleX1 = DataOutDef.AnalogOutputBuf[iRec].iScaleX1;
            AngDspPrpty.iScaleY1 = DataOutDef.AnalogOutputBuf[iRec].iScaleY1;
            AngDspPrpty.iScaleX2 = DataOutDef.AnalogOutputBuf[iRec].iScaleX2;
            AngDspPrpty.iScaleY2 = DataOutDef.AnalogOutputBuf[iRec].iScaleY2;
            AngDspPrpty.iMaxVal = DataOutDef.AnalogOutputBuf[iRec].iMaxVal;
            AngDspPrpty.iMinVal = DataOutDef.AnalogOutputBuf[iRec].iMinVal;
        }

        /// <summary>
        /// Fills the grid in two passes: first it adds placeholder rows holding
        /// SystemIcons.Application, then it replaces each cell with
        /// ActImageList[iAnalogOutImageNmb[ii]]. The loop stops at Length - 1, so with 6 entries
        /// only 5 rows appear and the last entry gets no row.
        /// </summary>
        private void OutputIconListSet()
        {
            int ii, ilLoopCnt;

            ilLoopCnt = CDataBase.iAnalogOutImageNmb.Length - 1;

            for (ii = 0; ii < ilLoopCnt; ii++)
            {
                DataOutIcon_DataGridViewEx.Rows.Add(SystemIcons.Application);
            }
            for (ii = 0; ii < ilLoopCnt; ii++)
            {
                DataOutIcon_DataGridViewEx[0, ii].Value = CDataBase.ActImageList[CDataBase.iAnalogOutImageNmb[ii]];
            }
        }

        private void DataOutIcon_DataGridViewEx_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            int ii = e.RowIndex;
            // RowIndex is -1 for the column header, which has no icon behind it.
            if (ii < 0)
            {
                return;
            }
            // Grid row ii maps to iAnalogOutImageNmb[ii], the same order OutputIconListSet used.
            iActImgNmb = CDataBase.iAnalogOutImageNmb[ii];
            DataIcon_PictureBox.Image = CDataBase.ActImageList[iActImgNmb];
            AngDspPrpty.iImgNmb = iActImgNmb;
        }

        /// <summary>
        /// All three Set buttons run the same routine, so saving from any tab commits all tabs.
        /// </summary>
        private void GeneSetbutton_Click(object sender, EventArgs e)
        {
            AngOutPropertySet();
        }

        private void ScalSetButton_Click(object sender, EventArgs e)
        {
            AngOutPropertySet();
        }

        private void IconSetButton_Click(object sender, EventArgs e)
        {
            AngOutPropertySet();
        }

        /// <summary>
        /// Checks the fields in order: max, min, X1, Y1, X2, Y2. The first failure shows a message
        /// and returns with the form left open. Fields already accepted stay written into
        /// AngDspPrpty.
        /// </summary>
        private void AngOutPropertySet()
        {
            string strProperty;
            int iConvert;
            int iMaxVal, iMinVal;

            // Binary is stored as type 4 with the signed 16-bit range -32768 to 32767. BCD is type
            // 5 with 0 to 9999, the four-digit range.
            if (this.BinRadioButton.Checked == true)
            {
                AngDspPrpty.sAnalogType = 4;
                iMaxVal = 32767;
                iMinVal = -32768;
            }
            else
            {
                AngDspPrpty.sAnalogType = 5;
                iMaxVal = 9999;
                iMinVal = 0;
            }
            AngDspPrpty.strUnit = this.UnitTextBox.Text;
            AngDspPrpty.sDp = (short)this.DpPosComboBox.SelectedIndex;
            // The limits apply to the integer returned by DelDpFormat for the current sDp, not to
            // the text as shown. The labels give the example that with one decimal place the
            // binary maximum 32767 appears as 3276.7.
            if (ComFuncPty.DelDpFormat(out iConvert, this.MaxValTextBox.Text, AngDspPrpty.sDp) == true)
            {
                AngDspPrpty.iMaxVal = Convert.ToInt32(iConvert);
            }
            else
            {
                MessageBox.Show("最大値の少数部入力に誤りがあります。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Max is checked only against the upper limit, and min only against the lower.
            if (AngDspPrpty.iMaxVal > iMaxVal)
            {
                MessageBox.Show("最大値の設定が範囲外です。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (ComFuncPty.DelDpFormat(out iConvert, this.MinValTextBox.Text, AngDspPrpty.sDp) == true)
            {
                AngDspPrpty.iMinVal = Convert.ToInt32(iConvert);
            }
            else
            {
                MessageBox.Show("最小値の少数部入力に誤りがあります。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (AngDspPrpty.iMinVal < iMinVal)
            {
                MessageBox.Show("最小値の設定が範囲外です。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // X values are read with 0 decimals to match how DspInit formatted them. They must
            // still fall inside the full limits of the chosen format.
            if (ComFuncPty.DelDpFormat(out iConvert, this.X1_TextBox.Text, 0) == true)
            {
                if ((iConvert < iMinVal) || (iConvert > iMaxVal))
                {
                    MessageBox.Show("X1が最小値の範囲外です。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                AngDspPrpty.iScaleX1 = Convert.ToInt32(iConvert);
            }
            else
            {
                MessageBox.Show("X1の少数部入力に誤りがあります。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Y values use the record's decimal places and are checked against the same raw limits
            // as X.
            if (ComFuncPty.DelDpFormat(out iConvert, this.Y1_TextBox.Text, AngDspPrpty.sDp) == true)
            {
                if ((iConvert < iMinVal) || (iConvert > iMaxVal))
                {
                    MessageBox.Show("Y1が最小値の範囲外です。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                AngDspPrpty.iScaleY1 = Convert.ToInt32(iConvert);
            }
            else
            {
                MessageBox.Show("Y1の少数部入力に誤りがあります。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (ComFuncPty.DelDpFormat(out iConvert, this.X2_TextBox.Text, 0) == true)
            {
                if ((iConvert > iMaxVal) || (iConvert < iMinVal))
                {
                    MessageBox.Show("X2が最大値の範囲外です。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                AngDspPrpty.iScaleX2 = Convert.ToInt32(iConvert);
            }
            else
            {
                MessageBox.Show("X2の少数部入力に誤りがあります。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (ComFuncPty.DelDpFormat(out iConvert, this.Y2_TextBox.Text, AngDspPrpty.sDp) == true)
            {
                if ((iConvert > iMaxVal) || (iConvert < iMinVal))
                {
                    MessageBox.Show("Y2が最大値の範囲外です。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                AngDspPrpty.iScaleY2 = Convert.ToInt32(iConvert);
            }
            else
            {
                MessageBox.Show("Y2の少数部入力に誤りがあります。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Cleared before Close so that FormClosing does not prompt after a successful save.
            bEditPry = false;
            // Builds the summary from the unit and the format. For example, unit "℃" with binary
            // gives "℃  BIN  ".
            strProperty = AngDspPrpty.strUnit + "  ";
            if (AngDspPrpty.sAnalogType == 4)
            {
                strProperty = strProperty + "BIN" + "  ";
            }
            else
            {
                strProperty = strProperty + "BCD" + "  ";
            }
            AngDspPrpty.strProperty = strProperty;

            DataOutDef.DataOutPrptySet(AngDspPrpty);

            this.Close();
        }

        /// <summary>
        /// The cancel buttons only close the form; the unsaved-edit prompt comes from FormClosing.
        /// </summary>
        private void GeneCancelButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void ScalCancelButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void IconCancelButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Besides marking an edit, swaps the range hint labels to the binary texts. The limits
        /// themselves are chosen again in AngOutPropertySet.
        /// </summary>
        private void BinRadioButton_Click(object sender, EventArgs e)
        {
            bEditPry = true;

            this.Max_Label.Text = CComFunc.strBinMaxComment;
            this.Min_Label.Text = CComFunc.strBinMinComment;
        }

        private void BcdRadioButton_Click(object sender, EventArgs e)
        {
            bEditPry = true;

            this.Max_Label.Text = CComFunc.strBcdMaxComment;
            this.Min_Label.Text = CComFunc.strBcdMinComment;
        }

        /// <summary>
        /// Any click on an input counts as an edit, whether or not a value changes.
        /// </summary>
        private void UnitTextBox_Click(object sender, EventArgs e)
        {
            bEditPry = true;
        }

        private void DpPosComboBox_Click(object sender, EventArgs e)
        {
            bEditPry = true;
        }

        private void MaxValTextBox_Click(object sender, EventArgs e)
        {
            bEditPry = true;
        }

        private void MinValTextBox_Click(object sender, EventArgs e)
        {
            bEditPry = true;
        }

        private void Y2_TextBox_Click(object sender, EventArgs e)
        {
            bEditPry = true;
        }

        private void Y1_TextBox_Click(object sender, EventArgs e)
        {
            bEditPry = true;
        }

        private void X1_TextBox_Click(object sender, EventArgs e)
        {
            bEditPry = true;
        }

        private void X2_TextBox_Click(object sender, EventArgs e)
        {
            bEditPry = true;
        }

        private void DataOutIcon_DataGridViewEx_Click(object sender, EventArgs e)
        {
            bEditPry = true;
        }

        /// <summary>
        /// Answering No cancels the close and leaves bEditPry true. Otherwise the owner's bPrptyDsp
        /// is cleared and the minimize-tracking timer stops.
        /// </summary>
        private void DataOutPrptyForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (bEditPry == true && MessageBox.Show("編集したデータが失われます。よろしいですか？ ", "確認",
               MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {
                e.Cancel = true;
                return;
            }
            bEditPry = false;
            DataOutDef.bPrptyDsp = false;
            SizeTimer.Enabled = false;
        }

        /// <summary>
        /// Mirrors the unit into the read-only box on the scaling tab, so both tabs show the same
        /// unit.
        /// </summary>
        private void UnitTextBox_TextChanged(object sender, EventArgs e)
        {
            UnitTextBoxSub.Text = UnitTextBox.Text;
        }

        /// <summary>
        /// The timer starts only once the form is shown and runs until FormClosing disables it.
        /// </summary>
        private void DataOutPrptyForm_Shown(object sender, EventArgs e)
        {
            SizeTimer.Enabled = true;
        }

        /// <summary>
        /// Every 500 ms, the dialog is minimized while bMainMini is set and restored to Normal once
        /// it is cleared.
        /// </summary>
        private void SizeTimer_Tick(object sender, EventArgs e)
        {
            if (CComFunc.bMainMini == true)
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
        /// Any size change that leaves the window not minimized clears the shared flag. Restoring
        /// this dialog by hand therefore stops the next tick from minimizing it again.
        /// </summary>
        private void DataOutPrptyForm_SizeChanged(object sender, EventArgs e)
        {
            if (WindowState != FormWindowState.Minimized)
            {
                CComFunc.bMainMini = false;
            }
        }
    }
}
