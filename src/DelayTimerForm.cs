/*
 * Edits the time value of an on-delay or off-delay timer step and hands the result to whichever
 * host form opened the dialog. The constructor stores four host references. TimerSetButton_Click
 * parses the text box and forwards value and unit to the first non-null host, checking
 * ActPaletDelay, MacroPaletDelay, MogiActDelay and ComActDelay in that order. EditTimeInitDsp or
 * DelayTimerDsp fills the controls before use. While the form is shown, SizeTimer keeps it
 * minimized or restored in step with the shared CComFunc.bMainMini flag.
 */
using System;
using System.Windows.Forms;

namespace PltSim
{
    public partial class DelayTimerForm : Form
    {
        private ActPaletteForm ActPaletDelay;
        private MacroPaletterForm MacroPaletDelay;
        private Mogi_ActDefForm MogiActDelay;
        private ComActDefineForm ComActDelay;
        /// <summary>
        /// Command code passed to the two palette hosts: 3 for on-delay and 4 for off-delay. Only
        /// EditTimeInitDsp sets it; otherwise it keeps its default of 0.
        /// </summary>
        private int iTimerCommnd;
        public DelayTimerForm(ActPaletteForm actpaletdelay, MacroPaletterForm macropalet, Mogi_ActDefForm mogiactdef,ComActDefineForm comactdef)
        {
            ActPaletDelay = actpaletdelay;
            MacroPaletDelay = macropalet;
            MogiActDelay = mogiactdef;
            ComActDelay = comactdef;

            InitializeComponent();

            // The title is replaced only when CDataBase.iRunModeFlg is 0; for any other value the
            // designer title stays.
            if(CDataBase.iRunModeFlg == 0)
            {
                Text = "ディレイタイマ";
            }
        }
        public void EditTimeInitDsp(int iTimerKind)
        {
            // Kind 0 selects on-delay (command 3), and any other value selects off-delay (command
            // 4). The value then resets to 0 with unit index 0.
            if (iTimerKind == 0)
            {
                Setsumei_Label.Text = "オンディレータイマ";
                iTimerCommnd = 3;
            }
            else
            {
                Setsumei_Label.Text = "オフディレータイマ";
                iTimerCommnd = 4;
            }

            TimeValTextBox.Text = "0";
            TimeUnitComboBox.SelectedIndex = 0;
        }

        private void TimerSetButton_Click(object sender, EventArgs e)
        {
            int iTimeVal;
            // Text that is not a whole number, including empty text, leaves the form open and
            // calls no host. The three-character limit on typed input keeps parsed values between
            // -99 and 999.
            if (!int.TryParse(TimeValTextBox.Text, out iTimeVal))
            {
                return;
            }
            if (ActPaletDelay != null)
            {
                // The unit goes to the host as the combo index, where 0 is the first item and 1
                // the second. Only the palette hosts also receive the command code.
                ActPaletDelay.TimerDevActSet(
                    iTimerCommnd,
                    iTimeVal,
                    TimeUnitComboBox.SelectedIndex
                    );
            }
            else if (MacroPaletDelay != null)
            {
                MacroPaletDelay.TimerDevActSetMc(
                    iTimerCommnd,
                    iTimeVal,
                    TimeUnitComboBox.SelectedIndex
                    );
            }
            else if (MogiActDelay != null)
            {
                MogiActDelay.TimeValChgSet(
                    iTimeVal, TimeUnitComboBox.SelectedIndex
                    );
            }
            else if (ComActDelay != null)
            {
                ComActDelay.TimeValChgSetMc(
                    iTimeVal,TimeUnitComboBox.SelectedIndex
                    );
            }
            // Close runs after any host call, and also when every host reference is null.
            Close();
        }

        private void TimerCancelButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        public void DelayTimerDsp(short sActComd, int[] iActOpeData)
        {
            // Command 3 shows the on-delay label; any other command shows the off-delay label.
            if (sActComd == 3)
            {
                Setsumei_Label.Text = "オンディレータイマ";
            }
            else
            {
                Setsumei_Label.Text = "オフディレータイマ";
            }

            // The stored value is in seconds. With the minute unit (iActOpeData[2] not 0) it is
            // shown divided by 60, so 120 is shown as "2" in minutes and "120" in seconds.
            if (iActOpeData[2] != 0)
            {
                TimeValTextBox.Text = (iActOpeData[0] / 60).ToString();
            }
            else
            {
                TimeValTextBox.Text = iActOpeData[0].ToString();
            }
            // iActOpeData[2] is used directly as the combo index, so it must be a valid item
            // index; 2 or more makes SelectedIndex throw ArgumentOutOfRangeException.
            TimeUnitComboBox.SelectedIndex = iActOpeData[2];
        }

        private void DelayTimerForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            //タイマーストップ
            SizeTimer.Enabled = false;

            //閉じる時に、でぃれいタイマのフォーム開いてたかもしれないんで　もちいActの場合
            if (MogiActDelay != null)
            {
                // The timer is stopped first so that no tick changes WindowState during closing.
                // This flag is then cleared so the host sees the editor as closed.
                MogiActDelay.bEditCmdFormsDsp = false;
            }
        }

        private void DelayTimerForm_Shown(object sender, EventArgs e)
        {
            //タイマースタート
            SizeTimer.Enabled = true;
        }

        private void SizeTimer_Tick(object sender, EventArgs e)
        {
            // Runs every 500 ms while the form is shown: it minimizes with the main window and
            // restores itself whenever the flag is clear.
            if (CComFunc.bMainMini)
            {
                //メイン画面が最小化されていたら自身も最小化
                if (WindowState != FormWindowState.Minimized)
                {
                    WindowState = FormWindowState.Minimized;
                }
            }
            else
            {
                //自身が最小化されていたら「強」制的に普通のサイズにする。
                if (WindowState == FormWindowState.Minimized)
                {
                    WindowState = FormWindowState.Normal;
                }
            }
        }

        private void DelayTimerForm_SizeChanged(object sender, EventArgs e)
        {
            //自身が最小化されていなければ、メイン画面の最小化フラグを解除
            if (WindowState != FormWindowState.Minimized)
            {
                // Restoring this form, whether by the user or by the tick, clears the shared flag.
                // The next tick then keeps the form restored instead of minimizing it again.
                CComFunc.bMainMini = false;
            }
        }
    }
}
