/*
 * Lets the user type a short comment and passes it to whichever of the two owner forms was given,
 * with Mogi_ActDefForm checked first. The Set button or the Enter key rejects text containing a
 * comma, otherwise calls CommentActSet on that owner and closes the dialog. Cancel only closes it.
 * While the dialog is shown, a 500 ms timer matches its minimized state to the shared
 * CComFunc.bMainMini flag. Closing stops the timer and, when a Mogi_ActDefForm was given, calls
 * its ComeInClose.
 */
using System;
using System.Windows.Forms;

namespace PltSim
{
    public partial class CommentSetForm : Form
    {
        private Mogi_ActDefForm MogiActCome;
        private ComActDefineForm ComActCome;

        //------------------------------------//
        // コンストラクタ
        //------------------------------------//
        public CommentSetForm(Mogi_ActDefForm mogiact, ComActDefineForm comact)
        {
            MogiActCome = mogiact;
            ComActCome = comact;

            InitializeComponent();

            // Only run mode 0 replaces the designer title. Other modes keep "CommentSetForm".
            if (CDataBase.iRunModeFlg == 0)     //ランモード
            {
                //タイトル設定
                this.Text = "コメント設定";
            }
        }

        public void CommentDsp(string strComme)
        {

            CommentTextBox.Text = strComme;

        }

        // 設定ボタン押下処理
        private void SetButton_Click(object sender, EventArgs e)
        {

            if (CommentTextBox.Text == null)
            {
                MessageBox.Show("コメントを設定してください。 ", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            //カンマはだめー
            if (CommentTextBox.Text.Contains(","))
            {
                MessageBox.Show("使用できない文字カンマ( , )が含まれています。 ", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // When both owners are given, only MogiActCome receives the comment.
            if (MogiActCome != null)
            {
                MogiActCome.CommentActSet(CommentTextBox.Text);

            }
            else if (ComActCome != null)
            {
                ComActCome.CommentActSet(CommentTextBox.Text);

            }

            this.Close();
        }

        // キャンセルボタン押下処理
        private void CommCanButton_Click(object sender, EventArgs e)
        {

            this.Close();

        }

        //フォームクローズ
        private void CommentSetForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // This runs on every close, whether from Set, Cancel or the title bar. ComeInClose is
            // called only when a Mogi_ActDefForm owner was given.
            if(MogiActCome != null)
                MogiActCome.ComeInClose();
            SizeTimer.Enabled = false;
        }

        //============================================//
        //フォーム起動後処理
        //============================================//
        private void CommentSetForm_Shown(object sender, EventArgs e)
        {
            SizeTimer.Enabled = true;
        }

        // 親フォームの最小化状態に合わせるタイマー
        private void SizeTimer_Tick(object sender, EventArgs e)
        {
            //親フォームが最小化されたら最小化
            if (CComFunc.bMainMini)
            {
                // The timer follows bMainMini in both directions: it minimizes this dialog when
                // the flag is set and restores it when the flag clears.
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
        //============================================//
        //フォームサイズ変更
        //============================================//
        private void CommentSetForm_SizeChanged(object sender, EventArgs e)
        {
            if (this.WindowState != FormWindowState.Minimized)
            {
                // Restoring this dialog clears the shared flag, so the next tick does not minimize
                // it again.
                CComFunc.bMainMini = false;
            }

        }
        //============================================//
        //Enterキーが入力された場合の処理
        //============================================//
        private void CommentTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // The Set handler ignores its arguments, so passing nulls is enough to reuse it
                // for Enter.
                SetButton_Click(null, null);
            }
        }
        //============================================//
    }

}
