/*
 * Lists up to 20 action-macro definitions in a grid and works on a local copy, MacroDefDataLst, of
 * the shared CDataBase.MacroDefData. ComListFormInit refreshes the use counts through
 * ComFuncComLst, copies the shared data into the local buffer and fills the grid. A row click
 * stores the row as the slot to edit. New and existing edits open a ComActDefineForm and close
 * this list, and delete clears the slot in both copies and removes its file. Two timers handle
 * side tasks: one draws the gradient title strip after a paint, and one keeps this window's
 * minimized state in step with CComFunc.bMainMini.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;


namespace PltSim
{
    public class ComActListForm : Form
    {
        private System.ComponentModel.IContainer components;	
        /// <summary>
        /// Edit form created anew by each new or existing edit; it receives this list as its owner
        /// argument.
        /// </summary>
        private ComActDefineForm ComActDefnLt;
        private SettingForm SettingLst;
        private CActPaint ActPaintLst;
        private CComFunc ComFuncComLst;
        private DataGridViewEx ComActGridViewEx;
        private Button DeleteButton;
        private Button Kizon_EditButton;
        private Button NewEditButton;
        private PictureBox ComLst_PictureBox;
        private Timer DspInitTimer;

        /// <summary>
        /// Working copy of the 20 macro slots; edits land here and reach CDataBase only through
        /// MacroDefSaveCopy, or directly when a slot is deleted.
        /// </summary>
        public ACT_DATA_SIM[] MacroDefDataLst;

        private Button FileReadButton;   //Defaultは非表示
        private Timer SizeTimer;
        /// <summary>
        /// -1 means nothing is selected. A row click sets it to the row index, which equals the
        /// slot index because MacroDefNameDsp adds one row per slot in order.
        /// </summary>
        public int iEditMacroNmb = -1;                           //編集する動作マクロのナンバー
        /// <summary>
        /// Set true by a new edit and false by an existing edit.
        /// </summary>
        bool blNewEdit = false;

        //--------------------------------------------------------------------------------------------
        public ComActListForm(SettingForm settingform, CActPaint actpaint, CComFunc comfunc)
        {
            // The shared helpers are stored before anything else so that later calls, including
            // ActDefBufAllClear, can use ComFuncComLst.
            SettingLst = settingform;
            ActPaintLst = actpaint;
            ComFuncComLst = comfunc;

            this.InitializeComponent();
            
            int i;
            int colclm = 20;
            // Every nested array is allocated here at a fixed size: 20 slots × 20 lines × 20
            // elements, each with 15 ints (8000 elements, 120000 ints), plus 20 output and 20
            // input device entries per slot. The copy and clear loops depend on these counts.
            MacroDefDataLst = new ACT_DATA_SIM[20];         //CDataBaseの20の定義数と同じであること
            for (i = 0; i < 20; i++)
            {
                MacroDefDataLst[i].ActDataLine = new ACT_DATA[20];
                for (int j = 0; j < 20; j++)
                {
                    MacroDefDataLst[i].ActDataLine[j].ActDataEmt = new ACT_DATA_EMT[colclm];
                    for (int n = 0; n < colclm; n++)                    //20行
                    {
                        MacroDefDataLst[i].ActDataLine[j].ActDataEmt[n].iActOpeData = new int[15];
                    }
                }
                MacroDefDataLst[i].PlcOutDev = new MACRO_DEVINFO[20];
                MacroDefDataLst[i].PlcInDev = new MACRO_DEVINFO[20];
            }

            // The freshly allocated buffer is passed by ref to ComFuncComLst with a count of 20.
            ComFuncComLst.ActDefBufAllClear(ref MacroDefDataLst, 20);

            this.blNewEdit = false;
            this.iEditMacroNmb = -1;
            // The caption is replaced only when CDataBase.iRunModeFlg is 0; in any other mode it
            // keeps the name set in InitializeComponent.
            if (CDataBase.iRunModeFlg == 0)
            {
                this.Text = "動作マクロ設定一覧";
            }
            this.blNewEdit |= this.blNewEdit;
        }

        //-------------------------------------------------------------------------------------------

        private void ComActListForm_Load(object sender, EventArgs e)
        {
            this.ListGridInit();
        }

        /// <summary>
        /// Runs once on Load and adds the three columns. Rows cannot be added to a DataGridView
        /// that has no columns, so ComListFormInit must not fill the grid before this runs.
        /// </summary>
        private void ListGridInit()         //DataGridViewの初期化処理
        {
            int nHeight;
            //データグリッドビュー定義  列数3（左端列は表示なし）
            DataGridViewTextBoxColumn Clmn0 = new DataGridViewTextBoxColumn();
            Clmn0.HeaderText = "動作マクロ設定名";
            DataGridViewTextBoxColumn Clmn1 = new DataGridViewTextBoxColumn();
            Clmn1.HeaderText = "説明";
            DataGridViewTextBoxColumn Clmn2 = new DataGridViewTextBoxColumn();
            Clmn2.HeaderText = "使用状況";
            this.ComActGridViewEx.Columns.Add(Clmn0);
            this.ComActGridViewEx.Columns.Add(Clmn1);
            this.ComActGridViewEx.Columns.Add(Clmn2);
            this.ComActGridViewEx.RowHeadersVisible = false;    //左端列を非表示
            this.ComActGridViewEx.Columns[0].Width = 200;
            // The widths 200 + 468 + 100 add up to 768, and the grid itself is set to 788.
            this.ComActGridViewEx.Columns[1].Width = 468;
            this.ComActGridViewEx.Columns[2].Width = 100;
            this.ComActGridViewEx.Width = 788;
            nHeight = this.ComActGridViewEx.RowTemplate.Height;
            // Row height 21 (set in InitializeComponent) × 21 gives 441, which replaces the grid
            // height of 540 set at layout time.
            this.ComActGridViewEx.Height = nHeight * 21;
            this.ComActGridViewEx.AllowUserToAddRows = false; //[新規行]行を非表示
            this.ComActGridViewEx.AllowUserToResizeColumns = false; //Column幅可変禁止         
            this.ComActGridViewEx.AllowUserToResizeRows = false; //Row幅可変禁止         
            this.ComActGridViewEx.MultiSelect = false; //複数選択不可能            
            this.ComActGridViewEx.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            foreach (DataGridViewColumn c in this.ComActGridViewEx.Columns)
            {
                c.SortMode = DataGridViewColumnSortMode.NotSortable;             //クリックしてもソートしない．  
            }
            this.ComActGridViewEx.ReadOnly = true;   //読み込みのみ　編集禁止
            this.ComActGridViewEx.AlternatingRowsDefaultCellStyle.BackColor = System.Drawing.Color.LemonChiffon; //1行置きに色が変わる
            //選択されているセルをなしにする
            this.ComActGridViewEx.CurrentCell = null;
        }

        /// <summary>
        /// The order matters here. MacroUseNmbSet must update CDataBase.iMacroUseN, and the load
        /// copy must fill MacroDefDataLst, before MacroDefNameDsp reads both.
        /// </summary>
        public void ComListFormInit()
        {
            ComFuncComLst.MacroUseNmbSet();
            this.MacroDefLoadCopy();
            this.MacroDefNameDsp();
            this.ComActGridViewEx.CurrentCell = null;
        }

        /// <summary>
        /// Copies CDataBase into the local buffer field by field. The int arrays are copied element
        /// by element into the buffer's own arrays, so later edits to those arrays do not reach
        /// CDataBase. The fixed counts (20 lines, 20 elements, 15 values, 20 devices) require
        /// source arrays at least that long.
        /// </summary>
        private void MacroDefLoadCopy()        //Int、cMacroDefData
        {
            int i, j, k;

            for (i = 0; i < 20; i++)
            {
                MacroDefDataLst[i].bDef = CDataBase.MacroDefData[i].bDef;
                MacroDefDataLst[i].bFile_Mukou = CDataBase.MacroDefData[i].bFile_Mukou;
                MacroDefDataLst[i].strSim_Name = CDataBase.MacroDefData[i].strSim_Name;
                MacroDefDataLst[i].strSim_Explant = CDataBase.MacroDefData[i].strSim_Explant;
                Array.Copy(CDataBase.MacroDefData[i].PlcOutDev, MacroDefDataLst[i].PlcOutDev, 20);
                Array.Copy(CDataBase.MacroDefData[i].PlcInDev, MacroDefDataLst[i].PlcInDev, 20);
                for (j = 0; j < 20; j++)
                {
                    MacroDefDataLst[i].ActDataLine[j].ActComment = CDataBase.MacroDefData[i].ActDataLine[j].ActComment;
                    for (k = 0; k < 20; k++)
                    {
                        MacroDefDataLst[i].ActDataLine[j].ActDataEmt[k].iCol = CDataBase.MacroDefData[i].ActDataLine[j].ActDataEmt[k].iCol;
                        MacroDefDataLst[i].ActDataLine[j].ActDataEmt[k].iRow = CDataBase.MacroDefData[i].ActDataLine[j].ActDataEmt[k].iRow;
                        MacroDefDataLst[i].ActDataLine[j].ActDataEmt[k].iActImage = CDataBase.MacroDefData[i].ActDataLine[j].ActDataEmt[k].iActImage;
                        MacroDefDataLst[i].ActDataLine[j].ActDataEmt[k].sKind = CDataBase.MacroDefData[i].ActDataLine[j].ActDataEmt[k].sKind;
                        MacroDefDataLst[i].ActDataLine[j].ActDataEmt[k].sActComd = CDataBase.MacroDefData[i].ActDataLine[j].ActDataEmt[k].sActComd;
                        MacroDefDataLst[i].ActDataLine[j].ActDataEmt[k].iUseMacroNmb = CDataBase.MacroDefData[i].ActDataLine[j].ActDataEmt[k].iUseMacroNmb;
                        MacroDefDataLst[i].ActDataLine[j].ActDataEmt[k].iMacroLinkDev = CDataBase.MacroDefData[i].ActDataLine[j].ActDataEmt[k].iMacroLinkDev;
                        MacroDefDataLst[i].ActDataLine[j].ActDataEmt[k].dConstA = CDataBase.MacroDefData[i].ActDataLine[j].ActDataEmt[k].dConstA;
                        MacroDefDataLst[i].ActDataLine[j].ActDataEmt[k].dConstB = CDataBase.MacroDefData[i].ActDataLine[j].ActDataEmt[k].dConstB;
                        Array.Copy(CDataBase.MacroDefData[i].ActDataLine[j].ActDataEmt[k].iActOpeData, MacroDefDataLst[i].ActDataLine[j].ActDataEmt[k].iActOpeData, 15);
                    }
                }
               
            }
        }
        
        /// <summary>
        /// The reverse of MacroDefLoadCopy: writes every slot of the local buffer back into
        /// CDataBase.MacroDefData, using the same fixed counts.
        /// </summary>
        public void MacroDefSaveCopy()        //Int、cMacroDefData
        {
            int i, j, k;

            for (i = 0; i < 20; i++)
            {
                CDataBase.MacroDefData[i].bDef = MacroDefDataLst[i].bDef;
                CDataBase.MacroDefData[i].bFile_Mukou = MacroDefDataLst[i].bFile_Mukou;
                CDataBase.MacroDefData[i].strSim_Name = MacroDefDataLst[i].strSim_Name;
                CDataBase.MacroDefData[i].strSim_Explant = MacroDefDataLst[i].strSim_Explant;  
                for (j = 0; j < 20; j++)
                {
                    CDataBase.MacroDefData[i].ActDataLine[j].ActComment = MacroDefDataLst[i].ActDataLine[j].ActComment;
                    for (k = 0; k < 20; k++)
                    {
                       CDataBase.MacroDefData[i].ActDataLine[j].ActDataEmt[k].iCol = MacroDefDataLst[i].ActDataLine[j].ActDataEmt[k].iCol;
                       CDataBase.MacroDefData[i].ActDataLine[j].ActDataEmt[k].iRow = MacroDefDataLst[i].ActDataLine[j].ActDataEmt[k].iRow;
                       CDataBase.MacroDefData[i].ActDataLine[j].ActDataEmt[k].iActImage = MacroDefDataLst[i].ActDataLine[j].ActDataEmt[k].iActImage;
                       CDataBase.MacroDefData[i].ActDataLine[j].ActDataEmt[k].sKind = MacroDefDataLst[i].ActDataLine[j].ActDataEmt[k].sKind;
                       CDataBase.MacroDefData[i].ActDataLine[j].ActDataEmt[k].sActComd = MacroDefDataLst[i].ActDataLine[j].ActDataEmt[k].sActComd; 
                       CDataBase.MacroDefData[i].ActDataLine[j].ActDataEmt[k].iUseMacroNmb = MacroDefDataLst[i].ActDataLine[j].ActDataEmt[k].iUseMacroNmb;
                       CDataBase.MacroDefData[i].ActDataLine[j].ActDataEmt[k].iMacroLinkDev = MacroDefDataLst[i].ActDataLine[j].ActDataEmt[k].iMacroLinkDev;
                       CDataBase.MacroDefData[i].ActDataLine[j].ActDataEmt[k].dConstA = MacroDefDataLst[i].ActDataLine[j].ActDataEmt[k].dConstA;
                       CDataBase.MacroDefData[i].ActDataLine[j].ActDataEmt[k].dConstB = MacroDefDataLst[i].ActDataLine[j].ActDataEmt[k].dConstB;
                       Array.Copy(MacroDefDataLst[i].ActDataLine[j].ActDataEmt[k].iActOpeData, CDataBase.MacroDefData[i].ActDataLine[j].ActDataEmt[k].iActOpeData, 15);
                    }
                }
                Array.Copy(MacroDefDataLst[i].PlcOutDev, CDataBase.MacroDefData[i].PlcOutDev, 20);
                Array.Copy(MacroDefDataLst[i].PlcInDev, CDataBase.MacroDefData[i].PlcInDev, 20);
            }
        }

        /// <summary>
        /// Rebuilds the grid from MacroDefDataLst, showing use counts from CDataBase.iMacroUseN.
        /// </summary>
        private void MacroDefNameDsp()
        {
            int i;
            int n;
            int iMacroDefN;

            this.ComActGridViewEx.Rows.Clear();

            iMacroDefN = 0;
            // iMacroDefN becomes the highest defined slot plus one. Undefined slots below it still
            // get a row, which keeps row index equal to slot index. For example, if slots 0 and 3
            // are defined, rows 0 to 3 appear and rows 1 and 2 show their stored names.
            for (i = 0; i < 20; i++)            //件数を確認する
            {
                if (MacroDefDataLst[i].bDef)
                {
                    iMacroDefN = i + 1;
                }
            }
            for (i = 0; i < iMacroDefN; i++)
            {
                n = CDataBase.iMacroUseN[i];
                string strDsp;

                // A use count of 0 shows an empty cell, and a count of 3 shows as five spaces
                // followed by "3".
                if (n == 0)
                {
                    strDsp = "";
                }
                else
                {
                    strDsp = "     " + n.ToString();
                }
                //マクロ設定の文字
                this.ComActGridViewEx.Rows.Add(new object[] {MacroDefDataLst[i].strSim_Name, MacroDefDataLst[i].strSim_Explant, strDsp});
            }
        }

        /// <summary>
        /// Picks the first slot whose bDef is false. For example, if slots 0 to 2 are defined, slot
        /// 3 is edited. When all 20 are defined, the warning is shown and nothing opens.
        /// </summary>
        private void NewEditButton_Click(object sender, EventArgs e)
        {
            int i;

            this.iEditMacroNmb = -1;
            for (i = 0; i < 20; i++)
            {
                if (MacroDefDataLst[i].bDef == false)
                {
                    this.iEditMacroNmb = i;
                    break;
                }
            }
            if (this.iEditMacroNmb < 0)
            {
                MessageBox.Show("これ以上、新規編集することは出来ません。", "注意", MessageBoxButtons.OK, MessageBoxIcon.Warning);              
                return;
            }
            this.blNewEdit = true;

            this.ComActDefnLt = new ComActDefineForm(this, null, null, ActPaintLst, ComFuncComLst);
            int iScrWide = Screen.GetBounds(this).Width;
            int iScrHigh = Screen.GetBounds(this).Height;
            // Places the edit form at screen width minus 1024 and height minus 619 minus 32. On a
            // 1920×1080 screen that is (896, 429); smaller screens are clamped to 0.
            int iX = iScrWide - 1024;                       //1024はフォームサイズ
            int iY = iScrHigh - 619 - 32;                   //619はフォーム-32:TaskBar
            if (iX < 0)
            {
                iX = 0;
            }
            if (iY < 0)
            {
                iY = 0;
            }
            this.ComActDefnLt.Location = new System.Drawing.Point(iX, iY);
            // The edit form is shown without blocking, then initialized and loaded with the chosen
            // slot, and this list closes immediately afterwards.
            this.ComActDefnLt.Show();
            this.ComActDefnLt.ComActDef_DspInit();
            this.ComActDefnLt.ComActEdit_Dsp(this.iEditMacroNmb);

            Close();
        }

        //-------------------------------------------------------------------------------------------

        public void ComDefList_DspInit()
        {
            Color cHage = System.Drawing.SystemColors.Control;
            
            int strX1;
            Graphics g;
            g = ComLst_PictureBox.CreateGraphics();
            // The white-to-white colours are only placeholders; the ColorBlend below replaces them
            // with dark edges and the control colour at the 0.5 midpoint.
            LinearGradientBrush bBrush = new LinearGradientBrush(g.VisibleClipBounds, Color.White, Color.White, LinearGradientMode.Horizontal);   //●白
            ColorBlend myBlend = new ColorBlend();
            myBlend.Positions = new float[] { 0.0F, 0.5F, 1.0F };
            myBlend.Colors = new Color[3]{SystemColors.ControlDarkDark,       cHage,        SystemColors.ControlDarkDark};
            bBrush.InterpolationColors = myBlend;
            g.FillRectangle(bBrush, g.VisibleClipBounds);
            // Centres the title roughly: with the 785-pixel strip, x = 392 - 60 = 332, drawn 6
            // pixels down.
            strX1 = (ComLst_PictureBox.Width / 2) - 60;
            Font pFont = new Font("MS UI Gothic", 14, FontStyle.Bold);
            g.DrawString("動作マクロの設定一覧", pFont, Brushes.Gray, strX1, 6);
            bBrush.Dispose();
            g.Dispose();
            pFont.Dispose();
        }

        /// <summary>
        /// No drawing happens in the paint handler itself. Drawing with CreateGraphics is not kept
        /// by the control, so each paint re-arms the 10 ms timer, which redraws once the paint has
        /// finished.
        /// </summary>
        private void ComLst_PictureBox_Paint(object sender, PaintEventArgs e)
        {
            DspInitTimer.Enabled = true;
        }

        private void DspInitTimer_Tick(object sender, EventArgs e)
        {
            // The timer turns itself off first, so each paint produces only one redraw.
            DspInitTimer.Enabled = false;
            this.ComDefList_DspInit();
        }

        public void MacroActDefFileMake()       //ここは定義データSave
        {
            // Saves the definition file for whatever slot iEditMacroNmb currently holds.
            ComFuncComLst.MacroActDefFileMakeSave(this.iEditMacroNmb);
        }

        private void ComActGridViewEx_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // A click on the column header gives RowIndex -1, which the edit and delete handlers
            // treat as no selection.
            this.iEditMacroNmb = e.RowIndex;
        }

        private void Kizon_EditButton_Click(object sender, EventArgs e)
        {
            this.Kizon_Edit();
        }

        /// <summary>
        /// Opens the edit form for the selected slot in the same way as a new edit. The only
        /// differences are a vertical offset of 40 instead of 32 (for example, 421 on a 1080-high
        /// screen) and blNewEdit being false.
        /// </summary>
        private void Kizon_Edit()
        {
            if (this.iEditMacroNmb < 0)
            {
                MessageBox.Show("編集する動作マクロを選択してください。", "注意", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            this.blNewEdit = false;

            this.ComActDefnLt = new ComActDefineForm(this, null, null, ActPaintLst, ComFuncComLst);
            int iScrWide = Screen.GetBounds(this).Width;
            int iScrHigh = Screen.GetBounds(this).Height;
            int iX = iScrWide - 1024;
            int iY = iScrHigh - 619 - 40;
            if (iX < 0)
            {
                iX = 0;
            }
            if (iY < 0)
            {
                iY = 0;
            }
            this.ComActDefnLt.Location = new System.Drawing.Point(iX, iY);
            this.ComActDefnLt.Show();
            this.ComActDefnLt.ComActDef_DspInit();
            this.ComActDefnLt.ComActEdit_Dsp(this.iEditMacroNmb);

            Close();
        }

        private void ComActGridViewEx_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Relies on iEditMacroNmb having been set by CellClick.
            this.Kizon_Edit();
        }

        /// <summary>
        /// Refuses when nothing is selected or when the macro's use count is above zero, and asks
        /// for confirmation before changing anything.
        /// </summary>
        private void DeleteButton_Click(object sender, EventArgs e)
        {
            if (this.iEditMacroNmb < 0)
            {
                MessageBox.Show("削除する動作マクロを選択してください。", "注意", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (CDataBase.iMacroUseN[this.iEditMacroNmb] > 0)
            {
                MessageBox.Show("選択された動作マクロは使用されています。", "注意", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            if (MessageBox.Show("選択された動作マクロを消去します。よろしいですか？ ", "確認", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.No)
            {
                return;
            }

            // Clears both the local buffer and CDataBase, so the two copies agree without a
            // MacroDefSaveCopy call. iEditMacroNmb still points at the cleared slot afterwards.
            MacroDefDataLst[this.iEditMacroNmb].bDef = false;
            MacroDefDataLst[this.iEditMacroNmb].bFile_Mukou = false;                   
            MacroDefDataLst[this.iEditMacroNmb].strSim_Name = "";       
            MacroDefDataLst[this.iEditMacroNmb].strSim_Explant = "";  
           
            //動作マクロの初期化
            MacroLineClear(MacroDefDataLst[iEditMacroNmb].ActDataLine);
            Array.Clear(MacroDefDataLst[iEditMacroNmb].PlcOutDev, 0, 20);
            Array.Clear(MacroDefDataLst[iEditMacroNmb].PlcInDev, 0, 20);
            CDataBase.MacroDefData[this.iEditMacroNmb].bDef = false;
            CDataBase.MacroDefData[this.iEditMacroNmb].bFile_Mukou = false;
            CDataBase.MacroDefData[this.iEditMacroNmb].strSim_Name = "";
            CDataBase.MacroDefData[this.iEditMacroNmb].strSim_Explant = "";
            Array.Clear(CDataBase.MacroDefData[iEditMacroNmb].PlcOutDev, 0, 20);
            Array.Clear(CDataBase.MacroDefData[iEditMacroNmb].PlcInDev, 0, 20);

            MacroLineClear(CDataBase.MacroDefData[iEditMacroNmb].ActDataLine);
           
            ComFuncComLst.MacroActDefFileDelete(this.iEditMacroNmb);            //動作マクロのファイルを削除する
            // If the deleted slot was the last defined one its row disappears; otherwise it stays
            // as a blank row.
            this.MacroDefNameDsp();
        }

        /// <summary>
        /// Blanks every line of a macro slot in place, the comment and each element. The element
        /// and operation-value arrays stay allocated, because MacroDefLoadCopy and MacroDefSaveCopy
        /// copy into them.
        /// </summary>
        private static void MacroLineClear(ACT_DATA[] ActDataLine)
        {
            for (int i = 0; i < ActDataLine.Length; i++)
            {
                ActDataLine[i].ActComment.iRow = 0;
                ActDataLine[i].ActComment.strComme = "";
                ActDataLine[i].ActComment.bMukou = false;
                for (int n = 0; n < ActDataLine[i].ActDataEmt.Length; n++)
                {
                    ActDataLine[i].ActDataEmt[n].iCol = 0;
                    ActDataLine[i].ActDataEmt[n].iRow = 0;
                    ActDataLine[i].ActDataEmt[n].iActImage = 0;
                    ActDataLine[i].ActDataEmt[n].sKind = 0;
                    ActDataLine[i].ActDataEmt[n].sActComd = 0;
                    // Clears exactly 15 values, matching the length allocated in the constructor.
                    Array.Clear(ActDataLine[i].ActDataEmt[n].iActOpeData, 0, 15);
                    ActDataLine[i].ActDataEmt[n].dConstA = 0;
                    ActDataLine[i].ActDataEmt[n].dConstB = 0;
                    ActDataLine[i].ActDataEmt[n].iUseMacroNmb = 0;
                    ActDataLine[i].ActDataEmt[n].iMacroLinkDev = 0;
                }
            }
        }

        private void ComActListForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Stops SizeTimer so it no longer changes the window state once the form is closing.
            CComFunc.bDefSetTime = false;
            this.SizeTimer.Enabled = false;
        }

        private void ComActListForm_Shown(object sender, EventArgs e)   //フォーム表示時イベント
        {
            // SizeTimer starts only once the form is visible, so window-state syncing never runs
            // before display.
            this.SizeTimer.Enabled = true;
        }

        /// <summary>
        /// Every 500 ms this form is minimized while CComFunc.bMainMini is true, and restored from
        /// minimized when the flag is false.
        /// </summary>
        private void SizeTimer_Tick(object sender, EventArgs e)
        {
            if (CComFunc.bMainMini == true)
            {   //設定Mainがミニマイズ化
                if (this.WindowState == FormWindowState.Minimized)
                {       //既にミニマイズ化
                    return;
                }
                else
                {
                    this.WindowState = System.Windows.Forms.FormWindowState.Minimized;
                }
            }
            else
            {
                if (this.WindowState == FormWindowState.Minimized)
                {       //既にミニマイズ化
                    this.WindowState = FormWindowState.Normal;      //通常表示
                }
            }
        }

        private void ComActListForm_SizeChanged(object sender, EventArgs e)
        {
            // Any non-minimized size change clears the shared flag. If the user restores this
            // window, the next tick therefore does not minimize it again.
            if (this.WindowState != FormWindowState.Minimized)
            {
                CComFunc.bMainMini = false;
            }
        }

      
        protected override void Dispose(bool disposing)
        {
            // The container disposes both timers, because they were created with this.components.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the controls. The three visible buttons sit over the 30-pixel title strip.
        /// FileReadButton is hidden and has no click handler. The fixed border with no minimize or
        /// maximize box leaves minimizing to SizeTimer.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ComActListForm));
            this.DeleteButton = new System.Windows.Forms.Button();
            this.Kizon_EditButton = new System.Windows.Forms.Button();
            this.NewEditButton = new System.Windows.Forms.Button();
            this.ComLst_PictureBox = new System.Windows.Forms.PictureBox();
            this.DspInitTimer = new System.Windows.Forms.Timer(this.components);
            this.ComActGridViewEx = new PltSim.DataGridViewEx();
            this.FileReadButton = new System.Windows.Forms.Button();
            this.SizeTimer = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.ComLst_PictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ComActGridViewEx)).BeginInit();
            this.SuspendLayout();
            // 
            // DeleteButton
            // 
            this.DeleteButton.Location = new System.Drawing.Point(727, 2);
            this.DeleteButton.Name = "DeleteButton";
            this.DeleteButton.Size = new System.Drawing.Size(65, 30);
            this.DeleteButton.TabIndex = 19;
            this.DeleteButton.Text = "削除";
            this.DeleteButton.UseVisualStyleBackColor = true;
            this.DeleteButton.Click += new System.EventHandler(this.DeleteButton_Click);
            // 
            // Kizon_EditButton
            // 
            this.Kizon_EditButton.Location = new System.Drawing.Point(65, 2);
            this.Kizon_EditButton.Name = "Kizon_EditButton";
            this.Kizon_EditButton.Size = new System.Drawing.Size(65, 30);
            this.Kizon_EditButton.TabIndex = 18;
            this.Kizon_EditButton.Text = "既存編集";
            this.Kizon_EditButton.UseVisualStyleBackColor = true;
            this.Kizon_EditButton.Click += new System.EventHandler(this.Kizon_EditButton_Click);
            // 
            // NewEditButton
            // 
            this.NewEditButton.Location = new System.Drawing.Point(1, 2);
            this.NewEditButton.Name = "NewEditButton";
            this.NewEditButton.Size = new System.Drawing.Size(65, 30);
            this.NewEditButton.TabIndex = 17;
            this.NewEditButton.Text = "新規作成";
            this.NewEditButton.UseVisualStyleBackColor = true;
            this.NewEditButton.Click += new System.EventHandler(this.NewEditButton_Click);
            // 
            // ComLst_PictureBox
            // 
            this.ComLst_PictureBox.Location = new System.Drawing.Point(5, 2);
            this.ComLst_PictureBox.Name = "ComLst_PictureBox";
            this.ComLst_PictureBox.Size = new System.Drawing.Size(785, 30);
            this.ComLst_PictureBox.TabIndex = 16;
            this.ComLst_PictureBox.TabStop = false;
            this.ComLst_PictureBox.Paint += new System.Windows.Forms.PaintEventHandler(this.ComLst_PictureBox_Paint);
            // 
            // DspInitTimer
            // 
            this.DspInitTimer.Interval = 10;
            this.DspInitTimer.Tick += new System.EventHandler(this.DspInitTimer_Tick);
            // 
            // ComActGridViewEx
            // 
            this.ComActGridViewEx.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.ComActGridViewEx.Location = new System.Drawing.Point(5, 36);
            this.ComActGridViewEx.Name = "ComActGridViewEx";
            this.ComActGridViewEx.RowTemplate.Height = 21;
            this.ComActGridViewEx.Size = new System.Drawing.Size(785, 540);
            this.ComActGridViewEx.TabIndex = 1;
            this.ComActGridViewEx.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.ComActGridViewEx_CellClick);
            this.ComActGridViewEx.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.ComActGridViewEx_CellMouseDoubleClick);
            // 
            // FileReadButton
            // 
            this.FileReadButton.Location = new System.Drawing.Point(129, 2);
            this.FileReadButton.Name = "FileReadButton";
            this.FileReadButton.Size = new System.Drawing.Size(65, 30);
            this.FileReadButton.TabIndex = 20;
            this.FileReadButton.Text = "ﾌｧｲﾙ読込";
            this.FileReadButton.UseVisualStyleBackColor = true;
            this.FileReadButton.Visible = false;
            // 
            // SizeTimer
            // 
            this.SizeTimer.Interval = 500;
            this.SizeTimer.Tick += new System.EventHandler(this.SizeTimer_Tick);
            // 
            // ComActListForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.ClientSize = new System.Drawing.Size(794, 587);
            this.Controls.Add(this.FileReadButton);
            this.Controls.Add(this.DeleteButton);
            this.Controls.Add(this.Kizon_EditButton);
            this.Controls.Add(this.NewEditButton);
            this.Controls.Add(this.ComLst_PictureBox);
            this.Controls.Add(this.ComActGridViewEx);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ComActListForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ComActListForm";
            this.Load += new System.EventHandler(this.ComActListForm_Load);
            this.SizeChanged += new System.EventHandler(this.ComActListForm_SizeChanged);
            this.Shown += new System.EventHandler(this.ComActListForm_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ComActListForm_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.ComLst_PictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ComActGridViewEx)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
