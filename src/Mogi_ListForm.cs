/*
 * Lists up to 200 simulation action definition slots in a grid and opens at most two editor
 * windows on them. The constructor allocates a working copy, ActDataSim. Mogi_ListFormInit fills
 * that copy from CDataBase.MainActDataSim and then rebuilds the grid from it. The disabled
 * checkbox and the copy and delete buttons change the working copy, write it back with
 * ActDefDataSaveCopy and save through CComFunc. iEditScr1 and iEditScr2 record which slot each
 * editor shows, and iSearchRes records which editor is in search display mode. The device search
 * methods scan one slot's rows and cells for a given device and can show a hit in an editor.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.Drawing.Text;
using System.Drawing.Drawing2D;
using System.IO;

namespace PltSim
{
/// <summary>
/// Creates and positions the Mogi_ActDefForm editors itself and tracks them only through the
/// iEditScr fields. EditFormCloseCount is the entry that frees an editor position again, and
/// FormClosing closes whatever is still open.
/// </summary>
public class Mogi_ListForm : System.Windows.Forms.Form
{

//定数
private const int OFFSET_W2 = 100;
private const int OFFSET_H2 = 100;

/// <summary>
/// Collaborators handed in through the constructor and kept for the life of the form. None of them
/// is created or disposed here.
/// </summary>
private SettingForm SettingMogiLt;
private CActPaint ActPaintMogiLt;
/// <summary>
/// The two editor positions. Each reference is only used while its iEditScr field is non-zero. A
/// reference stays set after its editor closes, until the next open replaces it.
/// </summary>
private Mogi_ActDefForm Mogi_ActDefLt1;
private Mogi_ActDefForm Mogi_ActDefLt2;
private CComFunc ComFuncActLt;
private CMoveText MoveTextLt;
private CAutoSim AutoSimLt;
private MainForm MainFormLt;

//ACT Action Data

public ACT_DATA_SIM[] ActDataSim;
/// <summary>
/// Zero-based slot chosen for the latest edit: the first free slot for a new edit, or the selected
/// slot for an existing one. ActDefFileMake saves exactly this slot, so it must point at the slot
/// being edited when that method is called.
/// </summary>
public int iSimFilePt;
/// <summary>
/// Set true when a new edit is opened and false when an existing one is opened.
/// </summary>
private bool bNewEdit;

/// <summary>
/// Grid row of the current selection, which is also its slot index because ActDefNameDsp makes row
/// N stand for slot N and sorting is disabled. A value of -1 means nothing usable is selected, and
/// Kizon_Edit and DeleteButton_Click refuse to act on it.
/// </summary>
private int iSelectActDef;

/// <summary>
/// One-based slot number shown in editor 1 or 2, with 0 meaning that editor is closed. Storing slot
/// + 1 keeps 0 free as the closed marker, so slot 0 open in editor 1 gives iEditScr1 = 1.
/// </summary>
private int iEditScr1;
private int iEditScr2;
/// <summary>
/// Editor number (1 or 2) that is in search display mode, or 0 for none. SerchHitFileDsp reuses
/// that editor to show search hits, and EditFormCloseCount clears the value when the other editor
/// closes.
/// </summary>
private int iSearchRes;

		private DataGridViewEx Mogi_GridViewEx;
		private System.Windows.Forms.PictureBox ActLst_PictureBox;
		/// <summary>
		/// One-shot 10 ms timer. The picture box Paint handler enables it and the tick draws the
		/// title band, so the drawing runs after the paint event has returned.
		/// </summary>
		private System.Windows.Forms.Timer DspInitTimer;
		private System.Windows.Forms.Button NewEditButton;
		private System.Windows.Forms.Button Kizon_EditButton;
		private System.Windows.Forms.Button DeleteButton;
		private System.Windows.Forms.Button CopyButton;
		/// <summary>
		/// 500 ms polling timer, started in Shown and stopped in FormClosing. It keeps this
		/// window's minimized state in step with CComFunc.bMainMini.
		/// </summary>
		private System.Windows.Forms.Timer SizeTimer;
		/// <summary>
		/// One-shot 1000 ms timer started by a click in the checkbox column. It then moves focus to
		/// the copy button.
		/// </summary>
		private System.Windows.Forms.Timer EnterTimer;
		private System.ComponentModel.IContainer components;

//******************************************************************
//                                                                 *
//  Function name : Mogi_ListForm                                  *
//                                                                 *
//  Description     : 動作定義一覧表画面初期化処理                 *
//  Parameter       : SetForm       設定フォームの参照             *
//                  : ActPaint      動作フォームの参照             *
//                                                                 *
//  Return value    : なし                                         *
//                                                                 *
//******************************************************************

public Mogi_ListForm (
    SettingForm settingform,
    CActPaint   actpaint,
    CComFunc    comfunc,
    CMoveText   movetext,
    CAutoSim    autosim,
    MainForm    mainform)
{
    // コンストラクタ

    SettingMogiLt    = settingform;
    ActPaintMogiLt   = actpaint;
    ComFuncActLt     = comfunc;
    MoveTextLt       = movetext;
    AutoSimLt        = autosim;
    MainFormLt       = mainform;

    /* この呼び出しは、Windows フォーム デザイナで必要です。*/
    InitializeComponent();

    // The constructor leaves iSimFilePt at slot 0 until a new or existing edit picks another slot.
    iSimFilePt = 0;
    int Cc, Rr, Cnt;
    // Cells per row. Every copy and clear loop in this class uses the same 20, as does the column
    // bound of the search methods.
    int EmtMax = 20;

    //ACT動作定義構造体配列の作成

    ActDataSim = new ACT_DATA_SIM[200];
    // Allocates every nested array up front: 200 slots × 100 rows × 20 cells, each cell holding a
    // 15-int operation array. The load, save, copy and clear methods then write into these arrays
    // in place with Array.Copy and Array.Clear, so the arrays must exist before any of those
    // methods runs.
    for (Cnt = 0; Cnt < 200; Cnt++) {
        ActDataSim[Cnt].ActDataLine = new ACT_DATA[100]; 
        for (Rr = 0; Rr < 100; Rr++) {
            ActDataSim[Cnt].ActDataLine[Rr].ActDataEmt = new ACT_DATA_EMT[EmtMax];
            for (Cc = 0; Cc < EmtMax; Cc++) {
                ActDataSim[Cnt].ActDataLine[Rr].ActDataEmt[Cc].iActOpeData = new int[15];
            }
        }
    // Each slot also gets 20 output and 20 input device entries. These are allocated outside the
    // row loop, once per slot.
    ActDataSim[Cnt].PlcOutDev = new MACRO_DEVINFO[20];
    ActDataSim[Cnt].PlcInDev  = new MACRO_DEVINFO[20];
    }
    // After allocation, all 200 slots are reset through the shared helper. The ref lets it work on
    // this form's array directly.
    ComFuncActLt.ActDefBufAllClear(ref ActDataSim, 200);//全てクリア

    bNewEdit = false;

    // Starts with no selection and no editor in search mode.
    iSelectActDef = -1;
    iSearchRes = 0;

    // The Japanese title is set only when CDataBase.iRunModeFlg is 0. Otherwise the designer text
    // "Mogi_ListForm" remains.
    if (CDataBase.iRunModeFlg == 0) {
        this.Text = "模擬動作設定一覧";
    }
    
    // Registers this instance with the main form. FormClosing passes null to the same method to
    // unregister it.
    MainFormLt.SetMogiListInst(this);
    bNewEdit |= bNewEdit;//警告が出るのを防止
}

//******************************************************************
//                                                                 *
//  Function name : Mogi_ListForm_Load                             *
//                                                                 *
//  Description     : ＡＣＴ動作定義一覧表画面                     *
//  Parameter       : sender        イベントを起こしたオブジェクト *
//                  : e             イベントデータ                 *
//                                                                 *
//  Return value    : なし                                         *
//                                                                 *
//******************************************************************

private void Mogi_ListForm_Load(object sender, System.EventArgs e)
{
    // The grid columns are built here, once per form. MogiListGridInit adds columns each time it
    // runs, so a second call would produce eight columns.
    MogiListGridInit();

    //編集スクリーン画面ハンドル初期化
    iEditScr1 = 0;
    // Both editor positions start closed.
    iEditScr2 = 0;
}

//******************************************************************
//                                                                 *
//  Function name : MogiListGridInit                               *
//                                                                 *
//  Description     : リストグリッド初期化                         *
//  Parameter       : なし                                         *
//                                                                 *
//  Return value    : なし                                         *
//                                                                 *
//******************************************************************

private void MogiListGridInit()
{
    int iHgh;

    // Four columns in a fixed order: number, disabled checkbox, name and description. Index 1 is
    // the checkbox. CellClick and CurrentCellDirtyStateChanged test that index directly, and
    // CellValueChanged reads the changed cell as a bool, so reordering the columns breaks all
    // three.
    DataGridViewTextBoxColumn NumberCol = new DataGridViewTextBoxColumn();
    NumberCol.HeaderText = "番号";
    Mogi_GridViewEx.Columns.Add(NumberCol);

    DataGridViewCheckBoxColumn MukouCol = new DataGridViewCheckBoxColumn();
    MukouCol.HeaderText = "無効";
    Mogi_GridViewEx.Columns.Add(MukouCol);

    DataGridViewTextBoxColumn PageNameCol = new DataGridViewTextBoxColumn();
    PageNameCol.HeaderText = "模擬動作設定名";
    Mogi_GridViewEx.Columns.Add(PageNameCol);

    DataGridViewTextBoxColumn ExplanCol = new DataGridViewTextBoxColumn();
    ExplanCol.HeaderText = "説明";
    Mogi_GridViewEx.Columns.Add(ExplanCol);

    //行ヘッダーを非表示に
    Mogi_GridViewEx.RowHeadersVisible = false;

    //列の幅変更
    Mogi_GridViewEx.Columns[0].Width = 50;
    Mogi_GridViewEx.Columns[1].Width = 50;
    Mogi_GridViewEx.Columns[2].Width = 250;
    Mogi_GridViewEx.Columns[3].Width = 400 + 15;//VSscroll分15

    // The columns total 50 + 50 + 250 + 415 = 765 px inside the 785 px grid.
    Mogi_GridViewEx.Width = 785;


    // 行の高さ
    iHgh = Mogi_GridViewEx.RowTemplate.Height;
    // The designer sets RowTemplate.Height to 21, so the height is 21 × 21 = 441 px, the same as
    // the designer size.
    Mogi_GridViewEx.Height = iHgh * 21;

    // ユーザーの行とか列追加禁止
    Mogi_GridViewEx.AllowUserToAddRows = false;
    Mogi_GridViewEx.AllowUserToResizeColumns = false;
    Mogi_GridViewEx.AllowUserToResizeRows = false;

    //複数行選択inhibit
    Mogi_GridViewEx.MultiSelect = false;

    //選択モード設定
    Mogi_GridViewEx.SelectionMode = DataGridViewSelectionMode.FullRowSelect;

    //ソート禁止
    foreach (DataGridViewColumn Col in Mogi_GridViewEx.Columns) {
        // Sorting is disabled on every column, because a sorted grid would break the row-to-slot
        // mapping that iSelectActDef relies on.
        Col.SortMode = DataGridViewColumnSortMode.NotSortable;
    }

    //書き込み禁止
    Mogi_GridViewEx.Columns[0].ReadOnly = true;
    Mogi_GridViewEx.Columns[2].ReadOnly = true;
    Mogi_GridViewEx.Columns[3].ReadOnly = true;

    //交互テーブル
    Mogi_GridViewEx.AlternatingRowsDefaultCellStyle.BackColor = Color.LemonChiffon;

    // Clears the current cell so that no row looks selected, in line with iSelectActDef being -1.
    Mogi_GridViewEx.CurrentCell = null;
}

//******************************************************************
//                                                                 *
//  Function name : ActDefList_DspInit                             *
//                                                                 *
//  Description     : 一覧タイトル表示                             *
//  Parameter       : なし                                         *
//                                                                 *
//  Return value    : なし                                         *
//                                                                 *
//******************************************************************

public void ActDefList_DspInit()
{
    // Paints the title band directly through CreateGraphics. The result is not kept, so each Paint
    // of the picture box schedules this again through DspInitTimer.
    Color Col = SystemColors.Control;
    int ActDefPosX;

    Graphics gc = ActLst_PictureBox.CreateGraphics();
    // The start and end colours passed here are replaced by the three-stop blend: ControlDarkDark
    // at both edges and the Control colour at the centre (positions 0, 0.5 and 1).
    LinearGradientBrush bh = new LinearGradientBrush(gc.VisibleClipBounds, Color.White, Color.White, LinearGradientMode.Horizontal);
    ColorBlend blend = new ColorBlend();
    blend.Positions = new float[] { 0.0f, 0.5f, 1.0f };
    blend.Colors = new Color[] { SystemColors.ControlDarkDark, Col, SystemColors.ControlDarkDark };
    bh.InterpolationColors = blend; 

    gc.FillRectangle(bh, gc.VisibleClipBounds);

    // The text starts 42 px left of the box centre. With the designer width of 541 that is 270 −
    // 42 = 228, drawn 6 px from the top.
    ActDefPosX = ActLst_PictureBox.Width/2 - 42;
    Font font = new Font("MS UI Gothic", 14, FontStyle.Bold);
    gc.DrawString("動作設定一覧", font, System.Drawing.Brushes.Gray, ActDefPosX, 6);

    // Brush, graphics and font are created on every call, so all three are disposed here to avoid
    // leaking GDI handles on repeated paints.
    bh.Dispose();
    gc.Dispose();
    font.Dispose();
}

//******************************************************************
//                                                                 *
//  Function name : Mogi_ListFormInit                              *
//                                                                 *
//  Description     : Mogi_ListForm初期化                          *
//  Parameter       : なし                            　           *
//                                                                 *
//  Return value    : なし                                         *
//                                                                 *
//******************************************************************

public void Mogi_ListFormInit()
{
    // Order matters here: the working copy is reloaded from the database first, and the grid is
    // then rebuilt from it. Any unsaved change in ActDataSim is overwritten at this step.
    // DeleteButton_Click also calls this method to refresh after a delete.
    ActDefDataLoadCopy();

    ActDefNameDsp();

    Mogi_GridViewEx.CurrentCell = null;//再表示するとCurrentCell残ったので初期化
    // The grid rows were rebuilt, so the old selection index no longer refers to a known row and
    // is reset together with the current cell.
    iSelectActDef = -1;
    ComFuncActLt.MacroUseNmbSet();
}

//******************************************************************
//                                                                 *
//  Function name : ActDefDataLoadCopy                             *
//                                                                 *
//  Description     : ACT動作・定義データロードとコピー            *
//  Parameter       : なし                                         *
//                                                                 *
//  Return value    : なし                                         *
//                                                                 *
//******************************************************************

private void ActDefDataLoadCopy()
{
// Copies the listed fields of all 200 slots from CDataBase.MainActDataSim into ActDataSim. A field
// added to the slot, row or cell structs must also be added here, in ActDefDataSaveCopy and in
// CopyActDataSim, or it will not travel between the two copies.
int Cnt;
int Cc,Rr;

//ACT Action Data
int EmtMax = 20;

    for (Cnt = 0; Cnt < 200; Cnt++) {
        ActDataSim[Cnt].bDef               = CDataBase.MainActDataSim[Cnt].bDef;
        ActDataSim[Cnt].bFile_Mukou        = CDataBase.MainActDataSim[Cnt].bFile_Mukou;
        ActDataSim[Cnt].strSim_Name        = CDataBase.MainActDataSim[Cnt].strSim_Name;
        ActDataSim[Cnt].strSim_Explant     = CDataBase.MainActDataSim[Cnt].strSim_Explant;

        for (Rr = 0; Rr < 100; Rr++) {
            ActDataSim[Cnt].ActDataLine[Rr].ActComment     = CDataBase.MainActDataSim[Cnt].ActDataLine[Rr].ActComment;

            for (Cc = 0; Cc < EmtMax; Cc++) {
            ActDataSim[Cnt].ActDataLine[Rr].ActDataEmt[Cc].iCol               = CDataBase.MainActDataSim[Cnt].ActDataLine[Rr].ActDataEmt[Cc].iCol;
            ActDataSim[Cnt].ActDataLine[Rr].ActDataEmt[Cc].iRow               = CDataBase.MainActDataSim[Cnt].ActDataLine[Rr].ActDataEmt[Cc].iRow;
            ActDataSim[Cnt].ActDataLine[Rr].ActDataEmt[Cc].iActImage          = CDataBase.MainActDataSim[Cnt].ActDataLine[Rr].ActDataEmt[Cc].iActImage;
            ActDataSim[Cnt].ActDataLine[Rr].ActDataEmt[Cc].sKind              = CDataBase.MainActDataSim[Cnt].ActDataLine[Rr].ActDataEmt[Cc].sKind;
            ActDataSim[Cnt].ActDataLine[Rr].ActDataEmt[Cc].sActComd           = CDataBase.MainActDataSim[Cnt].ActDataLine[Rr].ActDataEmt[Cc].sActComd;
            
            // For macro support
            ActDataSim[Cnt].ActDataLine[Rr].ActDataEmt[Cc].iUseMacroNmb       = CDataBase.MainActDataSim[Cnt].ActDataLine[Rr].ActDataEmt[Cc].iUseMacroNmb;
            ActDataSim[Cnt].ActDataLine[Rr].ActDataEmt[Cc].iMacroLinkDev      = CDataBase.MainActDataSim[Cnt].ActDataLine[Rr].ActDataEmt[Cc].iMacroLinkDev;
            ActDataSim[Cnt].ActDataLine[Rr].ActDataEmt[Cc].dConstA            = CDataBase.MainActDataSim[Cnt].ActDataLine[Rr].ActDataEmt[Cc].dConstA;
            ActDataSim[Cnt].ActDataLine[Rr].ActDataEmt[Cc].dConstB            = CDataBase.MainActDataSim[Cnt].ActDataLine[Rr].ActDataEmt[Cc].dConstB;
            // The 15 operation ints are copied element by element into the arrays allocated in the
            // constructor. As a result, the working copy and the database do not share these int
            // arrays.
            Array.Copy(CDataBase.MainActDataSim[Cnt].ActDataLine[Rr].ActDataEmt[Cc].iActOpeData, ActDataSim[Cnt].ActDataLine[Rr].ActDataEmt[Cc].iActOpeData, 15);
            }
        }
    }

}

//******************************************************************
//                                                                 *
//  Function name : ActDefDataSaveCopy                             *
//                                                                 *
//  Description     : ACT動作・定義データを共通データへコピー      *
//  Parameter       :                                              *
//                                                                 *
//  Return value    : なし                                         *
//                                                                 *
//******************************************************************

public void ActDefDataSaveCopy()
{
// Mirror of ActDefDataLoadCopy. It writes all 200 slots back into CDataBase.MainActDataSim even
// when only one slot changed. CellValueChanged and CopyButton_Click call it before saving a single
// slot's file.
int Cnt;
int Cc,Rr;

//ACT Action Data
int EmtMax = 20;

    for (Cnt = 0; Cnt < 200 ; Cnt++) {

        CDataBase.MainActDataSim[Cnt].bDef                    = ActDataSim[Cnt].bDef;
        CDataBase.MainActDataSim[Cnt].bFile_Mukou             = ActDataSim[Cnt].bFile_Mukou;
        CDataBase.MainActDataSim[Cnt].strSim_Name             = ActDataSim[Cnt].strSim_Name;
        CDataBase.MainActDataSim[Cnt].strSim_Explant          = ActDataSim[Cnt].strSim_Explant;

        for (Rr = 0; Rr < 100; Rr++) {
            CDataBase.MainActDataSim[Cnt].ActDataLine[Rr].ActComment   = ActDataSim[Cnt].ActDataLine[Rr].ActComment;

            for (Cc = 0; Cc < EmtMax; Cc++) {
                CDataBase.MainActDataSim[Cnt].ActDataLine[Rr].ActDataEmt[Cc].iCol        = ActDataSim[Cnt].ActDataLine[Rr].ActDataEmt[Cc].iCol;
                CDataBase.MainActDataSim[Cnt].ActDataLine[Rr].ActDataEmt[Cc].iRow        = ActDataSim[Cnt].ActDataLine[Rr].ActDataEmt[Cc].iRow;
                CDataBase.MainActDataSim[Cnt].ActDataLine[Rr].ActDataEmt[Cc].iActImage     = ActDataSim[Cnt].ActDataLine[Rr].ActDataEmt[Cc].iActImage;
                CDataBase.MainActDataSim[Cnt].ActDataLine[Rr].ActDataEmt[Cc].sKind        = ActDataSim[Cnt].ActDataLine[Rr].ActDataEmt[Cc].sKind;
                CDataBase.MainActDataSim[Cnt].ActDataLine[Rr].ActDataEmt[Cc].sActComd     = ActDataSim[Cnt].ActDataLine[Rr].ActDataEmt[Cc].sActComd;
            
                // For macro support
                CDataBase.MainActDataSim[Cnt].ActDataLine[Rr].ActDataEmt[Cc].iUseMacroNmb = ActDataSim[Cnt].ActDataLine[Rr].ActDataEmt[Cc].iUseMacroNmb;
                CDataBase.MainActDataSim[Cnt].ActDataLine[Rr].ActDataEmt[Cc].iMacroLinkDev = ActDataSim[Cnt].ActDataLine[Rr].ActDataEmt[Cc].iMacroLinkDev;
                CDataBase.MainActDataSim[Cnt].ActDataLine[Rr].ActDataEmt[Cc].dConstA = ActDataSim[Cnt].ActDataLine[Rr].ActDataEmt[Cc].dConstA;
                CDataBase.MainActDataSim[Cnt].ActDataLine[Rr].ActDataEmt[Cc].dConstB = ActDataSim[Cnt].ActDataLine[Rr].ActDataEmt[Cc].dConstB;
                // Array.Copy throws if the database cell's iActOpeData is null or holds fewer than
                // 15 elements.
                Array.Copy(ActDataSim[Cnt].ActDataLine[Rr].ActDataEmt[Cc].iActOpeData, CDataBase.MainActDataSim[Cnt].ActDataLine[Rr].ActDataEmt[Cc].iActOpeData, 15);
            }
        }
    }
}

//******************************************************************
//                                                                 *
//  Function name : ActDefNameDsp                                  *
//                                                                 *
//  Description     : ファイル名表示                               *
//  Parameter       : なし                                         *
//                                                                 *
//  Return value    : なし                                         *
//                                                                 *
//******************************************************************

private void ActDefNameDsp()
{
    int Rr;
    int fml;
    bool bFagg;

    // Grid row N always stands for slot N. An undefined slot that lies before a later defined one
    // gets a blank row with the checkbox off. The loop stops at the first undefined slot that has
    // no defined slot after it. For example, slots 0 and 2 defined give the rows "1", blank, "3".
    // Filling the rows edits no checkbox, so CellValueChanged is held off meanwhile (Mono raises
    // it for the values given to Rows.Add).
    Mogi_GridViewEx.CellValueChanged -= Mogi_GridViewEx_CellValueChanged;
    // The grid is emptied and rebuilt from scratch, so the current cell and any selection are
    // lost.
    Mogi_GridViewEx.Rows.Clear();

	for(Rr = 0; Rr < 200; Rr++) {
        if (ActDataSim[Rr].bDef) {
            // The number column is one-based, so slot 0 shows "1".
            fml = Rr + 1;
            Mogi_GridViewEx.Rows.Add(new object[] { fml.ToString(), ActDataSim[Rr].bFile_Mukou, ActDataSim[Rr].strSim_Name, ActDataSim[Rr].strSim_Explant});
        } else {
            bFagg = false;
            // Looks ahead for any defined slot at or after this one. In the worst case this makes
            // about 200 × 200 / 2 checks, which is small for this size.
            for(fml = Rr; fml < 200; fml++) {
                if (ActDataSim[fml].bDef) {
                    bFagg = true;
                    break;
                } 
            }
            if (!bFagg) {
                break;
            } else {
                Mogi_GridViewEx.Rows.Add(new object[] { "", false, "", "" });
            }
        }
    }
    Mogi_GridViewEx.CellValueChanged += Mogi_GridViewEx_CellValueChanged;
}

//******************************************************************
//                                                                 *
//  Function name : ActLst_PictureBox_Paint                        *
//                                                                 *
//  Description     : 動作一覧名前パレット表示                     *
//  Parameter       : sender        イベントを起こしたオブジェクト *
//                  : e             表示情報                       *
//                                                                 *
//  Return value    : なし                                         *
//                                                                 *
//******************************************************************

private void ActLst_PictureBox_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
{
    // Every paint starts the one-shot timer. Enabling it again before it fires does not queue a
    // second tick, so a burst of paints yields one redraw.
    DspInitTimer.Enabled = true;
}

//******************************************************************
//                                                                 *
//  Function name : DspInitTimer_Tick                              *
//                                                                 *
//  Description     : 動作・定義名前画面描画                       *
//  Parameter       : sender        イベントを起こしたオブジェクト *
//                  : e             表示情報                       *
//                                                                 *
//  Return value    : なし                                         *
//                                                                 *
//******************************************************************

private void DspInitTimer_Tick(object sender, System.EventArgs e)
{
    // Disabled first so that the title is drawn once per Paint rather than every 10 ms.
    DspInitTimer.Enabled = false;

    ActDefList_DspInit();
}

//******************************************************************
//                                                                 *
//  Function name : NewEditButton_Click                            *
//                                                                 *
//  Description     : 動作定義新規編集処理                         *
//  Parameter       : sender        イベントを起こしたオブジェクト *
//                  : e             表示情報                       *
//                                                                 *
//  Return value    : なし                                         *
//                                                                 *
//******************************************************************

private void NewEditButton_Click(object sender, System.EventArgs e)
{
    // Opens an empty slot in the first free editor position. The guards run in order: both editors
    // busy returns silently, then the slot limit is checked.
    int iDspPosX;
    int iDspPosY;

    if (iEditScr1 != 0 && iEditScr2 != 0) { 
        return;
    }

    //空いている先頭のメモリ番号を探す
    iSimFilePt = 0;
    // Finds the first undefined slot. With slots 0 and 1 defined and slot 2 free, the result is 2;
    // with all 200 defined, it is 200.
    while(iSimFilePt < 200) {
        if (!ActDataSim[iSimFilePt].bDef) {
            break;
        }
        iSimFilePt++;
    }

    // When strUseMode is "71" the limit is 200 slots. Any other mode stops at 3, so only slots 0
    // to 2 can be created.
    if (CDataBase.strUseMode == "71") { 
        if (iSimFilePt >= (200)) {
            MessageBox.Show("これ以上、新規編集することは出来ません。", "注意", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return;
        }
    } else {
        if (iSimFilePt >= (3)) {
            MessageBox.Show("試用版のため、これ以上新規編集することは出来ません。（製品版は200ページまで）", "注意", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return;
        }
    }     

    // Centres the editor using this form's own width and height on the screen that holds this
    // form. On a 1920 px wide screen with an 800 px wide form, x = 560. If the other editor is
    // open, the position becomes 660.
    int w = Screen.GetBounds(this).Width;
    int h = Screen.GetBounds(this).Height;
    iDspPosX = (w - this.Width)/2;
    iDspPosY = (h - this.Height)/2;
    if (iEditScr1 != 0 || iEditScr2 != 0) { 
        iDspPosX += OFFSET_W2;
        iDspPosY += OFFSET_H2;
    }

    bNewEdit = true;
    // Editor 1 is filled first and editor 2 only when 1 is busy. The guard at the top ensures one
    // of the two is free.
    if (iEditScr1 == 0) {
        iEditScr1 = iSimFilePt + 1;
        Mogi_ActDefLt1 = new Mogi_ActDefForm(this, ActPaintMogiLt, ComFuncActLt, AutoSimLt);
        Mogi_ActDefLt1.Location = new System.Drawing.Point(iDspPosX, iDspPosY);
        Mogi_ActDefLt1.Show();
        // ActDef_DspInit receives the one-based number and the editor index, while ActEdit_Dsp
        // receives the zero-based slot.
        Mogi_ActDefLt1.ActDef_DspInit(iEditScr1, 1);
        Mogi_ActDefLt1.ActEdit_Dsp(iSimFilePt, 1);
        // If the other editor was already open, the new one enters search display mode, and
        // iSearchRes records which editor that is.
        if (iEditScr2 != 0) { 
            Mogi_ActDefLt1.SerachDspModeSet();
            iSearchRes = 1;
        }
    } else if (iEditScr2 == 0) {
        iEditScr2 = iSimFilePt + 1;
        Mogi_ActDefLt2 = new Mogi_ActDefForm(this, ActPaintMogiLt, ComFuncActLt, AutoSimLt);
        Mogi_ActDefLt2.Location = new System.Drawing.Point(iDspPosX, iDspPosY);
        Mogi_ActDefLt2.Show();
        Mogi_ActDefLt2.ActDef_DspInit(iEditScr2, 2);
        Mogi_ActDefLt2.ActEdit_Dsp(iSimFilePt, 2);
        if (iEditScr1 != 0) { 
            Mogi_ActDefLt2.SerachDspModeSet();
            iSearchRes = 2;
        }
    }
}

//******************************************************************
//                                                                 *
//  Function name : Kizon_EditButton_Click                         *
//                                                                 *
//  Description     : 動作定義既存編集処理                         *
//  Parameter       : sender        イベントを起こしたオブジェクト *
//                  : e             表示情報                       *
//                                                                 *
//  Return value    : なし                                         *
//                                                                 *
//******************************************************************

private void Kizon_EditButton_Click(object sender, System.EventArgs e)
{
    Kizon_Edit();
}

//既存の編集を開くメソッド
private void Kizon_Edit()
{
    // Opens the selected slot in a free editor. The guards run in order: both editors busy returns
    // silently, no selection shows an error, and an undefined slot returns silently.
    int iDspPosX;
    int iDspPosY;

    if (iEditScr1 != 0 && iEditScr2 != 0) { 
        return;
    }

    //一覧を選択していないとき
    if (iSelectActDef == -1) {      
        MessageBox.Show("動作設定を選択してください。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
        return;
    }

    if (ActDataSim[iSelectActDef].bDef == false) {
        return;
    }

    int w = Screen.GetBounds(this).Width;
    int h = Screen.GetBounds(this).Height;
    iDspPosX = (w - this.Width)/2;
    iDspPosY = (h - this.Height)/2;
    if (iEditScr1 != 0 || iEditScr2 != 0) { 
        iDspPosX += OFFSET_W2;
        iDspPosY += OFFSET_H2;
    }
                
    iSimFilePt = iSelectActDef;
    // The same slot cannot be open in both editors. The comparison uses slot + 1, so selected row
    // 4 with iEditScr1 = 5 gives the warning.
    if (iEditScr1 == (iSimFilePt + 1) || iEditScr2 == (iSimFilePt + 1)) { 
        MessageBox.Show("すでに編集対象になっています。", "注意", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        return;
    }

    bNewEdit = false; 
    if (iEditScr1 == 0) {
        iEditScr1 = iSimFilePt + 1;
        Mogi_ActDefLt1 = new Mogi_ActDefForm(this, ActPaintMogiLt, ComFuncActLt, AutoSimLt);
        Mogi_ActDefLt1.Location = new System.Drawing.Point(iDspPosX, iDspPosY);
        Mogi_ActDefLt1.Show();
        Mogi_ActDefLt1.ActDef_DspInit(iEditScr1, 1);
        Mogi_ActDefLt1.ActEdit_Dsp(iSimFilePt, 1);
        if (iEditScr2 != 0) { 
            Mogi_ActDefLt1.SerachDspModeSet();
            iSearchRes = 1;
        }
        // Unlike a new edit, an existing edit also hands the editor and its number (1 or 2) to the
        // auto-simulation object.
        AutoSimLt.MogiActDefForm_ClsPnt(Mogi_ActDefLt1, 1);
    } else {
        if (iEditScr2 == 0) {
            iEditScr2 = iSimFilePt + 1;
            Mogi_ActDefLt2 = new Mogi_ActDefForm(this, ActPaintMogiLt, ComFuncActLt, AutoSimLt);
            Mogi_ActDefLt2.Location = new System.Drawing.Point(iDspPosX, iDspPosY);
            Mogi_ActDefLt2.Show();
            Mogi_ActDefLt2.ActDef_DspInit(iEditScr2, 2);
            Mogi_ActDefLt2.ActEdit_Dsp(iSimFilePt, 2);
            if (iEditScr1 != 0) { 
                Mogi_ActDefLt2.SerachDspModeSet();
                iSearchRes = 2;
            }
            AutoSimLt.MogiActDefForm_ClsPnt(Mogi_ActDefLt2, 2);
        }
    }
}

//Grid上でダブルクリックしたとき
private void Mogi_GridViewEx_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
{
    // The double-clicked row is not read from the event arguments. Kizon_Edit uses iSelectActDef,
    // which the preceding CellClick set.
    Kizon_Edit();
}

//******************************************************************
//                                                                 *
//  Function name : EditFormCloseCount                             *
//                                                                 *
//  Description     : 編集画面を閉じた連絡を受信                   *
//  Parameter       : iMainSub      画面番号                       *
//                                                                 *
//  Return value    : なし                                         *
//                                                                 *
//******************************************************************

public void EditFormCloseCount(int iMainSub)
{
    // 1 frees editor 1, and any other value frees editor 2.
    if (iMainSub == 1) {
        iEditScr1 = 0;
    } else {
        iEditScr2 = 0;
    }

    // When an editor closes while the other one is in search mode, the remaining editor returns to
    // main display mode and search mode ends. For example, with both editors open, iSearchRes = 2
    // and editor 1 closing, editor 2 gets MainDspModeSet and iSearchRes becomes 0. If the closing
    // editor is the one in search mode, iSearchRes is not changed here; ClearSerchMode resets it.
    if (iSearchRes != iMainSub && iSearchRes != 0) { 
        if (iSearchRes == 1) { 
            Mogi_ActDefLt1.MainDspModeSet();
        } else if (iSearchRes == 2) { 
            Mogi_ActDefLt2.MainDspModeSet();
        }
        iSearchRes = 0;
    }
}

//******************************************************************
//                                                                 *
//  Function name : OtherEditInputFormClose                        *
//                                                                 *
//  Description     : 編集画面を閉じる                             *
//  Parameter       : iMainSub      編集ＳCＲ                      *
//                                                                 *
//  Return value    : なし                                         *
//                                                                 *
//******************************************************************

public void OtherEditInputFormClose(int iMainSub)
{
    // Asks the editor other than iMainSub to close its input form, and only when that editor is
    // open.
    if (iMainSub == 1) {
        if (iEditScr2 != 0) {
            Mogi_ActDefLt2.InputFormClose();
        }
    } else if (iMainSub == 2) {
        if (iEditScr1 != 0) {
            Mogi_ActDefLt1.InputFormClose();
        }
    }
}

//******************************************************************
//                                                                 *
//  Function name : ActDefFileMake                                 *
//                                                                 *
//  Description     : 動作定義ファイルに書き込み                   *
//  Parameter       : なし                                         *
//                                                                 *
//  Return value    : なし                                         *
//                                                                 *
//******************************************************************

public void ActDefFileMake()
{
    // Saves the slot in iSimFilePt and then the macro real file, in that order.
    ComFuncActLt.ActDefFileMakeSave(iSimFilePt);
    ComFuncActLt.MacroRealFileMakeSave();
}

//Grid上でクリックしたとき
private void Mogi_GridViewEx_CellClick(object sender, DataGridViewCellEventArgs e)
{
    // A header click gives RowIndex -1. It clears the current cell and leaves nothing selected.
    iSelectActDef = e.RowIndex;
    int Col = e.ColumnIndex;

    if (iSelectActDef == -1) {
        Mogi_GridViewEx.CurrentCell = null;
        return;
    } else if (ActDataSim[iSelectActDef].bDef == false) { 
        iSelectActDef = -1;
        Mogi_GridViewEx.CurrentCell = null;
        return;
    }

    // This message only informs the user. The selection is kept, and Kizon_Edit returns silently
    // later.
    if (iEditScr1 != 0 && iEditScr2 != 0 ) { 
        MessageBox.Show("２画面以上、開くことは出来ません。", "確認", MessageBoxButtons.OK, MessageBoxIcon.Information);
    }

    // A click in the checkbox column starts the one-second timer that moves focus to the copy
    // button.
    if (Col == 1) {
        EnterTimer.Enabled = true;//ENTERでもコピーボタンに移りたかった
    }
}

//クリックした一秒後にコピーボタンを選択。ENter連打で次の行に移ったりコピー作成できるようになる
private void EnterTimer_Tick(object sender, EventArgs e)
{
    // One-shot: the timer is disabled before focus moves, so it runs once per click.
    EnterTimer.Enabled = false;
    CopyButton.Focus();
}

//チェックボックスクリック時の処理（つけなかったらずっとチェックされたままになる）
private void Mogi_GridViewEx_CurrentCellDirtyStateChanged(object sender, EventArgs e)
{
    //チェックボックスの時（無効列）、すぐにCellValueChangedが呼び出される
    if (this.Mogi_GridViewEx.CurrentCellAddress.X == 1 && this.Mogi_GridViewEx.IsCurrentCellDirty)
    {
        // Commits the checkbox edit at once, so CellValueChanged runs on the click itself instead
        // of when the cell loses focus.
        this.Mogi_GridViewEx.CommitEdit(DataGridViewDataErrorContexts.Commit);
    }
}

//有効無効切り替え
private void Mogi_GridViewEx_CellValueChanged(object sender, DataGridViewCellEventArgs e)
{
    // The row is also the slot index. The new checkbox value goes into the working copy, all slots
    // are copied to the database, and only this slot's file is saved. Two flags then ask the auto
    // simulation to reread its data and clear its monitor.
    int Row = e.RowIndex;
    ActDataSim[Row].bFile_Mukou = (bool)Mogi_GridViewEx[e.ColumnIndex, e.RowIndex].Value;
    ActDefDataSaveCopy();
    ComFuncActLt.ActDefFileMakeSave(Row);
    AutoSimLt.bAutoSimDataRead = true;
    AutoSimLt.bActMoniClearReq = true;//無効にした動作同一番号の動作再開防止
}

//******************************************************************
//                                                                 *
//  Function name : DevSearchFile                                  *
//                                                                 *
//  Description   : 指定デバイスが使用されているＥＭＴ検索         *
//  Parameter     : iCol            検索開始Ｘ座標（見つかった場合返
//                : iRow            検索開始Ｙ座標（見つかった場合返
//                : SerActData      検索ファイル（ActData.・Def.）
//                : sDevKnd         検索デバイス種別
//                : iDevAdr         検索デバイス番地
//                : iDevBit         検索デバイスBit
//                : strDev          検索デバイス名称
//                : cMode           検索モ－ド（'A':Action 'D':Define
//                  sActData       見つかった行のＡＣＴ種類を返す（このファイル内での表示と同様の数字）
//  Return         : 見つかった場合true
//******************************************************************

public bool DevSearchFile(ref int iCol, ref int iRow, ACT_DATA[] SerActData, short sDevKnd, int iDevAdr, int iDevBit, string strDev, char cMode, ref short sActData)
{
// Searches a caller-supplied row array for a cell that uses the given device. Mode 'A' scans 100
// rows; any other mode scans 20. Both scan 20 cells per row. The scan begins at (iRow, iCol), and
// the start cell itself is examined, so to find the next hit the caller must move past the last
// one. On a hit, iCol and iRow return its position.
int Cc;
int Rr;
int iStartR;
int iStartC;

    // sActData starts at 32 and is overwritten with sActComd for each non-empty cell examined. On
    // a miss it holds the command of the last such cell, or 32 if there was none.
    sActData = 32;

    //検索動作の上限値算出
    if (cMode == 'A') { 
        Cc = 20;
        Rr = 100;
    } else { 
        Cc = 20;
        Rr = 20;
    }

    //検索動作開始
    bool bNextLine = false;
    // Rows whose comment is marked disabled are skipped, including the starting row. bNextLine
    // becomes true only once a row's column loop runs. For example, a start at (5, 3) scans row 5
    // from column 3 and row 6 from column 1, so column 0 is scanned only when it is the given
    // start column.
    for (iStartR = iRow; iStartR < Rr; iStartR++) {
        if (SerActData[iStartR].ActComment.bMukou == true) {
            continue;
        }
        if (bNextLine == false) { 
            iStartC = iCol;//初回は検索開始を指定された列から
        } else { 
            iStartC = 1;//2週目以降は実行部左端から
        }
        for (; iStartC < Cc; iStartC++) {
            bNextLine = true;
            // Cells with iActImage 0 are skipped and leave sActData unchanged.
            if (SerActData[iStartR].ActDataEmt[iStartC].iActImage == 0) { 
                    continue;
            }
            sActData = SerActData[iStartR].ActDataEmt[iStartC].sActComd; 
            // Commands 1, 2 and 6 to 11 match on iActOpeData[0], [1] and [2] equal to the device
            // kind, address and bit. A cell whose iActOpeData[4] is 2 is passed over.
            switch (SerActData[iStartR].ActDataEmt[iStartC].sActComd) { 
                case 1 :
                case 2 :
                case 10 :
                case 11 :
                case 6 :
                case 7 :
                case 8 :
                case 9 :
                    //接点出力
                    if ((short)SerActData[iStartR].ActDataEmt[iStartC].iActOpeData[0] == sDevKnd) {
                        if (SerActData[iStartR].ActDataEmt[iStartC].iActOpeData[1] == iDevAdr) {
                            if (SerActData[iStartR].ActDataEmt[iStartC].iActOpeData[2] == iDevBit) { 
                                if (SerActData[iStartR].ActDataEmt[iStartC].iActOpeData[4] != 2) { //保持しない指定の場合は見つけてはいけない
                                    iCol = iStartC;
                                    iRow = iStartR;   
                                    return true;
                                }
                            }
                        }
                    }
                    break;
                // Command 30 matches by signal name through the real I/O of iMacroLinkDev. It
                // counts only when the macro's own cell at the same row and column is not marked 2
                // in iActOpeData[4].
                case 30 :
                    ////マクロでのＩＯ解析
                    if (SerchMacro(SerActData[iStartR].ActDataEmt[iStartC].iMacroLinkDev,strDev) == true) { 
                        if(JudMacroKeep(SerActData[iStartR].ActDataEmt[iStartC].iUseMacroNmb,iStartR,iStartC) == false) { 
                            iCol = iStartC;
                            iRow = iStartR;   
                            return true;
                        }
                    }
                    break;
                // Command 31 passes iUseMacroNmb as the block kind and iMacroLinkDev as the block
                // number to SerchCtrlBlk.
                case 31 :
                    //シミュレーション制御標準ブロック
                    if (SerchCtrlBlk(SerActData[iStartR].ActDataEmt[iStartC].iUseMacroNmb,SerActData[iStartR].ActDataEmt[iStartC].iMacroLinkDev,sDevKnd,iDevAdr,iDevBit, strDev)) {
                        iCol = iStartC;
                        iRow = iStartR;   
                        return true;
                    }
                    break;
                default :
                    break;
            }
        } 
    }
    return false;
}

//******************************************************************
//                        JudMacroKeep                              
//  Description : マクロの動作が保持指定か判断
//  Parameter   : iUseMacroNmb   使用マクロ番号
//              : iRow           行
//              : iCol           列
//  Return value: bool
//******************************************************************
public bool JudMacroKeep(int iUseMacroNmb, int iRow, int iCol)
{
// iUseMacroNmb is one-based, so macro 1 reads MacroDefData[0]. The same row and column are looked
// up inside that macro's lines, and the result is true when operation value 4 equals 2.
int[] tInt = new int[15];

    Array.Copy(CDataBase.MacroDefData[iUseMacroNmb - 1].ActDataLine[iRow].ActDataEmt[iCol].iActOpeData, tInt, 15);

    if(tInt[4] == 2) { 
        return true;
    } else { 
        return false;
    }
}

//******************************************************************
//                                                                  
//  Function name : DevSearchAndDsp                                 
//                                                                  
//  Description   : 指定デバイスが使用されているＥＭＴ検索         
//  Parameter     : iCol            検索開始Ｘ座標（見つかった場合返
//                : iRow            検索開始Ｙ座標（見つかった場合返
//                : iFilePt         検索ファイルインデックス       
//                : sDevKnd         検索デバイス種別
//                : iDevAdr         検索デバイス番地
//                : iDevBit         検索デバイスBit
//                : strDev          検索デバイス
//                : cMode           検索モ－ド（'A':Action 'D':Define
//                  cDsp            一致した場合の表示モード
//                  sActData       見つかった行のＡＣＴ種類を返す（このファイル内での表示と同様の数字）
//  Return         : 見つかった場合true
//                                                                  
//******************************************************************
public bool DevSearchAndDsp(ref int iCol, ref int iRow, int iFilePt, short sDevKnd, int iDevAdr, int iDevBit, string strDev, char cMode, char cDsp, ref short sActData)
{
// Same scan as DevSearchFile, but over slot iFilePt of ActDataSim. A slot with bFile_Mukou set
// returns false at once with sActData 32. On a hit with cDsp 'D', the hit is also shown in an
// editor.
int Cc;
int Rr;
int iStartR;
int iStartC;

    sActData = 32;

    //ファイルが無効のとき
    if (ActDataSim[iFilePt].bFile_Mukou == true) { 
        return false;
    }

    //検索動作の上限値算出
    if (cMode == 'A') { 
        Cc = 20;
        Rr = 100;
    } else { 
        Cc = 20;
        Rr = 20;
    }

    //検索動作開始
    bool bNextLine = false;
    for (iStartR = iRow; iStartR < Rr; iStartR++) {
        if (ActDataSim[iFilePt].ActDataLine[iStartR].ActComment.bMukou == true) {
            continue;
        }
        if (bNextLine == false) { 
            iStartC = iCol;//初回は検索開始を指定された列から
        } else { 
            iStartC = 1;//2週目以降は実行部左端から
        }
        for (; iStartC < Cc; iStartC++) {
            bNextLine = true;
            if (ActDataSim[iFilePt].ActDataLine[iStartR].ActDataEmt[iStartC].iActImage == 0) { 
                continue;
            }
            sActData = ActDataSim[iFilePt].ActDataLine[iStartR].ActDataEmt[iStartC].sActComd; 
            switch (ActDataSim[iFilePt].ActDataLine[iStartR].ActDataEmt[iStartC].sActComd) { 
                case 1 :
                case 2 :
                case 10 :
                case 11 :
                case 6 :
                case 7 :
                case 8 :
                case 9 :
                    //接点出力
                    if ((short)ActDataSim[iFilePt].ActDataLine[iStartR].ActDataEmt[iStartC].iActOpeData[0] == sDevKnd) {
                        if (ActDataSim[iFilePt].ActDataLine[iStartR].ActDataEmt[iStartC].iActOpeData[1] == iDevAdr) {
                            if (ActDataSim[iFilePt].ActDataLine[iStartR].ActDataEmt[iStartC].iActOpeData[2] == iDevBit) { 
                                if (ActDataSim[iFilePt].ActDataLine[iStartR].ActDataEmt[iStartC].iActOpeData[4] != 2) { //保持しない指定の場合は見つけてはいけない
                                    iCol = iStartC;
                                    iRow = iStartR;   
                                    if (cDsp == 'D') {
                                        SerchHitFileDsp(iFilePt, iCol, iRow);
                                    }
                                    return true;
                                }
                            }
                        }
                    }
                    break;
                case 30 :
                    ////マクロでのＩＯ解析
                    if (SerchMacro(ActDataSim[iFilePt].ActDataLine[iStartR].ActDataEmt[iStartC].iMacroLinkDev,strDev) == true) { 
                        if(JudMacroKeep(ActDataSim[iFilePt].ActDataLine[iStartR].ActDataEmt[iStartC].iUseMacroNmb,iStartR,iStartC) == false) { 
                            iCol = iStartC;
                            iRow = iStartR;   
                            if (cDsp == 'D') {
                                SerchHitFileDsp(iFilePt, iCol, iRow);
                            }
                            return true;
                        }
                    }
                    break;
                case 31 :
                    //シミュレーション制御標準ブロック
                    if (SerchCtrlBlk(ActDataSim[iFilePt].ActDataLine[iStartR].ActDataEmt[iStartC].iUseMacroNmb,ActDataSim[iFilePt].ActDataLine[iStartR].ActDataEmt[iStartC].iMacroLinkDev,sDevKnd,iDevAdr,iDevBit, strDev)) {
                        iCol = iStartC;
                        iRow = iStartR;   
                        if (cDsp == 'D') {
                            SerchHitFileDsp(iFilePt, iCol, iRow);
                        }
                        return true;
                    }
                    break;
                default :
                    break;
            }
        } 
    }
    return false;
}

//******************************************************************
//                                                                 *
//  Function name : SerchHitFileDsp                                *
//                                                                 *
//  Description   : 動作定義表示、カーソル表示                     *
//  Parameter     : iFilePt      検索ファイルインデックス
//                : iSrCol       カーソル座標Ｘ
//                : iSrRow       カーソル座標Ｙ
//  Return value  : なし                                           *
//                                                                 *
//******************************************************************

void SerchHitFileDsp(int iFilePt, int iSrCol, int iSrRow) 
{
    // If an editor is in search mode, it is reused: it loads the slot, moves its cursor to the hit
    // and stays in search mode. Otherwise a new editor opens in the first free position and
    // becomes the search editor. With both editors open and iSearchRes 0, nothing is shown.
    int iDspPosX,iDspPosY;

    if (iSearchRes != 0) { 
        if (iSearchRes == 1) { 
            Mogi_ActDefLt1.ActEdit_Dsp(iFilePt,1);
            Mogi_ActDefLt1.ScrCursorDsp(iSrCol,iSrRow);
            Mogi_ActDefLt1.SerachDspModeSet();
        } else { 
            Mogi_ActDefLt2.ActEdit_Dsp(iFilePt,2);
            Mogi_ActDefLt2.ScrCursorDsp(iSrCol,iSrRow);
            Mogi_ActDefLt2.SerachDspModeSet();
        }
    } else {
        // Uses the same centring and 100 px stagger as NewEditButton_Click.
        int w = Screen.GetBounds(this).Width;
        int h = Screen.GetBounds(this).Height;
        iDspPosX = (w - this.Width)/2;
        iDspPosY = (h - this.Height)/2;
        if (iEditScr1 != 0 || iEditScr2 != 0) { 
            iDspPosX += OFFSET_W2;
            iDspPosY += OFFSET_H2;
        }

        if (iEditScr1 == 0) {
            iEditScr1 = iFilePt + 1;
            Mogi_ActDefLt1 = new Mogi_ActDefForm(this, ActPaintMogiLt, ComFuncActLt, AutoSimLt);
            Mogi_ActDefLt1.Location = new System.Drawing.Point(iDspPosX, iDspPosY);
            Mogi_ActDefLt1.Show();
            Mogi_ActDefLt1.ActDef_DspInit(iEditScr1, 1);
            Mogi_ActDefLt1.ActEdit_Dsp(iFilePt,1);
            Mogi_ActDefLt1.ScrCursorDsp(iSrCol,iSrRow);
            Mogi_ActDefLt1.SerachDspModeSet();
            iSearchRes = 1;
        } else if (iEditScr2 == 0) {
            iEditScr2 = iFilePt + 1;
            Mogi_ActDefLt2 = new Mogi_ActDefForm(this, ActPaintMogiLt, ComFuncActLt, AutoSimLt);
            Mogi_ActDefLt2.Location = new System.Drawing.Point(iDspPosX, iDspPosY);
            Mogi_ActDefLt2.Show();
            Mogi_ActDefLt2.ActDef_DspInit(iEditScr2, 2);
            Mogi_ActDefLt2.ActEdit_Dsp(iFilePt,2);
            Mogi_ActDefLt2.ScrCursorDsp(iSrCol,iSrRow);
            Mogi_ActDefLt2.SerachDspModeSet();
            iSearchRes = 2;
        }
    }
}

//******************************************************************
//                                                                 *
//  Function name : GetScrollVal                                   *
//                                                                 *
//  Description   : スクロール値を取得する                         *
//  Parameter     : iXs          X方向のスクロール値（返す）       *
//                : iYs          Y方向のスクロール値（返す）       *
//                : iCol         カーソル列
//                : iRow         カーソル行
//
//  Return value  : なし                                           *
//******************************************************************
public void GetScrollVal(out int iXs, out int iYs, int iCol, int iRow)
{
// Both values start at 0 and are computed with integer arithmetic. Row 5 gives (5 − 2 + 1) × 85 +
// 25 = 365, and rows up to 2 give 0. Column 9 gives (9 − 4) / 2 = 2, so 200 + 400 = 600. Column 5
// gives 0 steps, so 200; columns up to 4 give 0.
int iCc;
int iRr;
    iXs = iYs = 0;//あらかじめ0に
    if (iRow > 2) {
        iRr = iRow - 2 + 1;
        iYs = iRr * 85 + 25;
    }
    if (iCol > 4) { 
        iCc = (iCol - 4) / 2;
        iXs = 200 + 200 * iCc;
    }
}

//******************************************************************
//                                                                 *
//  Function name : ClearSerchMode                                 *
//                                                                 *
//  Description     : 編集画面同士で表示位置合わせ機能を解除する   *
//  Parameter       : なし                                         *
//                                                                 *
//  Return value    : なし                                         *
//                                                                 *
//******************************************************************

public void ClearSerchMode()
{
    // Resets only the flag. Neither editor's display mode is changed here.
    iSearchRes = 0;
}

//******************************************************************
//                                                                 *
//  Function name : ClearMainMode                                  *
//                                                                 *
//  Description     : 処理なし                                     *
//  Parameter       : なし                                         *
//                                                                 *
//  Return value    : なし                                         *
//                                                                 *
//******************************************************************


public void ClearMainMode()
{
}

//******************************************************************
//                                                                 *
//  Function name : Mogi_ListForm_FormClosing                      *
//                                                                 *
//  Description     : 編集フォームの終了処理                       *
//  Parameter       : sender        イベントを起こしたオブジェクト *
//                  : e             イベントデータ                 *
//                                                                 *
//  Return value    : なし                                         *
//                                                                 *
//******************************************************************
private void Mogi_ListForm_FormClosing(object sender, FormClosingEventArgs e)
{
    // Closes each open editor and zeroes its field. It also clears the static bDefSetTime flag,
    // stops the size timer and unregisters from the main form.
    if (iEditScr1 != 0) { 
        iEditScr1 = 0;
        Mogi_ActDefLt1.Close();
    }
    if (iEditScr2 != 0) { 
        iEditScr2 = 0;
        Mogi_ActDefLt2.Close();
    }
    CComFunc.bDefSetTime = false;
    SizeTimer.Enabled = false;
    MainFormLt.SetMogiListInst(null);
}

//******************************************************************
//                                                                 *
//  Function name : SerchMacro                                     *
//                                                                 *
//  Description     : 定義のマクロを引っ張ってきて信号名を抽出     *
//  Parameter       : iMacroLinkDev    リンクしている監視対象番号 *
//                  : strdev           置き換え後のデバイスの信号名*
//  Return value  : bool                                           *
//                                                                 *
//******************************************************************
private bool SerchMacro(int iMacroLinkDev, string strDev)
{
// Resolves iMacroLinkDev to its real input and output names through CDataBase.GetRealIoInfo,
// discarding the name it also returns. It is true when any of the 20 inputs, checked first, or the
// 20 outputs has a name equal to strDev; string == compares by value.
MACRO_DSP_BUF[] InDevNmbReal = new MACRO_DSP_BUF[20];
MACRO_DSP_BUF[] OutDevNmbReal = new MACRO_DSP_BUF[20];
int iIn;
string dummy;
            Array.Clear(InDevNmbReal, 0, 20);
            Array.Clear(OutDevNmbReal, 0, 20);
            CDataBase.GetRealIoInfo(iMacroLinkDev, out dummy, ref InDevNmbReal, ref OutDevNmbReal);
            for (iIn = 0; iIn < 20; iIn++) { 
                if (InDevNmbReal[iIn].strDevNmbReal == strDev) { 
                    return true;
                }
            }
            for (iIn = 0; iIn < 20; iIn++) { 
                if (OutDevNmbReal[iIn].strDevNmbReal == strDev) { 
                    return true;
                }
            }
    return false;
}

//******************************************************************
//                                                                 *
//  Function name : SerchCtrlBlk                                   *
//                                                                 *
//  Description     : 定義の制御ブロックを引っ張ってきて信号名を抽出
//  Parameter       : iCtrlKnd    制御ブロック種別                 *
//                  : iCtrlNmb    制御ブロック番号                 *
//                  : strdev      デバイスの信号                   *
//  Return value  : bool                                           *
//******************************************************************
private bool SerchCtrlBlk(int iCtrlKnd, int iCtrlNmb,short sDevKnd, int iDevAdr, int iDevBit, string strDev)
{
    // Kind 1 is looked up as a tank and kind 2 as a shift register. Any other kind returns false.
    if (iCtrlKnd == 1) { 
        return TankDevSearch(iCtrlNmb, sDevKnd, iDevAdr, iDevBit, strDev);
    } else if (iCtrlKnd == 2) { 
        return SftRegDevSearch(iCtrlNmb, sDevKnd, iDevAdr, iDevBit, strDev);
    }
    return false;
}

//******************************************************************
//                                                                 *
//  Function name : TankDevSearch                                  *
//                                                                 *
//  Description     : タンク制御ブロック中の使用デバイス検索       *
//  Parameter       : iTankNo    タンク番号                        *
//  Return value    : bool                                         *
//                                                                 *
//******************************************************************
private bool TankDevSearch(int iTankNo, short sDevKnd, int iDevAdr, int iDevBit, string strDev)
{
// iTankNo is one-based, so tank 1 reads TankEmt[0]. The two inputs and the output match on the
// kind, number and bit together; the 20 switch devices match on the name only.
TANK_EMT Tank;

    ComFuncActLt.EditBuffClear(out Tank);
    Tank = CDataBase.TankEmt[iTankNo - 1];
    if (Tank.sInDevKnd1 == sDevKnd && 
        Tank.iInDevNmb1 == iDevAdr && 
        Tank.iInDevBit1 == iDevBit) { 
        return true;
    }
    if (Tank.sInDevKnd2 == sDevKnd && 
        Tank.iInDevNmb2 == iDevAdr && 
        Tank.iInDevBit2 == iDevBit) { 
        return true;
    }
    if (Tank.sOutDevKnd == sDevKnd && 
        Tank.iOutDevNmb == iDevAdr && 
        Tank.iOutDevBit == iDevBit) { 
        return true;
    }
    for (int i = 0; i < 20; i++) { 
        if (Tank.SwitchDev[i].strDevNmb == strDev) { 
            return true;
        }
    }
    return false;
}

//******************************************************************
//                                                                 *
//  Function name : SftRegDevSearch                                *
//                                                                 *
//  Description     : シフトレジスタ制御ブロック中の使用デバイス検索
//  Parameter       : iSftRegNo    シフトレジスタ番号              *
//  Return value    : bool                                         *
//                                                                 *
//******************************************************************
private bool SftRegDevSearch(int iSftRegNo, short sDevKnd, int iDevAdr, int iDevBit, string strDev)
{
// iSftRegNo is one-based. Only the name is compared, across four lists of 52, 50, 52 and 50
// entries; the kind, address and bit arguments are not used here.
SFTREG_EMT SftReg;

    ComFuncActLt.SftRegEditBuffClear(out SftReg);
    SftReg = CDataBase.SftRegEmt[iSftRegNo - 1];
    int i = 0;
    for (; i < 52; i++) { 
        if (SftReg.Ari_SwDev[i].strDevNmb == strDev) { 
            return true;
        }
    }
    for (i = 0; i < 50; i++) { 
        if (SftReg.Haisytsu_SwDev[i].strDevNmb == strDev) { 
            return true;
        }
    }
    for (i = 0; i < 52; i++) { 
        if (SftReg.PutDataOutDev[i].strDevNmb == strDev) { 
            return true;
        }
    }
    for (i = 0; i < 50; i++) { 
        if (SftReg.OutMechaDev[i].strDevNmb == strDev) { 
            return true;
        }
    }

    return false;
}

//******************************************************************
//                                                                 *
//  Function name : DeleteButton_Click                             *
//                                                                 *
//  Description     : 模擬動作削除              　                 *
//  Parameter       : sender        イベントを起こしたオブジェクト *
//                  : e             表示情報                       *
//                                                                 *
//  Return value    : なし                                         *
//                                                                 *
//******************************************************************

//模擬動作削除
private void DeleteButton_Click(object sender, System.EventArgs e)
{
    //一覧を選択していないとき
    if (iSelectActDef == -1) {      
        // Guards run in order: no selection, then a slot that is open in either editor (compared
        // as slot + 1), then the user's confirmation.
        MessageBox.Show("削除する動作設定を選択してください。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
        return;
    }

    if (iEditScr1 == (iSelectActDef + 1) || iEditScr2 == (iSelectActDef + 1)) { 
        MessageBox.Show("編集中の動作定義は削除できません。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
        return;
    }

    if (MessageBox.Show("削除すると元には戻せません。よろしいですか？ ", "確認", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel) { 
        return;
    }

    // The slot is marked undefined in both the working copy and the database before its file and
    // data are removed.
    ActDataSim[iSelectActDef].bDef = false;
    CDataBase.MainActDataSim[iSelectActDef].bDef = false;//防御
    int iSFileV = iSelectActDef + 1;
    // The file name ends with the one-based number formatted "00": slot 4 gives "05", and slot 199
    // gives "200". File.Delete does not throw when the file does not exist.
    System.IO.File.Delete(ComFuncActLt.strProjDirCom + "\\" + ComFuncActLt.strActDefFile + iSFileV.ToString("00") + ".csv");
    // Both copies of the slot are zeroed in place, so its arrays stay allocated for later reuse.
    ActDataUnitSim_Clear((int) iSelectActDef);
    ActDataBaseUnitSim_Clear((int) iSelectActDef);
    AutoSimLt.bAutoSimDataRead = true;//複写後に模擬開始すると表示が正常に出来ない対策

    // The grid is rebuilt from the database. With slots 0, 1 and 2 defined, deleting 1 gives the
    // rows "1", blank, "3", and deleting 2 instead drops the last row.
    Mogi_ListFormInit();
}

//模擬動作複写
private void CopyButton_Click(object sender, System.EventArgs e)
{
    int SrcNo;

    // Copying is refused while the auto simulation runs, and also when nothing is selected.
    if (AutoSimLt.bAutoSimExe) {
        MessageBox.Show("模擬動作を停止させてください。", "警報", MessageBoxButtons.OK, MessageBoxIcon.Error);
        return;
    }

    if (iSelectActDef == -1) {
        MessageBox.Show("複写元の動作定義を選択してください。", "注意", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        return;
    }

    //最後の定義の次を複写先にする
    for (SrcNo = 200 - 1; SrcNo >= 0; SrcNo--) {
        if (ActDataSim[SrcNo].bDef) {
            break;
        }
    }
    SrcNo++;

    // Uses the same limits as a new edit: 200 slots in mode "71", otherwise 3.
    if (CDataBase.strUseMode == "71") { 
        if (SrcNo >= (200)) {
            MessageBox.Show("これ以上複写できません。", "注意", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return;
        }
    } else {
        if (SrcNo >= (3)) {
            MessageBox.Show("試用版のため、これ以上複写できません。" + "(製品版は200ページまで)", "注意", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return;
        }
    }     

        CopyActDataSim(SrcNo, (int)iSelectActDef);

    int iSFileV = SrcNo + 1;
    // The destination is one past the last defined slot and the grid ends at that slot, so the
    // appended row lands at index SrcNo. The row-to-slot rule holds without a rebuild. The handler
    // is detached while the row is added.
    Mogi_GridViewEx.CellValueChanged -= Mogi_GridViewEx_CellValueChanged;
    Mogi_GridViewEx.Rows.Add(new object[] { iSFileV.ToString(), ActDataSim[SrcNo].bFile_Mukou, ActDataSim[SrcNo].strSim_Name, ActDataSim[SrcNo].strSim_Explant});
    Mogi_GridViewEx.CellValueChanged += Mogi_GridViewEx_CellValueChanged;

    // Pushes all slots to the database, saves only the new slot's file and asks the auto
    // simulation to reread.
    ActDefDataSaveCopy();
    ComFuncActLt.ActDefFileMakeSave(SrcNo);
    AutoSimLt.bAutoSimDataRead = true;
}

//模擬動作コピー処理
private void CopyActDataSim(int iDst, int iSo)
{
// Copies slot iSo into slot iDst within the working array, including bDef, so the destination
// becomes defined. The operation ints are copied element by element, so the two slots do not share
// arrays.
int EmtMax = 20;

    int iRow;
    int iCol;

    ActDataSim[iDst].bDef = ActDataSim[iSo].bDef;
    ActDataSim[iDst].bFile_Mukou = ActDataSim[iSo].bFile_Mukou;
    ActDataSim[iDst].strSim_Name = ActDataSim[iSo].strSim_Name;
    ActDataSim[iDst].strSim_Explant = ActDataSim[iSo].strSim_Explant;

    //copying in cell
    for (iRow = 0; iRow < 100; iRow++) {
        ActDataSim[iDst].ActDataLine[iRow].ActComment = ActDataSim[iSo].ActDataLine[iRow].ActComment;
        for (iCol = 0; iCol < EmtMax; iCol++) {
            ActDataSim[iDst].ActDataLine[iRow].ActDataEmt[iCol].iCol = ActDataSim[iSo].ActDataLine[iRow].ActDataEmt[iCol].iCol;
            ActDataSim[iDst].ActDataLine[iRow].ActDataEmt[iCol].iRow = ActDataSim[iSo].ActDataLine[iRow].ActDataEmt[iCol].iRow;
            ActDataSim[iDst].ActDataLine[iRow].ActDataEmt[iCol].iActImage = ActDataSim[iSo].ActDataLine[iRow].ActDataEmt[iCol].iActImage;
            ActDataSim[iDst].ActDataLine[iRow].ActDataEmt[iCol].sKind = ActDataSim[iSo].ActDataLine[iRow].ActDataEmt[iCol].sKind;
            ActDataSim[iDst].ActDataLine[iRow].ActDataEmt[iCol].sActComd = ActDataSim[iSo].ActDataLine[iRow].ActDataEmt[iCol].sActComd;

            //token macro support
            ActDataSim[iDst].ActDataLine[iRow].ActDataEmt[iCol].iUseMacroNmb = ActDataSim[iSo].ActDataLine[iRow].ActDataEmt[iCol].iUseMacroNmb;
            ActDataSim[iDst].ActDataLine[iRow].ActDataEmt[iCol].iMacroLinkDev = ActDataSim[iSo].ActDataLine[iRow].ActDataEmt[iCol].iMacroLinkDev;
            ActDataSim[iDst].ActDataLine[iRow].ActDataEmt[iCol].dConstA = ActDataSim[iSo].ActDataLine[iRow].ActDataEmt[iCol].dConstA;
            ActDataSim[iDst].ActDataLine[iRow].ActDataEmt[iCol].dConstB = ActDataSim[iSo].ActDataLine[iRow].ActDataEmt[iCol].dConstB;  
            Array.Copy(ActDataSim[iSo].ActDataLine[iRow].ActDataEmt[iCol].iActOpeData, ActDataSim[iDst].ActDataLine[iRow].ActDataEmt[iCol].iActOpeData, 15);
        }
    }

}

//******************************************************************
//                                                                 *
//  Function name : ActDataUnitSim_Clear                           *
//                                                                 *
//  Description     : 模擬動作メモリクリア処理                     *
//                :                                                *
//  Parameter       : iRec            クリア対象模擬動作番号       *
//                                                                 *
//  Return value    : なし                                         *
//                                                                 *
//******************************************************************
private void ActDataUnitSim_Clear(int iRec)
{

    // Resets one working slot to undefined and empty. Row comments and cell fields are zeroed
    // individually, and each iActOpeData array is cleared in place rather than replaced.
    int iRow;
    int iCol;
    int EmtMax = 20;

    ActDataSim[iRec].bDef = false;
    ActDataSim[iRec].bFile_Mukou = false;               
    ActDataSim[iRec].strSim_Name = "";
    ActDataSim[iRec].strSim_Explant = "";

    for (iRow = 0; iRow < 100; iRow++) {
        ActDataSim[iRec].ActDataLine[iRow].ActComment.bMukou = false;
        ActDataSim[iRec].ActDataLine[iRow].ActComment.iRow = 0;
        ActDataSim[iRec].ActDataLine[iRow].ActComment.strComme = "";
        for (iCol = 0; iCol < EmtMax; iCol++) {
            ActDataSim[iRec].ActDataLine[iRow].ActDataEmt[iCol].iCol = 0;
            ActDataSim[iRec].ActDataLine[iRow].ActDataEmt[iCol].iRow = 0;
            ActDataSim[iRec].ActDataLine[iRow].ActDataEmt[iCol].iActImage = 0;
            ActDataSim[iRec].ActDataLine[iRow].ActDataEmt[iCol].sKind = 0;
            ActDataSim[iRec].ActDataLine[iRow].ActDataEmt[iCol].sActComd = 0;

            //token macro support
            ActDataSim[iRec].ActDataLine[iRow].ActDataEmt[iCol].iUseMacroNmb = 0;
            ActDataSim[iRec].ActDataLine[iRow].ActDataEmt[iCol].iMacroLinkDev = 0;
            ActDataSim[iRec].ActDataLine[iRow].ActDataEmt[iCol].dConstA = 0;
            ActDataSim[iRec].ActDataLine[iRow].ActDataEmt[iCol].dConstB = 0;
            Array.Clear(ActDataSim[iRec].ActDataLine[iRow].ActDataEmt[iCol].iActOpeData, 0, 15);
        }
    }

}

//******************************************************************
//                                                                 *
//  Function name : ActDataBaseUnitSim_Clear                       *
//                                                                 *
//  Description     : 模擬動作メモリクリア処理                     *
//                :                                                *
//  Parameter       : iRec            クリア対象模擬動作番号       *
//                                                                 *
//  Return value    : なし                                         *
//                                                                 *
//******************************************************************
private void ActDataBaseUnitSim_Clear(int iRec)
{

    // Same reset as ActDataUnitSim_Clear, applied to the database copy of the slot.
    int iRow;
    int iCol;
    int EmtMax = 20;

    CDataBase.MainActDataSim[iRec].bDef = false;
    CDataBase.MainActDataSim[iRec].bFile_Mukou = false;               
    CDataBase.MainActDataSim[iRec].strSim_Name = "";
    CDataBase.MainActDataSim[iRec].strSim_Explant = "";

    for (iRow=0; iRow<100; iRow++) {
        CDataBase.MainActDataSim[iRec].ActDataLine[iRow].ActComment.bMukou = false;
        CDataBase.MainActDataSim[iRec].ActDataLine[iRow].ActComment.iRow = 0;
        CDataBase.MainActDataSim[iRec].ActDataLine[iRow].ActComment.strComme = "";
        for (iCol = 0; iCol<EmtMax; iCol++) {
            CDataBase.MainActDataSim[iRec].ActDataLine[iRow].ActDataEmt[iCol].iCol = 0;
            CDataBase.MainActDataSim[iRec].ActDataLine[iRow].ActDataEmt[iCol].iRow = 0;
            CDataBase.MainActDataSim[iRec].ActDataLine[iRow].ActDataEmt[iCol].iActImage = 0;
            CDataBase.MainActDataSim[iRec].ActDataLine[iRow].ActDataEmt[iCol].sKind = 0;
            CDataBase.MainActDataSim[iRec].ActDataLine[iRow].ActDataEmt[iCol].sActComd = 0;

            //token macro
            CDataBase.MainActDataSim[iRec].ActDataLine[iRow].ActDataEmt[iCol].iUseMacroNmb = 0;
            CDataBase.MainActDataSim[iRec].ActDataLine[iRow].ActDataEmt[iCol].iMacroLinkDev = 0;
            CDataBase.MainActDataSim[iRec].ActDataLine[iRow].ActDataEmt[iCol].dConstA = 0;
            CDataBase.MainActDataSim[iRec].ActDataLine[iRow].ActDataEmt[iCol].dConstB = 0;
            Array.Clear(CDataBase.MainActDataSim[iRec].ActDataLine[iRow].ActDataEmt[iCol].iActOpeData, 0, 15);
        }
    }
}

//******************************************************************
//                                                                 *
//  Function name : Mogi_ListForm_Shown                            *
//                                                                 *
//  Description     : 最小化監視タイマをスタート                   *
//  Parameter       : sender        イベントを起こしたオブジェクト *
//                  : e             イベントデータ                 *
//                                                                 *
//  Return value    : なし                                         *
//                                                                 *
//******************************************************************
private void Mogi_ListForm_Shown(object sender, EventArgs e)
{
    // Polling starts only once the form is shown, and it runs until FormClosing.
    SizeTimer.Enabled = true;
}

/// <summary>
/// Every 500 ms the window follows CComFunc.bMainMini: minimized while the flag is set, and
/// restored to Normal once the flag is cleared.
/// </summary>
private void SizeTimer_Tick(object sender, EventArgs e)
{
    if(CComFunc.bMainMini == true) {
        if (WindowState != System.Windows.Forms.FormWindowState.Minimized) { 
            WindowState = System.Windows.Forms.FormWindowState.Minimized;
        }
    } else {
        if (WindowState == System.Windows.Forms.FormWindowState.Minimized) { 
            WindowState = System.Windows.Forms.FormWindowState.Normal;
        }
    }
}

/// <summary>
/// If the window is resized or restored to any state other than minimized, the shared flag is
/// cleared. The next SizeTimer tick then does not minimize it again.
/// </summary>
private void Mogi_ListForm_SizeChanged(object sender, EventArgs e)
{
    if (WindowState != System.Windows.Forms.FormWindowState.Minimized) { 
        CComFunc.bMainMini = false;
    }
}

//******************************************************************
//  使用されているリソースに後処理を実行します。
//******************************************************************
protected override void Dispose(bool disposing)
{
    // The designer container holds the three timers. The controls themselves are disposed by the
    // base Form.
    if (disposing && components != null) {
        components.Dispose();
    }
    base.Dispose(disposing);
}

//******************************************************************
//  デザイナ サポートに必要なメソッドです。
//******************************************************************
private void InitializeComponent()
{
    this.components = new System.ComponentModel.Container();
    System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Mogi_ListForm));
    this.ActLst_PictureBox = new System.Windows.Forms.PictureBox();
    this.DspInitTimer = new System.Windows.Forms.Timer(this.components);
    this.NewEditButton = new System.Windows.Forms.Button();
    this.Kizon_EditButton = new System.Windows.Forms.Button();
    this.DeleteButton = new System.Windows.Forms.Button();
    this.CopyButton = new System.Windows.Forms.Button();
    this.Mogi_GridViewEx = new DataGridViewEx();
    this.SizeTimer = new System.Windows.Forms.Timer(this.components);
    this.EnterTimer = new System.Windows.Forms.Timer(this.components);
    ((System.ComponentModel.ISupportInitialize)(this.ActLst_PictureBox)).BeginInit();
    ((System.ComponentModel.ISupportInitialize)(this.Mogi_GridViewEx)).BeginInit();
    this.SuspendLayout();
    // 
    // ActLst_PictureBox
    // 
    this.ActLst_PictureBox.Location = new System.Drawing.Point(191, 0);
    this.ActLst_PictureBox.Name = "ActLst_PictureBox";
    this.ActLst_PictureBox.Size = new System.Drawing.Size(541, 30);
    this.ActLst_PictureBox.TabIndex = 12;
    this.ActLst_PictureBox.TabStop = false;
    this.ActLst_PictureBox.Paint += new System.Windows.Forms.PaintEventHandler(this.ActLst_PictureBox_Paint);
    // 
    // DspInitTimer
    // 
    this.DspInitTimer.Interval = 10;
    this.DspInitTimer.Tick += new System.EventHandler(this.DspInitTimer_Tick);
    // 
    // NewEditButton
    // 
    this.NewEditButton.Location = new System.Drawing.Point(0, 0);
    this.NewEditButton.Name = "NewEditButton";
    this.NewEditButton.Size = new System.Drawing.Size(65, 30);
    this.NewEditButton.TabIndex = 13;
    this.NewEditButton.Text = "新規作成";
    this.NewEditButton.UseVisualStyleBackColor = true;
    this.NewEditButton.Click += new System.EventHandler(this.NewEditButton_Click);
    // 
    // Kizon_EditButton
    // 
    this.Kizon_EditButton.Location = new System.Drawing.Point(64, 0);
    this.Kizon_EditButton.Name = "Kizon_EditButton";
    this.Kizon_EditButton.Size = new System.Drawing.Size(65, 30);
    this.Kizon_EditButton.TabIndex = 14;
    this.Kizon_EditButton.Text = "既存編集";
    this.Kizon_EditButton.UseVisualStyleBackColor = true;
    this.Kizon_EditButton.Click += new System.EventHandler(this.Kizon_EditButton_Click);
    // 
    // DeleteButton
    // 
    this.DeleteButton.Location = new System.Drawing.Point(730, 0);
    this.DeleteButton.Name = "DeleteButton";
    this.DeleteButton.Size = new System.Drawing.Size(65, 30);
    this.DeleteButton.TabIndex = 15;
    this.DeleteButton.Text = "削除";
    this.DeleteButton.UseVisualStyleBackColor = true;
    this.DeleteButton.Click += new System.EventHandler(this.DeleteButton_Click);
    // 
    // CopyButton
    // 
    this.CopyButton.Location = new System.Drawing.Point(128, 0);
    this.CopyButton.Name = "CopyButton";
    this.CopyButton.Size = new System.Drawing.Size(65, 30);
    this.CopyButton.TabIndex = 16;
    this.CopyButton.Text = "複写";
    this.CopyButton.UseVisualStyleBackColor = true;
    this.CopyButton.Click += new System.EventHandler(this.CopyButton_Click);
    // 
    // Mogi_GridViewEx
    // 
    this.Mogi_GridViewEx.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
    this.Mogi_GridViewEx.Location = new System.Drawing.Point(5, 33);
    this.Mogi_GridViewEx.Name = "Mogi_GridViewEx";
    this.Mogi_GridViewEx.RowTemplate.Height = 21;
    this.Mogi_GridViewEx.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
    this.Mogi_GridViewEx.Size = new System.Drawing.Size(785, 441);
    this.Mogi_GridViewEx.TabIndex = 1;
    this.Mogi_GridViewEx.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.Mogi_GridViewEx_CellClick);
    this.Mogi_GridViewEx.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.Mogi_GridViewEx_CellMouseDoubleClick);
    this.Mogi_GridViewEx.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.Mogi_GridViewEx_CellValueChanged);
    this.Mogi_GridViewEx.CurrentCellDirtyStateChanged += new System.EventHandler(this.Mogi_GridViewEx_CurrentCellDirtyStateChanged);
    // 
    // SizeTimer
    // 
    this.SizeTimer.Interval = 500;
    this.SizeTimer.Tick += new System.EventHandler(this.SizeTimer_Tick);
    // 
    // EnterTimer
    // 
    this.EnterTimer.Interval = 1000;
    this.EnterTimer.Tick += new System.EventHandler(this.EnterTimer_Tick);
    // 
    // Mogi_ListForm
    // 
    this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
    this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
    this.BackColor = System.Drawing.SystemColors.ControlDarkDark;
    this.ClientSize = new System.Drawing.Size(794, 482);
    this.Controls.Add(this.CopyButton);
    this.Controls.Add(this.DeleteButton);
    this.Controls.Add(this.Kizon_EditButton);
    this.Controls.Add(this.NewEditButton);
    this.Controls.Add(this.ActLst_PictureBox);
    this.Controls.Add(this.Mogi_GridViewEx);
    this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
    this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
    this.MaximizeBox = false;
    this.MinimizeBox = false;
    this.Name = "Mogi_ListForm";
    this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
    this.Text = "Mogi_ListForm";
    this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Mogi_ListForm_FormClosing);
    this.Load += new System.EventHandler(this.Mogi_ListForm_Load);
    this.Shown += new System.EventHandler(this.Mogi_ListForm_Shown);
    this.SizeChanged += new System.EventHandler(this.Mogi_ListForm_SizeChanged);
    ((System.ComponentModel.ISupportInitialize)(this.ActLst_PictureBox)).EndInit();
    ((System.ComponentModel.ISupportInitialize)(this.Mogi_GridViewEx)).EndInit();
    this.ResumeLayout(false);
}

}
}
