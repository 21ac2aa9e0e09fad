/*
 * Shows either the inner relay table or the inner memory table in a grid, lets the user edit
 * names, units and decimal places, and registers rows through CComFunc. InnRelayDsp or
 * InnMemoryDsp must run first, because they fill InnerDevDspBuff from CDataBase.InnerDev_Def,
 * build the grid columns and set the device kind, mode and image that the Set button reads. What
 * the Set button does depends on which owner was passed in. With the action palette it registers
 * the clicked row and then either opens BitActSetForm or sends an action to Mogi_ActDefForm. With
 * the IO definition menu it registers every row. With the control-centre palette it registers the
 * clicked row and forwards it. iSetDevNmb (the clicked row) and bEdit (the unsaved-change prompt)
 * link the grid events to the set and close handlers.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace PltSim
{
    public partial class InnMemoryForm : Form
    {
        /// <summary>
        /// Created only on the palette relay path. It receives this form, and BitDevActSet is the
        /// public method here that finishes that path.
        /// </summary>
        BitActSetForm BitActImr;
        ActPaletteForm ActPaletImr;
        CComFunc ComFuncImr;
        IoDefMenuForm IoDefMenuImr;
        CtrlCentPaletteForm CcPaletImr;
        Mogi_ActDefForm MogiActDefImr;
        UpDownCntSetForm UpDownCntInMry;
        LinearUpDownForm LinearUpDnInMry;

        /// <summary>
        /// One slot per grid row, with the same index. Grid edits are written here by
        /// InnDevGridRead and reach CComFunc only when the Set button registers them.
        /// </summary>
        INNER_DEV_ITM[] InnerDevDspBuff;//地図画面に表示する画面設定情報(500)
        /// <summary>
        /// Value -1 means no row has been clicked. Each Dsp call resets it to -1, and CellClick
        /// sets it to the row index.
        /// </summary>
        int iSetDevNmb;//地図画面に表示してる画面の行番号
        /// <summary>
        /// Set to 8 by InnRelayDsp and to 9 by InnMemoryDsp. CellEndEdit treats 9 as memory and
        /// anything else as relay when building the address prefix.
        /// </summary>
        short sInnerDevKind;
        /// <summary>
        /// Compared with CDef.INNER_DEV_MODE to pick the image and the action command. The IO
        /// definition branch forces it to that mode.
        /// </summary>
        char cInOutMode;
        int iImgNmb;
        /// <summary>
        /// Set by clicks and cell edits. FormClosing asks for confirmation while it is true, and
        /// every successful registration clears it first.
        /// </summary>
        bool bEdit = false;
        /// <summary>
        /// A single instance, reused and overwritten by each InnerMemory_ActionSet call.
        /// </summary>
        DIGTAL_DSPBUF InnerMemoryBuf = new DIGTAL_DSPBUF();

        /// <summary>
        /// Stored from the constructor and checked only in the control-centre branch of the Set
        /// button.
        /// </summary>
        int iScrnNmbInfo;//画面の区別用

        //InnerMemoryForm(Activity Tab,ComFuncクラス,Mogi_IoDefMenueForm,Mogi_CtrlCentPaletterForm,UpDownCouner,LinearUpDown)
        public InnMemoryForm(ActPaletteForm actpalet, CComFunc comfunc, IoDefMenuForm iodefmenu, CtrlCentPaletteForm ccpalet, Mogi_ActDefForm mogi_actdefform, UpDownCntSetForm updowndntsetform, LinearUpDownForm linearupdown, int iScrnNmb)
        {
            ActPaletImr = actpalet;
            ComFuncImr = comfunc;
            IoDefMenuImr = iodefmenu;
            CcPaletImr = ccpalet;
            MogiActDefImr = mogi_actdefform;
            UpDownCntInMry = updowndntsetform;
            LinearUpDnInMry = linearupdown;

            iScrnNmbInfo = iScrnNmb;

            InitializeComponent();

            // Sized to CDef.INNERDEV_MAX, the same count that both Dsp loops fill and display.
            InnerDevDspBuff = new INNER_DEV_ITM[CDef.INNERDEV_MAX];
            iSetDevNmb = -1;

            bEdit = false;
        }

        public void InnRelayDsp(char cMode)
        {
            InnRelyDataGridInit();
            // Every slot is then overwritten from the relay row of CDataBase.InnerDev_Def.
            Array.Clear(InnerDevDspBuff, 0, CDef.INNERDEV_MAX);

            for (int i = 0; i < CDef.INNERDEV_MAX; i++)
            {
                InnerDevDspBuff[i] = CDataBase.InnerDev_Def[CDef.Inner_Device_ID.IR_ID, i];
            }

            InnMemoryDataGridView.Rows.Clear();
            for (int i = 0; i < CDef.INNERDEV_MAX; i++)
            {
                // Values follow the column order built by InnRelyDataGridInit: address, then name.
                InnMemoryDataGridView.Rows.Add(InnerDevDspBuff[i].strInnDevNmb, 
                                               InnerDevDspBuff[i].strInnDevName);
            }

            // When the IO definition menu is the owner, its image wins regardless of cMode.
            if (IoDefMenuImr != null)
            {
                iImgNmb = 123;
            }
            else
            {
                if (cMode == CDef.INNER_DEV_MODE)
                {
                    iImgNmb = 113;
                }
                else
                {
                    iImgNmb = 114;
                }
            }

            InnerDevPictureBox.SizeMode = PictureBoxSizeMode.StretchImage;
            InnerDevPictureBox.Image = CDataBase.ActImageList[iImgNmb];

            sInnerDevKind = 8;
            cInOutMode = cMode;
            iSetDevNmb = -1;
            // Leaves no row highlighted, which matches iSetDevNmb being -1. The palette and
            // control-centre branches of Set then do nothing until a row is clicked.
            InnMemoryDataGridView.CurrentCell = null;//カレントセルを初期化

            if (CDataBase.iRunModeFlg == (short)CDef.RunMode.MODE_NORMAL)
            {
                this.Text = "内部リレー";
            }
        }
        public void InnMemoryDsp(char cMode)
        {
            InnMemDataGridInit();
            Array.Clear(InnerDevDspBuff, 0, CDef.INNERDEV_MAX);

            for (int i = 0; i < CDef.INNERDEV_MAX; i++)
            {
                InnerDevDspBuff[i] = CDataBase.InnerDev_Def[CDef.Inner_Device_ID.IM_ID, i];
            }

            InnMemoryDataGridView.Rows.Clear();
            for (int i = 0; i < CDef.INNERDEV_MAX; i++)
            {
                // sDp is cast to int because the combo column's Value member is an int column. A
                // cell value that matches no entry in the table would not display, so for example
                // sDp 2 shows "×0.01".
                InnMemoryDataGridView.Rows.Add(InnerDevDspBuff[i].strInnDevNmb,
                                               InnerDevDspBuff[i].strInnDevName,
                                               InnerDevDspBuff[i].strUnit,
                                               (int)InnerDevDspBuff[i].sDp);
            }

            // When the IO definition menu is the owner, its image wins regardless of cMode.
            if (IoDefMenuImr != null)
            {
                iImgNmb = 124;
            }
            else
            {
                if (cMode == CDef.INNER_DEV_MODE)
                {
                    iImgNmb = 115;
                }
                else
                {
                    iImgNmb = 116;
                }

            }

            InnerDevPictureBox.SizeMode = PictureBoxSizeMode.StretchImage;
            InnerDevPictureBox.Image = CDataBase.ActImageList[iImgNmb];

            // 9 selects the memory prefix in CellEndEdit's messages.
            sInnerDevKind = 9;
            cInOutMode = cMode;
            iSetDevNmb = -1;
            InnMemoryDataGridView.CurrentCell = null;//カレントセルを初期化

            if (CDataBase.iRunModeFlg == (short)CDef.RunMode.MODE_NORMAL)
            {
                this.Text = "内部メモリ";
            }

        }

        private void InnMemCancelButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void InnMemDataGridInit()
        {
            //テキスト
            DataGridViewTextBoxColumn DelButtonColumn = new DataGridViewTextBoxColumn();
            DelButtonColumn.HeaderText = "アドレス";
            DataGridViewTextBoxColumn StpButtonColumn = new DataGridViewTextBoxColumn();
            StpButtonColumn.HeaderText = "名称";
            DataGridViewTextBoxColumn StrButtonColumn = new DataGridViewTextBoxColumn();
            StrButtonColumn.HeaderText = "単位";

            //コンボボックス
            DataGridViewComboBoxColumn DpButtonColumn = new DataGridViewComboBoxColumn();
            DpButtonColumn.HeaderText = "小数点";
            DpButtonColumn.Name = "Dp";

            //テーブルオブジェクト作成
            DataTable DpTable = new DataTable("DpPatTable");
            DpTable.Columns.Add("Display", typeof(string));
            DpTable.Columns.Add("Value", typeof(int));

            // Value n is shown as ×10 to the power -n. 0 shows an empty choice, and 3 shows
            // "×0.001". InnDevGridRead stores the chosen Value into sDp.
            DpTable.Rows.Add("", 0);
            DpTable.Rows.Add("×0.1", 1);
            DpTable.Rows.Add("×0.01", 2);
            DpTable.Rows.Add("×0.001", 3);
            DpTable.Rows.Add("×0.0001", 4);
            DpTable.Rows.Add("×0.00001", 5);

            //データグリッドビュー列追加
            DpButtonColumn.DataPropertyName = "Dp";
            DpButtonColumn.DataSource = DpTable;
            DpButtonColumn.ValueMember = "Value";
            DpButtonColumn.DisplayMember = "Display";
            // The drop-down arrow appears only in the current cell; other cells show plain text.
            DpButtonColumn.DisplayStyleForCurrentCellOnly = true;

            //データグリッドビュー列追加
            InnMemoryDataGridView.Columns.Add(DelButtonColumn);   //列要素の追加
            InnMemoryDataGridView.Columns.Add(StpButtonColumn);   //列要素の追加
            InnMemoryDataGridView.Columns.Add(StrButtonColumn);   //列要素の追加
            InnMemoryDataGridView.Columns.Add(DpButtonColumn);    //列要素の追加

            InnMemoryDataGridView.RowHeadersVisible = false;//先頭列を不可視

            //列のサイズ
            InnMemoryDataGridView.Columns[0].Width = 70;//データグリッド列1サイズ
            InnMemoryDataGridView.Columns[1].Width = 140;//データグリッド列2サイズ
            InnMemoryDataGridView.Columns[2].Width = 70;//データグリッド列3サイズ
            InnMemoryDataGridView.Columns[3].Width = 80;//データグリッド列4サイズ

            //データグリッドビューサイズ
            InnMemoryDataGridView.Width = 380;//データグリッドビュー幅
            Int32 iRowHeight = InnMemoryDataGridView.RowTemplate.Height;//行の高さを取得
            // Leaves room for 20 rows plus the header. With the template height of 21 that is 21 ×
            // 21 = 441 pixels, the designer's height.
            InnMemoryDataGridView.Height = iRowHeight * (20 + 1);//データグリッドビュー高さ

            InnMemoryDataGridView.AllowUserToAddRows = false;//行追加設定
            InnMemoryDataGridView.AllowUserToResizeColumns = false;//列サイズ変更
            InnMemoryDataGridView.AllowUserToResizeRows = false;//行サイズ変更
            InnMemoryDataGridView.MultiSelect = false;//複数行選択

            foreach (DataGridViewColumn col in InnMemoryDataGridView.Columns)
            {
                col.SortMode = DataGridViewColumnSortMode.NotSortable;   //並び順
            }

            // The address column is the row's identity, so it cannot be edited. InnDevGridRead
            // also ignores column 0.
            InnMemoryDataGridView.Columns[0].ReadOnly = true;//データグリッド列毎読書き設定
            InnMemoryDataGridView.AlternatingRowsDefaultCellStyle.BackColor = Color.LemonChiffon;//データグリッド行切り替え

            InnMemoryDataGridView.CurrentCell = null;//カレントセルを初期化
        }

        private void InnRelyDataGridInit()
        {
            //テキスト
            DataGridViewTextBoxColumn DelButtonColumn = new DataGridViewTextBoxColumn();
            DelButtonColumn.HeaderText = "アドレス";
            DataGridViewTextBoxColumn StpButtonColumn = new DataGridViewTextBoxColumn();
            StpButtonColumn.HeaderText = "名称";

            //データグリッドビュー列追加
            InnMemoryDataGridView.Columns.Add(DelButtonColumn);   //列要素の追加
            InnMemoryDataGridView.Columns.Add(StpButtonColumn);   //列要素の追加

            InnMemoryDataGridView.RowHeadersVisible = false;//先頭列を不可視

            //列のサイズ
            InnMemoryDataGridView.Columns[0].Width = 70;//データグリッド列1サイズ
            InnMemoryDataGridView.Columns[1].Width = 190;//データグリッド列2サイズ

            //データグリッドビューサイズ
            InnMemoryDataGridView.Width = 280;//データグリッドビュー幅
            Int32 iRowHeight = InnMemoryDataGridView.RowTemplate.Height;//行の高さを取得
            InnMemoryDataGridView.Height = iRowHeight * (20 + 1);//データグリッドビュー高さ

            InnMemoryDataGridView.AllowUserToAddRows = false;//行追加設定
            InnMemoryDataGridView.AllowUserToResizeColumns = false;//列サイズ変更
            InnMemoryDataGridView.AllowUserToResizeRows = false;//行サイズ変更
            InnMemoryDataGridView.MultiSelect = false;//複数行選択
            // Only the relay grid selects whole rows. The memory grid keeps cell selection so the
            // decimal-place combo can be entered.
            InnMemoryDataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;

            foreach (DataGridViewColumn col in InnMemoryDataGridView.Columns)
            {
                col.SortMode = DataGridViewColumnSortMode.NotSortable;   //並び順
            }

            InnMemoryDataGridView.Columns[0].ReadOnly = true;//データグリッド列毎読書き設定
            InnMemoryDataGridView.AlternatingRowsDefaultCellStyle.BackColor = Color.LemonChiffon;//データグリッド行切り替え

            InnMemoryDataGridView.CurrentCell = null;//カレントセルを初期化
        }
        /// <summary>
        /// Registers the chosen device and moves on according to the caller. In the palette and
        /// control-centre branches nothing is done until a row has been clicked, because
        /// iSetDevNmb indexes the buffer.
        /// </summary>
        private void InnMemSetButton_Click(object sender, EventArgs e)
        {
            string strAdr, strName, strUnit;
            int iNmb, i;
            short Dp;
            bool blRtn = false;

            // Owners are checked in order. The palette takes precedence over the IO definition
            // menu, which takes precedence over the control-centre palette.
            if (ActPaletImr != null)
            {
                if (iSetDevNmb < 0)
                {
                    return;
                }
                // iSetDevNmb is known to be valid here, so these are the fields of the clicked
                // row.
                strAdr = InnerDevDspBuff[iSetDevNmb].strInnDevNmb;
                strName = InnerDevDspBuff[iSetDevNmb].strInnDevName;
                iNmb = InnerDevDspBuff[iSetDevNmb].iDevNmb;
                Dp = InnerDevDspBuff[iSetDevNmb].sDp;
                strUnit = InnerDevDspBuff[iSetDevNmb].strUnit;

                //登録処理
                ComFuncImr.InnerMemeRegs(cInOutMode, sInnerDevKind, strAdr, strName, Dp, iNmb, strUnit);
                // Registration comes first and the save follows, so the saved definitions include
                // the row just registered.
                ComFuncImr.InnerDefSave();
                //ダイアログで保存

                bEdit = false;

                //内部リレーの場合動作設定に移る
                if (InnerDevDspBuff[iSetDevNmb].strInnDevNmb.Contains(CDef.INNER_DEV_IR))
                {
                    // Relay addresses open the bit action popup near the mouse cursor. blRtn stays
                    // false, so this form and the palette stay open until BitDevActSet finishes
                    // the job.
                    POPUP_POS stPop = new POPUP_POS();

                    stPop.iXw = 0;
                    stPop.iYw = 0;
                    stPop.iXms = Cursor.Position.X;
                    stPop.iYms = Cursor.Position.Y;
                    // Cursor position plus a 10-pixel offset, a 300×300 popup and the screen size.
                    // PopUpWindPos writes the resulting position into iXw and iYw.
                    stPop.iXoff = 10;
                    stPop.iYoff = 10;
                    stPop.iWw = 300;
                    stPop.iHw = 300;
                    stPop.iWs = Screen.GetBounds(this).Width;//画面幅
                    stPop.iHs = Screen.GetBounds(this).Height;//画面高さ

                    ComFuncImr.PopUpWindPos(ref stPop);

                    BitActImr = new BitActSetForm(null, null, this, null, null);
                    BitActImr.Location = new System.Drawing.Point(stPop.iXw, stPop.iYw);
                    BitActImr.Show();

                    // Called after Show, once the popup exists on screen.
                    BitActImr.FormDspInit(1);
                }
                else//リレーでないとき
                {
                    // Non-relay rows send an action to MogiActDefImr, which must be non-null on
                    // this path.
                    InnerMemory_ActionSet(InnerDevDspBuff[iSetDevNmb].strInnDevNmb,
                                          InnerDevDspBuff[iSetDevNmb].iDevNmb);
                    blRtn = true;
                }

                if (blRtn)
                {
                    // Closes this form, then the palette. bEdit is already false, so no prompt
                    // appears.
                    Close();
                    ActPaletImr.Close();

                }
            }
            else
            {
                if (IoDefMenuImr != null)
                {
                    //for文で取り出し
                    cInOutMode = CDef.INNER_DEV_MODE;

                    // Registers every row, edited or not. No row needs to be clicked in this
                    // branch.
                    for (i = 0; i < CDef.INNERDEV_MAX; i++)
                    {
                        strAdr = InnerDevDspBuff[i].strInnDevNmb;
                        strName = InnerDevDspBuff[i].strInnDevName;
                        iNmb = InnerDevDspBuff[i].iDevNmb;
                        Dp = InnerDevDspBuff[i].sDp;
                        strUnit = InnerDevDspBuff[i].strUnit;

                        //登録処理
                        ComFuncImr.InnerMemeRegs(cInOutMode, sInnerDevKind, strAdr, strName, Dp, iNmb, strUnit);
                    }

                    ComFuncImr.InnerDefSave();//ダイアログで保存

                    // Saving happens before the confirmation message, and the form closes once the
                    // user dismisses it.
                    MessageBox.Show("設定しました。", "確認", MessageBoxButtons.OK, MessageBoxIcon.Information);

                    bEdit = false;
                    Close();
                }
                else if (CcPaletImr != null)//遠方操作の登録時のみ
                {
                    if (iSetDevNmb < 0)
                    {
                        return;
                    }
                    //名称のみここで登録、それ以外はダイアログを閉じたときに登録。
                    //名称を書くときにすでにアドレスに数字が記載されている。

                    if (iScrnNmbInfo == 2)
                    {
                        // A null cell value is stored as an empty name.
                        if (InnMemoryDataGridView[1, iSetDevNmb].Value != null)
                        {
                            InnerDevDspBuff[iSetDevNmb].strInnDevName = InnMemoryDataGridView[1, iSetDevNmb].Value.ToString();
                        }
                        else
                        {
                            InnerDevDspBuff[iSetDevNmb].strInnDevName = "";
                        }
                    }
                    else
                    {
                        if (InnMemoryDataGridView[1, iSetDevNmb].Value != null)
                        {
                            InnerDevDspBuff[iSetDevNmb].strInnDevName = InnMemoryDataGridView[1, iSetDevNmb].Value.ToString();
                        }
                        else
                        {
                            InnerDevDspBuff[iSetDevNmb].strInnDevName = "";
                        }
                    }

                    strAdr = InnerDevDspBuff[iSetDevNmb].strInnDevNmb;
                    strName = InnerDevDspBuff[iSetDevNmb].strInnDevName;
                    iNmb = InnerDevDspBuff[iSetDevNmb].iDevNmb;
                    Dp = InnerDevDspBuff[iSetDevNmb].sDp;
                    strUnit = InnerDevDspBuff[iSetDevNmb].strUnit;

                    //登録処理
                    ComFuncImr.InnerMemeRegs(cInOutMode, sInnerDevKind, strAdr, strName, Dp, iNmb, strUnit);
                    ComFuncImr.InnerDefSave();//ダイアログで保存

                    // The palette receives the whole buffer item, including any name taken from
                    // the grid.
                    CcPaletImr.InnerMemorySet(InnerDevDspBuff[iSetDevNmb]);

                    // At most one of these two forms receives the same values that were
                    // registered.
                    if (UpDownCntInMry != null)
                    {
                        UpDownCntInMry.DataOutPutDevSet(strAdr, strName, sInnerDevKind, iNmb, Dp,strUnit);
                    }
                    else if(LinearUpDnInMry != null)
                    {
                        LinearUpDnInMry.DataOutPutDevSet(strAdr, strName, sInnerDevKind, iNmb, Dp, strUnit);
                    }

                    bEdit = false;
                    Close();
                }
            }
        }
        /// <summary>
        /// Fills the shared buffer from the current kind, the image and the given address, then
        /// hands it to Mogi_ActDefForm. The mode picks action command 10 or 11, and the on/off and
        /// keep flags always start false.
        /// </summary>
        private void InnerMemory_ActionSet(string strNmb, int iDevNmb)
        {
            InnerMemoryBuf.sDevKnd = sInnerDevKind;
            InnerMemoryBuf.strDgDevNmb = strNmb;
            InnerMemoryBuf.iImgNmb = iImgNmb;
            if (cInOutMode == CDef.INNER_DEV_MODE)
            {
                InnerMemoryBuf.sActComd = 10;
            }
            else
            {
                InnerMemoryBuf.sActComd = 11;
            }

            InnerMemoryBuf.blOnOff = false;
            InnerMemoryBuf.blKeep = false;

            MogiActDefImr.BitDevActionSet(InnerMemoryBuf);
        }
        /// <summary>
        /// Reads the row at iSetDevNmb, so a row must already be selected; the palette branch
        /// guarantees this before it opens the popup. Passes that row to the palette, then closes
        /// this form.
        /// </summary>
        public void BitDevActSet(bool blOnOff, bool blKeep)
        {
            string strDevNmb;
            strDevNmb = InnerDevDspBuff[iSetDevNmb].strInnDevNmb;
            ActPaletImr.InnerMemoryActSet(sInnerDevKind, strDevNmb, cInOutMode, blOnOff, blKeep, iImgNmb);
            Close();
        }

        //セルをクリックした時
        private void InnMemoryDataGridView_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Row index -1 is the header row.
            if (e.RowIndex < 0)
            {
                /* 行ヘッダーのヘッダーセルが選択された場合には、無視する */
                return;
            }

            // Clicking alone sets bEdit, so closing after only a click still brings up the
            // confirmation.
            iSetDevNmb = e.RowIndex;
            bEdit = true;
        }

        //セル編集が終了した時
        private void InnMemoryDataGridView_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            string strDevHeard;

            // The buffer is updated first, so the comma checks below read the value that was just
            // edited.
            InnDevGridRead(e.ColumnIndex, e.RowIndex);

            if (sInnerDevKind == 9)
            {
                strDevHeard = CDef.INNER_DEV_IM;
            }
            else
            {
                strDevHeard = CDef.INNER_DEV_IR;
            }

            if (e.ColumnIndex == 1)
            {
                if (InnerDevDspBuff[e.RowIndex].strInnDevName.Contains(","))
                {
                    // The address is the prefix plus the row index padded to two digits, so row 5
                    // shows "05". Only a warning is shown; the edited text stays in the buffer.
                    MessageBox.Show("アドレス(" + strDevHeard + e.RowIndex.ToString("00") + ")の名称に使用できない文字カンマ( , )が使用されています。",
                                    "エラー",
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Error);
                }
            }
            else if (e.ColumnIndex == 2)
            {
                if (InnerDevDspBuff[e.RowIndex].strUnit.Contains(","))
                {
                    MessageBox.Show("アドレス(" + strDevHeard + e.RowIndex.ToString("00") + ")の単位に使用できない文字カンマ( , )が使用されています。",
                                    "エラー",
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Copies one edited cell into the matching buffer slot, storing a null cell value as an
        /// empty string. Column 0 is never written.
        /// </summary>
        private void InnDevGridRead(int iCol, int iRow)
        {
            string str;

            if (InnMemoryDataGridView[iCol, iRow].Value == null)
            {
                str = "";
            }
            else
            {
                str = InnMemoryDataGridView[iCol, iRow].Value.ToString();
            }

            if (iCol == 1)
            {
                InnerDevDspBuff[iRow].strInnDevName = str;
                bEdit = true;
            }
            else if (iCol == 2)
            {
                InnerDevDspBuff[iRow].strUnit = str;
                bEdit = true;
            }
            else if (iCol == 3)
            {
                if (str != "")
                {
                    // A combo cell holds the int Value member, so a value of 3 becomes "3" and
                    // then 3.
                    InnerDevDspBuff[iRow].sDp = Convert.ToInt16(str);
                }
                else
                {
                    InnerDevDspBuff[iRow].sDp = 0;
                }

                bEdit = true;
            }
        }


        //閉じるとき
        private void InnMemoryForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            //数値を変更したままフォームを閉じようとした場合のダイアログ
            if ((bEdit) && (MessageBox.Show("編集したデータが失われます。よろしいですか？ ", "確認", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No))
            {
                // Answering No cancels the close, and the clean-up below is skipped.
                e.Cancel = true;
                return;
            }

            //あとじまつ
            bEdit = false;//初期化

            if (IoDefMenuImr != null)
            {
                // Runs only when the close goes ahead, whether or not anything was saved.
                IoDefMenuImr.ButtonUnLock();//ボタンロック解除
            }

            SizeTimer.Enabled = false;
        }

        //コンボボックス1回のクリックでドロップダウンリストを発生させる  
        private void InnMemoryDataGridView_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (InnMemoryDataGridView[e.ColumnIndex, e.RowIndex].GetType().Equals(typeof(DataGridViewComboBoxCell)))
            {
                // Passing false to BeginEdit enters edit mode without selecting all the text.
                InnMemoryDataGridView.BeginEdit(false);
                // Under Mono the table-bound combo cell ends up with no editing control here.
                DataGridViewComboBoxEditingControl DpCombo = InnMemoryDataGridView.EditingControl as DataGridViewComboBoxEditingControl;
                if (DpCombo != null) { DpCombo.DroppedDown = true; }
            }
        }

        //パレットのウインドウを初めて開いた時だけタイマー処理
        private void InnMemoryForm_Shown(object sender, EventArgs e)
        {
            // Started on Shown and stopped in FormClosing.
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

        private void InnMemoryForm_SizeChanged(object sender, EventArgs e)
        {
            // Restoring this window by hand clears the shared flag for every window that follows
            // it.
            if (this.WindowState != FormWindowState.Minimized)
            {
                CComFunc.bMainMini = false;
            }
        }

    }
}
