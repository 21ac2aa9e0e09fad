/*
 * Edits the properties of one analog input record held by DataIn_DefForm: PLC data format (binary
 * or BCD), unit, decimal position, maximum and minimum, a two-point X/Y scaling and an icon.
 * DataInPrpty_DspInit fills every tab's controls from one record of AnalogInputBuf and copies that
 * record into the working copy AngDspPrpty. Each of the three Set buttons runs AngInPropertySet,
 * which validates all tabs in one pass, hands the working copy back through DataInPrptySet and
 * closes the form. The bEditPry flag, raised by clicks on input controls, makes FormClosing ask
 * before discarding changes. A 500 ms timer makes the window follow the shared CComFunc.bMainMini
 * minimize flag.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace PltSim
{
    public partial class DataInPrptyForm : Form
    {
        /// <summary>
        /// Owner form: its AnalogInputBuf supplies the record shown, DataInPrptySet receives the
        /// edited result, and its bPrptyDsp flag is cleared when this form closes.
        /// </summary>
        private DataIn_DefForm      DataInDef;                          // DataIn_DefForm
        private CComFunc            ComFuncPty;                         // PltSimのComFunc関数
        /// <summary>
        /// Index into CDataBase.ActImageList, not a row number of the icon grid; the grid row is
        /// mapped to it through CDataBase.iAnalogInImageNmb.
        /// </summary>
        private int                 iActImgNmb;                         // 選択された入力機器画像番号

        /// <summary>
        /// Working copy of the record. It is filled by DataInPrpty_DspInit and updated field by
        /// field by AngInPropertySet, so fields validated before a failing check keep their new
        /// values here until the next call.
        /// </summary>
        private ANALOG_DSPBUF       AngDspPrpty;                        // アニメーションプロパティー格納用
        /// <summary>
        /// True once the user clicks an input control; FormClosing then asks for confirmation, and
        /// AngInPropertySet clears it before closing so a successful save is not questioned.
        /// </summary>
        private bool                bEditPry;                           // 編集中フラグ

        public DataInPrptyForm(DataIn_DefForm dataindef, CComFunc comfunc)
        {
            int iHight;

            DataInDef = dataindef;
            ComFuncPty = comfunc;
            InitializeComponent();
            ((Bitmap)ScalePictureBox.Image).MakeTransparent();

            // Single image column: each row of the icon grid holds one selectable picture, zoomed
            // to fit the cell.
            DataGridViewImageColumn imgcol = new DataGridViewImageColumn();
            imgcol.HeaderText = "アイコン";
            imgcol.ValuesAreIcons = false;
            imgcol.ImageLayout = DataGridViewImageCellLayout.Zoom;
            imgcol.Description = "アイコン";
            imgcol.Name = "アイコン";
            DataInIcon_DataGridViewEx.Columns.Add(imgcol);

            DataInIcon_DataGridViewEx.RowHeadersVisible = false;
            DataInIcon_DataGridViewEx.Columns[0].Width = 100;
            DataInIcon_DataGridViewEx.Width = 120;
            iHight = DataInIcon_DataGridViewEx.RowTemplate.Height;
            // Sizes the grid to show 15 rows; with the designer's row height of 21 this gives 21 *
            // 15 + 1 = 316 pixels.
            DataInIcon_DataGridViewEx.Height = iHight * 15 + 1;

            DataInIcon_DataGridViewEx.AllowUserToAddRows = false;                       // 自動行追加を不可
            DataInIcon_DataGridViewEx.AllowUserToResizeColumns = false;                 // カラムのサイズ変更を不可
            DataInIcon_DataGridViewEx.AllowUserToResizeRows = false;                    // 行のサイズ変更を不可
            DataInIcon_DataGridViewEx.MultiSelect = false;                              // 単一行選択
            DataInIcon_DataGridViewEx.SelectionMode = DataGridViewSelectionMode.FullRowSelect;

            // Sorting is turned off so that row index keeps matching the index into
            // CDataBase.iAnalogInImageNmb used by the cell click handler.
            foreach (DataGridViewColumn col in DataInIcon_DataGridViewEx.Columns)       // ソートを不可
            {
                col.SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            DataInIcon_DataGridViewEx.ReadOnly = true;                                  // 全てのセルを読み取り専用にする
            // Leaves no cell current, so no icon row looks selected before the user clicks one.
            DataInIcon_DataGridViewEx.CurrentCell = null;


            // アナログタイプ初期行セット
            DpPosComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            // DropDownList stops free typing, so SelectedIndex is always one of the six decimal
            // choices.
            DpPosComboBox.SelectionLength = 0;
            
            bEditPry = false;

            // Only in run mode 0 is the title replaced; otherwise the designer's title stays.
            if (CDataBase.iRunModeFlg == 0)
            {
                this.Text = "数値入力属性";
            }
        }

        /*************************************************************************************/
        /// <summary>
        /// 数値入力 属性変更 form 表示初期化
        /// </summary>
        /// <param name="iRec"></param>
        /*************************************************************************************/
        public void DataInPrpty_DspInit(int iRec)
        {
            // A negative record index returns at once, leaving the controls and AngDspPrpty
            // untouched.
            if (iRec < 0)
            {
                return; 
            }

            // Type 5 is treated as BCD; every other value, including 4, shows the binary choice
            // and the binary range hints.
            switch (DataInDef.AnalogInputBuf[iRec].sAnalogType)
            {
                case 5:
                    BcdRadioButton.Checked = true;
                    Max_Label.Text = CComFunc.strBcdMaxComment;
                    Min_Label.Text = CComFunc.strBcdMinComment;
                    break;
                default:
                    BinRadioButton.Checked = true;
                    Max_Label.Text = CComFunc.strBinMaxComment;
                    Min_Label.Text = CComFunc.strBinMinComment;
                    break;
            }
            
            UnitTextBox.Text = DataInDef.AnalogInputBuf[iRec].strUnit;
            // sDp is used directly as the list index, so it must be 0 to 5 to match the items from
            // none to ×0.00001; any other value makes SelectedIndex throw
            // ArgumentOutOfRangeException.
            DpPosComboBox.SelectedIndex = DataInDef.AnalogInputBuf[iRec].sDp;
            
            string str;
            // Maximum, minimum, X1 and X2 are stored as scaled integers and shown with sDp decimal
            // places; the hint label gives 32767 shown as 3276.7 at one place.
            ComFuncPty.NmberFormatNoSp(out str, DataInDef.AnalogInputBuf[iRec].iMaxVal, DataInDef.AnalogInputBuf[iRec].sDp);
            MaxValTextBox.Text = str;

            ComFuncPty.NmberFormatNoSp(out str,DataInDef.AnalogInputBuf[iRec].iMinVal,DataInDef.AnalogInputBuf[iRec].sDp);
            MinValTextBox.Text = str;
            
            ComFuncPty.NmberFormatNoSp(out str,DataInDef.AnalogInputBuf[iRec].iScaleX1,DataInDef.AnalogInputBuf[iRec].sDp);
            X1_TextBox.Text = str;
            // Y1 and Y2 are the raw PLC unit output and are always shown with no decimal places,
            // whatever sDp is.
            ComFuncPty.NmberFormatNoSp(out str,DataInDef.AnalogInputBuf[iRec].iScaleY1,0);
            Y1_TextBox.Text   = str;

            ComFuncPty.NmberFormatNoSp(out str,DataInDef.AnalogInputBuf[iRec].iScaleX2,DataInDef.AnalogInputBuf[iRec].sDp);
            X2_TextBox.Text = str;
            ComFuncPty.NmberFormatNoSp(out str,DataInDef.AnalogInputBuf[iRec].iScaleY2,0);
            Y2_TextBox.Text = str;

            // Icon Tabのセット
            iActImgNmb = DataInDef.AnalogInputBuf[iRec].iImgNmb;
            // Image number 0 means no icon chosen yet, so the first entry of iAnalogInImageNmb is
            // used as the default.
            if (iActImgNmb == 0)
            {
                iActImgNmb = CDataBase.iAnalogInImageNmb[0];
            }
            AngDspPrpty.iImgNmb = iActImgNmb;
            DataIcon_PictureBox.SizeMode = PictureBoxSizeMode.StretchImage;
            DataIcon_PictureBox.Image = CDataBase.ActImageList[iActImgNmb];

            // Fills the icon grid; rows are added on each call, so the grid starts empty only on
            // the first call for this form.
            InputIconListSet();

            // The record is copied so that Cancel can close without changing AnalogInputBuf; only
            // AngInPropertySet writes back.
            AngDspPrpty.sAnalogType = DataInDef.AnalogInputBuf[iRec].sAnalogType;
            AngDspPrpty.strProperty = DataInDef.AnalogInputBuf[iRec].strProperty;
            AngDspPrpty.sDp         = DataInDef.AnalogInputBuf[iRec].sDp;
            AngDspPrpty.strUnit     = DataInDef.AnalogInputBuf[iRec].strUnit;
            AngDspPrpty.iScaleX1    = DataInDef.AnalogInputBuf[iRec].iScaleX1;
            AngDspPrpty.iScaleY1    = DataInDef.AnalogInputBuf[iRec].iScaleY1;
            AngDspPrpty.iScaleX2    = DataInDef.AnalogInputBuf[iRec].iScaleX2;
            AngDspPrpty.iScaleY2    = DataInDef.AnalogInputBuf[iRec].iScaleY2;
            AngDspPrpty.iMaxVal     = DataInDef.AnalogInputBuf[iRec].iMaxVal;
            AngDspPrpty.iMinVal     = DataInDef.AnalogInputBuf[iRec].iMinVal;
        }

        /*************************************************************************************/
        /// <summary>
        /// 入力機器アイコンリストの設定
        /// </summary>
        /*************************************************************************************/
        private void InputIconListSet()
        {
            int iCnt;

            // One less than the table length, so the last entry of iAnalogInImageNmb never gets a
            // row; a table of 5 gives rows 0 to 3.
            int iMax = (CDataBase.iAnalogInImageNmb.Length) - 1;

            // Rows are first added with a placeholder icon and then given their real image in a
            // second pass.
            for (iCnt = 0; iCnt < iMax; iCnt++)
            {
                DataInIcon_DataGridViewEx.Rows.Add(new object[]{SystemIcons.Application});
            }

            for (iCnt = 0; iCnt < iMax; iCnt++)
            {
                // Row iCnt shows the image whose ActImageList index is iAnalogInImageNmb[iCnt].
                DataInIcon_DataGridViewEx[0,iCnt].Value = CDataBase.ActImageList[CDataBase.iAnalogInImageNmb[iCnt]];
            }
        }

        private void DataInIcon_DataGridViewEx_CellMouseClick(
                                                    object sender,
                                                    DataGridViewCellMouseEventArgs e)
        {
            int iNmb;
            iNmb = e.RowIndex;
            // RowIndex is -1 for a click on the column header, which selects nothing.
            if (iNmb < 0)
            {
                return;
            }
            // The clicked row maps to an image number through the same table used to fill the
            // grid, updating the preview and the working copy together.
            iActImgNmb = CDataBase.iAnalogInImageNmb[iNmb];
            DataIcon_PictureBox.Image = CDataBase.ActImageList[iActImgNmb];
            AngDspPrpty.iImgNmb = iActImgNmb;
        }

        /*************************************************************************************/
        /// <summary>
        /// 属性値をセットする
        /// </summary>
        private void GeneSetbutton_Click(object sender, EventArgs e)
        {
            // All three Set buttons save the whole form, so settings on every tab are validated
            // and stored whichever tab is open.
            AngInPropertySet();
        }

        private void ScalSetButton_Click(object sender, EventArgs e)
        {
            AngInPropertySet();
        }

        private void IconSetButton_Click(object sender, EventArgs e)
        {
            AngInPropertySet();
        }

        private void AngInPropertySet()
        {
            string str;
            int iData;
            int iBinMaxVal, iBinMinVal;

            // BinかBCDの設定
            if (BinRadioButton.Checked)
            {
                // Binary input gets type 4 and the signed 16-bit range -32768 to 32767; BCD gets
                // type 5 and 0 to 9999. These limits apply to the integer returned by DelDpFormat,
                // not to the typed text.
                AngDspPrpty.sAnalogType = 4;
                iBinMaxVal = 32767;
                iBinMinVal = -32768;
            }
            else
            {
                AngDspPrpty.sAnalogType = 5;
                iBinMaxVal  =  9999;
                iBinMinVal  =  0;
            }

            // 単位の設定
            AngDspPrpty.strUnit = UnitTextBox.Text;
            
            // 小数点のセット
            AngDspPrpty.sDp = (short)DpPosComboBox.SelectedIndex;
           
            // 最大値のセット
            if (ComFuncPty.DelDpFormat(out iData,MaxValTextBox.Text,AngDspPrpty.sDp))
            {
                // Checks run in the order maximum, minimum, X1, Y1, X2, Y2; the first failure
                // shows a message and returns with the form still open.
                AngDspPrpty.iMaxVal = iData;
            }
            else
            {
                MessageBox.Show("最大値の少数部入力に誤りがあります。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // The maximum is checked only against the upper limit of the format.
            if (AngDspPrpty.iMaxVal > iBinMaxVal)
            {
                MessageBox.Show("最大値の設定が範囲外です。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // 最小値のセット
            if (ComFuncPty.DelDpFormat(out iData, MinValTextBox.Text, AngDspPrpty.sDp))
            {
                AngDspPrpty.iMinVal = iData;
            }
            else
            {
                MessageBox.Show("最小値の少数部入力に誤りがあります。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // The minimum is checked only against the lower limit of the format.
            if (AngDspPrpty.iMinVal < iBinMinVal)
            {
                MessageBox.Show("最小値の設定が範囲外です。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // X1の設定
            if (ComFuncPty.DelDpFormat(out iData, X1_TextBox.Text, AngDspPrpty.sDp))
            {
                // X1 is bounded by the format range, not by the maximum and minimum entered above.
                if (iData < (int)iBinMinVal || iData > (int)iBinMaxVal)
                {
                    MessageBox.Show("X1が最小値の範囲外です。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                AngDspPrpty.iScaleX1 = iData;
            }
            else
            {
                MessageBox.Show("X1の少数部入力に誤りがあります。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Y1の設定
            if (ComFuncPty.DelDpFormat(out iData, Y1_TextBox.Text, 0))
            {
                // Y1 is parsed with zero decimal places, matching how DataInPrpty_DspInit shows
                // it.
                if (iData < (int)iBinMinVal || iData > (int)iBinMaxVal)
                {
                    MessageBox.Show("Y1が最小値の範囲外です。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                AngDspPrpty.iScaleY1 = iData;
            }
            else
            {
                MessageBox.Show("Y1の少数部入力に誤りがあります。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // X2の設定
            if (ComFuncPty.DelDpFormat(out iData, X2_TextBox.Text, AngDspPrpty.sDp))
            {
                // X2 and Y2 get the same range test as X1 and Y1, written with the comparisons
                // swapped.
                if (iData > (int)iBinMaxVal || iData < (int)iBinMinVal)
                {
                    MessageBox.Show("X2が最大値の範囲外です。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                AngDspPrpty.iScaleX2 = iData;
            }
            else
            {
                MessageBox.Show("X2の少数部入力に誤りがあります。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Y2の設定
            if (ComFuncPty.DelDpFormat(out iData, Y2_TextBox.Text, 0))
            {
                if (iData > (int)iBinMaxVal || iData < (int)iBinMinVal)
                {
                    MessageBox.Show("Y2が最大値の範囲外です。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                AngDspPrpty.iScaleY2 = iData;
            }
            else
            {
                MessageBox.Show("Y2の少数部入力に誤りがあります。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Cleared before Close so FormClosing does not ask about the changes just saved.
            bEditPry = false;
            // Builds the summary text from unit and format; unit ℃ in binary gives "℃  BIN  ".
            str = AngDspPrpty.strUnit + "  ";
            if (AngDspPrpty.sAnalogType == 4)
            {
                str = str + "BIN  ";
            }
            else
            {
                str = str + "BCD  ";
            }

            AngDspPrpty.strProperty = str;

            // Hands the whole working copy to the owner, which stores it.
            DataInDef.DataInPrptySet(AngDspPrpty);
            
            this.Close();
        }

        /// <summary>
        /// Cancel only closes; FormClosing decides whether to ask first, and nothing is written
        /// back.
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
        /// Switching format raises the edit flag and swaps the range hints; the limits themselves
        /// are applied only when saving.
        /// </summary>
        private void BinRadioButton_Click(object sender, EventArgs e)
        {
            bEditPry = true;
            Max_Label.Text = CComFunc.strBinMaxComment;
            Min_Label.Text = CComFunc.strBinMinComment;
        }

        private void BcdRadioButton_Click(object sender, EventArgs e)
        {
            bEditPry = true;
            Max_Label.Text = CComFunc.strBcdMaxComment;
            Min_Label.Text = CComFunc.strBcdMinComment;
        }

        /// <summary>
        /// The edit flag is raised by a mouse click on the control, not by a change of its text.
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

        private void Y1_TextBox_Click(object sender, EventArgs e)
        {
            bEditPry = true;
        }

        private void Y2_TextBox_Click(object sender, EventArgs e)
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

        private void DataInIcon_DataGridViewEx_Click(object sender, EventArgs e)
        {
            bEditPry = true;
        }

        /*************************************************************************************/
        //  属性 & 回路作成タブ からの Form Close 動作制御
        /*************************************************************************************/
        private void DataInPrptyForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Answering No cancels the close and leaves every flag and the timer as they were.
            if (bEditPry == true)
            {
                if (MessageBox.Show("編集したデータが失われます。よろしいですか？ ","確認",
                            MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    e.Cancel = true;

                    return;
                }
            }

            bEditPry = false;
            // Tells the owner that no property form is shown any more.
            DataInDef.bPrptyDsp = false;             // 属性表示中フラグ Off

            // Stops the timer so it no longer changes the window state.
            SizeTimer.Enabled = false;
        }

        private void UnitTextBox_TextChanged(object sender, EventArgs e)
        {
            // Mirrors the unit into the read-only box on the scaling tab, beside the X inputs it
            // applies to.
            UnitTextBoxSub.Text = UnitTextBox.Text;
        }
        private void DataInPrptyForm_Shown(object sender, EventArgs e)
        {
            // The timer starts only once the form is on screen, so it never acts during
            // construction.
            SizeTimer.Enabled = true;
        }

        //------------------------------------------------------------
        // データ入力最小化指示があった場合はフォームを最小化
        //------------------------------------------------------------
        private void SizeTimer_Tick(object sender, EventArgs e)
        {
            // Every 500 ms the window follows the shared flag: minimized while it is set, restored
            // to normal once it is cleared.
            if (CComFunc.bMainMini)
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

        private void DataInPrptyForm_SizeChanged(object sender, EventArgs e)
        {
            //------------------------------------------------------------
            // データ入力が最小化指示以外で最小化した場合はフラグをクリア
            //------------------------------------------------------------
            if (this.WindowState != FormWindowState.Minimized)
            {
                // Any state other than minimized clears the shared flag, so a user restoring this
                // window stops the timer from minimizing it again.
                CComFunc.bMainMini = false;
            }
        }
    }
}
