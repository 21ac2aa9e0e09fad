/*
 * Collects a project name and a folder path, creates the folder and passes both to the main form
 * as a PROJ_INFO with mode 'N'. Cancel, the open-forms guard and closing all clear
 * MainFormNew.bProjReadTime, and closing also stops the timer. From Shown onward a half-second
 * timer minimizes or restores this dialog to match the shared CComFunc.bMainMini flag. Restoring
 * the dialog clears that flag.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace PltSim
{
    /// <summary>
    /// Asks for a new project's name and folder, creates the folder and registers the project
    /// with MainForm, which writes Proj.mgi and the project list and clears the loaded data. A
    /// timer makes the dialog follow the main window's minimize and restore.
    /// </summary>
    public class NewProjForm : Form
    {
        /// <summary>
        /// Main form given to the constructor; used to register the project and to clear
        /// bProjReadTime on every exit path.
        /// </summary>
        MainForm MainFormNew;

        private System.Windows.Forms.Button MakeButton;
        private System.Windows.Forms.Button MakeCancelButton;
        private System.Windows.Forms.Button RefButton;
        private System.Windows.Forms.FolderBrowserDialog NewPrjFolderBrowserDialog;
        private System.Windows.Forms.TextBox ProjFoldTextBox;
        private System.Windows.Forms.TextBox ProjNameTextBox;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Timer SizeTimer;

        private System.ComponentModel.IContainer components;

        public NewProjForm(MainForm mainform)
        {
            MainFormNew = mainform;
            InitializeComponent();

            //フォームタイトル
            if (CDataBase.iRunModeFlg == 0)
            {
                // The title is set only when iRunModeFlg is 0; in any other mode the designer text
                // "NewProjForm" stays.
                this.Text = "新規プロジェクト作成";
            }
        }

        private void NewProjForm_Shown(object sender, EventArgs e)
        {
            // The timer first runs once the window is on screen, and FormClosing stops it again.
            SizeTimer.Enabled = true;
        }

        private void MakeButton_Click(object sender, EventArgs e)
        {
            string strMsg;

            //他画面開いていたらエラー
            if (Application.OpenForms.Count > 2)
            {
                // Two open forms, the main form and this dialog, pass; a count of 3 or more closes
                // the dialog without creating anything.
                strMsg = "フォームをすべて閉じて下さい。";
                MessageBox.Show(strMsg, "警告",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);

                MainFormNew.bProjReadTime = false;
                this.Close();

                return;
            }

            // Only an empty name is rejected; a name of spaces alone passes.
            if (ProjNameTextBox.Text == "")
            {
                strMsg = "プロジェクト名を入力してください。";
                MessageBox.Show(strMsg, "警告",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (ProjFoldTextBox.Text == "")
            {
                // A typed path is used as is. CreateDirectory below also creates missing parent
                // folders and succeeds if the folder exists. An invalid path throws, and nothing
                // here catches it.
                strMsg = "保存フォルダを選択してください。";
                MessageBox.Show(strMsg, "警告",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // NewProjRrgs writes Proj.mgi into the folder, so the folder must exist first.
            Directory.CreateDirectory(ProjFoldTextBox.Text);

            // Declared without new, so both fields must be assigned before the struct is passed.
            PROJ_INFO NewProjInfo;
            NewProjInfo.strProjName = ProjNameTextBox.Text;
            NewProjInfo.strProjFoldPath = ProjFoldTextBox.Text;

            // Any mode other than 'F' clears the data and the environment buffers, as a new
            // project starts empty.
            MainFormNew.NewProjRrgs(NewProjInfo, 'N');

            this.Close();
        }

        private void MakeCancelButton_Click(object sender, EventArgs e)
        {
            MainFormNew.bProjReadTime = false;
            this.Close();
        }

        private void RefButton_Click(object sender, EventArgs e)
        {
            //フォルダを選択させるようにプロパティを設定する
            NewPrjFolderBrowserDialog.Description = "保存フォルダを選択してください。";

            //「新しいフォルダを作成する」ボタンを表示する
            NewPrjFolderBrowserDialog.ShowNewFolderButton = true;

            //OKボタンがクリックされたとき、選択されたディレクトリを表示する
            if (NewPrjFolderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                // The chosen path replaces anything typed in the box; cancelling the browser
                // leaves the box unchanged.
                ProjFoldTextBox.Text = NewPrjFolderBrowserDialog.SelectedPath;
            }
        }

        private void NewProjForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Stopping the timer first keeps a late tick from changing WindowState while the form
            // closes.
            SizeTimer.Enabled = false;

            //MainFormへの参照解除
            MainFormNew.bProjReadTime = false;
        }

        /// <summary>
        /// Runs every 500 ms. It writes WindowState only when it differs from the flag, so a tick
        /// with nothing to change raises no SizeChanged.
        /// </summary>
        private void SizeTimer_Tick(object sender, EventArgs e)
        {
            //最小化・戻し処理
            if (CComFunc.bMainMini)
            {
                //最小化
                if (WindowState != FormWindowState.Minimized)
                {
                    WindowState = FormWindowState.Minimized;
                }
            }
            else
            {
                //戻す
                if (WindowState == FormWindowState.Minimized)
                {
                    WindowState = FormWindowState.Normal;
                }
            }
        }

        private void NewProjForm_SizeChanged(object sender, EventArgs e)
        {
            // Only a restore clears the flag, which then restores the other dialogs on their next
            // tick.
            if (WindowState != FormWindowState.Minimized)
            {
                CComFunc.bMainMini = false;
            }
        }

        /// <summary>
        /// The timer is in components, so disposing the form also releases it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// MinimizeBox is false, so only SizeTimer minimizes this dialog, and TopMost keeps it
        /// above the main window.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NewProjForm));
            this.MakeButton = new System.Windows.Forms.Button();
            this.MakeCancelButton = new System.Windows.Forms.Button();
            this.RefButton = new System.Windows.Forms.Button();
            this.NewPrjFolderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.ProjFoldTextBox = new System.Windows.Forms.TextBox();
            this.ProjNameTextBox = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.SizeTimer = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // MakeButton
            // 
            this.MakeButton.Location = new System.Drawing.Point(265, 103);
            this.MakeButton.Name = "MakeButton";
            this.MakeButton.Size = new System.Drawing.Size(60, 30);
            this.MakeButton.TabIndex = 3;
            this.MakeButton.Text = "作成";
            this.MakeButton.UseVisualStyleBackColor = true;
            this.MakeButton.Click += new System.EventHandler(this.MakeButton_Click);
            // 
            // MakeCancelButton
            // 
            this.MakeCancelButton.Location = new System.Drawing.Point(325, 103);
            this.MakeCancelButton.Name = "MakeCancelButton";
            this.MakeCancelButton.Size = new System.Drawing.Size(60, 30);
            this.MakeCancelButton.TabIndex = 4;
            this.MakeCancelButton.Text = "キャンセル";
            this.MakeCancelButton.UseVisualStyleBackColor = true;
            this.MakeCancelButton.Click += new System.EventHandler(this.MakeCancelButton_Click);
            // 
            // RefButton
            // 
            this.RefButton.Location = new System.Drawing.Point(12, 103);
            this.RefButton.Name = "RefButton";
            this.RefButton.Size = new System.Drawing.Size(60, 30);
            this.RefButton.TabIndex = 2;
            this.RefButton.Text = "参照";
            this.RefButton.UseVisualStyleBackColor = true;
            this.RefButton.Click += new System.EventHandler(this.RefButton_Click);
            // 
            // ProjFoldTextBox
            // 
            this.ProjFoldTextBox.Location = new System.Drawing.Point(12, 73);
            this.ProjFoldTextBox.Name = "ProjFoldTextBox";
            this.ProjFoldTextBox.Size = new System.Drawing.Size(373, 19);
            this.ProjFoldTextBox.TabIndex = 1;
            // 
            // ProjNameTextBox
            // 
            this.ProjNameTextBox.Location = new System.Drawing.Point(12, 29);
            this.ProjNameTextBox.Name = "ProjNameTextBox";
            this.ProjNameTextBox.Size = new System.Drawing.Size(200, 19);
            this.ProjNameTextBox.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.SystemColors.Window;
            this.label1.Location = new System.Drawing.Point(12, 14);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(68, 12);
            this.label1.TabIndex = 5;
            this.label1.Text = "プロジェクト名";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.SystemColors.Window;
            this.label2.Location = new System.Drawing.Point(12, 59);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(64, 12);
            this.label2.TabIndex = 6;
            this.label2.Text = "保存フォルダ";
            // 
            // SizeTimer
            // 
            this.SizeTimer.Interval = 500;
            this.SizeTimer.Tick += new System.EventHandler(this.SizeTimer_Tick);
            // 
            // NewProjForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.ClientSize = new System.Drawing.Size(400, 143);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.ProjFoldTextBox);
            this.Controls.Add(this.ProjNameTextBox);
            this.Controls.Add(this.RefButton);
            this.Controls.Add(this.MakeCancelButton);
            this.Controls.Add(this.MakeButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "NewProjForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "NewProjForm";
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.NewProjForm_FormClosing);
            this.Shown += new System.EventHandler(this.NewProjForm_Shown);
            this.SizeChanged += new System.EventHandler(this.NewProjForm_SizeChanged);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
