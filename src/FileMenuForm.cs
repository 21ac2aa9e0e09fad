/*
 * Shows a small always-on-top menu with two buttons. Each button opens either a new-project form
 * or a project-read form just below and to the right of this one, then closes this menu. A flag
 * set before closing tells the closing handler whether a follow-up form took over; if none did,
 * the main form's bProjReadTime is cleared. While shown, a 500 ms timer keeps this form's
 * minimized state in step with the shared CComFunc.bMainMini flag, and restoring the form clears
 * that flag.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


namespace PltSim
{
    public class FileMenuForm : Form
    {
        // クラス内で生成するインスタンス
        private MainForm MainFormFile;
        private NewProjForm NewProjFile;
        private ProjReadForm ProjReadFile;
        /// <summary>
        /// Held only so it can be passed on to ProjReadForm when the read button is pressed.
        /// </summary>
        private CComFunc ComFuncFile;

        private const int NEW_PROJ_OFFSET_X = 60;
        /// <summary>
        /// Offsets added to this menu's own screen position when placing the next form, so a menu
        /// at (100, 200) opens its follow-up form at (160, 265).
        /// </summary>
        private const int NEW_PROJ_OFFSET_Y = 65;           // メインフォームから相対位置
        /// <summary>
        /// Read by FormClosing: true means the menu closed because a follow-up form was opened.
        /// </summary>
        private bool bNextFormOpen = false;

        public FileMenuForm(MainForm mainform, CComFunc comfunc)
        {
            // クラス内で使用するインスタンス
            this.MainFormFile = mainform;
            ComFuncFile = comfunc;
            InitializeComponent();

            // In any other mode the title stays at the designer text.
            if (CDataBase.iRunModeFlg == 0)
            {
                this.Text = "プロジェクト";
            }
            bNextFormOpen = false;
        }


        private void NewProjButton_Click(object sender, EventArgs e)
        {
            // 新規作成の位置を移動させる画面を作成
            int X = this.Location.X + NEW_PROJ_OFFSET_X;
            int Y = this.Location.Y + NEW_PROJ_OFFSET_Y;
            NewProjFile = new NewProjForm(this.MainFormFile);
            NewProjFile.Location = new Point(X, Y);
            NewProjFile.Show();

            // Must be set before Close, because Close raises FormClosing at once and that handler
            // reads this flag.
            bNextFormOpen = true;
            this.Close();
        }


        private void ProjReadButton_Click(object sender, EventArgs e)
        {
            // プロジェクトの読み込みの位置を移動させる画面を作成
            int X = this.Location.X + NEW_PROJ_OFFSET_X;
            int Y = this.Location.Y + NEW_PROJ_OFFSET_Y;
            ProjReadFile = new ProjReadForm(this.MainFormFile, this.ComFuncFile);
            ProjReadFile.Location = new Point(X, Y);
            ProjReadFile.Show();

            bNextFormOpen = true;
            this.Close();
        }

/*****       ここから、画面最小化対応処理       ****************************************************/

        /// <summary>画面が閉じる時の処理</summary>
        private void FileMenuForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The menu closed without opening a follow-up form, for example from the title bar, so
            // the main form's bProjReadTime is reset to false.
            if (bNextFormOpen == false)
            {
                MainFormFile.bProjReadTime = false;
            }
            // Stops the minimize watch so the timer no longer acts on a form that is closing.
            SizeTimer.Enabled = false;
        }

        /// <summary>画面が表示された時の処理</summary>
        private void FileMenuForm_Shown(object sender, EventArgs e)
        {
            // 画面表示された時にタイマーを有効化して、最小化の監視を開始
            SizeTimer.Enabled = true;
        }

        /// <summary>メイン画面の最小化を常にタイマーで監視する</summary>
        private void SizeTimer_Tick(object sender, EventArgs e)
        {
            // 他の画面から最小化を検出した場合の処理
            if (CComFunc.bMainMini)
            {
                // まだ、最小化されていない場合は最小化する
                if (WindowState != FormWindowState.Minimized)
                {
                    // The minimize box is hidden, so this form's minimized state follows the
                    // shared flag rather than a button of its own.
                    WindowState = FormWindowState.Minimized;
                }
            }
            else
            {
                // 他の画面で最小化していない時は、通常に戻す
                if (WindowState == FormWindowState.Minimized)
                {
                    WindowState = FormWindowState.Normal;
                }
            }
        }

        /// <summary>画面が操作された時の処理(最小化が目的)</summary>
        private void FileMenuForm_SizeChanged(object sender, EventArgs e)
        {
            // Any restore, including the timer's own restore, clears the shared flag that this
            // form's timer and GroupInputForm's timer read.
            if (WindowState != FormWindowState.Minimized)
            {
                // 最小化でない＝通常へ復帰か最大化の場合は、フラグをクリア
                CComFunc.bMainMini = false;
            }
        }
        /*****       ここまで、画面最小化対応処理       ************************************************/
        #region フォーム デザイナで生成されたコード

        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用されているリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FileMenuForm));
            this.ProjReadButton = new System.Windows.Forms.Button();
            this.NewProjButton = new System.Windows.Forms.Button();
            this.SizeTimer = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // ProjReadButton
            // 
            this.ProjReadButton.BackColor = System.Drawing.SystemColors.Control;
            this.ProjReadButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.PeachPuff;
            this.ProjReadButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ProjReadButton.Image = global::PltSim.Properties.Resources.ReadProj;
            this.ProjReadButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ProjReadButton.Location = new System.Drawing.Point(3, 35);
            this.ProjReadButton.Name = "ProjReadButton";
            this.ProjReadButton.Size = new System.Drawing.Size(200, 30);
            this.ProjReadButton.TabIndex = 16;
            this.ProjReadButton.Text = "　　　　プロジェクトの読み込み";
            this.ProjReadButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ProjReadButton.UseVisualStyleBackColor = false;
            this.ProjReadButton.Click += new System.EventHandler(this.ProjReadButton_Click);
            // 
            // NewProjButton
            // 
            this.NewProjButton.BackColor = System.Drawing.SystemColors.Control;
            this.NewProjButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.PeachPuff;
            this.NewProjButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.NewProjButton.Image = global::PltSim.Properties.Resources.NewProj;
            this.NewProjButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.NewProjButton.Location = new System.Drawing.Point(3, 4);
            this.NewProjButton.Name = "NewProjButton";
            this.NewProjButton.Size = new System.Drawing.Size(200, 30);
            this.NewProjButton.TabIndex = 15;
            this.NewProjButton.Text = "　　　　新規プロジェクト作成";
            this.NewProjButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.NewProjButton.UseVisualStyleBackColor = false;
            this.NewProjButton.Click += new System.EventHandler(this.NewProjButton_Click);
            // 
            // SizeTimer
            // 
            this.SizeTimer.Interval = 500;
            this.SizeTimer.Tick += new System.EventHandler(this.SizeTimer_Tick);
            // 
            // FileMenuForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.ClientSize = new System.Drawing.Size(206, 67);
            this.Controls.Add(this.ProjReadButton);
            this.Controls.Add(this.NewProjButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FileMenuForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "FileMenuForm";
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FileMenuForm_FormClosing);
            this.Shown += new System.EventHandler(this.FileMenuForm_Shown);
            this.SizeChanged += new System.EventHandler(this.FileMenuForm_SizeChanged);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button NewProjButton;
        private System.Windows.Forms.Button ProjReadButton;
        private System.Windows.Forms.Timer SizeTimer;

        #endregion
    }
}
