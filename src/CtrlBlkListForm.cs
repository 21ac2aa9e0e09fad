/*
 * Lists up to 50 configured control blocks of two kinds, tank control and shift-register control,
 * from the shared CDataBase tables, and lets the user start a new block, open an existing one for
 * editing, or delete one. CtrlListDsp packs the used CtrlAdmin slots into CtrlListBuff and refills
 * the grid from it, so a grid row index is also a buffer index. The row stored by a cell click in
 * iCtrlSelect then picks the buffer entry used by edit and delete. While open, the form registers
 * itself with MainForm and follows the shared CComFunc.bMainMini flag through a polling timer. The
 * banner is drawn onto the picture box by a short timer after each Paint.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace PltSim
{
    /// <summary>
    /// Form that shows the control block table and starts the editing forms; it reads and changes
    /// the static CDataBase tables directly.
    /// </summary>
    public class CtrlBlkListForm : Form
    {
        // フォームクラスのインスタンス
        private SettingForm SettingBlkLst = null;           // 設定
        /// <summary>
        /// Replaced on every press of the new button, so only the most recently opened menu is
        /// referenced here.
        /// </summary>
        private CtrlBlkMenuForm BlkMenuLst = null;          // 制御ブロック選択メニューフォーム
        private CComFunc ComFuncLst = null;                 // 共通関数
        /// <summary>
        /// Set only when an existing tank block is opened for editing; FormClosing closes it if it
        /// has been set.
        /// </summary>
        private Tank_CtrlForm TankCtrlLst = null;           // 容器制御
        /// <summary>
        /// Set only when an existing shift-register block is opened for editing; FormClosing closes
        /// it if it has been set.
        /// </summary>
        private ShiftRegForm ShiftRegLst = null;            // シフトレジスタ制御
        private CAutoSim AutoSimLst = null;                 // オートシミュ制御
        private MainForm MainFormBlk = null;                // メインフォーム

        // 表示用制御ブロック情報構造体バッファインスタンス配列
        private CTRL_LIST[] CtrlListBuff;
        // 制御ブロック選択行
        private int iCtrlSelect = -1;

        // コントロール
        private System.ComponentModel.IContainer components = null;
        private PictureBox BlkLst_PictureBox;
        private DataGridViewEx CtrlBlkGridViewEx;
        private Timer DspInitTimer;
        private Button NewButton;
        private Button KizonButton;
        private Button DeleButton;
        private Timer SizeTimer;

        // コンストラクタ
        public CtrlBlkListForm(SettingForm settingform, CComFunc comufunc, CAutoSim autosim, MainForm mainform)
        {
            SettingBlkLst = settingform;
            ComFuncLst = comufunc;
            AutoSimLst = autosim;
            MainFormBlk = mainform;
            InitializeComponent();

            // 50 entries, the same count as the admin slots scanned and the grid rows filled in
            // CtrlListDsp.
            CtrlListBuff = new CTRL_LIST[50];
            System.Array.Clear(CtrlListBuff, 0, 50);        // バッファクリア
            iCtrlSelect = -1;                               // 制御ブロック選択行初期化

            // Paired with SetBlkListInst(null) in FormClosing, so MainForm holds this instance
            // only while the form is open.
            MainFormBlk.SetBlkListInst(this);               // メインフォームにインスタンス通知
            if (CDataBase.iRunModeFlg == 0)         // 容器制御表示モード
            {
                this.Text = "制御ブロック一覧";
            }
        }

        // フォームロード処理時初期化
        private void CtrlBlkListForm_Load(object sender, System.EventArgs e)
        {
            // Only the columns are built here; rows stay empty until CtrlListDsp runs, either
            // through BlkListFormInit or after a delete.
            BlkListGridInit();        // テーブル初期化
        }
        
        //-----------------------------------------------------------------------
        //   ブロック表示用表初期化
        //-----------------------------------------------------------------------
        private void BlkListGridInit()
        {
            // 制御ブロック名称テーブル
            DataGridViewTextBoxColumn c0 = new DataGridViewTextBoxColumn();
            c0.HeaderText = "名称";
            // 制御ブロック説明テーブル
            DataGridViewTextBoxColumn c1 = new DataGridViewTextBoxColumn();
            c1.HeaderText = "説明";
            // 制御対象基本型名テーブル
            DataGridViewTextBoxColumn c2 = new DataGridViewTextBoxColumn();
            c2.HeaderText = "制御対象基本型名";
            // 制御ブロック記号テーブル
            DataGridViewImageColumn c3 = new DataGridViewImageColumn();
            c3.HeaderText = "記号";
            c3.ValuesAreIcons = false;
            c3.ImageLayout = DataGridViewImageCellLayout.Zoom;
            c3.Description = "記号";			// カラムの説明
            c3.Name = "記号";				// カラムの名前 (省略可)
            c3.DefaultCellStyle.NullValue = null;	// 値 null の初期表示

            CtrlBlkGridViewEx.Columns.Add(c0);
            CtrlBlkGridViewEx.Columns.Add(c1);
            CtrlBlkGridViewEx.Columns.Add(c2);
            CtrlBlkGridViewEx.Columns.Add(c3);
            CtrlBlkGridViewEx.RowHeadersVisible = false;	    // 先頭の行ヘッダを表示しない
            // 列ヘッダーの表示位置は、ドット単位で指定
            CtrlBlkGridViewEx.Columns[0].Width = 200;
            CtrlBlkGridViewEx.Columns[1].Width = 318;
            CtrlBlkGridViewEx.Columns[2].Width = 200;
            CtrlBlkGridViewEx.Columns[3].Width = 50;

            //	列幅の自動調整が無効の場合は、DataGridViewWidth の設定を反映
            CtrlBlkGridViewEx.Width = 788;             // DataGridView のサイズ
            int rowHeight = CtrlBlkGridViewEx.RowTemplate.Height;     // 行の高さ
            // With RowTemplate.Height set to 21 in InitializeComponent, this gives 21 * 26 = 546
            // pixels.
            CtrlBlkGridViewEx.Height = rowHeight * 26;     // DataGridView の高さ

            // Without the blank new-user row, every grid row maps to a filled buffer entry.
            CtrlBlkGridViewEx.AllowUserToAddRows = false;           // 新規行削除
            CtrlBlkGridViewEx.AllowUserToResizeColumns = false;     // 列サイズを変更不可
            CtrlBlkGridViewEx.AllowUserToResizeRows = false;        // 行サイズを変更不可
            CtrlBlkGridViewEx.MultiSelect = false;                  // 複数行を選択不可
            CtrlBlkGridViewEx.SelectionMode = DataGridViewSelectionMode.FullRowSelect;     // 行全体を選択

            // ソートできないように
            foreach (DataGridViewColumn col in CtrlBlkGridViewEx.Columns)
            {
                col.SortMode = DataGridViewColumnSortMode.NotSortable;
            }           
            // Read-only cells and disabled sorting keep grid rows in buffer order, which the row
            // index in iCtrlSelect depends on.
            CtrlBlkGridViewEx.ReadOnly = true;
            CtrlBlkGridViewEx.AlternatingRowsDefaultCellStyle.BackColor = Color.LemonChiffon;   // 交互に色を変える
            CtrlBlkGridViewEx.CurrentCell = null;                                               // フォーカス消す
        }

        //-----------------------------------------------------------------------
        //   制御ブロック一覧フォーム表示
        //-----------------------------------------------------------------------
        public void BlkListFormInit()
        {
            // Rebuilds the buffer and the rows from the current CDataBase contents; call this
            // after the shared tables change.
            CtrlListDsp();                                  // 制御ブロック表示作成処理
            // Leaves no cell current after the refill.
            CtrlBlkGridViewEx.CurrentCell = null;           // フォーカス消す
        }

        //-----------------------------------------------------------------------
        //   ベース背景キャンパス作成処理
        //-----------------------------------------------------------------------
        private void BlkLst_PictureBox_Paint(object sender, PaintEventArgs e)
        {
            // フォーム上に表示が完了したらのイベントが無いため、デイレイタイマー処理
            DspInitTimer.Enabled = true;
        }

        //-----------------------------------------------------------------------
        //   デイレイタイマー処理（フォーム上に表示後）
        //-----------------------------------------------------------------------        
        private void DspInitTimer_Tick(object sender, System.EventArgs e)
        {
            // One-shot: the timer is re-armed by the next Paint, so the banner is redrawn about 10
            // ms after each paint of the picture box.
            DspInitTimer.Enabled = false;                   // タイマー停止
            BlkList_DspInit();
        }


        //-----------------------------------------------------------------------
        //   ブロック一覧画面部表示初期化
        //-----------------------------------------------------------------------        
        private void BlkList_DspInit()
        {
            int wCenter;                                // 中央位置
            Color SkyBlue = SystemColors.Control;       // 背景色を指定
            Graphics _graphics;                         // 描画対象
            // Created on each call and disposed at the end of this method together with the brush
            // and the Graphics.
            Font _StrFont = new Font("MS UI Gothic", 14, FontStyle.Bold); // フォント

            //------------------------------------------
            // 背景画面を作成
            //-----------------------------------------
            // 制御ブロック一覧
            _graphics = this.BlkLst_PictureBox.CreateGraphics();
            // グラデーションを作成
            LinearGradientBrush _graBrush = new LinearGradientBrush(
                _graphics.VisibleClipBounds, Color.White, Color.White,
                LinearGradientMode.Horizontal);

            // グラデーションの色分割
            ColorBlend _colBlend = new ColorBlend();
            // Three stops give a dark color at both edges and the lighter Control color in the
            // middle.
            _colBlend.Positions = new float[] {0.0f, 0.5f, 1.0f};
            _colBlend.Colors = new Color[] { 
                SystemColors.ControlDarkDark, SkyBlue,
                SystemColors.ControlDarkDark};
            _graBrush.InterpolationColors = _colBlend;

            // グラデーションを指定して描画範囲を塗りつぶす
            _graphics.FillRectangle(_graBrush, _graphics.VisibleClipBounds);
            // With the designer width of 785, this is 785 / 2 - 80 = 392 - 80 = 312, where the
            // title text starts.
            wCenter = BlkLst_PictureBox.Width / 2 - 40 - 40;         // 中央位置
            _graphics.DrawString("制御ブロック一覧", _StrFont, Brushes.Gray, wCenter, 6f);
                        
            _graBrush.Dispose();
            // The Graphics comes from CreateGraphics, so the drawing lasts only until the box
            // repaints; the Paint-driven timer redraws it.
            _graphics.Dispose();    // システムリソース解放
            _StrFont.Dispose();     // Fontで使用しているシステムリソース解放
        }

        //-----------------------------------------------------------------------
        //   新規作成ボタン押下時処理
        //-----------------------------------------------------------------------
        private void NewButton_Click(object sender, System.EventArgs e)
        {
            // The menu receives this form, so it can reach this list; the button is not locked
            // while the menu is open.
            BlkMenuLst = new CtrlBlkMenuForm(this, ComFuncLst, AutoSimLst);
            BlkMenuLst.Show();
        }

        //-----------------------------------------------------------------------
        //   制御ブロック一覧表示の制御ブロック作成処理
        //-----------------------------------------------------------------------        
        private void CtrlListDsp()
        {
            // Clearing resets every name to null, so the display loop below stops right after the
            // last entry filled in this pass.
            System.Array.Clear(CtrlListBuff, 0, 50);           // バッファクリア

            // 制御管理テーブルの内容から、表示用テーブルを作成
            short cnt = 0;
            // Example: slot 0 holds type 1 with number 3 and slot 2 holds type 2 with number 1, so
            // buffer row 0 comes from TankEmt[2] and row 1 from SftRegEmt[0].
            for (short sLoop = 0; sLoop < 50; sLoop++)
            {
                // 制御ブロックが使われているか判断
                if (CDataBase.CtrlAdmin[sLoop].sCtrlBlkType != 0) 
                {
                    if (CDataBase.CtrlAdmin[sLoop].sCtrlBlkType == 1)       // 制御ブロック指標(1:容器制御)
                    {
                        // sCtrlNmbInBlck counts from 1, hence the - 1; the base name comes from
                        // CtrlBlkMenu at type - 1, so type 1 reads entry 0.
                        CtrlListBuff[cnt].strCtrlBlkName = CDataBase.TankEmt[CDataBase.CtrlAdmin[sLoop].sCtrlNmbInBlck - 1].strCtrlBlkName;
                        CtrlListBuff[cnt].strCtrlExplant = CDataBase.TankEmt[CDataBase.CtrlAdmin[sLoop].sCtrlNmbInBlck - 1].strCtrlExplant;
                        CtrlListBuff[cnt].strBaseName = CDataBase.CtrlBlkMenu[CDataBase.CtrlAdmin[sLoop].sCtrlBlkType - 1].strBaseName;
                        // Index into CDataBase.ActImageList, read when the row's symbol cell is
                        // set.
                        CtrlListBuff[cnt].iImgNmb = CDataBase.TankEmt[CDataBase.CtrlAdmin[sLoop].sCtrlNmbInBlck - 1].iImgNmb;  // 制御ブロック記号
                        CtrlListBuff[cnt].sCtrlBlkType = CDataBase.CtrlAdmin[sLoop].sCtrlBlkType;
                        // Type and number are kept so edit and delete can reach the source table
                        // entry from the grid row alone.
                        CtrlListBuff[cnt].sCtrlNmbInBlck = CDataBase.CtrlAdmin[sLoop].sCtrlNmbInBlck;
                    }
                    else if (CDataBase.CtrlAdmin[sLoop].sCtrlBlkType == 2)  // 制御ブロック指標(2:シフトレジスタ制御)
                    {
                        // Same mapping as the tank case, but for the shift-register table;
                        // CtrlBlkMenu entry 1 supplies the base name.
                        CtrlListBuff[cnt].strCtrlBlkName = CDataBase.SftRegEmt[CDataBase.CtrlAdmin[sLoop].sCtrlNmbInBlck - 1].strCtrlBlkName;
                        CtrlListBuff[cnt].strCtrlExplant = CDataBase.SftRegEmt[CDataBase.CtrlAdmin[sLoop].sCtrlNmbInBlck - 1].strCtrlExplant;
                        CtrlListBuff[cnt].strBaseName = CDataBase.CtrlBlkMenu[CDataBase.CtrlAdmin[sLoop].sCtrlBlkType - 1].strBaseName;
                        CtrlListBuff[cnt].iImgNmb = CDataBase.SftRegEmt[CDataBase.CtrlAdmin[sLoop].sCtrlNmbInBlck - 1].iImgNmb;    // 制御ブロック記号
                        CtrlListBuff[cnt].sCtrlBlkType = CDataBase.CtrlAdmin[sLoop].sCtrlBlkType;
                        CtrlListBuff[cnt].sCtrlNmbInBlck = CDataBase.CtrlAdmin[sLoop].sCtrlNmbInBlck;
                    }
                    else
                    {
                        // Any other nonzero type is skipped without using a buffer row, so it
                        // never appears in the list.
                        continue;
                    }
                    // cnt only advances for tank and shift-register blocks, so buffer row cnt is
                    // the cnt-th listed block in admin order.
                    cnt++;
                }
            }

            // 制御ブロック表示テーブルを更新
            CtrlBlkGridViewEx.Rows.Clear();             // テーブルクリア
            // Rows are added in buffer order, so grid row j always shows CtrlListBuff[j].
            for (int j = 0; j < 50; j++)                // 50行分表示
            {
                // 制御ブロックの名称が未作成以降は空行
                if ((CtrlListBuff[j].strCtrlBlkName == "") || (CtrlListBuff[j].strCtrlBlkName == null))
                {
                    // Rows are shown only up to the first entry with a null or empty name.
                    break;
                }
                
                // A stock icon fills the image column when the row is added and is replaced by the
                // block's own symbol just after.
                CtrlBlkGridViewEx.Rows.Add(CtrlListBuff[j].strCtrlBlkName,  // 制御ブロック名称
                    CtrlListBuff[j].strCtrlExplant, // 制御ブロック説明
                    CtrlListBuff[j].strBaseName,     // 制御対象基本型名
                    SystemIcons.Application);
                // Assumes iImgNmb is a valid index into ActImageList.
                CtrlBlkGridViewEx[3, j].Value = CDataBase.ActImageList[CtrlListBuff[j].iImgNmb];    // 制御ブロック記号
            }
        }

        //-------------------------------------------------------------------
        //	行がクリックされた場合
        //-------------------------------------------------------------------
        private void CtrlBlkGridViewEx_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // A header click gives -1, which edit and delete treat as no selection.
            iCtrlSelect = e.RowIndex;           // 制御ブロック一覧のグリッド行
        }

        //-------------------------------------------------------------------
        //   編集ボタン押下時処理
        //-------------------------------------------------------------------
        private void KizonButton_Click(object sender, System.EventArgs e)
        {
            // The controls are locked only when Kizon_Edit returns true, that is, when a row was
            // selected.
            if (Kizon_Edit() == true)       // 編集行か判断し編集処理
            {
                PbGridLock();               // 入力フォーム及び設定済グリッド表示ロック
            }
        }

        //-----------------------------------------------------------------------
        //   編集処理
        //-----------------------------------------------------------------------        
        private bool Kizon_Edit()
        {
            // Selection is -1 at start, after a header click, and after each delete.
            if (iCtrlSelect < 0)
            {
                MessageBox.Show("編集する制御ブロックを選択してください。", "注意", MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                return false;
            }

            int Bounds_wid = Screen.GetBounds(this).Width;      // ウィンドウサイズ
            int Bounds_hi = Screen.GetBounds(this).Height;      // ウィンドウサイズ
            // Centers an 800-wide form and puts it 640 pixels above the bottom; on a 1920x1080
            // screen this gives (560, 440).
            int wid = (Bounds_wid - 800) / 2;
            int hi = Bounds_hi - 600 - 40;
            // Negative results on small screens are clamped so the form's corner stays on screen.
            if (wid < 0) wid = 0;
            if (hi < 0) hi = 0;

            // Types other than 1 and 2 open nothing, yet the method still returns true.
            switch (CtrlListBuff[iCtrlSelect].sCtrlBlkType)
            {
                // 容器制御
                case 1:
                    TankCtrlLst = new Tank_CtrlForm(null, this, null, ComFuncLst, null, AutoSimLst);
                    TankCtrlLst.Location = new System.Drawing.Point(wid, hi);
                    TankCtrlLst.Show();
                    // Kizon_Dsp is called after Show, with the 1-based number in the block's own
                    // table.
                    TankCtrlLst.Kizon_Dsp(CtrlListBuff[iCtrlSelect].sCtrlNmbInBlck);    // 制御ブロック選択情報
                    break;
                // シフトレジスタ
                case 2:
                    ShiftRegLst = new ShiftRegForm(null, this, null, ComFuncLst, AutoSimLst);
                    ShiftRegLst.Location = new System.Drawing.Point(wid, hi);
                    ShiftRegLst.Show();
                    ShiftRegLst.Kizon_Dsp(CtrlListBuff[iCtrlSelect].sCtrlNmbInBlck);    // 制御ブロック選択情報
                    break;
            }
            // Returning true makes the caller disable all buttons and the grid.
            return true;
        }

        //-------------------------------------------------------------------
        //	表の行がダブルクリックされたときの処理
        //-------------------------------------------------------------------
        private void CtrlBlkGridViewEx_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Double-clicking follows the same path as the edit button, using the row stored by
            // the cell click that comes before it.
            if (Kizon_Edit() == true)   // 編集処理
            {
                PbGridLock();           // 入力フォーム及び設定済グリッド表示ロック
            }
        }    
    
        // ボタン、グリッドビューロック
        private void PbGridLock()
        {
            // The new button is included, so no other block can be started or deleted while an
            // edit form is open.
            NewButton.Enabled = false;
            KizonButton.Enabled = false;
            DeleButton.Enabled = false; 
            CtrlBlkGridViewEx.Enabled = false; 
        }

        // ボタン、グリッドビューアンロック
        public void PbGridUnLock()
        {
            // Public because nothing in this form re-enables the controls; another form that holds
            // this instance is expected to call it.
            NewButton.Enabled = true;
            KizonButton.Enabled = true;
            DeleButton.Enabled = true; 
            CtrlBlkGridViewEx.Enabled = true; 
        }

        //-------------------------------------------------------------------
        //   フォームが閉じられる時の処理
        //-------------------------------------------------------------------        
        private void CtrlBlkListForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closes only the edit forms this list opened; a menu opened with the new button is
            // not closed here.
            if(TankCtrlLst != null) TankCtrlLst.Close();
            if(ShiftRegLst != null) ShiftRegLst.Close();
            // Resets the shared CComFunc flag as the list closes.
            CComFunc.bDefSetTime = false;               // 最終指令設定時刻表示クリア(false:無、true:有) 
            MainFormBlk.SetBlkListInst(null);           // メインフォームにインスタンス通知
            // Stops the minimize polling started in Shown so it does not run after the form is
            // gone.
            SizeTimer.Enabled = false;                  // タイマー停止
        }

        //-----------------------------------------------------------------------
        //   フォーム表示時
        //-----------------------------------------------------------------------        
        private void CtrlBlkListForm_Shown(object sender, System.EventArgs e)
        {
            // Polling starts only once the form is visible, so window-state changes never act on a
            // form that is not yet shown.
            SizeTimer.Enabled = true;           // サイズ監視スタート
        }

        //-----------------------------------------------------------------------
        //   サイズタイマー
        //-----------------------------------------------------------------------
        private void SizeTimer_Tick(object sender, System.EventArgs eventArgs)
        {
            // While the shared flag is true, the form is minimized within about 500 ms; once it is
            // false, a minimized form is restored.
            if (CComFunc.bMainMini == true)
            {
                if (WindowState != FormWindowState.Minimized)
                {
                    this.WindowState = FormWindowState.Minimized;
                }
            }
            else
            {
                if (WindowState == FormWindowState.Minimized)
                {
                    WindowState = FormWindowState.Normal;
                }
            }
        }

        //-----------------------------------------------------------------------
        //   フォームサイズ変更時イベント処理
        //-----------------------------------------------------------------------
        private void CtrlBlkListForm_SizeChanged(object sender, System.EventArgs e)
        {
            if (WindowState != FormWindowState.Minimized)
            {
                // Any non-minimized size change clears the shared flag, so after a restore the
                // timer stops minimizing the form again.
                CComFunc.bMainMini = false;             // MainForm最小化指令判定
            }
        }

        //-----------------------------------------------------------------------
        //   削除ボタン押下時処理
        //-----------------------------------------------------------------------
        private void DeleButton_Click(object sender, System.EventArgs e)
        {
            short sNmb;

            // Needs a row from a cell click; -1 means none, or that the previous selection was
            // used up by a delete.
            if (iCtrlSelect < 0)
            {
                MessageBox.Show("削除する制御ブロックを選択してください。", "注意", MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                return;
            }

            // 削除の確認をする
            if (MessageBox.Show("削除します。よろしいですか？ ", "確認", System.Windows.Forms.MessageBoxButtons.YesNo,
                System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.No)
            {
                return;
            }

            // 制御ブロック指標
            switch (CtrlListBuff[iCtrlSelect].sCtrlBlkType)
            {
                // 容器制御
                case 1:
                    // 1-based number of the block in the tank table.
                    sNmb = CtrlListBuff[iCtrlSelect].sCtrlNmbInBlck;            // 制御ブロック内通番
                    // Marks that tank slot as free in the shared use flags.
                    CDataBase.bTankCtrUse[sNmb - 1] = false;                    // 容器制御使用中フラグ通番クリア
                    TANK_EMT tanke1 = CDataBase.TankEmt[sNmb - 1];              // 容器制御構造体情報を一時待避
                    // The file delete is given the entry before its fields are cleared, so it
                    // still sees the original values.
                    ComFuncLst.TankCtrlFileDelete(tanke1);  // 容器制御ファイル削除処理
                    tanke1.sCtrlBlkType = 0;                                    // 制御ブロック指標クリア
                    tanke1.sBlkSeqNmb = 0;                                      // 制御ブロック内シーケンス通番クリア
                    tanke1.sCtrlNmbInBlck = 0;                                  // 制御ブロック内通番クリア
                    // Written back into TankEmt so the cleared type and numbers reach the shared
                    // table.
                    CDataBase.TankEmt[sNmb - 1] = tanke1;                       // 容器制御構造体情報を更新
                    break;
                // シフトレジスタ
                case 2:
                    // Same steps as the tank case, using the shift-register flags and table.
                    sNmb = CtrlListBuff[iCtrlSelect].sCtrlNmbInBlck;            // 制御ブロック内通番
                    CDataBase.bSftRegCtrlUse[sNmb - 1] = false;                 // シフトレジスタ制御使用中フラグ通番クリア
                    SFTREG_EMT SftRege1 = CDataBase.SftRegEmt[sNmb - 1];        // シフトレジスタ制御構造体情報を一時待避
                    // Called before the fields below are cleared, as in the tank case.
                    ComFuncLst.SftRegCtrlFileDelete(SftRege1);  // シフトレジスタ制御ファイル削除処理
                    SftRege1.sCtrlBlkType = 0;                                  // 制御ブロック指標クリア
                    SftRege1.sBlkSeqNmb = 0;                                    // 制御ブロック内シーケンス通番クリア
                    SftRege1.sCtrlNmbInBlck = 0;                                // 制御ブロック内通番クリア
                    // Written back so the cleared fields reach the shared SftRegEmt table.
                    CDataBase.SftRegEmt[sNmb - 1] = SftRege1;                   // シフトレジスタ制御構造体情報を更新
                    break;
                // 論理回路制御
                case 3:
                    // Nothing is changed for type 3, but the list is still rebuilt and the
                    // selection cleared.
                    break;
            }
            // Rebuild the packed buffer and the grid so the deleted block disappears and later
            // rows move up; the old row number no longer names a block, so none stays selected.
            CtrlListDsp();                  // 制御ブロック表示作成処理
            // Cleared after the rebuild, so the next edit or delete needs a new click.
            iCtrlSelect = -1;               // 制御ブロック選択行初期化
        }        

        // 使用中のリソースをすべてクリーンアップ
        protected override void Dispose(bool disposing)
        {
            // Only components that belong to the container, the two timers here, are disposed
            // here; the controls are disposed by the base Form.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        // フォームのコントロール初期化
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CtrlBlkListForm));
            this.DspInitTimer = new System.Windows.Forms.Timer(this.components);
            this.NewButton = new System.Windows.Forms.Button();
            this.KizonButton = new System.Windows.Forms.Button();
            this.DeleButton = new System.Windows.Forms.Button();
            this.BlkLst_PictureBox = new System.Windows.Forms.PictureBox();
            this.CtrlBlkGridViewEx = new DataGridViewEx();
            this.SizeTimer = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.BlkLst_PictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CtrlBlkGridViewEx)).BeginInit();
            this.SuspendLayout();
            // 
            // DspInitTimer
            // 
            this.DspInitTimer.Interval = 10;
            this.DspInitTimer.Tick += new System.EventHandler(this.DspInitTimer_Tick);
            // 
            // NewButton
            // 
            this.NewButton.Location = new System.Drawing.Point(0, 1);
            this.NewButton.Name = "NewButton";
            this.NewButton.Size = new System.Drawing.Size(65, 30);
            this.NewButton.TabIndex = 19;
            this.NewButton.Text = "新規作成";
            this.NewButton.UseVisualStyleBackColor = true;
            this.NewButton.Click += new System.EventHandler(this.NewButton_Click);
            // 
            // KizonButton
            // 
            this.KizonButton.Location = new System.Drawing.Point(64, 1);
            this.KizonButton.Name = "KizonButton";
            this.KizonButton.Size = new System.Drawing.Size(65, 30);
            this.KizonButton.TabIndex = 20;
            this.KizonButton.Text = "既存編集";
            this.KizonButton.UseVisualStyleBackColor = true;
            this.KizonButton.Click += new System.EventHandler(this.KizonButton_Click);
            // 
            // DeleButton
            // 
            this.DeleButton.Location = new System.Drawing.Point(726, 1);
            this.DeleButton.Name = "DeleButton";
            this.DeleButton.Size = new System.Drawing.Size(65, 30);
            this.DeleButton.TabIndex = 21;
            this.DeleButton.Text = "削除";
            this.DeleButton.UseVisualStyleBackColor = true;
            this.DeleButton.Click += new System.EventHandler(this.DeleButton_Click);
            // 
            // BlkLst_PictureBox
            // 
            this.BlkLst_PictureBox.Location = new System.Drawing.Point(5, 2);
            this.BlkLst_PictureBox.Name = "BlkLst_PictureBox";
            this.BlkLst_PictureBox.Size = new System.Drawing.Size(785, 30);
            this.BlkLst_PictureBox.TabIndex = 17;
            this.BlkLst_PictureBox.TabStop = false;
            this.BlkLst_PictureBox.Paint += new System.Windows.Forms.PaintEventHandler(this.BlkLst_PictureBox_Paint);
            // 
            // CtrlBlkGridViewEx
            // 
            this.CtrlBlkGridViewEx.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.CtrlBlkGridViewEx.Location = new System.Drawing.Point(5, 34);
            this.CtrlBlkGridViewEx.Name = "CtrlBlkGridViewEx";
            this.CtrlBlkGridViewEx.RowTemplate.Height = 21;
            this.CtrlBlkGridViewEx.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.CtrlBlkGridViewEx.Size = new System.Drawing.Size(785, 540);
            this.CtrlBlkGridViewEx.TabIndex = 18;
            this.CtrlBlkGridViewEx.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.CtrlBlkGridViewEx_CellClick);
            this.CtrlBlkGridViewEx.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.CtrlBlkGridViewEx_CellMouseDoubleClick);
            // 
            // SizeTimer
            // 
            this.SizeTimer.Interval = 500;
            this.SizeTimer.Tick += new System.EventHandler(this.SizeTimer_Tick);
            // 
            // CtrlBlkListForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.ClientSize = new System.Drawing.Size(794, 587);
            this.Controls.Add(this.DeleButton);
            this.Controls.Add(this.KizonButton);
            this.Controls.Add(this.NewButton);
            this.Controls.Add(this.CtrlBlkGridViewEx);
            this.Controls.Add(this.BlkLst_PictureBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CtrlBlkListForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "CtrlBlkListForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CtrlBlkListForm_FormClosing);
            this.Load += new System.EventHandler(this.CtrlBlkListForm_Load);
            this.Shown += new System.EventHandler(this.CtrlBlkListForm_Shown);
            this.SizeChanged += new System.EventHandler(this.CtrlBlkListForm_SizeChanged);
            ((System.ComponentModel.ISupportInitialize)(this.BlkLst_PictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CtrlBlkGridViewEx)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
