/*
 * Shows a menu of six buttons, each of which opens one editor: contact input, contact output, data
 * input, data output, inner relay or inner memory. Opening any editor disables all six buttons,
 * and the editor turns them back on by calling ButtonUnLock, so only one editor is open at a time.
 * The menu registers itself with MainForm through SetInstance while it is open. A 500 ms timer
 * keeps the window minimized or restored in step with CComFunc.bMainMini. Closing the menu first
 * closes the open editor, and the menu stays open if that editor stays open.
 */
using System;
using System.Windows.Forms;

namespace PltSim
{
    // 入出力編集メニュー
    public class IoDefMenuForm : Form
    {
        private SettingForm SettingIoDef;           // 設定
        private CComFunc ComFuncIoDef;              // 共通関数
        private MainForm MainFormIoDef;             // メインフォーム
        /// <summary>
        /// Set by ButtonLock and cleared by ButtonUnLock. FormClosing reads it after closing the
        /// editor to see whether the editor really went away.
        /// </summary>
        private Form IoDefEdit;                     // 表示中の編集画面（無ければnull）

        // コンストラクタ
        public IoDefMenuForm(SettingForm settingform, CComFunc comfunc, MainForm mainform)
        {
            SettingIoDef = settingform;
            ComFuncIoDef = comfunc;
            MainFormIoDef = mainform;
            InitializeComponent();

            // Undone with SetInstance(null) in FormClosing.
            MainFormIoDef.SetInstance(this);            // メインフォームにインスタンス通知
            // 0 is CDef.RunMode.MODE_NORMAL; in any other mode the title stays the "IoDefMenuForm"
            // set by InitializeComponent.
            if (CDataBase.iRunModeFlg == 0)
            {
                this.Text = "入出力編集";
            }
        }

        // 接点入力
        private void BitInButton_Click(object sender, EventArgs e)
        {
            BitIn_DefForm BitInDef = new BitIn_DefForm(this, ComFuncIoDef);
            // Show runs the editor's Load handler first, so DspInit and then VariInit act on a
            // form that is already loaded. The other three editors follow the same order.
            BitInDef.Show();
            BitInDef.BitInDef_DspInit();
            BitInDef.BitInDef_VariInit();
            ButtonLock(BitInDef);
        }

        // 接点出力
        private void BitOutButton_Click(object sender, EventArgs e)
        {
            BitOutDefForm BitOutDef = new BitOutDefForm(this, ComFuncIoDef);
            BitOutDef.Show();
            BitOutDef.BitOutDef_DspInit();
            BitOutDef.BitOutDef_VariInit();
            ButtonLock(BitOutDef);
        }

        // 数値入力
        private void DataInButton_Click(object sender, EventArgs e)
        {
            DataIn_DefForm DataInDef = new DataIn_DefForm(this, ComFuncIoDef);
            DataInDef.Show();
            DataInDef.DataInDef_DspInit();
            DataInDef.DataInDef_VariInit();
            ButtonLock(DataInDef);
        }

        // 数値出力
        private void DataOutButton_Click(object sender, EventArgs e)
        {
            DataOutDefForm DataOutDef = new DataOutDefForm(this, ComFuncIoDef);
            DataOutDef.Show();
            DataOutDef.DataOutDef_DspInit();
            DataOutDef.DataOutDef_VariInit();
            ButtonLock(DataOutDef);
        }

        // 内部リレー
        private void InnRlyButton_Click(object sender, EventArgs e)
        {
            // Relay and memory share InnMemoryForm. Only the display call that follows chooses the
            // table, InnRelayDsp here and InnMemoryDsp below, both in the input mode 'I'.
            InnMemoryForm InnRly = new InnMemoryForm(null, ComFuncIoDef, this, null, null, null, null, 0);
            InnRly.Show();
            InnRly.InnRelayDsp(CDef.INNER_DEV_MODE);
            ButtonLock(InnRly);
        }

        // 内部メモリ
        private void InnMemoButton_Click(object sender, EventArgs e)
        {
            InnMemoryForm InnMemo = new InnMemoryForm(null, ComFuncIoDef, this, null, null, null, null, 0);
            InnMemo.Show();
            InnMemo.InnMemoryDsp(CDef.INNER_DEV_MODE);
            ButtonLock(InnMemo);
        }

        // ボタンロック（編集画面表示中）
        private void ButtonLock(Form editform)
        {
            // All six buttons go off together, so a second editor cannot be opened and overwrite
            // this reference.
            IoDefEdit = editform;
            BitInButton.Enabled = false;
            BitOutButton.Enabled = false;
            DataInButton.Enabled = false;
            DataOutButton.Enabled = false;
            InnRlyButton.Enabled = false;
            InnMemoButton.Enabled = false;
        }

        // ボタンアンロック（編集画面が閉じられた時に呼ばれる）
        public void ButtonUnLock()
        {
            // Clearing the reference here is what tells FormClosing that the editor's own close
            // went through.
            IoDefEdit = null;
            BitInButton.Enabled = true;
            BitOutButton.Enabled = true;
            DataInButton.Enabled = true;
            DataOutButton.Enabled = true;
            InnRlyButton.Enabled = true;
            InnMemoButton.Enabled = true;
        }

        // フォームが閉じられる時の処理
        private void IoDefMenuForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The open editor closes along with this menu; if it keeps its edits, the menu stays.
            if (IoDefEdit != null)
            {
                // If the editor completes its close, it calls ButtonUnLock and IoDefEdit becomes
                // null. If the editor cancels its close, the reference stays set and the menu
                // cancels its own close below.
                IoDefEdit.Close();
                if (IoDefEdit != null)
                {
                    e.Cancel = true;
                    return;
                }
            }
            CComFunc.bDefSetTime = false;               // 最終指令設定時刻表示クリア(false:無、true:有)
            MainFormIoDef.SetInstance(null);            // メインフォームにインスタンス通知
            // Stopped so that no tick changes WindowState while the form is closing.
            SizeTimer.Enabled = false;                  // タイマー停止
        }

        // フォーム表示時
        private void IoDefMenuForm_Shown(object sender, EventArgs e)
        {
            SizeTimer.Enabled = true;                   // サイズ監視スタート
        }

        // サイズタイマー（メイン画面の最小化に合わせる）
        private void SizeTimer_Tick(object sender, EventArgs e)
        {
            // Runs every 500 ms. It minimizes the menu while the main window is minimized and
            // restores it once the flag is false.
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

        // サイズ変更時
        private void IoDefMenuForm_SizeChanged(object sender, EventArgs e)
        {
            // Restoring the menu clears the flag, so the next tick does not minimize the menu
            // again, even if the main window is still minimized.
            if (this.WindowState != FormWindowState.Minimized)
            {
                CComFunc.bMainMini = false;
            }
        }

        #region Windows フォーム デザイナで生成されたコード

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.BitInButton = new System.Windows.Forms.Button();
            this.BitOutButton = new System.Windows.Forms.Button();
            this.DataInButton = new System.Windows.Forms.Button();
            this.DataOutButton = new System.Windows.Forms.Button();
            this.InnRlyButton = new System.Windows.Forms.Button();
            this.InnMemoButton = new System.Windows.Forms.Button();
            this.SizeTimer = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // BitInButton
            // 
            MenuButtonSet(this.BitInButton, "BitInButton", global::PltSim.Properties.Resources.BitIn, "接点入力", 0);
            this.BitInButton.Click += new System.EventHandler(this.BitInButton_Click);
            // 
            // BitOutButton
            // 
            MenuButtonSet(this.BitOutButton, "BitOutButton", global::PltSim.Properties.Resources.BitOut, "接点出力", 1);
            this.BitOutButton.Click += new System.EventHandler(this.BitOutButton_Click);
            // 
            // DataInButton
            // 
            MenuButtonSet(this.DataInButton, "DataInButton", global::PltSim.Properties.Resources.DataIn, "数値入力", 2);
            this.DataInButton.Click += new System.EventHandler(this.DataInButton_Click);
            // 
            // DataOutButton
            // 
            MenuButtonSet(this.DataOutButton, "DataOutButton", global::PltSim.Properties.Resources.DataOut, "数値出力", 3);
            this.DataOutButton.Click += new System.EventHandler(this.DataOutButton_Click);
            // 
            // InnRlyButton
            // 
            MenuButtonSet(this.InnRlyButton, "InnRlyButton", global::PltSim.Properties.Resources.InnRly, "内部リレー", 4);
            this.InnRlyButton.Click += new System.EventHandler(this.InnRlyButton_Click);
            // 
            // InnMemoButton
            // 
            MenuButtonSet(this.InnMemoButton, "InnMemoButton", global::PltSim.Properties.Resources.InnMemo, "内部メモリ", 5);
            this.InnMemoButton.Click += new System.EventHandler(this.InnMemoButton_Click);
            // 
            // SizeTimer
            // 
            this.SizeTimer.Interval = 500;
            this.SizeTimer.Tick += new System.EventHandler(this.SizeTimer_Tick);
            // 
            // IoDefMenuForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.ClientSize = new System.Drawing.Size(206, 190);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = global::PltSim.Properties.Resources.Yomogi;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "IoDefMenuForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "IoDefMenuForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.IoDefMenuForm_FormClosing);
            this.Shown += new System.EventHandler(this.IoDefMenuForm_Shown);
            this.SizeChanged += new System.EventHandler(this.IoDefMenuForm_SizeChanged);
            this.ResumeLayout(false);

        }

        // メニューボタンの共通設定（上から順に並べる）
        private void MenuButtonSet(Button button, string strName, System.Drawing.Image image, string strText, int iPos)
        {
            button.BackColor = System.Drawing.SystemColors.Control;
            button.FlatAppearance.MouseOverBackColor = System.Drawing.Color.PeachPuff;
            button.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            button.Image = image;
            button.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // The buttons are 30 px high and 31 px apart, leaving a 1 px gap. For example, iPos 5
            // gives y = 4 + 155 = 159, so the last button ends at 189, inside the client height of
            // 190.
            button.Location = new System.Drawing.Point(3, 4 + iPos * 31);
            button.Name = strName;
            button.Size = new System.Drawing.Size(200, 30);
            button.TabIndex = iPos;
            // Four ideographic spaces push the caption to the right of the left-aligned image.
            button.Text = "\u3000\u3000\u3000\u3000" + strText;
            button.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            button.UseVisualStyleBackColor = false;
            // Each button is added to Controls here, so InitializeComponent has no Controls.Add of
            // its own for them.
            this.Controls.Add(button);
        }

        #endregion

        private System.Windows.Forms.Button BitInButton;
        private System.Windows.Forms.Button BitOutButton;
        private System.Windows.Forms.Button DataInButton;
        private System.Windows.Forms.Button DataOutButton;
        private System.Windows.Forms.Button InnRlyButton;
        private System.Windows.Forms.Button InnMemoButton;
        private System.Windows.Forms.Timer SizeTimer;
    }
}
