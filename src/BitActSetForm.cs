/*
 * Small topmost dialog that lets the user pick ON or OFF and, optionally, a keep option, then
 * hands that choice back to the caller form it was built with. The constructor stores up to five
 * caller references, and SetButton_Click forwards the two check states to the first non-null one
 * in a fixed order before closing. Call FormDspInit to set defaults, or CondDsp to load the state
 * from an existing command's data. A 500 ms timer runs from Shown until FormClosing and keeps this
 * window's minimized state in step with the shared CComFunc.bMainMini flag. SizeChanged clears
 * that flag when the window is not minimized.
 */
using System;
using System.Windows.Forms;

namespace PltSim
{
    /// <summary>
    /// ビット系 ON/OFF 設定
    /// </summary>
    public partial class BitActSetForm : Form
    {
        #region 変数

        /// <summary>
        /// Actパレットフォーム
        /// </summary>
        private ActPaletteForm ActPatetteSet;

        /// <summary>
        /// インライン指令フォーム
        /// </summary>
        private MacroPaletterForm MacroPaletSet;

        /// <summary>
        /// 内部メモリモニタ・変更フォーム
        /// </summary>
        private InnMemoryForm InnMemSet;

        /// <summary>
        /// もぎ取りADフォーム
        /// </summary>
        private Mogi_ActDefForm MogiActDefSet;

        /// <summary>
        /// 条件付指令フォーム
        /// </summary>
        private ComActDefineForm ComActDefSet;

        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public BitActSetForm(ActPaletteForm actpaletteform, 
                             MacroPaletterForm macropaletter,
                             InnMemoryForm innmem,
                             Mogi_ActDefForm mogiactdef,
                             ComActDefineForm comact)
        {
            /* 親フォームの設定 */
            ActPatetteSet    = actpaletteform;
            MacroPaletSet    = macropaletter;
            InnMemSet        = innmem;
            MogiActDefSet    = mogiactdef;
            ComActDefSet     = comact;
            InitializeComponent();

            // The title is replaced only when CDataBase.iRunModeFlg is 0; otherwise the designer
            // title stays.
            if (CDataBase.iRunModeFlg == 0) { 
                this.Text = "接点状態設定";
            }
        }

        /// <summary>
        /// フォーム表示時の初期化
        /// </summary>
        public void FormDspInit(int iDspScreen)
        {
            /* ON */
            OnRadioButton.Checked    = true;

            /* OFF */
            OffRadioButton.Checked   = false;

            /* 保持 */
            KeepCheckBox.Checked     = false;

            // Screen 1 hides the keep option; the box was already cleared above, so a hidden box
            // still reports false when Set is pressed.
            if (iDspScreen == 1)
            {
                KeepCheckBox.Visible = false;
            }
            else
            {
                KeepCheckBox.Visible = true;
            }
        }

        /// <summary>
        /// ビット操作指令設定
        /// </summary>
        #region private void SetButton_Click(object sender, EventArgs e)
        private void SetButton_Click(object sender, EventArgs e)
        {
            /* Actパレット画面から操作した場合 */
            if (ActPatetteSet != null)
            {
                // Callers are tried in this fixed order, so if more than one reference is
                // non-null, only the earliest receives the result.
                ActPatetteSet.BitDevActSet(OnRadioButton.Checked, KeepCheckBox.Checked);
            }
            /* インライン指令画面から操作した場合 */
            else if (MacroPaletSet != null)
            {
                MacroPaletSet.BitDevActSet(OnRadioButton.Checked, KeepCheckBox.Checked);
            }
            /* 内部メモリー設定ﾓﾆﾀ画面から操作した場合 */
            else if (InnMemSet != null)
            {
                InnMemSet.BitDevActSet(OnRadioButton.Checked, KeepCheckBox.Checked);
            }
            /* もぎ取りAD定義画面から操作した場合 */
            else if (MogiActDefSet != null)
            {
                // The last two callers take the same two flags through differently named methods.
                MogiActDefSet.SetOnOffCnd(OnRadioButton.Checked, KeepCheckBox.Checked);
            }
            /* 条件付指令定義画面から操作した場合 */
            else if (ComActDefSet != null)
            {
                ComActDefSet.SetOnOffCndMc(OnRadioButton.Checked, KeepCheckBox.Checked);
            }

            /* 画面クローズ */
            this.Close();
        }
        #endregion

        /// <summary>
        /// キャンセルボタン
        /// </summary>
        #region private void OnOffCanselButton_Click(object sender, EventArgs e)
        private void OnOffCanselButton_Click(object sender, EventArgs e)
        {

            // Cancel only closes: no caller is notified, though FormClosing still runs.
            this.Close();
        }
        #endregion

        /// <summary>
        /// 指定アクト指令のパラメータ表示変更
        /// </summary>
        #region public void CondDsp(int[] iActOpeData, short sActComd)
        public void CondDsp(int[] iActOpeData, short sActComd)
        {
            /* OFF ? */
            if (iActOpeData[3] == 0)
            {
                // Only zero at index 3 means OFF; any other value selects ON. The array needs at
                // least four elements here, and five when sActComd is not 1.
                OffRadioButton.Checked = true;
                OnRadioButton.Checked = false;
            }
            /* ON */
            else
            {
                OffRadioButton.Checked = false;
                OnRadioButton.Checked = true;
            }

            /* 指令OPT */
            if (sActComd == 1)
            {
                // Command type 1 never offers keep, so the box is cleared and hidden, as
                // FormDspInit does for screen 1.
                KeepCheckBox.Checked = false;
                KeepCheckBox.Visible = false;
            }
            else
            {
                // A value of 2 at index 4 marks keep. For example, 1 at index 3 and 2 at index 4
                // shows ON with keep checked, while 0 or 1 at index 4 leaves it unchecked.
                if (iActOpeData[4] == 2)
                {
                    KeepCheckBox.Checked = true;
                }
                else
                {
                    KeepCheckBox.Checked = false;
                }
                KeepCheckBox.Visible = true;
            }

        }
        #endregion

        /// <summary>
        /// フォーム表示イベント
        /// </summary>
        #region private void BitActSetForm_Shown(object sender, EventArgs e)
        private void BitActSetForm_Shown(object sender, EventArgs e)
        {
            // Polling starts only once the window is shown, at the 500 ms interval set in the
            // designer.
            SizeTimer.Enabled = true;
        }
        #endregion

        /// <summary>
        /// フォームを閉じる時のイベント
        /// </summary>
        private void BitActSetForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The timer is stopped so no tick changes WindowState while the form is closing.
            SizeTimer.Enabled = false;
            if (MogiActDefSet != null)
            {
                // The flag on the Mogi_ActDefForm is reset only when that form is the caller.
                MogiActDefSet.bEditCmdFormsDsp = false;
            }
        }

        /// <summary>
        /// タイマで表示操作を行う
        /// </summary>
        #region private void SizeTimer_Tick(object sender, EventArgs e)
        private void SizeTimer_Tick(object sender, EventArgs e)
        {
            /* 指令ダイアログで最小化指令が有った場合 */
            if (CComFunc.bMainMini == true)
            {
                // While the shared flag is set, each tick minimizes this window if it is not
                // already minimized. The SizeChanged event this raises sees Minimized, so the flag
                // stays set.
                if (this.WindowState != FormWindowState.Minimized)
                {
                    this.WindowState = FormWindowState.Minimized;
                }
            }
            else
            {
                /* 他で最小化した場合は、最小化の解除までする */
                if (this.WindowState == FormWindowState.Minimized)
                {
                    // With the flag clear, a window minimized by other means is restored on the
                    // next tick, so it stays minimized for at most about 500 ms.
                    this.WindowState = FormWindowState.Normal;
                }
            }
        }
        #endregion

        /// <summary>
        /// フォームのサイズが変更されたとき
        /// </summary>
        #region private void BitActSetForm_SizeChanged(object sender, EventArgs e)
        private void BitActSetForm_SizeChanged(object sender, EventArgs e)
        {
            // Any non-minimized state, including a user restore, clears the shared flag, so later
            // ticks here stop minimizing the window again.
            if (this.WindowState != FormWindowState.Minimized)
            {
                /* 最小化解除 */
                CComFunc.bMainMini = false;
            }
        }
        #endregion
    }
}
