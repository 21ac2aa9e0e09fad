/*
 * A settings menu that opens one chosen editor window and then closes itself. Each button handler
 * creates its editor, passing this form and the shared helper objects received at construction,
 * shows it and calls Close; most handlers set bOpe first so that FormClosing leaves
 * CComFunc.bDefSetTime unchanged, while closing with the window's own button clears it. A 500 ms
 * timer, started once the form is shown, keeps this window minimized or restored according to the
 * static CComFunc.bMainMini flag. SizeChanged clears that flag whenever this window is not
 * minimized.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PltSim
{
    public partial class SettingForm : Form
    {
        #region コンストラクタ
        /// <summary>
        /// The helper objects are only stored here, and every editor opened later receives these
        /// same instances.
        /// </summary>
        public SettingForm(MainForm mainform, CActPaint actpaint, CComFunc comfunc, CMoveText movetext, CAutoSim autosim)
        {
            //メイン呼び出し
            this.MainSet = mainform;
            this.ActPaintSet = actpaint;
            this.ComFuncSet = comfunc;
            this.MoveTextSet = movetext;
            this.AutoSimSet = autosim;

            InitializeComponent();

            //画面操作フラグ設定
            CComFunc.iSetMenuScreen = 0;
            
            // Any run mode other than 0 keeps the designer title.
            if (CDataBase.iRunModeFlg == 0)
            {
                this.Text = "設定";
            }

            //操作フラグ
            this.bOpe = false;
        }
        #endregion

        #region メンバ変数
        private MainForm MainSet;                  // MainFormインスタンス
        private IoDefMenuForm IoDefMenuSet;        // IoDefMenuFormインスタンス
        private GroupNameForm GroupNameSet;        // GroupNameFormインスタンス
        private ComActListForm ComActListSet;      // ComActListFormインスタンス
        private CActPaint ActPaintSet;             // CActPaintインスタンス
        private Mogi_ListForm MogiListSet;         // Mogi_ListFormインスタンス
        private CComFunc ComFuncSet;               // CComFuncインスタンス
        private CMoveText MoveTextSet;             // CMoveTextインスタンス
        private CtrlBlkListForm CtrlBlkListSet;    // CtrlBlkListFormインスタンス
        private CAutoSim AutoSimSet;               // CAutoSimインスタンス
        private LogSetForm LogSetMain;             // LogSetFormインスタンス
        private const int IO_MENU_OFFSET_X = 20;   // IO設定画面出力位置変動(X座標オフセット)
        private const int IO_MENU_OFFSET_Y = 10;   // IO設定画面出力位置変動(Y座標オフセット)
        private const int LOG_SET_X = 30;   　　　 // ロギング設定画面出力位置(X座標)
        private const int LOG_SET_Y = 30;   　　　 // ロギング設定画面出力位置(Y座標)
        /// <summary>
        /// Public flag: true once a button has handed control to another screen. FormClosing reads
        /// it to decide whether to clear CComFunc.bDefSetTime.
        /// </summary>
        public bool bOpe;                          // 操作フラグ
        #endregion

        #region 編集ボタンクリック
        /// <summary>
        /// IoEditButtonクリック時
        /// 入出力編集ダイアログ表示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void IoEditButton_Click(object sender, EventArgs e)
        {
            // A result of -1 stops the editor from opening. The form stays open and bOpe stays
            // false, because both checks run before the flag is set.
            if (this.ComFuncSet.JudGrpNameSet() == -1)
            {
                System.Windows.Forms.MessageBox.Show(
                 "先に、グループ名称をひとつでも設定してください。",
                 "確認",
                 MessageBoxButtons.OK,
                 MessageBoxIcon.Information);
                return;
            }

            // Input/output editing is refused while the main form reports the operation/monitoring
            // screen as shown.
            if (this.MainSet.bCtrlCentDsp)
            {
                System.Windows.Forms.MessageBox.Show(
                     "「操作・監視」画面表示中は操作出来ません。",
                     "確認",
                     MessageBoxButtons.OK,
                     MessageBoxIcon.Information);
                return;
            }

            // フラグを有効にする
            this.bOpe = true;

            // 表示位置を変更する
            int x = this.Location.X + IO_MENU_OFFSET_X;
            // The editor opens offset from this form, e.g. a form at (100, 50) places it at (120,
            // 60).
            int y = this.Location.Y + IO_MENU_OFFSET_Y;

            this.IoDefMenuSet = new IoDefMenuForm(this, this.ComFuncSet,this.MainSet);
            this.IoDefMenuSet.Location = new Point(x, y);
            this.IoDefMenuSet.Show();
            // Closing after Show is required, because Close raises FormClosing, which reads bOpe
            // as set above.
            this.Close();
        }

        /// <summary>
        /// GrpEdtButtonクリック時
        /// グループ名編集ダイアログ表示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void GrpEdtButton_Click(object sender, EventArgs e)
        {
            // This handler does not set bOpe, so the Close below clears CComFunc.bDefSetTime as if
            // nothing had been chosen.
            this.GroupNameSet = new GroupNameForm(this, this.MainSet, this.ComFuncSet);
            this.GroupNameSet.Show();
            // GroupDspInit runs after Show, so the form's controls already exist when it fills
            // them.
            this.GroupNameSet.GroupDspInit();
            this.Close();
        }

        /// <summary>
        /// Kyotu_EditButtonクリック時
        /// 共通動作のマクロ設定ダイアログ表示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Kyotu_EditButton_Click(object sender, EventArgs e)
        {
            // フラグを有効にする
            this.bOpe = true;

            // This button is hidden in the designer, so the handler runs only if the button is
            // made visible elsewhere.
            this.ComActListSet = new ComActListForm(this, this.ActPaintSet,this.ComFuncSet);
            this.ComActListSet.Show();
            this.ComActListSet.ComListFormInit();
            this.Close();
        }

        /// <summary>
        /// Seigyo_EditButtonクリック時
        /// 制御ブロック設定ダイアログ表示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Seigyo_Button_Click(object sender, EventArgs e)
        {
            // フラグを有効にする
            this.bOpe = true;

            this.CtrlBlkListSet = new CtrlBlkListForm(this, this.ComFuncSet, this.AutoSimSet, this.MainSet);
            this.CtrlBlkListSet.Show();
            this.CtrlBlkListSet.BlkListFormInit();
            this.Close();
        }

        /// <summary>
        /// MogiDousaButtonクリック時
        /// 模擬動作リスト画面表示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MogiDousaButton_Click(object sender, EventArgs e)
        {
            int x = 0;
            // The list is placed at the left edge, at a vertical position equal to the main form's
            // height, e.g. a height of 600 gives (0, 600).
            int y = this.MainSet.Height;

            this.MogiListSet = new Mogi_ListForm(this, this.ActPaintSet, this.ComFuncSet, this.MoveTextSet,this.AutoSimSet,this.MainSet);
            this.MogiListSet.Location = new Point(x, y);
            this.MogiListSet.Show();
            this.MogiListSet.Mogi_ListFormInit();

            // フラグを有効にする
            this.bOpe = true;
            // bOpe is set after the list is shown but before Close; setting it after Close would
            // be too late for FormClosing.
            this.Close();
        }

        /// <summary>
        /// LogSetButtonクリック時
        /// ロギング設定画面表示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LogSetButton_Click(object sender, EventArgs e)
        {
            // フラグを有効にする
            this.bOpe = true;

            // Unlike the input/output editor, this screen opens at the fixed position (30, 30)
            // rather than relative to this form.
            this.LogSetMain = new LogSetForm(this, this.ComFuncSet, this.MainSet);
            
            // 位置調整
            this.LogSetMain.Location = new Point(LOG_SET_X, LOG_SET_Y);
            this.LogSetMain.Show();
            // Only the logging path sets the menu-screen value to 1; the constructor resets it to
            // 0.
            CComFunc.iSetMenuScreen = 1;
            this.Close();
        }

        #endregion

        #region 「×」閉じるボタンクリック   
        /// <summary>
        /// フォームクロージング
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SettingForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only a close with no screen chosen clears the flag.
            if (this.bOpe == false)
            {
                CComFunc.bDefSetTime = false;
            }
            // Stopping the timer keeps it from ticking after the form has closed.
            this.SizeTimer.Enabled = false;
        }
        #endregion

        #region  ミニマイズ対応
        /// <summary>
        /// フォームロード完了後
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SettingForm_Shown(object sender, EventArgs e)
        {
            // The timer starts here, not in the constructor, so WindowState is changed only on a
            // window that is already displayed.
            this.SizeTimer.Enabled = true;
        }
        #region SizeTimer_タイマー
        /// <summary>
        /// ミニマイズ回避を行う
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SizeTimer_Tick(object sender, EventArgs e)
        {
            // Each tick copies the main window's minimized state onto this form. The form is
            // restored to Normal, not to any earlier state.
            if (CComFunc.bMainMini == true)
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
        #endregion

        /// <summary>
        /// SettingForm_SizeChanged
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SettingForm_SizeChanged(object sender, EventArgs e)
        {
            if (this.WindowState != FormWindowState.Minimized)
            {
                // Restoring this window also clears the shared flag, so the next tick does not
                // minimize it again.
                CComFunc.bMainMini = false;
            }
        }
        #endregion
    }
}
