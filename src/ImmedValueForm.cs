/*
 * Takes a number typed by the user and passes it to whichever owner form was given to the
 * constructor, then closes. The Set button parses the text box and, on a parse error, shows the
 * exception message and leaves the form open. A half-second timer, started on Shown, minimizes or
 * restores the window to follow the shared CComFunc.bMainMini flag. Whenever the window is not
 * minimized, SizeChanged clears that flag. ImmedValDsp fills the text box before the user types.
 */
using System;
using System.Windows.Forms;

namespace PltSim
{
    public partial class ImmedValueForm : Form
    {
        /// <summary>
        /// Possible receivers of the value. Only the first non-null one, in the order checked in
        /// ValueSetButton_Click, is used.
        /// </summary>
        ActPaletteForm  ActPaletImed;
        MacroPaletterForm MacroPaletImed;
        Mogi_ActDefForm Mogi_ActDefImed;
        public ImmedValueForm(ActPaletteForm actpalet, MacroPaletterForm macropalet, Mogi_ActDefForm mogiact)
        {
            ActPaletImed = actpalet;
            MacroPaletImed = macropalet;
            Mogi_ActDefImed = mogiact;
            InitializeComponent();

            if (CDataBase.iRunModeFlg == (short)CDef.RunMode.MODE_NORMAL)
            {
                this.Text = "数値設定";
            }
        }

        private void ValueSetButton_Click(object sender, EventArgs e)
        {
            double dSetVal;

            try
            {
                // Uses the current culture. Empty or malformed text throws, and the catch below
                // reports it without closing.
                dSetVal = Convert.ToDouble(ValueTextBox.Text);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // If all three owners are null, the parsed value goes nowhere but the form still
            // closes.
            if (ActPaletImed != null)
            {
                ActPaletImed.ImmedValSet(dSetVal);
            }
            else if (MacroPaletImed != null)
            {
                MacroPaletImed.ImmedValSet(dSetVal);
            }
            else if(Mogi_ActDefImed != null)
            {
                Mogi_ActDefImed.ImmedValActionSet(dSetVal, 119);
            }

            this.Close();
        }

        private void ValueCancelButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void ImmedValueForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            SizeTimer.Enabled = false;
            if (Mogi_ActDefImed != null)
            {
                // Runs on every close, whether by Set, Cancel or the title bar.
                Mogi_ActDefImed.bEditCmdFormsDsp = false;
            }
        }

        private void ImmedValueForm_Shown(object sender, EventArgs e)
        {
            SizeTimer.Enabled = true;
        }

        private void SizeTimer_Tick(object sender, EventArgs e)
        {
            // Follows the shared flag on every tick, so this window minimizes and restores along
            // with it.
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

        private void ImmedValueForm_SizeChanged(object sender, EventArgs e)
        {
            // Restoring this window by hand clears the shared flag for every window that follows
            // it.
            if (this.WindowState != FormWindowState.Minimized)
            {
                CComFunc.bMainMini = false;
            }
        }

        public void ImmedValDsp(double dSetVal)
        {
            ValueTextBox.Text = dSetVal.ToString();
        }
    }
}
