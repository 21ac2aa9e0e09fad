/*
 * Shows OpenForm as a modal dialog and waits for it to close, then runs MainForm as the
 * application's main window until it closes.
 */
using System;
using System.Windows.Forms;
using System.Data.OleDb;


namespace PltSim
{
    static class Program
    {
        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            OpenForm openform = new OpenForm();

            openform.ShowDialog();
            Application.Run(new MainForm());
        }
    }
}
