/*
 * Lets the user pick a saved project from a list built from CDataBase.ProjInfo, or by browsing to
 * a folder read through CComFunc.ProjctFileRead, and hands the choice to MainForm. A list click
 * stores the row index in iSelectProj and fills the name and folder boxes. A successful folder
 * read stores its result in ReadProjInfo and resets iSelectProj to -1, so only one of the two
 * sources is active at a time. The read button calls MainForm.ProjReadSet for a row or
 * MainForm.NewProjRrgs for a folder read, then closes. Closing clears MainForm.bProjReadTime, and
 * a 500 ms timer keeps the window's minimized state in step with the shared CComFunc.bMainMini
 * flag.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Drawing;

namespace PltSim
{
    public class ProjReadForm : Form
    {
        MainForm MainFormRead;
        CComFunc ComFuncRead;
        /// <summary>
        /// Index into CDataBase.ProjInfo of the clicked row, or -1 when no row is chosen; the index
        /// is valid because grid rows are added in the same order as that array.
        /// </summary>
        int iSelectProj;
        /// <summary>
        /// Project info from the last successful folder read; it is used only when iSelectProj is
        /// -1.
        /// </summary>
        private PROJ_INFO ReadProjInfo;

        private DataGridViewEx ProjListDataGridViewEx;
        private System.Windows.Forms.Button ReadButton;
        private System.Windows.Forms.Button ReadCancelButton;
        private System.Windows.Forms.Button RefButton;
        private System.Windows.Forms.FolderBrowserDialog ReadPrjFolderBrowserDialog;
        private System.Windows.Forms.TextBox ProjFoldTextBox;
        private System.Windows.Forms.TextBox ProjNameTextBox;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button PrjNameXhgButton;
        private System.Windows.Forms.Timer SizeTimer;

        private System.ComponentModel.IContainer components;

        public ProjReadForm(MainForm mainform, CComFunc comfunc)
        {
            MainFormRead = mainform;
            ComFuncRead = comfunc;
            InitializeComponent();

            //リストボックスセットアップ
            ProjListGridInit();

            iSelectProj = -1;

            //フォームタイトル
            if (CDataBase.iRunModeFlg == 0)
            {
                // The title is set only in run mode 0; in any other mode the designer text stays.
                this.Text = "プロジェクトの読み込み";
            }
        }

        //グリッド設定
        private void ProjListGridInit()
        {

            // The single column's header text and pixel width are kept in parallel lists, both at
            // index 0.
            List<object>
            FileNameData = new List<object>();
            List<double>
            FileWidthData = new List<double>();

            FileNameData.Add("プロジェクト名称"); FileWidthData.Add(230);

            //リストボックスセットアップ
            int i = 0;
            int ColFont;

            DataGridViewTextBoxColumn
            TextColumn = new DataGridViewTextBoxColumn();
            //ヘッダータイトル
            TextColumn.HeaderText = FileNameData[0].ToString();
            //リストボックスに追加
            ProjListDataGridViewEx.Columns.Add(TextColumn);
            //リストボックスヘッダ非表示
            ProjListDataGridViewEx.RowHeadersVisible = false;
            //列幅指定
            ProjListDataGridViewEx.Columns[i].Width = (int)FileWidthData[0];

            // The 250-pixel grid leaves 20 pixels beside the 230-pixel column.
            ProjListDataGridViewEx.Width = 250;
            ColFont = ProjListDataGridViewEx.RowTemplate.Height;
            // The height fits nine rows: with the designer's 21-pixel row template this is 21 × 9
            // = 189, the same as the designer size.
            ProjListDataGridViewEx.Height = ColFont * 9;

            // Keeps the row count equal to the number of listed projects, so every clickable row
            // index maps to a ProjInfo entry.
            ProjListDataGridViewEx.AllowUserToAddRows = false;

            // ユーザーが列幅を調整できないようにする。
            ProjListDataGridViewEx.AllowUserToResizeColumns = false;

            // ユーザーが行の高さを調整できないようにする。
            ProjListDataGridViewEx.AllowUserToResizeRows = false;

            // 複数行を選択できないようにする。
            // （SelectionMode = FullRowSelectの場合のみ有効）
            ProjListDataGridViewEx.MultiSelect = false;

            // セルをクリックしたとき、セル単位ではなく行単位で選択されるようにする。
            ProjListDataGridViewEx.SelectionMode = DataGridViewSelectionMode.FullRowSelect;

            // 「自動的に列を並び替えられないようにする。
            foreach (DataGridViewColumn c in ProjListDataGridViewEx.Columns)
            {
                c.SortMode = DataGridViewColumnSortMode.NotSortable;
            }

            // 編集不可にする。
            ProjListDataGridViewEx.ReadOnly = true;
            // 1行ごとに背景色を変える。
            ProjListDataGridViewEx.AlternatingRowsDefaultCellStyle.BackColor = Color.LemonChiffon;

            // ProjListDataGridViewExを未選択の状態にする
            ProjListDataGridViewEx.CurrentCell = null;

        }

        private void ProjGridListDsp()
        {

            //リストボックスクリア
            ProjListDataGridViewEx.Rows.Clear();
            int i;
            // Reads at most the first 10 entries and stops at the first null or empty name, so any
            // entries after a gap are never listed; listed rows line up one-to-one with ProjInfo
            // indexes.
            for (i = 0; i < 10; i++)
            {
                if (CDataBase.ProjInfo[i].strProjName == null || CDataBase.ProjInfo[i].strProjName == "")
                {
                    break;
                }
                ProjListDataGridViewEx.Rows.Add(CDataBase.ProjInfo[i].strProjName);
            }

            // ProjListDataGridViewExを未選択の状態にする
            ProjListDataGridViewEx.CurrentCell = null;

        }

        private void ProjReadForm_Shown(object sender, EventArgs e)
        {

            //プロジェクトリスト一覧表示
            ProjGridListDsp();
            ProjFoldTextBox.Text = "";
            ProjNameTextBox.Text = "";

            // The minimize-sync timer runs only while the form is shown; FormClosing stops it.
            SizeTimer.Enabled = true;

        }

        private void ProjReadForm_Load(object sender, EventArgs e)
        {
        }

        private void ProjListDataGridViewEx_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            //クリックした行番号を取得

            iSelectProj = e.RowIndex;

            // A header click gives row index -1, so iSelectProj becomes -1 and the boxes keep what
            // they showed.
            if (iSelectProj >= 0)
            {
                PROJ_INFO Info;

                // The row index is used directly as the ProjInfo index, relying on the order built
                // in ProjGridListDsp.
                Info = CDataBase.ProjInfo[iSelectProj];

                //テキストボックスに入れる
                ProjFoldTextBox.Text = Info.strProjFoldPath;
                ProjNameTextBox.Text = Info.strProjName;
            }

        }

        private void ReadButton_Click(object sender, EventArgs e)
        {
            string strMsg;

            //他画面開いていたらエラー
            if (Application.OpenForms.Count > 2)
            {
                // Application.OpenForms includes this form, so more than two open forms means some
                // form besides this one and one other is open; the read is refused and this form
                // closes.
                strMsg = "フォームをすべて閉じて下さい。";
                MessageBox.Show(strMsg, "警告",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);

                MainFormRead.bProjReadTime = false;
                this.Close();

                return;
            }

            // A chosen row takes priority over folder-read info. The warning appears only when
            // neither a row nor a read folder is present.
            if (iSelectProj < 0 && ProjFoldTextBox.Text == "")
            {
                strMsg = "読み込むプロジェクトを選択してください。";
                MessageBox.Show(strMsg, "警告",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // Example: clicking row 2 sets iSelectProj to 2 and calls ProjReadSet(2); browsing to
            // a folder afterwards resets it to -1, and the folder branch runs instead.
            if (iSelectProj >= 0)
            {
                //選択行から、プロジェクトの設定を行う
                MainFormRead.ProjReadSet(iSelectProj);
            }
            else
            {
                //新規登録
                MainFormRead.NewProjRrgs(ReadProjInfo, 'F');
            }

            // Closing also runs ProjReadForm_FormClosing, which stops the timer and clears
            // bProjReadTime.
            this.Close();

        }

        private void ReadCancelButton_Click(object sender, EventArgs e)
        {
            MainFormRead.bProjReadTime = false;
            this.Close();
        }

        private void RefButton_Click(object sender, EventArgs e)
        {
            //フォルダーダイアログボックスを参照する
            //フォルダを選択させるようにプロパティを設定する
            ReadPrjFolderBrowserDialog.Description = "フォルダを選択してください。";

            //「新しいフォルダを作成する」ボタンを非表示にする
            ReadPrjFolderBrowserDialog.ShowNewFolderButton = false;

            //OKボタンがクリックされたとき、選択されたディレクトリを表示する
 
            if (ReadPrjFolderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                //選択されたフォルダを表示する
                string strFoldPath;
                // Only an OK result reaches this point; cancelling the dialog leaves every field
                // as it was.
                strFoldPath = ReadPrjFolderBrowserDialog.SelectedPath;

                // The read goes into a local first, so ReadProjInfo and the text boxes keep their
                // earlier values when the read fails.
                PROJ_INFO TmpProjInfo;
                if (
                    !ComFuncRead.ProjctFileRead(strFoldPath ,out TmpProjInfo)
                    )
                {
                    MessageBox.Show("プロジェクトがありません。","エラー",
                        MessageBoxButtons.OK,MessageBoxIcon.Hand);
                    return;
                }

                ReadProjInfo = TmpProjInfo;
                ProjFoldTextBox.Text = strFoldPath;
                ProjNameTextBox.Text = ReadProjInfo.strProjName;

                // Clearing the grid selection and iSelectProj makes the read button take the
                // folder branch with ReadProjInfo.
                ProjListDataGridViewEx.CurrentCell = null;
                iSelectProj = -1;

            }
        }

        private void ProjReadForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            SizeTimer.Enabled = false;

            //MainFormへの参照解除
            MainFormRead.bProjReadTime = false;
        }

        /// <summary>
        /// Runs every 500 ms. While the shared bMainMini flag is set, the form minimizes; once the
        /// flag is cleared, a minimized form returns to normal. WindowState is assigned only when
        /// it differs from the target.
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

        /// <summary>
        /// Any non-minimized size, such as the user restoring this form, clears the shared flag, so
        /// the next tick of each timer that reads it restores its form too.
        /// </summary>
        private void ProjReadForm_SizeChanged(object sender, EventArgs e)
        {
            if (WindowState != FormWindowState.Minimized)
            {
                CComFunc.bMainMini = false;
            }
        }

        /// <summary>
        /// The container owns SizeTimer, which InitializeComponent creates with it, so disposing
        /// the container disposes the timer.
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
        /// Puts the list grid at the top, the name and folder boxes below it, and the reference,
        /// read and cancel buttons along the bottom; the rename button is created hidden and has no
        /// click handler attached.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProjReadForm));
            this.ReadButton = new System.Windows.Forms.Button();
            this.ReadCancelButton = new System.Windows.Forms.Button();
            this.RefButton = new System.Windows.Forms.Button();
            this.ReadPrjFolderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.ProjFoldTextBox = new System.Windows.Forms.TextBox();
            this.ProjNameTextBox = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.PrjNameXhgButton = new System.Windows.Forms.Button();
            this.SizeTimer = new System.Windows.Forms.Timer(this.components);
            this.ProjListDataGridViewEx = new DataGridViewEx();
            ((System.ComponentModel.ISupportInitialize)(this.ProjListDataGridViewEx)).BeginInit();
            this.SuspendLayout();
            // 
            // ReadButton
            // 
            this.ReadButton.Location = new System.Drawing.Point(265, 303);
            this.ReadButton.Name = "ReadButton";
            this.ReadButton.Size = new System.Drawing.Size(60, 30);
            this.ReadButton.TabIndex = 1;
            this.ReadButton.Text = "読み込み";
            this.ReadButton.UseVisualStyleBackColor = true;
            this.ReadButton.Click += new System.EventHandler(this.ReadButton_Click);
            // 
            // ReadCancelButton
            // 
            this.ReadCancelButton.Location = new System.Drawing.Point(325, 303);
            this.ReadCancelButton.Name = "ReadCancelButton";
            this.ReadCancelButton.Size = new System.Drawing.Size(60, 30);
            this.ReadCancelButton.TabIndex = 2;
            this.ReadCancelButton.Text = "キャンセル";
            this.ReadCancelButton.UseVisualStyleBackColor = true;
            this.ReadCancelButton.Click += new System.EventHandler(this.ReadCancelButton_Click);
            // 
            // RefButton
            // 
            this.RefButton.Location = new System.Drawing.Point(12, 303);
            this.RefButton.Name = "RefButton";
            this.RefButton.Size = new System.Drawing.Size(60, 30);
            this.RefButton.TabIndex = 3;
            this.RefButton.Text = "参照";
            this.RefButton.UseVisualStyleBackColor = true;
            this.RefButton.Click += new System.EventHandler(this.RefButton_Click);
            // 
            // ProjFoldTextBox
            // 
            this.ProjFoldTextBox.Location = new System.Drawing.Point(12, 273);
            this.ProjFoldTextBox.Name = "ProjFoldTextBox";
            this.ProjFoldTextBox.ReadOnly = true;
            this.ProjFoldTextBox.Size = new System.Drawing.Size(373, 19);
            this.ProjFoldTextBox.TabIndex = 6;
            // 
            // ProjNameTextBox
            // 
            this.ProjNameTextBox.Location = new System.Drawing.Point(12, 229);
            this.ProjNameTextBox.Name = "ProjNameTextBox";
            this.ProjNameTextBox.Size = new System.Drawing.Size(200, 19);
            this.ProjNameTextBox.TabIndex = 5;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.SystemColors.Window;
            this.label1.Location = new System.Drawing.Point(12, 214);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(68, 12);
            this.label1.TabIndex = 7;
            this.label1.Text = "プロジェクト名";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.SystemColors.Window;
            this.label2.Location = new System.Drawing.Point(12, 259);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(64, 12);
            this.label2.TabIndex = 8;
            this.label2.Text = "保存フォルダ";
            // 
            // PrjNameXhgButton
            // 
            this.PrjNameXhgButton.Location = new System.Drawing.Point(265, 224);
            this.PrjNameXhgButton.Name = "PrjNameXhgButton";
            this.PrjNameXhgButton.Size = new System.Drawing.Size(120, 30);
            this.PrjNameXhgButton.TabIndex = 9;
            this.PrjNameXhgButton.Text = "ﾌﾟﾛｼﾞｪｸﾄ名変更設定";
            this.PrjNameXhgButton.UseVisualStyleBackColor = true;
            this.PrjNameXhgButton.Visible = false;
            // 
            // SizeTimer
            // 
            this.SizeTimer.Interval = 500;
            this.SizeTimer.Tick += new System.EventHandler(this.SizeTimer_Tick);
            // 
            // ProjListDataGridViewEx
            // 
            this.ProjListDataGridViewEx.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.ProjListDataGridViewEx.Location = new System.Drawing.Point(12, 12);
            this.ProjListDataGridViewEx.Name = "ProjListDataGridViewEx";
            this.ProjListDataGridViewEx.RowTemplate.Height = 21;
            this.ProjListDataGridViewEx.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.ProjListDataGridViewEx.Size = new System.Drawing.Size(250, 189);
            this.ProjListDataGridViewEx.TabIndex = 0;
            this.ProjListDataGridViewEx.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.ProjListDataGridViewEx_CellClick);
            // 
            // ProjReadForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.ClientSize = new System.Drawing.Size(400, 343);
            this.Controls.Add(this.PrjNameXhgButton);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.ProjFoldTextBox);
            this.Controls.Add(this.ProjNameTextBox);
            this.Controls.Add(this.RefButton);
            this.Controls.Add(this.ReadCancelButton);
            this.Controls.Add(this.ReadButton);
            this.Controls.Add(this.ProjListDataGridViewEx);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ProjReadForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "ProjReadForm";
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ProjReadForm_FormClosing);
            this.Load += new System.EventHandler(this.ProjReadForm_Load);
            this.Shown += new System.EventHandler(this.ProjReadForm_Shown);
            this.SizeChanged += new System.EventHandler(this.ProjReadForm_SizeChanged);
            ((System.ComponentModel.ISupportInitialize)(this.ProjListDataGridViewEx)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
