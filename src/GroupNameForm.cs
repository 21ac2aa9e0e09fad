/*
 * Lets the user edit eight plant group names, which are kept in CDataBase.strPlantGrpName and
 * shown in eight text boxes. The names are checked, stored, and then written one per line to a
 * Shift_JIS file in the project directory. The constructor registers this form with MainForm
 * through SetGroupNameInst, and closing the form clears that registration with null. The boxes
 * start empty until GroupDspInit copies the stored names into them. A timer started on Shown keeps
 * the window minimized or restored to match CComFunc.bMainMini.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO;

namespace PltSim
{
    public partial class GroupNameForm : Form
    {
        private SettingForm SetGrp;
        private CComFunc ComFuncGrp;
        private MainForm MainGrp;
        private TextBox[] ArryGroupText;

        public GroupNameForm(SettingForm setform, MainForm mainform, CComFunc comfunc)
        {
            SetGrp = setform;
            ComFuncGrp = comfunc;
            MainGrp = mainform;

            InitializeComponent();

            // The array lets loops reach the designer's eight boxes by index 0 to 7, and these
            // indices match those of strPlantGrpName.
            ArryGroupText = new TextBox[8];

            ArryGroupText[0] = GroupTextBox1;
            ArryGroupText[1] = GroupTextBox2;
            ArryGroupText[2] = GroupTextBox3;
            ArryGroupText[3] = GroupTextBox4;
            ArryGroupText[4] = GroupTextBox5;
            ArryGroupText[5] = GroupTextBox6;
            ArryGroupText[6] = GroupTextBox7;
            ArryGroupText[7] = GroupTextBox8;

            for (int i = 0; i < 8; i++)
            {
                ArryGroupText[i].Text = "";
            }

            if (CDataBase.iRunModeFlg == 0)
            {
                this.Text = "グループ名編集";
            }

            // MainForm keeps this instance until FormClosing passes null back.
            MainGrp.SetGroupNameInst(this);

        }

        /// <summary>
        /// Reads strPlantGrpName[0] through [7], so that array must hold at least eight entries.
        /// </summary>
        public void GroupDspInit()
        {
            for (int i = 0; i < 8; i++)
            {
                ArryGroupText[i].Text= CDataBase.strPlantGrpName[i];
            }
        }

        /// <summary>
        /// 設定ボタンクリックイベント
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント引数</param>
        private void GroupSetButton_Click(object sender, EventArgs e)
        {
            //入力チェック

            int j;

            // Scans from the bottom for the last filled box, and j ends at -1 when every box is
            // empty.
            for (j = 7; j >= 0; j--)
            {
                if (ArryGroupText[j].Text != "")
                {
                    break;
                }
            }

            if (j < 0)
            {
                MessageBox.Show("グループ名が設定されていません。", "エラー",
                MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Every box from the top down to the last filled one must be non-empty, so the names
            // form an unbroken block. For example, if boxes 1, 2 and 4 are filled, j starts at 3,
            // and the empty box 3 raises this error.
            while (j >= 0)
            {
                if (ArryGroupText[j].Text == "")
                {
                    MessageBox.Show("途中に空欄があります。上から詰めて設定してください。", "エラー",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                j--;
            }

            //入力チェック

            for (j = 0; j < 8; j++)
            {
                // This check runs after the gap check, so a gap error is reported first.
                if (ArryGroupText[j].Text.Contains(",") == true)
                {
                    MessageBox.Show("名称に使用できない文字カンマ( , )が含まれています。", "エラー",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }

            // Names are stored only after every check passes, so rejected input leaves
            // strPlantGrpName unchanged.
            for ( j = 0; j < 8; j++)
            {
                CDataBase.strPlantGrpName[j] = ArryGroupText[j].Text;
            }


            GroupNameFileWrite();
            MessageBox.Show("グループ名を保存しました。", "確認",
            MessageBoxButtons.OK, MessageBoxIcon.Information);
            Close();

            // These flags are set after Close. They ask MainForm to redisplay the groups and clear
            // bDefSetTime, which the cancel button also clears.
            MainGrp.bGroupDspReq = true;
            CComFunc.bDefSetTime = false;

        }


        private void GroupCancelButton_Click(object sender, EventArgs e)
        {
            Close();
            CComFunc.bDefSetTime = false;
        }
        
        private void GroupNameFileWrite()
        {
            // Writes all eight slots, each ending in "\n", with empty lines for unused slots. For
            // example, two names give "A\nB\n\n\n\n\n\n\n".
            string WriteTx = ""; 

            for (int i = 0; i < 8; i++)
            {
                WriteTx += ArryGroupText[i].Text + "\n";               
            }

            //ファイル書き込みのためのStreamWriteクラスのインスタンスを作成する
            StreamWriter sw =
            new StreamWriter(MainGrp.strProjDir + @"\" + ComFuncGrp.strGrpNameFile, false, System.Text.Encoding.GetEncoding("Shift_JIS"));

            // The writer was opened with append false, so the file named by strGrpNameFile under
            // strProjDir is overwritten, not extended.
            sw.Write(WriteTx);
            sw.Close();

        }

        private void GroupNameForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Stops the timer so its ticks no longer change this window's state once it is
            // closing.
            SizeTimer.Enabled = false;
            MainGrp.SetGroupNameInst(null);

        }

        private void GroupNameForm_Shown(object sender, EventArgs e)
        {
            SizeTimer.Enabled = true;
        }

        private void SizeTimer_Tick(object sender, EventArgs e)
        {
            // While bMainMini is set, this window is kept minimized; otherwise a minimized window
            // is restored on the next tick.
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

        private void GroupNameForm_SizeChanged(object sender, EventArgs e)
        {
            // Restoring this window clears bMainMini, so the timer does not minimize it again.
            if (this.WindowState != FormWindowState.Minimized)
            {
                CComFunc.bMainMini = false;
            }
        }
    }
}
