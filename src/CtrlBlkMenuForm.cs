/*
 * Shows a fixed-size menu of control-block base types in a read-only grid and opens the editor
 * form for the chosen row. Load builds the four columns and then fills rows from
 * CDataBase.CtrlBlkMenu, taking each icon from CDataBase.ActImageList. A cell click stores the row
 * index in iBaseSel. The create button, or a double-click, opens the tank-control form for index 0
 * or the shift-register form for index 1, places it near the bottom centre of the screen and
 * closes this menu. The title strip is drawn on a short timer started by the picture box's Paint
 * event, and a half-second timer keeps this window minimized or restored in step with the shared
 * CComFunc.bMainMini flag.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace PltSim
{
    public partial class CtrlBlkMenuForm : Form
    {
        Tank_CtrlForm TankCtrlMenu;
        CtrlBlkListForm CtrlBlkLstMenu;
        CComFunc ComFuncMenu;
        ShiftRegForm SftRegMenu;
        CAutoSim AutoSimMenu;
        /// <summary>
        /// Index of the selected grid row, where -1 means nothing is chosen; SetButton_Click
        /// refuses to act while it is -1.
        /// </summary>
        int iBaseSel;


        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CtrlBlkMenuForm(CtrlBlkListForm ctrlblk, CComFunc comfunc, CAutoSim autosim)
        {
            CtrlBlkLstMenu  = ctrlblk;
            ComFuncMenu     = comfunc;
            AutoSimMenu     = autosim;
            InitializeComponent();
            iBaseSel        = -1;
            //--- 実行モード設定
            if (CDataBase.iRunModeFlg == 0)
            {
                // This title is set only when CDataBase.iRunModeFlg is 0; otherwise the designer's
                // text stays.
                Text = "制御ブロック基本型";
            }
        }
 

        /// <summary>
        /// Columns must exist before BlkMenuGridSet adds its four-value rows, so the init call
        /// comes first.
        /// </summary>
        private void CtrlBlkMenuForm_Load(object sender, EventArgs e)
        {
            //制御対象名/説明/例/記号の項目を設定
            BlkMenuGridInit();
            //制御対象名/説明/例/記号の内容を設定
            BlkMenuGridSet();
        }


        /// <summary>
        /// 制御対象名/説明/例/記号の項目設定
        /// </summary>
        private void BlkMenuGridInit()
        {
            int iRowHeg;

            // 列のインスタンスを生成（文字列入力用のテキストボックスのセルを持つ列）
            DataGridViewColumn Col0 = new DataGridViewTextBoxColumn();
            Col0.HeaderText = "制御対象基本型名";
            DataGridViewColumn Col1 = new DataGridViewTextBoxColumn();
            Col1.HeaderText = "説明";
            DataGridViewColumn Col2 = new DataGridViewTextBoxColumn();
            Col2.HeaderText = "例";
            DataGridViewColumn Col3 = new DataGridViewImageColumn();
            Col3.HeaderText = "記号";
            // ↓これを設定しないと画像が表示されない。
            ((DataGridViewImageColumn)Col3).ValuesAreIcons = false;
            
            // ImageLayoutを設定する
            ((DataGridViewImageColumn)Col3).ImageLayout
                = DataGridViewImageCellLayout.Zoom;

            // Description、Name、DefaultCellStyleの
            // NullValueを設定しておく
            ((DataGridViewImageColumn)Col3).Description = "記号";
            Col3.Name = "記号";
            // With a null NullValue, an image cell that has no value shows blank instead of the
            // grid's default missing-image picture.
            Col3.DefaultCellStyle.NullValue = null;

            MenuDataGridViewEx.Columns.Add(Col0);
            MenuDataGridViewEx.Columns.Add(Col1);
            MenuDataGridViewEx.Columns.Add(Col2);
            MenuDataGridViewEx.Columns.Add(Col3);

            MenuDataGridViewEx.RowHeadersVisible = false;

            // The four widths add up to 150+438+250+50 = 888, the grid width set below, so no
            // horizontal scrolling is needed.
            MenuDataGridViewEx.Columns[0].Width =150;
            MenuDataGridViewEx.Columns[1].Width =438;
            MenuDataGridViewEx.Columns[2].Width =250;
            MenuDataGridViewEx.Columns[3].Width =50;
            MenuDataGridViewEx.Width            =888;
            iRowHeg = MenuDataGridViewEx.RowTemplate.Height;
            // Eleven row heights: with the designer's 21-pixel template this is 231 pixels,
            // replacing the designer's 159-pixel height.
            MenuDataGridViewEx.Height           = iRowHeg * 11;
            MenuDataGridViewEx.AllowUserToAddRows = false; //ユーザによる行追加の禁止
            MenuDataGridViewEx.AllowUserToResizeRows = false; //ユーザによる行サイズ変更の禁止
            MenuDataGridViewEx.MultiSelect = false;
            MenuDataGridViewEx.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            foreach (DataGridViewColumn col in MenuDataGridViewEx.Columns)
            {
                col.SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            MenuDataGridViewEx.ReadOnly = true;    //書換禁止
            MenuDataGridViewEx.AlternatingRowsDefaultCellStyle.BackColor = Color.LemonChiffon;
            // Clearing the current cell leaves no row highlighted when the form first appears.
            MenuDataGridViewEx.CurrentCell = null;
        }


        /// <summary>
        /// 制御対象名/説明/例/記号の内容設定
        /// </summary>
        private void BlkMenuGridSet()
        {
            MenuDataGridViewEx.Rows.Clear();
            // The bound of 1 adds only entry 0 of CDataBase.CtrlBlkMenu, so the grid holds a
            // single row.
            for (int ii=0; ii<1; ii++)
            {
                MenuDataGridViewEx.Rows.Add (
                        CDataBase.CtrlBlkMenu[ii].strBaseName,
                        CDataBase.CtrlBlkMenu[ii].strExplant,
                        CDataBase.CtrlBlkMenu[ii].strExample,
                        SystemIcons.Application
                        );
                // The fourth cell takes its image from ActImageList, using the entry's iImgNmb as
                // the index.
                MenuDataGridViewEx[3, ii].Value
                    = CDataBase.ActImageList[CDataBase.CtrlBlkMenu[ii].iImgNmb];
            }
            MenuDataGridViewEx.CurrentCell = null;
            // Resetting the selection together with the rows keeps the create button from acting
            // on an index from an earlier fill.
            iBaseSel = -1;
        }


        /// <summary>
        /// タイトル用ピクチャボックスの描画イベント
        /// </summary>
        private void BlkMenu_PictureBox_Paint(object sender, PaintEventArgs e)
        {
            // Drawing is left to the DspTimer tick, 10 ms after the designer's setting, so it runs
            // after this Paint pass has finished.
            DspTimer.Enabled = true;
        }

        
        /// <summary>
        /// ウィンドウ描画タイマ
        /// </summary>
        private void DspTimer_Tick(object sender, EventArgs e)
        {
            // Disabling first makes each Paint trigger exactly one redraw.
            DspTimer.Enabled = false;
            BlkMenu_DspInit();
        }


        /// <summary>
        /// ウィンドウの初期描画
        /// </summary>
        private void BlkMenu_DspInit()
        {
            Color cl;
            Size moji;
            cl = SystemColors.Control;

            // CreateGraphics paints straight onto the control and keeps nothing, so the strip is
            // redrawn through the Paint→timer path whenever the box repaints.
            Graphics gg = BlkMenu_PictureBox.CreateGraphics();

            LinearGradientBrush br = new LinearGradientBrush(
                gg.VisibleClipBounds, Color.White, Color.White, LinearGradientMode.Horizontal);
            ColorBlend cblend = new ColorBlend();
            // The blend runs dark at both edges and uses the normal control colour at the centre;
            // the brush's two white end colours are overridden by it.
            cblend.Positions = new Single[] { 0.0F, 0.5F, 1.0F };
            cblend.Colors = new Color[]
              {SystemColors.ControlDarkDark, cl, SystemColors.ControlDarkDark};
            br.InterpolationColors = cblend;
            gg.FillRectangle(br, gg.VisibleClipBounds);

            moji = new Size(0, 0);
            // The text's x position is half the box width minus 80; for the designer width of 891
            // this gives 445 - 80 = 365.
            moji.Width = BlkMenu_PictureBox.Width / 2 - 80;

            Font fnt = new Font("MS UI Gothic", 14f, FontStyle.Bold);
            gg.DrawString("制御ブロック基本型", fnt, Brushes.Gray, moji.Width, 6);
            br.Dispose();
            gg.Dispose();
            fnt.Dispose();
        }

        private void SetButton_Click(object sender, EventArgs e)
        {
            int iWidth, iPointX, iPointY;
            // A click on the header row also sets iBaseSel to -1 through CellClick, so it ends up
            // here too.
            if (iBaseSel == -1)
            {
                MessageBox.Show("基本型を選択してください。。", "注意",
                               MessageBoxButtons.OK, MessageBoxIcon.Warning);          
                return;
            }

            switch (iBaseSel)
            {
                case 0:        //タンク制御
                    TankCtrlMenu = new Tank_CtrlForm(this, CtrlBlkLstMenu, null, ComFuncMenu, null , AutoSimMenu);
                    //--- 表示場所決定
                    iWidth = Screen.GetBounds(this).Width;
                    iPointY = Screen.GetBounds(this).Height;
                    // Centres an 800-pixel-wide window and puts a 600-pixel-tall one 40 pixels
                    // above the screen bottom; on 1920×1080 this gives (560, 440). The clamps
                    // below stop negative positions on small screens.
                    iPointX = (int)((iWidth - 800) / 2);
                    iPointY = (int)(iPointY - 600 - 40);
                    if (iPointX < 0) iPointX = 0;
                    if (iPointY < 0) iPointY = 0;
                    TankCtrlMenu.Location = new Point(iPointX, iPointY);
                    TankCtrlMenu.Show();
                    // Tank_DspInit is called after Show, once the new form is on screen.
                    TankCtrlMenu.Tank_DspInit();
                    break;
                case 1:        //シフト・レジスタ
                    SftRegMenu = new ShiftRegForm(this, CtrlBlkLstMenu, null, ComFuncMenu, AutoSimMenu);
                    //--- 表示場所決定
                    iWidth = Screen.GetBounds(this).Width;
                    iPointY = Screen.GetBounds(this).Height;
                    iPointX = (int)((iWidth - 800) / 2);
                    iPointY = (int)(iPointY - 600 - 40);
                    if (iPointX < 0) iPointX = 0;
                    if (iPointY < 0) iPointY = 0;
                    SftRegMenu.Location = new Point(iPointX, iPointY);
                    SftRegMenu.Show();
                    SftRegMenu.SftReg_DspInit();
                    break;
                // Index 2, and any other value not listed, opens nothing and only closes the menu.
                case 2:
                    break;
            }
            Close();
        }

        private void MenuDataGridViewEx_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            iBaseSel = e.RowIndex;
        }

        private void MenuDataGridViewEx_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // SetButton_Click never reads its arguments, so passing nulls is enough.
            SetButton_Click(null, null);
        }

        private void CtrlBlkMenuForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // SizeTimer runs only from Shown until closing, so it never ticks against a closing
            // form.
            SizeTimer.Enabled = false;
        }

        private void CtrlBlkMenuForm_Shown(object sender, EventArgs e)
        {
            SizeTimer.Enabled = true;
        }

        /// <summary>
        /// メイン画面の最小化状態に合わせてウィンドウを最小化/復元する
        /// </summary>
        private void SizeTimer_Tick(object sender, EventArgs e)
        {
            // Polled every 500 ms, so this window follows the main window's minimize state with up
            // to half a second of delay.
            if (CComFunc.bMainMini == true)
            {
                if (WindowState != FormWindowState.Minimized)
                {
                    WindowState = FormWindowState.Minimized;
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

        /// <summary>
        /// サイズが変更された場合のイベント
        /// </summary>
        private void CtrlBlkMenuForm_SizeChanged(object sender, EventArgs e)
        {
            // Restoring this window clears the shared flag, so the next SizeTimer tick does not
            // minimize it again.
            if (WindowState != FormWindowState.Minimized) CComFunc.bMainMini = false;
        }



    }
}
