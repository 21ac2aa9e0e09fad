/*
 * Edits one rising, falling or file-driven output element across six tabs and keeps the work in
 * two TANK_EMT buffers. Tank_DspInit prepares a blank entry, and Kizon_Dsp loads a stored one from
 * CDataBase.TankEmt by its one-based block number. The mode radio handlers write the chosen mode
 * into TankEmtEdit and call CtrlEnablSet, which enables, disables, shows or hides controls to
 * match it. Devices are picked in a CtrlCentPaletteForm, which calls back InOutPutDevSet or
 * SwitchSencerSet; iDevSetArea records which slot the next pick fills. TankCtrlSet checks the
 * tabs, copies every value into TankEmtEditSub, saves it, reports to whichever form opened this
 * one, and closes. Sensor switches are edited in the 20-slot SwitchBuff, and SwitchBuff is copied
 * into SwitchDev only when saving.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace PltSim
{
    /// <summary>
    /// タンク機能画面
    /// </summary>
    public partial class Tank_CtrlForm : Form
    {
        //デバイスを設定する画面エリアの定義
        private enum DEV_SET
        {
            /// <summary>
            /// First input slot, filled through RefButton1. It holds the rising input, or the only
            /// input when a single device drives the element. Each value is cast to int, stored in
            /// iDevSetArea, and matched in InOutPutDevSet's switch.
            /// </summary>
            IN_DEV1 = 0,
            /// <summary>
            /// Second input slot, filled through RefButton2. It is the falling input for up/down
            /// with separate inputs, and it is only reachable when CtrlEnablSet makes RefButton2
            /// visible.
            /// </summary>
            IN_DEV2 = 1,
            /// <summary>
            /// Output slot, filled through RefButton4. Its address and name are shown on both the
            /// basic tab and the sensor-switch tab.
            /// </summary>
            OUT_DEV = 2
        }
        
        //==============/
        //クラス変数
        //==============/
        private CComFunc ComFuncTank = null;			        //共通関数クラスのインスタンス生成
        /// <summary>
        /// Stays null until a reference button or a right-click on the sensor grid creates a
        /// palette. Each click replaces it with a new instance. While it exists and reports
        /// bCtrlPalettDsp true, TankCtrlSet ignores Set clicks.
        /// </summary>
        private CtrlCentPaletteForm CcPaletTank = null;	        //制御対象パレット画面クラスのインスタンス生成
        /// <summary>
        /// List screen that opened this form. When the form closes, PbGridUnLock is called on it,
        /// and after a save its BlkListFormInit is called.
        /// </summary>
        private CtrlBlkListForm CtrlListTank = null;			//制御対象一覧画面
        /// <summary>
        /// When this form was opened from the action palette, TankCtrlSet reports the saved type,
        /// block number and icon to it through CtrlBlckUseSetProc.
        /// </summary>
        private ActPaletteForm ActPaletTank = null;				//パレット画面クラスのインスタンス生成
        /// <summary>
        /// If this or CtrlListTank is non-null, TankCtrlSet takes the branch that shows the
        /// confirmation, refreshes the list and updates icons in the action data.
        /// </summary>
        private CtrlBlkMenuForm CtrlBkMenuTank = null;			//ﾃﾝﾌﾟﾚｰﾄ制御対象メニュー画面
        /// <summary>
        /// Third place a save is reported to, through CtrlBlockActionSet. When the form closes, its
        /// bEditCmdFormsDsp flag is cleared.
        /// </summary>
        private Mogi_ActDefForm MogiActTank = null;             //模擬画面行動定義
        /// <summary>
        /// After each successful save its bTankDataRead flag is set. TankCtrlSet does this without
        /// a null check, so the constructor must receive an instance here.
        /// </summary>
        private CAutoSim AutoSimTank = null;			        //自動模擬設定クラスのインスタンス生成
	    /// <summary>
	    /// Holds the DEV_SET value written by the reference button clicked last. InOutPutDevSet
	    /// reads it to decide which labels and which fields of TankEmtEditSub receive the palette's
	    /// choice. The sensor right-click path leaves it unchanged.
	    /// </summary>
	    private int iDevSetArea;				                //デバイス設定エリア
        /// <summary>
        /// Relative picture paths. Each is appended to ComFuncTank.strCurDirCom, and its
        /// backslashes are replaced with the platform's directory separator before loading. The
        /// PIC1 images go with the straight-line curve and the PIC2 images with the polyline curve.
        /// </summary>
        private String UP_CURVE_PIC1 = "\\Pic\\UpCurve1.bmp";   //増加変化カーブ説明画像1
        private String UP_CURVE_PIC2 = "\\Pic\\UpCurve2.bmp";	//増加変化カーブ説明画像2
        /// <summary>
        /// The falling-curve pair follows the same rule: DWN_CURVE_PIC1 for straight line and
        /// DWN_CURVE_PIC2 for polyline, shown in DwnCurvePictureBox.
        /// </summary>
        private String DWN_CURVE_PIC1 = "\\Pic\\DwnCurve1.bmp";	//減少変化カーブ説明画像1
        private String DWN_CURVE_PIC2 = "\\Pic\\DwnCurve2.bmp";	//減少変化カーブ説明画像2
        /// <summary>
        /// One-based number of the element inside the tank block. Kizon_Dsp sets it, and when an
        /// existing element is saved again TankCtrlSet passes it to GetCtrlBlck_SeqNmb.
        /// </summary>
        public Int16 sCtrlNmbInBlk;                             //ブロック内No

        //************************/
        //      画面内状態保持変数   
        //************************/        
 	    private TANK_EMT TankEmtEdit;			//編集中制御データ
	    /// <summary>
	    /// The mode radio handlers write into TankEmtEdit, and CtrlEnablSet reads it.
	    /// TankEmtEditSub collects device picks, the icon and, in TankCtrlSet, every form value,
	    /// and it is the record that gets saved. At the end of a save, TankEmtEdit is overwritten
	    /// with it.
	    /// </summary>
	    private TANK_EMT TankEmtEditSub;		//一時保存

        //2005.2.12 既存ﾃﾝﾌﾟﾚｰﾄ変更対応
        private bool bKizon_Edit = false;			//既存ﾃﾝﾌﾟﾚｰﾄ編集中
        //2005.2.13 センサー・スイッチ追加
        private int iSelCell_Col = -1;		//選択中カラム
        /// <summary>
        /// Last cell clicked in the sensor grid; -1 means nothing is chosen. SwDeleteButton_Click
        /// checks only the row before deleting and puts it back to -1 after each deletion.
        /// </summary>
        private int iSelCell_Row = -1;		//選択中列

        /// <summary>
        /// Twenty sensor entries filled front to back, where row i of the sensor grid shows entry
        /// i. Display, add and save treat the first entry with iImgNmb 0 as the end of the list,
        /// while deletion treats the first entry with sDevKnd 0 as the end.
        /// </summary>
        private DIGTAL_DSPBUF[] SwitchBuff;	//切り替え感知器データ

        //***************************/
        //			コンストラクタ       
        //***************************/
        public Tank_CtrlForm(CtrlBlkMenuForm	ctrlbkmenu,
                              CtrlBlkListForm	ctrllist,
                              ActPaletteForm	actpalet,
                              CComFunc			comfunc,					
                              Mogi_ActDefForm   mogiact,			
                              CAutoSim			autosim)         
         {
            // Keeps the references to the calling forms. Which of them are non-null later decides
            // where TankCtrlSet reports a save and what FormClosing releases.
            ComFuncTank = comfunc;
            CtrlListTank = ctrllist;
            ActPaletTank = actpalet;
            // Null for callers that are not the template menu. TankCtrlSet tests it together with
            // CtrlListTank to choose the follow-up after saving.
            CtrlBkMenuTank = ctrlbkmenu;		        //状態遷移制御ﾒﾆｭｰにより画面起動
            MogiActTank = mogiact;                      //模擬画面行動定義
            // Must be non-null, because TankCtrlSet sets its bTankDataRead flag without checking.
            AutoSimTank = autosim;			            //自動模擬設定
            
            //コンポーネント初期化
            //------------------------------------------------
            InitializeComponent();

            // The arrays are created after InitializeComponent. sStepTime holds the tens and units
            // combo indexes of the step time. Each curve array holds three points, and the middle
            // point's boxes are visible only for the polyline curve.
            TankEmtEdit.sStepTime = new Int16[2];
            TankEmtEdit.iUpXData  = new Int32[3];
            TankEmtEdit.iUpYData  = new Int32[3];
            TankEmtEdit.iDwnXData = new Int32[3];
            TankEmtEdit.iDwnYData = new Int32[3];
            // The saved buffer needs the same array sizes, because TankCtrlSet writes indexes 0 to
            // 2 of the curve arrays and 0 to 1 of sStepTime into it.
            TankEmtEditSub.sStepTime = new Int16[2];
            TankEmtEditSub.iUpXData  = new Int32[3];
            TankEmtEditSub.iUpYData  = new Int32[3];
            TankEmtEditSub.iDwnXData = new Int32[3];
            TankEmtEditSub.iDwnYData = new Int32[3];

            // Both structs are passed as out parameters, so EditBuffClear must assign each one
            // fully before it returns. Whatever it stores replaces the fields set just above.
            ComFuncTank.EditBuffClear(out TankEmtEdit);
            // The saved buffer is cleared the same way, so a new element starts from the values
            // EditBuffClear supplies.
            ComFuncTank.EditBuffClear(out TankEmtEditSub);

            //2005.2.13 センサー・スイッチ追加
            SwitchBuff = new DIGTAL_DSPBUF[20];
            // Array.Clear zeroes all 20 entries. iImgNmb and sDevKnd therefore start at 0, which
            // both the display and the delete code read as an empty list.
            Array.Clear(SwitchBuff, 0, 20);

            //　アイコンリスト-データグリッドビューの属性設定
            //------------------------------------------------
            DataGridViewImageColumn c0 = new DataGridViewImageColumn();
            // One image column in the icon grid. ValuesAreIcons false lets the cells hold the
            // Image objects from CDataBase.ActImageList, and Zoom scales them to the column.
            c0.HeaderText  = "アイコン";
            // The cells hold plain images rather than Icon objects, because TankIconListSet puts
            // ActImageList entries into them.
            c0.ValuesAreIcons = false;
            // Zoom keeps each icon's aspect ratio while fitting it into the cell.
            c0.ImageLayout = DataGridViewImageCellLayout.Zoom;
            c0.Description = "アイコン";
            c0.Name = "アイコン";
            CtrlIcon_DataGridViewEx.Columns.Add(c0);

            //RowHeaders非表示
            CtrlIcon_DataGridViewEx.RowHeadersVisible = false;
            //カラム幅

            CtrlIcon_DataGridViewEx.Columns[0].Width = 100;

            //グリッド幅・高さ
            CtrlIcon_DataGridViewEx.Width = 120;
            // The grid height fits 15 rows of the template height plus one pixel. With the
            // designer's template height of 21, this is 21 × 15 + 1 = 316 pixels.
            int	iGridRow;	                //グリッド行数
            // RowTemplate.Height was set to 21 in InitializeComponent, so the template height is
            // already in place when this runs.
            iGridRow = CtrlIcon_DataGridViewEx.RowTemplate.Height;
            // The extra pixel lets the bottom grid line of the fifteenth row show.
            CtrlIcon_DataGridViewEx.Height = (iGridRow * 15) + 1;

            //行追加禁止
            CtrlIcon_DataGridViewEx.AllowUserToAddRows = false;
            //列データグリッドビューユーザ操作によるカラム幅変更不許可
            CtrlIcon_DataGridViewEx.AllowUserToResizeColumns = false;
            //データグリッドビューユーザ操作による列の高さの変更を不許可
            CtrlIcon_DataGridViewEx.AllowUserToResizeRows = false;
            //複数選択不可指定
            CtrlIcon_DataGridViewEx.MultiSelect = false;
            //セル選択ではなく行選択状態を既定値とする
            CtrlIcon_DataGridViewEx.SelectionMode = DataGridViewSelectionMode.FullRowSelect;	
            //ﾒﾆｭｰ一覧ソート禁止
            foreach (DataGridViewColumn c in CtrlIcon_DataGridViewEx.Columns) {
                // Sorting is turned off because CtrlIcon_DataGridViewEx_CellMouseClick uses the
                // clicked row index directly as a position in CDataBase.iTankImageNmb, and a
                // reordered grid would select the wrong icon.
                c.SortMode = DataGridViewColumnSortMode.NotSortable;
            }

            //カラム編集禁止
            CtrlIcon_DataGridViewEx.ReadOnly = true;

            //セルにフォーカスを与えない
            CtrlIcon_DataGridViewEx.CurrentCell = null;

            //2005.2.12 既存ﾃﾝﾌﾟﾚｰﾄ変更対応
            bKizon_Edit = false;

            //2005.2.13 センサー・スイッチ追加
            iSelCell_Col = -1;		//選択中カラム
            iSelCell_Row = -1;		//選択中列

            // The title depends on the shared run-mode flag. Only a value of 0 replaces the
            // designer's caption "Tank_CtrlForm".
            if (CDataBase.iRunModeFlg == 0) {
                // Other run-mode values leave the caption set in InitializeComponent.
                this.Text = "増減・上昇下降";
            }
        }

        //***************************/
        //  変化カーブ設定画像表示  
        //***************************/
        private void CurvePicSet()
        {
            // Builds the path the same way as Tank_DspInit and CtrlEnablSet: the common directory
            // plus the relative path, with backslashes replaced by the platform's directory
            // separator.
            string upcurvepic1 = ComFuncTank.strCurDirCom + UP_CURVE_PIC1;
            // Image.FromFile throws if the picture file is missing, so the Pic folder must exist
            // under strCurDirCom.
            UpCurvePictureBox.Image = Image.FromFile(upcurvepic1.Replace('\\', System.IO.Path.DirectorySeparatorChar));
            // The picture box's image is cast to Bitmap so MakeTransparent can change the same
            // bitmap object the box already displays.
            Bitmap bupbm = (Bitmap)UpCurvePictureBox.Image;
            // MakeTransparent with no argument uses the Bitmap default transparent color.
            bupbm.MakeTransparent();
        }

        /*##################################################*/
        /*              タンク機能画面表示初期化             */
        /*##################################################*/
        public void Tank_DspInit()
        {
            //2005.2.12 既存ﾃﾝﾌﾟﾚｰﾄ変更対応
            //増締登録時
            bKizon_Edit = false;

            //***************************/
            //      画面表示初期化     
            //***************************/
            
            TankCtrlTextBox.Text = "";		    //	制御対象名称
            // Resets every control to the defaults of a new element: basic action up, two inputs,
            // on-up mode, straight-line curve, engineering units, the first tank icon and an empty
            // sensor list. bKizon_Edit false, set just before, makes TankCtrlSet ask for a free
            // block number.
            SetsumeiTextBox.Text = "";

            // Setting Checked from code does not raise Click, so the mode handlers that write
            // TankEmtEdit do not run here. For that reason the enable states below are set
            // directly rather than through CtrlEnablSet.
            UpRadioButton.Checked = true;		//	増締基本動作
            DwnRadioButton.Checked = false;
            UpDwnRadioButton.Checked = false;

            // Two separate inputs are the stored default, even though the input-count radios are
            // disabled until up/down is chosen.
            TwoInputRadioButton.Checked = true;	//	両ｶｳﾝﾀ入力
            OneInputRadioButton.Checked = false;
            
            //基本動作「増締」で入力変化カーブ
            TwoInputRadioButton.Enabled = false;
            // With basic action up there is only one input, so choosing the input count has no
            // effect and both radios are locked.
            OneInputRadioButton.Enabled = false;

            // On-up is the default single-input mode. It is only offered in CtrlEnablSet when
            // up/down uses one shared input.
            OnUp_RadioButton.Checked = true;	//	単カウンタ時状態
            OffUp_RadioButton.Checked = false;

            //入力変化カーブ
            OnUp_RadioButton.Enabled = false;
            // Locked for the same reason as the input-count radios. CtrlEnablSet's up/down
            // single-input branch is the only place that enables them.
            OffUp_RadioButton.Enabled = false;

            // An empty InAdr1Label is what TankCtrlSet treats as "no input chosen", so a new
            // curve-mode element cannot be saved until RefButton1 fills it.
            InAdr1Label.Text = "";		//	PLC出力ﾃﾞﾊﾞｲｽ
            InAdr2Label.Text = "";
            InName1Label.Text = "";
            InName2Label.Text = "";

            //基本動作起動時は、減少デバイスT設定は使用不可
            InAdr2Label.Visible = false;
            InName2Label.Visible = false;
            // With one input the first row is labelled plain input, and the second-input row is
            // hidden, matching CtrlEnablSet's UP case.
            UpInLabel.Text = "入力";
            DwnInLabel.Visible = false;
            RefButton2.Visible = false;

            // TankCtrlSet refuses to save while OutAdrLabel is empty, so every new element needs
            // an output picked through RefButton4.
            OutAdrLabel.Text = "";		//	模擬入力ﾃﾞﾊﾞｲｽ
            OutNameLabel.Text = "";
            // The sensor tab repeats the output device so the user can see which value the
            // switches compare against.
            OutAdrLabel2.Text = "";		//	センサー・スイッチ
            OutNameLabel2.Text = "";

            // The straight-line curve is the default, which is why only the PIC1 images are loaded
            // below and the middle-point boxes are hidden.
            LineRadioButton.Checked = true;		//	増減ｶｰﾌﾞ
            FoldRadioButton.Checked = false;
            // The data-file mode is not selected, and the file name starts empty. TankCtrlSet
            // checks that name only when the data-file radio is checked.
            DataFileRadioButton.Checked = false;
            DataFileNameLabel.Text = "";
            // Engineering units is the default data type. These radios are only enabled in
            // CtrlEnablSet's data-file case.
            UnitRadioButton.Checked = true;		//	ﾃﾞｰﾀの種類
            DigitalRadioButton.Checked = false;
            
            //外部データファイル使用で起動するため初期は使用不可
            UnitRadioButton.Enabled = false;
            // The data-type choice applies only to file playback, so it stays locked until the
            // data-file action is chosen.
            DigitalRadioButton.Enabled = false;

            // Index 0 of the tens box is "０" and index 1 of the units box is "１", so the default
            // step time reads 01. UnitComboBox index 0 is "秒" (seconds).
            StepTime10ComboBox.SelectedIndex = 0;	//	1stepの時間
            StepTime1ComboBox.SelectedIndex = 1;	
            UnitComboBox.SelectedIndex = 0;		    //	ﾃﾞｰﾀ時間単位
            StepTime10ComboBox.Enabled = false;
            StepTime1ComboBox.Enabled = false;
            UnitComboBox.Enabled = false;
            // The step time, time unit and repeat checkbox belong to file playback and stay
            // disabled until USER_FUNCTION is chosen.
            RepatCheckBox.Enabled = false; 		    //	繰り返し再生

            // The file browse button and the file-name label are unlocked together by
            // CtrlEnablSet's data-file case.
            RefButton3.Enabled = false;		        //	外部データファイル参照
            DataFileNameLabel.Enabled = false;	    //	外部データファイル名

            // The straight-line curve uses only the first and last points, so the middle-point
            // boxes are hidden until polyline is chosen.
            UpXTextBox2.Visible = false;		    //	増線変化カーブ設定ﾃｷｽﾄ
            UpYTextBox2.Visible = false;		    //	増線変化カーブ設定ﾃｷｽﾄ

            // All curve boxes start at "0", replacing the designer's "65535". Because TankCtrlSet
            // parses the hidden and disabled X boxes too, they must hold numbers even when unused.
            UpXTextBox2.Text = "0";
            UpYTextBox2.Text = "0";
            UpXTextBox1.Text = "0";
            UpXTextBox3.Text = "0";
            UpYTextBox1.Text = "0";
            UpYTextBox3.Text = "0";
            // The upper limit defaults to UInt16.MaxValue, 65535, and the lower limit below to 0,
            // so by default the range spans all 16-bit unsigned values.
            UpperTextBox.Text = Convert.ToString(UInt16.MaxValue);

            // Loads the rising straight-line picture, to match the straight-line default chosen
            // above.
            string upcurvepic1 = ComFuncTank.strCurDirCom + UP_CURVE_PIC1;
            UpCurvePictureBox.Image = Image.FromFile(upcurvepic1.Replace('\\', System.IO.Path.DirectorySeparatorChar));			            //増線変化カーブ画像設定
            Bitmap bupbm = (Bitmap)UpCurvePictureBox.Image;
            bupbm.MakeTransparent();

            // The falling curve's middle point is hidden for the same reason as the rising one.
            DwnXTextBox2.Visible = false;		//	減線変化カーブ設定ﾃｷｽﾄ
            DwnYTextBox2.Visible = false;		//	減線変化カーブ設定ﾃｷｽﾄ

            DwnXTextBox2.Text = "0";
            DwnYTextBox2.Text = "0";
            DwnXTextBox1.Text = "0";
            DwnXTextBox3.Text = "0";
            DwnYTextBox1.Text = "0";
            DwnYTextBox3.Text = "0";
            // The lower limit starts at 0. Like the other limits, it must stay numeric text for
            // the Int32.TryParse check in TankCtrlSet.
            LowerTextBox.Text = "0";

            // Basic action up does not use the falling curve, so its visible boxes and the lower
            // limit are disabled. The middle falling boxes are hidden above instead.
            DwnXTextBox1.Enabled = false;		        //	減少変化カーブの場合の使用不可設定
            DwnXTextBox3.Enabled = false;
            DwnYTextBox1.Enabled = false;		
            DwnYTextBox3.Enabled = false;
            LowerTextBox.Enabled = false;

            UpUnitDspLabel.Text = "";		    //	工業単位
            DwnUnitDspLabel.Text = "";

            // Both curve time units start at index 0 ("秒"). Only the rising one is enabled,
            // because the default mode uses only the rising curve.
            UpTimeUnitComboBox.SelectedIndex = 0;   //	変化カーブ時刻単位
            DwnTimeUnitComboBox.SelectedIndex = 0;	
            UpTimeUnitComboBox.Enabled = true;
            // CtrlEnablSet's UP case enables this combo, so it becomes usable after the user
            // clicks a mode radio.
            DwnTimeUnitComboBox.Enabled = false;

            // Loads the falling straight-line picture, so both tabs start in the straight-line
            // state.
            string dwncurvepic1 = ComFuncTank.strCurDirCom + DWN_CURVE_PIC1;
            DwnCurvePictureBox.Image = Image.FromFile(dwncurvepic1.Replace('\\', System.IO.Path.DirectorySeparatorChar));	//減線変化カーブ画像設定
            Bitmap bdwnbm = (Bitmap)DwnCurvePictureBox.Image;
            bdwnbm.MakeTransparent();

            // The first entry of CDataBase.iTankImageNmb is the default icon.
            Int32	iImageNmb;                                  //ｱｲｺﾝ№
            iImageNmb = CDataBase.iTankImageNmb[0];
            CtrlIcon_PictureBox.SizeMode = PictureBoxSizeMode.StretchImage;
            CtrlIcon_PictureBox.Image = CDataBase.ActImageList[iImageNmb];
            // The default icon number is stored in the saved buffer, so a save without clicking an
            // icon still records it.
            TankEmtEditSub.iImgNmb = iImageNmb;

            TankIconListSet();                                  //アイコンリスト設定

            //2005.2.13 センサー・スイッチ追加
            SwitchGridInit();
            // Array.Clear empties the sensor buffer, so the redraw below shows an empty grid for a
            // new element.
            Array.Clear(SwitchBuff, 0, 20);
            // SwitchSencerDsp clears the grid rows first and stops at the first entry whose
            // iImgNmb is 0, which here is entry 0.
            SwitchSencerDsp();
        }

        /*--------------------------------------------------------------*/
        /*      アイコンリスト-データグリッドビューデータｾｯﾄ            */
        /*--------------------------------------------------------------*/
        private void TankIconListSet()
        {
            // Reads up to 30 icon numbers, and the first UInt16.MaxValue (65535) ends the list.
            // For example, {4, 7, 65535, …} produces two rows.
            for (int iCnt = 0; iCnt < 30; iCnt++) {
                // 65535 marks the end of the icon list rather than an icon number.
                if (CDataBase.iTankImageNmb[iCnt] == UInt16.MaxValue) {
                    break;
                }
                else {
                    // Each row is added with a placeholder system icon, and its image is replaced
                    // on the next line.
                    CtrlIcon_DataGridViewEx.Rows.Add(SystemIcons.Application);
                    // The cell in row iCnt gets the image whose number sits at position iCnt, so
                    // the click handler can map a row back to iTankImageNmb.
                    CtrlIcon_DataGridViewEx[0, iCnt].Value = CDataBase.ActImageList[CDataBase.iTankImageNmb[iCnt]];
                }
            }

            //セルにフォーカスを与えない
            CtrlIcon_DataGridViewEx.CurrentCell = null;

        }
        /*--------------------------------------------------------------*/
        /*      出力デバイス選択-データグリッドビューデータｾｯﾄ          */
        /*--------------------------------------------------------------*/
        private void SwitchGridInit()
        {
            //2005.2.13 センサー・スイッチ追加
            //　出力デバイスを表示するデータグリッドビューの属性設定
            //------------------------------------------------
            //	項目名の設定
            DataGridViewImageColumn c0 = new DataGridViewImageColumn();
            // Seven columns are built: icon, name, group, address, on value, off value and on time
            // in seconds. Columns 4 to 6 are the only editable ones, and CellEndEdit works only on
            // those.
            c0.HeaderText  = "記号";
            c0.ValuesAreIcons = false;
            c0.ImageLayout = DataGridViewImageCellLayout.Zoom;
            c0.Description = "記号";

            // Columns 1 to 3 hold text taken from device information and are made read-only below.
            DataGridViewTextBoxColumn c1 = new DataGridViewTextBoxColumn();
            c1.HeaderText  = "名称";

            DataGridViewTextBoxColumn c2 = new DataGridViewTextBoxColumn();
            c2.HeaderText  = "グループ";

            DataGridViewTextBoxColumn c3 = new DataGridViewTextBoxColumn();
            c3.HeaderText  = "アドレス";

            DataGridViewTextBoxColumn c4 = new DataGridViewTextBoxColumn();
            c4.HeaderText  = "ONになる値(増加中)";

            DataGridViewTextBoxColumn c5 = new DataGridViewTextBoxColumn();
            c5.HeaderText  = "OFFになる値　※";

            DataGridViewTextBoxColumn c6 = new DataGridViewTextBoxColumn();
            c6.HeaderText  = "出力ON時間(秒)";

            // The order of these Add calls fixes the indexes 0 to 6 that CellEndEdit,
            // SwitchSencerDsp and TankCtrlSet use.
            SwitchDataGridViewEx.Columns.Add(c0);
            SwitchDataGridViewEx.Columns.Add(c1);
            SwitchDataGridViewEx.Columns.Add(c2);
            SwitchDataGridViewEx.Columns.Add(c3);
            SwitchDataGridViewEx.Columns.Add(c4);
            SwitchDataGridViewEx.Columns.Add(c5);
            SwitchDataGridViewEx.Columns.Add(c6);

            //RowHeaders非表示
            SwitchDataGridViewEx.RowHeadersVisible = false;
            //デフォルトのｶﾗﾑ幅設定
            SwitchDataGridViewEx.Columns[0].Width = 50;
            // The column widths add up to 50 + 180 + 83 + 70 + 120 + 120 + 100 = 723 pixels,
            // inside the 743-pixel grid width set below.
            SwitchDataGridViewEx.Columns[1].Width = 180;
            SwitchDataGridViewEx.Columns[2].Width = 83;
            SwitchDataGridViewEx.Columns[3].Width = 70;
            SwitchDataGridViewEx.Columns[4].Width = 120;
            SwitchDataGridViewEx.Columns[5].Width = 120;
            SwitchDataGridViewEx.Columns[6].Width = 100;

            // The same width as the designer size, kept fixed here because the columns are set up
            // in code.
            SwitchDataGridViewEx.Width = 743;	//上記カラム設定値から

            // Fifteen rows of template height with no extra pixel. With a template height of 21
            // this gives 315, the designer's grid height.
            int iGridRow = SwitchDataGridViewEx.RowTemplate.Height;	//グリッド行数
            SwitchDataGridViewEx.Height = iGridRow * 15;

            //行追加禁止
            SwitchDataGridViewEx.AllowUserToAddRows = false;
            //列データグリッドビューユーザ操作によるカラム幅変更不許可
            SwitchDataGridViewEx.AllowUserToResizeColumns = false;
            //データグリッドビューユーザ操作による列の高さの変更を不許可
            SwitchDataGridViewEx.AllowUserToResizeRows = false;
            //複数選択可
            SwitchDataGridViewEx.MultiSelect = true;

            //ﾒﾆｭｰ一覧ソート禁止
            foreach (DataGridViewColumn c in SwitchDataGridViewEx.Columns) {
                // Sorting is turned off because row i must stay bound to SwitchBuff[i] for
                // editing, deleting and saving.
                c.SortMode = DataGridViewColumnSortMode.NotSortable;
            }

            //想定値以外ロック
            SwitchDataGridViewEx.Columns[0].ReadOnly = true;
            // The icon, name, group and address come from the chosen device. Only the on value,
            // off value and on time accept typing.
            SwitchDataGridViewEx.Columns[1].ReadOnly = true;
            SwitchDataGridViewEx.Columns[2].ReadOnly = true;
            SwitchDataGridViewEx.Columns[3].ReadOnly = true;
            
            // Odd rows get LemonChiffon. CellEndEdit uses the same white and LemonChiffon colors
            // when it removes the gray mark from the on-time cell.
            SwitchDataGridViewEx.AlternatingRowsDefaultCellStyle.BackColor = Color.LemonChiffon;

            //セルにフォーカスを与えない
            SwitchDataGridViewEx.CurrentCell = null;
        }

        /*** センサー・スイッチ設定データをグリッド表示する */
        private void SwitchSencerDsp()
        {
            //グリッドクリア
            SwitchDataGridViewEx.Rows.Clear();
            // Rebuilds the whole grid from SwitchBuff, so every caller that changes the buffer
            // calls this afterwards.
            int		iCnt;
            String	strGrpName;

            // Stops at the first entry with icon number 0. With three sensors stored, three rows
            // appear, and row i shows SwitchBuff[i].
            for (iCnt = 0; iCnt < 20; iCnt++) {
                // An icon number of 0 means the slot is free.
                if (SwitchBuff[iCnt].iImgNmb == 0) {
                    break;	//アイコン未設定なら終了
                }
                else {
                    //警報グループの名称取得
                    strGrpName = CDataBase.strPlantGrpName[SwitchBuff[iCnt].sGrpNmb - 1];

                    // sGrpNmb is one-based: group 1 reads strPlantGrpName[0], just before this.
                    // Values go in as text so the editable columns can be parsed back in
                    // CellEndEdit.
                    SwitchDataGridViewEx.Rows.Add(SystemIcons.Application, SwitchBuff[iCnt].strDigitalName, strGrpName,
                        SwitchBuff[iCnt].strDgDevNmb, SwitchBuff[iCnt].sOnVal.ToString(), SwitchBuff[iCnt].sOffVal.ToString(), SwitchBuff[iCnt].usOnTime.ToString());
                    // The system icon passed to Rows.Add is a placeholder. The real device picture
                    // from ActImageList replaces it here.
                    SwitchDataGridViewEx[0, iCnt].Value = CDataBase.ActImageList[SwitchBuff[iCnt].iImgNmb];

                    // The on-time cell is grayed when the on and off values differ, for example on
                    // 50 and off 20. Equal values such as 30 and 30 keep the row's normal color.
                    if (SwitchBuff[iCnt].sOnVal != SwitchBuff[iCnt].sOffVal) {
                        if ((SwitchBuff[iCnt].sOnVal == 0) && (SwitchBuff[iCnt].sOffVal == 0)) {
                            continue;
                        }
                        //一致しないなら、出力ON時間は設定不能にする
                        SwitchDataGridViewEx[6, iCnt].Style.BackColor = Color.Gray;
                    }
                }
            }

            //セルにフォーカスを与えない
            SwitchDataGridViewEx.CurrentCell = null;
        }

        /*** 既存コントロール情報を表示する */
        public void Kizon_Dsp(Int16 sCtrlNmb)
        {
            // sCtrlNmb is one-based, because the record is read from index sCtrlNmb − 1. Zero or
            // negative values return without changing the form.
            if (sCtrlNmb < 1) {
                return;			//ブロック内No.が不正ならスルー
            }
            // With this flag set, TankCtrlSet reuses the element's existing block sequence number
            // instead of asking for a new one.
            bKizon_Edit = true;

            //編集対象データの保存
            sCtrlNmbInBlk = sCtrlNmb;
            //クリア
            ComFuncTank.EditBuffClear(out TankEmtEdit);
            ComFuncTank.EditBuffClear(out TankEmtEditSub);
            // Both buffers are loaded from the stored record. From here on, TankEmtEdit drives
            // CtrlEnablSet, and TankEmtEditSub collects the edits to save.
            TankEmtEdit = CDataBase.TankEmt[sCtrlNmb - 1];
            TankEmtEditSub = CDataBase.TankEmt[sCtrlNmb - 1];

            String strAdr = "";		//アドレス
            String strDevNmb = "";	//デバイス名毎の文字列データ
            String strUnit = "";
            int i;
            DIGITAL_ITM pDigital;		//デジタルデバイスへの構造体ポインタ
            ANALOG_ITM pAnalog;		//アナログデバイスへの構造体ポインタ
            Int16 sDp;			//出力デバイス少数位置
            char cIoKnd;		//入出力デバイス種別

            // Looks up the output device to get its analog decimal position, sDp, which is used
            // below to format the stored Y values.
            ComFuncTank.GetDevInfoFormDevNmb(out pDigital, out pAnalog, out cIoKnd,
                TankEmtEdit.sOutDevKnd, (int)TankEmtEdit.iOutDevNmb, (int)TankEmtEdit.iOutDevBit);
            // sDp is the same position that TankCtrlSet later reads back from the output device,
            // so formatting and parsing use the same number of decimals.
            sDp = pAnalog.sDp;

            //制御対象名称表示
            TankCtrlTextBox.Text = TankEmtEdit.strCtrlBlkName;
            //説明
            SetsumeiTextBox.Text = TankEmtEdit.strCtrlExplant;

            //基本動作
            if (TankEmtEdit.sBaseAct == (Int16)BASE_ACT.UP) {	//増加
                // Exactly one basic-action radio is checked for each known sBaseAct value. Any
                // other value leaves the radios as they were.
                UpRadioButton.Checked = true;
                DwnRadioButton.Checked = false;
                UpDwnRadioButton.Checked = false;
                DataFileRadioButton.Checked = false;
            }
            else if (TankEmtEdit.sBaseAct == (Int16)BASE_ACT.DWN) {	//減少
                UpRadioButton.Checked = false;
                DwnRadioButton.Checked = true;
                UpDwnRadioButton.Checked = false;
                DataFileRadioButton.Checked = false;
            }
            else if (TankEmtEdit.sBaseAct == (Int16)BASE_ACT.UPDWN) {	//増減
                UpRadioButton.Checked = false;
                DwnRadioButton.Checked = false;
                UpDwnRadioButton.Checked = true;
                DataFileRadioButton.Checked = false;
            }
            else if (TankEmtEdit.sBaseAct == (Int16)BASE_ACT.USER_FUNCTION) {	//外部データファイル
                UpRadioButton.Checked = false;
                DwnRadioButton.Checked = false;
                UpDwnRadioButton.Checked = false;
                DataFileRadioButton.Checked = true;
            }

            //入力デバイス数
            if (TankEmtEdit.sInputQty == (Int16)INPUT_QTY.TWO) {		//2入力
                // Any input count other than TWO is shown as a single input.
                TwoInputRadioButton.Checked = true;
                OneInputRadioButton.Checked = false;
            }
            else {						//単入力
                TwoInputRadioButton.Checked = false;
                OneInputRadioButton.Checked = true;
            }

            //増加減少が単入力時のモード
            if (TankEmtEdit.sMode == (Int16)UP_DOWN_MODE.OnUp) {		//単入力・ONで増加
                // Any mode other than OnUp is shown as off-up.
                OnUp_RadioButton.Checked = true;
                OffUp_RadioButton.Checked = false;
            }
            else {
                OnUp_RadioButton.Checked = false;
                OffUp_RadioButton.Checked = true;
            }

            //増加入力デバイス名称
            CDataBase.GetIoName(out strAdr, out strDevNmb, out strUnit,
                TankEmtEdit.sInDevKnd1, (int)TankEmtEdit.iInDevNmb1, (int)TankEmtEdit.iInDevBit1);
            // GetIoName is called once per device slot and reuses the same out variables, so each
            // pair of labels must be filled right after its call.
            InAdr1Label.Text = strAdr;
            InName1Label.Text = strDevNmb;
            //減少入力デバイス名称
            CDataBase.GetIoName(out strAdr, out strDevNmb, out strUnit,
                TankEmtEdit.sInDevKnd2, (int)TankEmtEdit.iInDevNmb2, (int)TankEmtEdit.iInDevBit2);
            // The second input is filled even when hidden. CtrlEnablSet decides later whether it
            // is shown.
            InAdr2Label.Text = strAdr;
            InName2Label.Text = strDevNmb;

            //模擬出力デバイス名称
            CDataBase.GetIoName(out strAdr, out strDevNmb, out strUnit,
                TankEmtEdit.sOutDevKnd, (int)TankEmtEdit.iOutDevNmb, (int)TankEmtEdit.iOutDevBit);
            // The output lookup is the last GetIoName call, so strUnit now holds the output
            // device's unit.
            OutAdrLabel.Text = strAdr;
            OutNameLabel.Text = strDevNmb;
            // The output is repeated on the sensor-switch tab.
            OutAdrLabel2.Text = strAdr;
            OutNameLabel2.Text = strDevNmb;
            //工業単位
            UpUnitDspLabel.Text = strUnit;
            // Both curve tabs show the output's unit, because the curves describe the output
            // value.
            DwnUnitDspLabel.Text = strUnit;

            //増減ｶｰﾌﾞ
            if (TankEmtEdit.sCurveType == (Int16)CURVE_TYPE.LINE) {	//直線近似
                // Any curve type other than LINE is shown as polyline.
                LineRadioButton.Checked = true;
                FoldRadioButton.Checked = false;
            }
            else {									//折れ線近似	
                LineRadioButton.Checked = false;
                FoldRadioButton.Checked = true;
            }
            //外部データファイル名
            DataFileNameLabel.Text = TankEmtEdit.strDataFileName;

            //ﾃﾞｰﾀの種類
            if (TankEmtEdit.sDataType == (Int16)DATA_TYPE.UNIT) {		//工業単位
                // Any data type other than UNIT is shown as the binary (digital) choice.
                UnitRadioButton.Checked = true;
                DigitalRadioButton.Checked = false;
            }
            else {        													//	BIN値
                UnitRadioButton.Checked = false;
                DigitalRadioButton.Checked = true;
            }

            //1stepの時間
            StepTime10ComboBox.SelectedIndex = (int)TankEmtEdit.sStepTime[0];
            StepTime1ComboBox.SelectedIndex = (int)TankEmtEdit.sStepTime[1];

            //ﾃﾞｰﾀの時間単位
            UnitComboBox.SelectedIndex = (int)TankEmtEdit.sUnit;

            // The stored repeat flag is copied straight into the checkbox.
            if (TankEmtEdit.bRepat == true) {                                            //繰り返し再生
                RepatCheckBox.Checked = true;
            }
            else {
                RepatCheckBox.Checked = false;
            }

            //増線カーブ設定
            //X軸値
            UpXTextBox1.Text = TankEmtEdit.iUpXData[0].ToString();
            // The X values are plain integers and are written as text, so TankCtrlSet can parse
            // them back with Convert.ToInt32.
            UpXTextBox2.Text = TankEmtEdit.iUpXData[1].ToString();
            UpXTextBox3.Text = TankEmtEdit.iUpXData[2].ToString();

            //Y軸値	桁数は入出力デバイスから取得した値に
            ComFuncTank.NmberFormatNoSp(out strDevNmb, TankEmtEdit.iUpYData[0], sDp);
            // The Y values are stored as integers. NmberFormatNoSp formats them with the output's
            // decimal position sDp, and TankCtrlSet's DelDpFormat reads them back with the same
            // position.
            UpYTextBox1.Text = strDevNmb;
            ComFuncTank.NmberFormatNoSp(out strDevNmb, TankEmtEdit.iUpYData[1], sDp);
            UpYTextBox2.Text = strDevNmb;
            ComFuncTank.NmberFormatNoSp(out strDevNmb, TankEmtEdit.iUpYData[2], sDp);
            UpYTextBox3.Text = strDevNmb;
            
            //減線カーブ設定
            //X軸値
            DwnXTextBox1.Text = TankEmtEdit.iDwnXData[0].ToString();
            // The falling X values are loaded the same way as the rising ones, with no decimal
            // handling.
            DwnXTextBox2.Text = TankEmtEdit.iDwnXData[1].ToString();
            DwnXTextBox3.Text = TankEmtEdit.iDwnXData[2].ToString();
            
            //Y軸値
            ComFuncTank.NmberFormatNoSp(out strDevNmb, TankEmtEdit.iDwnYData[0], sDp);
            // The falling Y values use the same sDp formatting as the rising ones.
            DwnYTextBox1.Text = strDevNmb;
            ComFuncTank.NmberFormatNoSp(out strDevNmb, TankEmtEdit.iDwnYData[1], sDp);
            DwnYTextBox2.Text = strDevNmb;
            ComFuncTank.NmberFormatNoSp(out strDevNmb, TankEmtEdit.iDwnYData[2], sDp);
            DwnYTextBox3.Text = strDevNmb;

            //変化ｶｰﾌﾞ時刻単位
            UpTimeUnitComboBox.SelectedIndex = TankEmtEdit.iUpGrfTimeUnit;
            // The stored time units are combo indexes in the same 秒/分/時 order as the designer
            // items.
            DwnTimeUnitComboBox.SelectedIndex = TankEmtEdit.iDwnGrfTimeUnit;
            
            //上限値
            UpperTextBox.Text = TankEmtEdit.iUpperLevel.ToString();
            //下限値
            LowerTextBox.Text = TankEmtEdit.iLowerLevel.ToString();
           
            //アイコンリスト表示
            TankIconListSet();
            //表示アイコンの設定
            CtrlIcon_PictureBox.Image = CDataBase.ActImageList[TankEmtEdit.iImgNmb];

            //使用不可設定
            CtrlEnablSet();

            //2005.2.13 センサー・スイッチ追加
            SwitchGridInit();

            // Refills SwitchBuff from the 20 stored SwitchDev entries. For each entry, GetDevInfo
            // on its device number supplies the icon, name and group that the stored entry does
            // not hold, and the display then stops at the first entry whose looked-up icon number
            // is 0.
            Array.Clear(SwitchBuff, 0, 20);
            //DEVICE_SWITCHからDIGITAL_DSPBUFに置き換え（表示用なので設定値は直接インスタンスからのコピー）
            for (i = 0; i < 20; i++) {
                // Only the kind, device number, on and off values and on time come from the stored
                // switch entry.
                SwitchBuff[i].sDevKnd = TankEmtEdit.SwitchDev[i].sDevKind;
                SwitchBuff[i].strDgDevNmb = TankEmtEdit.SwitchDev[i].strDevNmb;
                SwitchBuff[i].sOnVal = TankEmtEdit.SwitchDev[i].sOnVal;
                SwitchBuff[i].sOffVal = TankEmtEdit.SwitchDev[i].sOffVal;
                SwitchBuff[i].usOnTime = TankEmtEdit.SwitchDev[i].usOnTime;
                //付加情報を取得
                ComFuncTank.GetDevInfo(out pDigital, out pAnalog, SwitchBuff[i].strDgDevNmb);
                // The icon number taken from the device table decides whether SwitchSencerDsp
                // treats this slot as occupied.
                SwitchBuff[i].iImgNmb = pDigital.iImgNmb;
                SwitchBuff[i].strDigitalName = pDigital.strDigitalName;
                SwitchBuff[i].sGrpNmb = pDigital.sGrpNmb;
            }
            // The grid was rebuilt by SwitchGridInit above, so rows are now drawn from the
            // refilled buffer.
            SwitchSencerDsp();
        }

        /*****************/
        /* 使用不可設定  */
        /*****************/
        /* 選択した基本動作により、対象デバイスおよび、際がカーブラベルで使用する値を使用不可にする */
        private void CtrlEnablSet()
        {
            // Switches on TankEmtEdit.sBaseAct, which the radio handlers set before calling. An
            // unknown value skips every case, and only the picture part after the switch runs.
            // Each case sets the full group of inputs, file playback and curve controls.
            switch (TankEmtEdit.sBaseAct) {
            //基本動作：増加の場合
                case (short)BASE_ACT.UP:
                    // Up: a single input, no file playback, and only the rising curve and upper
                    // limit are editable.
                    TwoInputRadioButton.Enabled = false;						//入力ｴﾘｱ
                    OneInputRadioButton.Enabled = false;
                    OnUp_RadioButton.Enabled = false;							//増加減少モード選択不可
                    OffUp_RadioButton.Enabled = false;
                    UpInLabel.Text = "入力";             
		            DwnInLabel.Visible = false;						            //入力デバイスデータ表示ラベル減少非表示
		            RefButton2.Visible = false;						            //参照ボタン2非表示
		            InAdr2Label.Visible = false;						        //入力アドレスラベル2非表示
		            InName2Label.Visible = false;						        //入力名称ラベル2非表示
		            RefButton3.Enabled = false;					                //外部ﾃﾞｰﾀﾌｧｲﾙ参照
                    DataFileNameLabel.Enabled = false;				            //外部データファイル名入力域ロック
                    UnitRadioButton.Enabled = false;				            //ﾃﾞｰﾀ工業単位
                    DigitalRadioButton.Enabled = false;			                //ﾃﾞｰﾀﾊﾞｲﾅﾘ
                    StepTime10ComboBox.Enabled = false;				            //TankEmt.sStepTimeのステップを使用する場合の設定エリア使用不可
		            StepTime1ComboBox.Enabled = false;
                    UnitComboBox.Enabled = false;
                    RepatCheckBox.Enabled = false;
                    LineRadioButton.Enabled = true;					            //増減ｶｰﾌﾞから増線変化カーブ使用
                    FoldRadioButton.Enabled = true;

                    // The rising curve's boxes and upper limit are enabled. The middle pair's
                    // visibility is settled after the switch.
                    UpXTextBox1.Enabled = true;					                //設定値か真円値を使用する場合の初期入力設定設定エリアは使用する
                    UpXTextBox2.Enabled = true;
                    UpXTextBox3.Enabled = true;
                    UpYTextBox1.Enabled = true;
                    UpYTextBox2.Enabled = true;
                    UpYTextBox3.Enabled = true;
		            UpperTextBox.Enabled = true;
                    // The falling curve's boxes and lower limit are locked in up mode.
                    DwnXTextBox1.Enabled = false;				                //減少変化カーブなので、グラフを構成する入力値設定値は使用不可
                    DwnXTextBox2.Enabled = false;
                    DwnXTextBox3.Enabled = false;
                    DwnYTextBox1.Enabled = false;			
                    DwnYTextBox2.Enabled = false;
                    DwnYTextBox3.Enabled = false;
                    LowerTextBox.Enabled = false;

                    // Both time-unit combos are enabled in this case, unlike in Tank_DspInit's
                    // default.
                    UpTimeUnitComboBox.Enabled = true;				            //入力変化カーブの時間軸使用
                    DwnTimeUnitComboBox.Enabled = true;
                    break;
            //基本動作：減少の場合
                case (short)BASE_ACT.DWN:
                    // Down mirrors up: a single input and no file playback, but only the falling
                    // curve and the lower limit are editable.
                    TwoInputRadioButton.Enabled = false;						//入力ｴﾘｱ
                    OneInputRadioButton.Enabled = false;
                    OnUp_RadioButton.Enabled = false;							//増加減少モード選択不可
                    OffUp_RadioButton.Enabled = false;
                    UpInLabel.Text = "入力";             
                    DwnInLabel.Visible = false;						            //入力デバイスデータ表示ラベル減少非表示
                    RefButton2.Visible = false;						            //参照ボタン2非表示
                    InAdr2Label.Visible = false;						        //入力アドレスラベル2非表示
                    InName2Label.Visible = false;						        //入力名称ラベル2非表示
                    RefButton3.Enabled = false;						            //外部ﾃﾞｰﾀﾌｧｲﾙ参照
                    DataFileNameLabel.Enabled = false;				            //外部データファイル名入力域ロック
                    UnitRadioButton.Enabled = false;				            //ﾃﾞｰﾀ工業単位
                    DigitalRadioButton.Enabled = false;			                //ﾃﾞｰﾀﾊﾞｲﾅﾘ
                    StepTime10ComboBox.Enabled = false;				            //TankEmt.sStepTimeのステップを使用する場合の設定エリア使用不可
                    StepTime1ComboBox.Enabled = false;
                    UnitComboBox.Enabled = false;
                    RepatCheckBox.Enabled = false;
                    LineRadioButton.Enabled = true;					            //増減ｶｰﾌﾞから増線変化カーブ使用
                    FoldRadioButton.Enabled = true;

                    // The rising curve's boxes and upper limit are locked in down mode.
                    UpXTextBox1.Enabled = false;					            //設定値か真円値を使用する場合の初期入力設定設定エリアは使用しない
                    UpXTextBox2.Enabled = false;
                    UpXTextBox3.Enabled = false;
                    UpYTextBox1.Enabled = false;
                    UpYTextBox2.Enabled = false;
                    UpYTextBox3.Enabled = false;
                    UpperTextBox.Enabled = false;
                    // The falling curve's boxes and lower limit are enabled. The middle pair is
                    // handled after the switch.
                    DwnXTextBox1.Enabled = true;				                //減少変化カーブなので、グラフを構成する入力値設定値は使用する
                    DwnXTextBox2.Enabled = true;
                    DwnXTextBox3.Enabled = true;
                    DwnYTextBox1.Enabled = true;			
                    DwnYTextBox2.Enabled = true;
                    DwnYTextBox3.Enabled = true;
                    LowerTextBox.Enabled = true;

                    UpTimeUnitComboBox.Enabled = true;				            //入力変化カーブの時間軸使用
                    DwnTimeUnitComboBox.Enabled = true;			
                    break;
            //基本動作：増減の場合
                case (short)BASE_ACT.UPDWN:
                    // Up/down unlocks the input-count radios. The lines first reset the second
                    // input to hidden, and the branch below decides the final layout.
                    TwoInputRadioButton.Enabled = true;							//入力ｴﾘｱ使用
                    OneInputRadioButton.Enabled = true;
                    OnUp_RadioButton.Enabled = false;							//増加減少モード選択不可	基本:増加減少に「入力」を使用する場合は、増加減少モード選択不可
                    OffUp_RadioButton.Enabled = false;
                    UpInLabel.Text = "入力";
                    DwnInLabel.Visible = false;						            //入力デバイスデータ表示ラベル減少非表示
                    RefButton2.Visible = false;						            //参照ボタン2非表示
                    InAdr2Label.Visible = false;						        //入力アドレスラベル2非表示
                    InName2Label.Visible = false;						        //入力名称ラベル2非表示
                    RefButton3.Enabled = false;						            //外部ﾃﾞｰﾀﾌｧｲﾙ参照
                    DataFileNameLabel.Enabled = false;				            //外部データファイル名入力域ロック
                    UnitRadioButton.Enabled = false;				            //ﾃﾞｰﾀ工業単位
                    DigitalRadioButton.Enabled = false;			                //ﾃﾞｰﾀﾊﾞｲﾅﾘ
                    StepTime10ComboBox.Enabled = false;				            //TankEmt.sStepTimeのステップを使用する場合の設定エリア使用不可
                    StepTime1ComboBox.Enabled = false;
                    UnitComboBox.Enabled = false;
                    RepatCheckBox.Enabled = false;
                    LineRadioButton.Enabled = true;					            //増減ｶｰﾌﾞから増線変化カーブ使用
                    FoldRadioButton.Enabled = true;

                    // Either the stored input count or the checked radio selects the two-input
                    // layout. The on-up/off-up mode is only offered when one shared input drives
                    // both directions.
                    if ((TankEmtEdit.sInputQty == (Int16)INPUT_QTY.TWO) ||
                        TwoInputRadioButton.Checked == true) {
                        OnUp_RadioButton.Enabled = false;							//増加減少モード選択不可
                        OffUp_RadioButton.Enabled = false;
                        DwnInLabel.Visible = true;						            //入力デバイスデータ表示ラベル減少表示
                        InAdr2Label.Visible = true;						            //入力アドレスラベル2表示
                        InName2Label.Visible = true;						        //入力名称ラベル2表示
                        RefButton2.Visible = true;						            //参照ボタン2表示
                        UpInLabel.Text = "増加入力";
                    }
                    else {												//単入力
                        // A single shared input needs the on-up/off-up choice, and the second
                        // input row stays hidden.
                        OnUp_RadioButton.Enabled = true;							//増加減少モード選択不可解除
                        OffUp_RadioButton.Enabled = true;
                        DwnInLabel.Visible = false;						            //入力デバイスデータ表示ラベル減少非表示
                        RefButton2.Visible = false;						            //参照ボタン2非表示
                        InAdr2Label.Visible = false;						        //入力アドレスラベル2非表示
                        InName2Label.Visible = false;						        //入力名称ラベル2非表示
                        UpInLabel.Text = "入力";
                    }
                    // Up/down uses both curves, so both curve groups and both limits are enabled.
                    UpXTextBox1.Enabled = true;					                //設定値か真円値を使用する場合の初期入力設定設定エリアは使用する
                    UpXTextBox2.Enabled = true;
                    UpXTextBox3.Enabled = true;
                    UpYTextBox1.Enabled = true;
                    UpYTextBox2.Enabled = true;
                    UpYTextBox3.Enabled = true;
                    UpperTextBox.Enabled = true;
                    DwnXTextBox1.Enabled = true;				                //減少変化カーブなので、グラフを構成する入力値設定値は使用する
                    DwnXTextBox2.Enabled = true;
                    DwnXTextBox3.Enabled = true;
                    DwnYTextBox1.Enabled = true;			
                    DwnYTextBox2.Enabled = true;
                    DwnYTextBox3.Enabled = true;
                    LowerTextBox.Enabled = true;

                    UpTimeUnitComboBox.Enabled = true;				            //入力変化カーブの時間軸使用
                    DwnTimeUnitComboBox.Enabled = true;			
                    break;
                //基本動作：外部データファイルの場合
                case (short)BASE_ACT.USER_FUNCTION:
	                // Data-file mode turns everything around: file, data-type, step-time and
	                // repeat controls are enabled, and the curve type, both curves and both time
	                // units are locked.
	                TwoInputRadioButton.Enabled = false;						//入力ｴﾘｱ
                    OneInputRadioButton.Enabled = false;
                    OnUp_RadioButton.Enabled = false;							//増加減少モード選択不可
                    OffUp_RadioButton.Enabled = false;
                    UpInLabel.Text = "入力";
                    DwnInLabel.Visible = false;						            //入力デバイスデータ表示ラベル減少非表示
                    RefButton2.Visible = false;						            //参照ボタン2非表示
                    InAdr2Label.Visible = false;						        //入力アドレスラベル2非表示
                    InName2Label.Visible = false;						        //入力名称ラベル2非表示
                    // The browse button and the file-name label are unlocked together. TankCtrlSet
                    // checks the label only in this mode.
                    RefButton3.Enabled = true;						            //外部ﾃﾞｰﾀﾌｧｲﾙ参照
                    DataFileNameLabel.Enabled = true;				            //外部データファイル名入力域ロック解除
                    UnitRadioButton.Enabled = true;				                //ﾃﾞｰﾀ工業単位
                    DigitalRadioButton.Enabled = true;			                //ﾃﾞｰﾀﾊﾞｲﾅﾘ
                    StepTime10ComboBox.Enabled = true;				            //TankEmt.sStepTimeのステップを使用する場合の設定エリア使用
                    StepTime1ComboBox.Enabled = true;
                    UnitComboBox.Enabled = true;
                    RepatCheckBox.Enabled = true;
                    // The file supplies the values, so the curve-type choice is locked.
                    LineRadioButton.Enabled = false;					        //増減ｶｰﾌﾞから増線変化カーブ使用不可
                    FoldRadioButton.Enabled = false;

                    // The curve and limit boxes are disabled here, but TankCtrlSet still parses
                    // them, so they keep their numeric text.
                    UpXTextBox1.Enabled = false;					//設定値か真円値を使用する場合の初期入力設定設定エリアは使用しない
                    UpXTextBox2.Enabled = false;
                    UpXTextBox3.Enabled = false;
                    UpYTextBox1.Enabled = false;
                    UpYTextBox2.Enabled = false;
                    UpYTextBox3.Enabled = false;
                    UpperTextBox.Enabled = false;

                    DwnXTextBox1.Enabled = false;				//減少変化カーブなので、グラフを構成する入力値設定値は使用しない
                    DwnXTextBox2.Enabled = false;
                    DwnXTextBox3.Enabled = false;
                    DwnYTextBox1.Enabled = false;			
                    DwnYTextBox2.Enabled = false;
                    DwnYTextBox3.Enabled = false;
                    LowerTextBox.Enabled = false;

                    // Curve time units do not apply to file playback.
                    UpTimeUnitComboBox.Enabled = false;				            //入力変化カーブの時間軸使用不可
                    DwnTimeUnitComboBox.Enabled = false;			
                    break;
            }
            // The pictures and the middle points follow LineRadioButton's checked state, not
            // TankEmtEdit.sCurveType.
            string oushinpath;		        //変化カーブ説明画像１
            // Straight line: the PIC1 pictures are loaded and the middle point of both curves is
            // hidden.
            if (LineRadioButton.Checked == true) {	//増減ｶｰﾌﾞ直線近似								
                oushinpath = ComFuncTank.strCurDirCom + UP_CURVE_PIC1;
                UpCurvePictureBox.Image = Image.FromFile(oushinpath.Replace('\\', System.IO.Path.DirectorySeparatorChar));
                Bitmap upbm = (Bitmap)UpCurvePictureBox.Image;
                upbm.MakeTransparent();
                oushinpath = ComFuncTank.strCurDirCom + DWN_CURVE_PIC1;
                DwnCurvePictureBox.Image = Image.FromFile(oushinpath.Replace('\\', System.IO.Path.DirectorySeparatorChar));
                Bitmap dwnbm = (Bitmap)DwnCurvePictureBox.Image;
                dwnbm.MakeTransparent();
                // The hidden middle boxes keep their text, which TankCtrlSet still parses and
                // saves.
                UpXTextBox2.Visible = false;			//増線変化カーブ設定ﾃｷｽﾄ2非表示
                UpYTextBox2.Visible = false;
                DwnXTextBox2.Visible = false;			//減線変化カーブ設定ﾃｷｽﾄ2非表示
                DwnYTextBox2.Visible = false;
            }
            else {							                            //増減ｶｰﾌﾞ折れ線近似時
                // Polyline: the PIC2 pictures are loaded and the middle-point boxes are shown.
                oushinpath = ComFuncTank.strCurDirCom + UP_CURVE_PIC2;
                UpCurvePictureBox.Image = Image.FromFile(oushinpath.Replace('\\', System.IO.Path.DirectorySeparatorChar));
                Bitmap upbm = (Bitmap)UpCurvePictureBox.Image;
                upbm.MakeTransparent();
                oushinpath = ComFuncTank.strCurDirCom + DWN_CURVE_PIC2;
                DwnCurvePictureBox.Image = Image.FromFile(oushinpath.Replace('\\', System.IO.Path.DirectorySeparatorChar));
                Bitmap dwnbm = (Bitmap)DwnCurvePictureBox.Image;
                dwnbm.MakeTransparent();

                // After this, the middle boxes are enabled according to the basic-action radio. In
                // data-file mode none of the branches below matches, so they stay as the switch
                // case left them.
                UpXTextBox2.Visible = true;			//増線変化カーブ設定ﾃｷｽﾄ2表示
                UpYTextBox2.Visible = true;
                DwnXTextBox2.Visible = true;		//減線変化カーブ設定ﾃｷｽﾄ2表示
                DwnYTextBox2.Visible = true;

                // Up: only the rising middle point can be edited.
                if (UpRadioButton.Checked == true) {							//基本動作上昇時　増線変化ｶｰﾌﾞ2は使用可能
        	        UpXTextBox2.Enabled = true;
                    UpYTextBox2.Enabled = true;
		            DwnXTextBox2.Enabled = false;						        //減線変化カーブ2は使用不可
                    DwnYTextBox2.Enabled = false;
                }
	            else if ( DwnRadioButton.Checked == true) {					    //基本動作下降時　減線変化ｶｰﾌﾞ2は使用可能
                    // Down: only the falling middle point can be edited.
                    UpXTextBox2.Enabled = false;				                //増線変化カーブ2は使用不可
                    UpYTextBox2.Enabled = false;
                    DwnXTextBox2.Enabled = true;
                    DwnYTextBox2.Enabled = true;
                }
	            else if (UpDwnRadioButton.Checked == true) {				    //基本動作「増減」時
                    // Up/down: both middle points can be edited.
                    UpXTextBox2.Enabled = true;					                //増線変化カーブ2は使用可能
                    UpYTextBox2.Enabled = true;
                    DwnXTextBox2.Enabled = true;				                //減線変化カーブ2は使用可能
                    DwnYTextBox2.Enabled = true;
                }
            }
        }

        //*****************************/
        //  増締選択時処理              
        //*****************************/
        private void UpRadioButton_Click(System.Object sender, System.EventArgs e)
        {
            // Each basic-action radio records its mode in TankEmtEdit and then re-applies the
            // enable rules. TankCtrlSet reads the radios themselves, not this field.
            TankEmtEdit.sBaseAct = (Int16)BASE_ACT.UP;
            CtrlEnablSet();
        }

        //*****************************/
        //  下降選択時処理              
        //*****************************/
        private void DwnRadioButton_Click(System.Object sender, System.EventArgs e)
        {
            // Down selects the falling curve and lower limit in CtrlEnablSet.
            TankEmtEdit.sBaseAct = (Int16)BASE_ACT.DWN;
            CtrlEnablSet();
        }

        //*****************************/
        //  上昇下降選択時処理          
        //*****************************/
        private void UpDwnRadioButton_Click(System.Object sender, System.EventArgs e)
        {
            // Up/down enables the input-count choice and both curves.
            TankEmtEdit.sBaseAct = (Int16)BASE_ACT.UPDWN;
            CtrlEnablSet();
        }

        /// <summary>
        /// 外部データファイルラジオボタン選択時処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DataFileRadioButton_Click(System.Object sender, System.EventArgs e)
        {
            // The data-file mode unlocks the playback settings and locks the curve controls.
            TankEmtEdit.sBaseAct = (Int16)BASE_ACT.USER_FUNCTION;
            CtrlEnablSet();
        }

        //*****************************/
        //  両カウンタ入力選択時        
        //*****************************/
        private void TwoInputRadioButton_Click(System.Object sender, System.EventArgs e)
        {
            // Only CtrlEnablSet's up/down case reads sInputQty. In the other modes the choice
            // changes nothing on screen.
            TankEmtEdit.sInputQty = (Int16)INPUT_QTY.TWO;
            CtrlEnablSet();
        }

        //*****************************/
        //  単カウンタ時選択時          
        //*****************************/
        private void OneInputRadioButton_Click(System.Object sender, System.EventArgs e)
        {
            // A single input in up/down mode hides the second input row and unlocks the
            // on-up/off-up mode.
            TankEmtEdit.sInputQty = (Int16)INPUT_QTY.ONE;
            CtrlEnablSet();
        }

        //*****************************/
        //  増線カーブ直線近似選択時    
        //*****************************/
        private void LineRadioButton_Click(System.Object sender, System.EventArgs e)
        {
            // The curve type is stored, but CtrlEnablSet chooses the pictures and middle boxes
            // from the radio's checked state.
            TankEmtEdit.sCurveType = (Int16)CURVE_TYPE.LINE;
            CtrlEnablSet();
        }

        //*****************************/
        //  増線カーブ折れ線近似選択時  
        //*****************************/
        private void FoldRadioButton_Click(System.Object sender, System.EventArgs e)
        {
            // Polyline shows the middle-point boxes and the PIC2 pictures.
            TankEmtEdit.sCurveType = (Int16)CURVE_TYPE.FOLD;
            CtrlEnablSet();
        }

        //*****************************/
        //  ボタンｸﾘｯｸ処理              
        //*****************************/
        //基本設定
        private void SetButton1_Click(System.Object sender, System.EventArgs e)
        {
            // All six Set buttons run the same TankCtrlSet, so saving from any tab checks and
            // stores every tab.
            TankCtrlSet();	    //設定
        }

        //変化パターン
        private void SetButton2_Click(System.Object sender, System.EventArgs e)
        {
            TankCtrlSet();	    //設定
        }

        //増減変化カーブ
        private void SetButton3_Click(System.Object sender, System.EventArgs e)
        {
            TankCtrlSet();	    //設定
        }

        private void SetButton4_Click(System.Object sender, System.EventArgs e)
        {
            TankCtrlSet();	    //設定
        }

        //アイコン
        private void SetButton5_Click(System.Object sender, System.EventArgs e)
        {
            TankCtrlSet();	    //設定
        }

        //スイッチ感知器
        private void SetButton6_Click(System.Object sender, System.EventArgs e)
        {
            TankCtrlSet();	    //設定
        }

        //*****************************/
        //  タンク増減制御ｾｯﾄ           
        //*****************************/
        private void TankCtrlSet ()
        {
            //パレット表示中は「設定」「キャンセル」をさせない
            if ((CcPaletTank != null) && (CcPaletTank.bCtrlPalettDsp == true)) {
                // While a device palette is open and shown, Set clicks are ignored without a
                // message.
                return;
            }
            // Checks run in this order: name, output device, input devices, data file, numeric
            // boxes. The first failure shows a message and returns before anything is stored.
            if ((TankCtrlTextBox.Text == "") || (TankCtrlTextBox.Text == null)) {			
                MessageBox.Show("制御対象名称を設定してください。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            //基本動作・増加・減少・増減入力デバイス・出力デバイスの必須項目が未設定ではエラー
            if (OutAdrLabel.Text == "") {
                // Every mode needs an output device.
                MessageBox.Show("「模擬からの出力信号(PLC入力)」が設定されていません。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // The three curve modes need at least the first input. Up/down with two inputs also
            // needs the second.
            if ((UpRadioButton.Checked == true) || (DwnRadioButton.Checked == true) || (UpDwnRadioButton.Checked == true)) {
                if (InAdr1Label.Text == "") {
                    MessageBox.Show("「模擬への入力信号(PLC出力)」が設定されていません。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                // The second input is required only in up/down mode with separate inputs, the case
                // where CtrlEnablSet shows its row.
                if ((UpDwnRadioButton.Checked == true) && (TwoInputRadioButton.Checked == true) && (InAdr2Label.Text == "")) {
                    MessageBox.Show("「模擬への入力信号(PLC出力)」が設定されていません。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            // Data-file mode needs a file name instead of input devices.
            if (DataFileRadioButton.Checked == true) {
                if (DataFileNameLabel.Text == "") {
                    MessageBox.Show("外部データファイルが設定されていません。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }

            // Decimal position of the output device, used to turn the Y text into integers.
            Int16 sOutDp;			//出力デバイス少数位置

            Int32 iChk;
            // Every X box and both limits must parse as Int32, even when hidden or disabled, so
            // the Convert.ToInt32 calls below have passed this check. The Y boxes are not part of
            // it and are read by DelDpFormat instead.
            if ((Int32.TryParse(UpXTextBox1.Text, out iChk) == false) || (Int32.TryParse(UpXTextBox2.Text, out iChk) == false) ||
                (Int32.TryParse(UpXTextBox3.Text, out iChk) == false) || (Int32.TryParse(DwnXTextBox1.Text, out iChk) == false) ||
                (Int32.TryParse(DwnXTextBox2.Text, out iChk) == false) || (Int32.TryParse(DwnXTextBox3.Text, out iChk) == false) ||
                (Int32.TryParse(UpperTextBox.Text, out iChk) == false) || (Int32.TryParse(LowerTextBox.Text, out iChk) == false)) {
                MessageBox.Show("数値を設定してください。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            //出力信号から小数点位置を取得
            DIGITAL_ITM pDigital;	//デジタルデバイスへの構造体ポインタ
            ANALOG_ITM pAnalog;		//アナログデバイスへの構造体ポインタ
            char cIoKnd;            //入出力デバイス種別

            // The decimal position comes from the output device in TankEmtEditSub, which Kizon_Dsp
            // loaded or InOutPutDevSet last set.
            ComFuncTank.GetDevInfoFormDevNmb(out pDigital, out pAnalog, out cIoKnd,
                TankEmtEditSub.sOutDevKnd, TankEmtEditSub.iOutDevNmb, TankEmtEditSub.iOutDevBit);
            // The same sDp is used below for all six Y values and is passed to SetGrfCurveConst.
            sOutDp = pAnalog.sDp;

            //制御対象種別
            TankEmtEditSub.sCtrlBlkType = (int)ACT_BLOCK.TANK; 
            //製造単位順No
            Int16 ShorIndex;
            Int16 sNmbInBlck;       //ブロック内No

            // An existing element keeps its block sequence number from GetCtrlBlck_SeqNmb and its
            // number sCtrlNmbInBlk. A new element gets a free number from GetCtrlBlckNmb.
            if (bKizon_Edit == true) {                              //既存の制御を編集する場合は登録されている値を取得
                CDataBase.GetCtrlBlck_SeqNmb(out ShorIndex, TankEmtEditSub.sCtrlBlkType, sCtrlNmbInBlk);
                TankEmtEditSub.sBlkSeqNmb = ShorIndex;
                TankEmtEditSub.sCtrlNmbInBlck = sCtrlNmbInBlk;
            }
            else {                                                  //新規登録の場合は空き制御No
                // A new element takes both the sequence number and the in-block number returned
                // here.
                CDataBase.GetCtrlBlckNmb(out ShorIndex, out sNmbInBlck, TankEmtEditSub.sCtrlBlkType);
                TankEmtEditSub.sBlkSeqNmb = ShorIndex;
                TankEmtEditSub.sCtrlNmbInBlck = sNmbInBlck;
            }
            //制御対象名称
            TankEmtEditSub.strCtrlBlkName = TankCtrlTextBox.Text;

            //説明文字列にのカンマ対応
            string lstr = SetsumeiTextBox.Text;
            // This check comes after the block numbers are written into TankEmtEditSub, so a
            // rejected description leaves those numbers in the buffer but saves nothing.
            if (ComFuncTank.JudStringChar_1(lstr) == false) {      
                MessageBox.Show("使用できない文字カンマ( , )が含まれています。", "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            //説明
            TankEmtEditSub.strCtrlExplant = lstr;

            //基本動作
            if (UpRadioButton.Checked == true)	{			//増加
                // The basic action is taken from the radios. If none is checked, sBaseAct keeps
                // its previous value.
                TankEmtEditSub.sBaseAct = (Int16)BASE_ACT.UP;
            }
            else if (DwnRadioButton.Checked == true) {		//減少
                TankEmtEditSub.sBaseAct = (Int16)BASE_ACT.DWN;
            }
            else if (UpDwnRadioButton.Checked == true) {	//増減
                TankEmtEditSub.sBaseAct = (Int16)BASE_ACT.UPDWN;
            }
            else if (DataFileRadioButton.Checked == true) { //外部データファイル
                TankEmtEditSub.sBaseAct = (Int16)BASE_ACT.USER_FUNCTION;
            }

            //入力デバイス数
            if (TwoInputRadioButton.Checked == true) {			//2入力
                // An unchecked two-input radio counts as a single input.
                TankEmtEditSub.sInputQty = (Int16)INPUT_QTY.TWO;
            }
            else {		//単入力
                TankEmtEditSub.sInputQty = (Int16)INPUT_QTY.ONE;
            }

            //増加減少が単入力時のモード
            if (OnUp_RadioButton.Checked == true) {			//OnUp_RadioButton = ONで増加
                // Off-up is stored whenever on-up is not checked.
                TankEmtEditSub.sMode = (Int16)UP_DOWN_MODE.OnUp;
            }
            else {												//OffDwn = OFFで増加
                TankEmtEditSub.sMode = (Int16)UP_DOWN_MODE.OffUp;
            }

            //増減カーブ
            if (LineRadioButton.Checked == true) {			//増減カーブ直線近似有効
                // Polyline is stored whenever straight line is not checked.
                TankEmtEditSub.sCurveType = (Int16)CURVE_TYPE.LINE;
            }
            else {				//増減カーブ折れ線近似有効
                TankEmtEditSub.sCurveType = (Int16)CURVE_TYPE.FOLD;
            }

            //外部データファイル名
            TankEmtEditSub.strDataFileName = DataFileNameLabel.Text;

            //ﾃﾞｰﾀの種類
            if (UnitRadioButton.Checked == true) {			//工業単位
                // The binary type is stored whenever engineering units is not checked.
                TankEmtEditSub.sDataType = (Int16)DATA_TYPE.UNIT;
            }
            else {//BIN値
                TankEmtEditSub.sDataType = (Int16)DATA_TYPE.DIGITAL;
            }

            //1stepの時間
            TankEmtEditSub.sStepTime[0] = (Int16)StepTime10ComboBox.SelectedIndex;
            // The step time is stored as combo indexes. For example, tens index 1 and units index
            // 2 give {1, 2}, which Kizon_Dsp feeds straight back into SelectedIndex.
            TankEmtEditSub.sStepTime[1] = (Int16)StepTime1ComboBox.SelectedIndex;

            //繰り返し再生
            if (RepatCheckBox.Checked == true) {					
                // The repeat flag mirrors the checkbox.
                TankEmtEditSub.bRepat = true;
            }
            else {
                TankEmtEditSub.bRepat = false;
            }

            //ﾃﾞｰﾀの時間単位
            TankEmtEditSub.sUnit = (Int16)UnitComboBox.SelectedIndex;

            //増減カーブ
            //X軸値
            TankEmtEditSub.iUpXData[0] = Convert.ToInt32(UpXTextBox1.Text);
            // These boxes already passed Int32.TryParse above.
            TankEmtEditSub.iUpXData[1] = Convert.ToInt32(UpXTextBox2.Text); 
            TankEmtEditSub.iUpXData[2] = Convert.ToInt32(UpXTextBox3.Text); 

            //Y軸値
            ComFuncTank.DelDpFormat(out TankEmtEditSub.iUpYData[0], UpYTextBox1.Text, sOutDp);
            // DelDpFormat turns the Y text into an integer using the output's decimal position,
            // the reverse of NmberFormatNoSp in Kizon_Dsp.
            ComFuncTank.DelDpFormat(out TankEmtEditSub.iUpYData[1], UpYTextBox2.Text, sOutDp);
            ComFuncTank.DelDpFormat(out TankEmtEditSub.iUpYData[2], UpYTextBox3.Text, sOutDp);

            //X軸値
            TankEmtEditSub.iDwnXData[0] = Convert.ToInt32(DwnXTextBox1.Text);
            // The falling X values are parsed the same way as the rising ones.
            TankEmtEditSub.iDwnXData[1] = Convert.ToInt32(DwnXTextBox2.Text);
            TankEmtEditSub.iDwnXData[2] = Convert.ToInt32(DwnXTextBox3.Text);

            //Y軸値
            ComFuncTank.DelDpFormat(out TankEmtEditSub.iDwnYData[0], DwnYTextBox1.Text, sOutDp);
            // The falling Y values use the same sOutDp.
            ComFuncTank.DelDpFormat(out TankEmtEditSub.iDwnYData[1], DwnYTextBox2.Text, sOutDp);
            ComFuncTank.DelDpFormat(out TankEmtEditSub.iDwnYData[2], DwnYTextBox3.Text, sOutDp);

            //変化ｶｰﾌﾞ時間単位
            TankEmtEditSub.iUpGrfTimeUnit = UpTimeUnitComboBox.SelectedIndex;
            // The time units are stored as combo indexes.
            TankEmtEditSub.iDwnGrfTimeUnit = DwnTimeUnitComboBox.SelectedIndex;

            //上限値
            TankEmtEditSub.iUpperLevel = Convert.ToInt32(UpperTextBox.Text);
            //下限値
            TankEmtEditSub.iLowerLevel = Convert.ToInt32(LowerTextBox.Text);

            //画面上でDIGITAL_DSPBUFを使用したが、DEVICE_SWITCHに置き換えてインスタンスへ値をコピー
            //2005.2.13 センサー・スイッチ追加
            Array.Clear((Array)(TankEmtEditSub.SwitchDev), 0, 20);
            // SwitchDev is cleared just above, then filled up to the first entry with icon number
            // 0. Sensors deleted on screen therefore disappear from the saved record.
            for (int i = 0; i < 20; i++) {
                // An icon number of 0 ends the list, the same rule SwitchSencerDsp uses.
                if (SwitchBuff[i].iImgNmb == 0) {
                    break;
                }
                // Only the fields that SwitchDev holds are copied. Icon, name and group are looked
                // up again from the device number when the element is reopened.
                TankEmtEditSub.SwitchDev[i].sDevKind = SwitchBuff[i].sDevKnd;
                TankEmtEditSub.SwitchDev[i].strDevNmb = SwitchBuff[i].strDgDevNmb;
                TankEmtEditSub.SwitchDev[i].sOnVal = SwitchBuff[i].sOnVal;
                TankEmtEditSub.SwitchDev[i].sOffVal = SwitchBuff[i].sOffVal;
                TankEmtEditSub.SwitchDev[i].usOnTime = SwitchBuff[i].usOnTime;

                //データグリッド色戻し
                if (SwitchDataGridViewEx[4, i].Value != null) {
                    // Cells edited in red are set back to black as they are saved.
                    SwitchDataGridViewEx[4, i].Style.ForeColor = Color.Black;
                }
                if (SwitchDataGridViewEx[5, i].Value != null) {
                    SwitchDataGridViewEx[5, i].Style.ForeColor = Color.Black;
                }
                if (SwitchDataGridViewEx[6, i].Value != null) {
                    SwitchDataGridViewEx[6, i].Style.ForeColor = Color.Black;
                }
            }

            //折線近似対応　作成データの格納、グラフ描画
            ComFuncTank.SetGrfCurveConst(ref TankEmtEditSub, sOutDp);

            //新規に作成した場合、EmtEtitからEmtにコピー
            TankEmtEdit = TankEmtEditSub;
            //本番DB
            CDataBase.TankSaveDataBase(TankEmtEdit);
            //テンプレートファイルへの書き込み
            ComFuncTank.TankCtrlFileSave(TankEmtEdit);			

            // What happens after a save depends on the caller. From the menu or list, a
            // confirmation is shown, the list is refreshed and icons in the action data are
            // updated. From the action palette or the simulation action form, that form is given
            // the type, number and icon instead.
            if ((CtrlBkMenuTank != null) || (CtrlListTank != null)) {			//状態遷移制御ﾒﾆｭｰにより画面起動
                MessageBox.Show("設定しました。 ", "確認", MessageBoxButtons.OK, MessageBoxIcon.Information);

                // This runs when either the menu or the list is non-null, so it relies on
                // CtrlListTank being set in that case.
                CtrlListTank.BlkListFormInit();	//メニュー画面の初期化

                // Existing action entries that refer to this element are updated to show the newly
                // chosen icon.
                ActDataBase_CtrlBlk((Int16)TankEmtEditSub.sCtrlBlkType, (Int16)TankEmtEditSub.sCtrlNmbInBlck, (int)TankEmtEditSub.iImgNmb);
            }
            else if (ActPaletTank != null) {		//行動ﾊﾟﾚｯﾄから起動の場合
				// The action palette receives the saved element's type, in-block number and icon.
				ActPaletTank.CtrlBlckUseSetProc((Int16)TankEmtEditSub.sCtrlBlkType, (Int16)TankEmtEditSub.sCtrlNmbInBlck, (int)TankEmtEditSub.iImgNmb);
		    }else if(MogiActTank!=null){                      //模擬画面行動定義画面から起動した場合
                // The simulation action form receives the same three values.
                MogiActTank.CtrlBlockActionSet((Int16)TankEmtEditSub.sCtrlBlkType, (Int16)TankEmtEditSub.sCtrlNmbInBlck, (int)TankEmtEditSub.iImgNmb);
            }
            //自動模擬画面との整合性保持
            AutoSimTank.bTankDataRead = true;

            // Closing raises FormClosing, which stops SizeTimer, unlocks the list grid and clears
            // the simulation form's edit flag.
            this.Close();
        }
        /*-------------------------------------------------*/
        /* デバイスセットしてしまった行動定義アイコン再設定*/
        /*-------------------------------------------------*/
        private void ActDataBase_CtrlBlk(
            Int16 sCtrlBlkType,			/* 制御対象ブロック種別 */
            Int16 sCtrlNmbInBlck,			/* ブロック内No		    */
            int    iImageNmb)		        /* ｱｲｺﾝ№ＨＤ           */
        {
            // Scans the 200 × 100 × 10 action data for command 31 entries that refer to this block
            // type and number, and gives the first one found the new icon. Within a line, a
            // command 31 entry with icon 0 ends that line's scan.
            int		i, j, k;
            // Set on the first match so the outer loops stop as well.
            bool	bSetFlg = false;
            //テンプレートマスターには２００データ分ある。
            for( i=0; i< 200 ; i++){
                //テンプレートマスターには行動定義データが100行ある。
                for( j=0; j<100; j++){
                    //行動データは、10行分ある。
                    for( k=0; k<10; k++){
                        //制御対象は
                       if(CDataBase.MainActDataSim[i].ActDataLine[j].ActDataEmt[k].sActComd == 31){
                            // A command 31 entry with no icon ends the inner loop for this line.
                            if(CDataBase.MainActDataSim[i].ActDataLine[j].ActDataEmt[k].iActImage == 0){
                                break;
                            }

                            //指定した制御対象なら
                            if((CDataBase.MainActDataSim[i].ActDataLine[j].ActDataEmt[k].iUseMacroNmb == sCtrlBlkType) &&
                                (CDataBase.MainActDataSim[i].ActDataLine[j].ActDataEmt[k].iMacroLinkDev == sCtrlNmbInBlck)){

                                //アイコン設定
                                CDataBase.MainActDataSim[i].ActDataLine[j].ActDataEmt[k].iActImage = iImageNmb;

                                //見つかった印
                                bSetFlg = true;

                                //脱出
                                break;
                            }                    
                        }
                    }
                    // The inner break leaves only the k loop, so the flag is what stops the j and
                    // i loops after the first match.
                    if(bSetFlg==true){break;}
                }
                // At most one action entry is updated per call.
                if(bSetFlg==true){break;}
            }
        }

        //増加入力デバイス設定
        private void RefButton1_Click(System.Object sender, System.EventArgs e)
        {
            // The slot is marked before the palette opens, so that InOutPutDevSet fills the first
            // input row when the palette calls back.
            iDevSetArea = (int)DEV_SET.IN_DEV1;

            // This form is passed in the tank argument so the palette can call InOutPutDevSet on
            // it.
            CcPaletTank = new CtrlCentPaletteForm(
                ComFuncTank,            //comfunc		        //共通関数クラスのインスタンス生成
                null,                   //ctrllist			    //制御対象一覧画面
                null,                   //actpalet		        //パレット画面クラスのインスタンス生成
                this,                   //tankctrl				//タンク増減制御画面
                null,                   //tensoctrl			    //伝送制御画面
                null, 			        //compctrl				//コンポーネント温度
                null,                   //ctrlbkmenu	        //ﾃﾝﾌﾟﾚｰﾄ制御対象メニュー画面
                null);                  //dummydata             //ﾀﾞﾐｰﾃﾞｰﾀ入力機能

            // Show is non-modal, so this form stays usable. TankCtrlSet ignores Set clicks while
            // the palette is displayed.
            CcPaletTank.Show();
            // The input reference buttons pass 1 and 'D'. The output button passes 2 and 'D', and
            // the sensor right-click passes 0 and 'S'.
            CcPaletTank.PaletteDspInit(1, 'D'); //デバイス指定としてパレットを起動。
        }

        //*******************************/
        // 各入力デバイスの書き込み処理	
        //*******************************/
        //
        //	strDevNmb 	デバイス名
        //	strUnit	    工業単位
        // sDevKnd	: データ種別
        //== DEV_DIGITAL (1)    デジタルデバイス管理テーブル利用 ==
        //== DEV_ANALOG  (2)	アナログデバイス管理テーブル利用 ==   
        //	iDevNmb	データ種別の中でもデバイス毎に異なる値
        //	iDevBit	デジタルデバイスでのビット指定
        public void InOutPutDevSet(
            String	strDevNmb,		//デバイス名
            String	strDeviceName,	//名称
            Int16	sDevKnd,		//データ種別　デジタル1 アナログ2
            Int32	iDevNmb,		//デバイス毎異なる値
            Int32	iDevBit,		//デジタルデバイスでのビット指定
            string	strUnit)		//工業単位
        {
            // Palette callback. iDevSetArea picks the slot, the labels are updated for display and
            // validation, and the kind, number and bit go into TankEmtEditSub for saving.
            switch(iDevSetArea){
            case (int)DEV_SET.IN_DEV1:	//増加

                // InAdr1Label is what TankCtrlSet checks to confirm the first input is set.
                InAdr1Label.Text = strDevNmb;
                InName1Label.Text = strDeviceName;
                // In down mode the first input's unit goes to the falling tab. Otherwise it goes
                // to the rising tab, and the other unit label is cleared.
                if (DwnRadioButton.Checked == true) {
                    DwnUnitDspLabel.Text = strUnit;
                    UpUnitDspLabel.Text = "";
                }
                else {
                    UpUnitDspLabel.Text = strUnit;
                    DwnUnitDspLabel.Text = "";
                }
                // These three fields identify the first input device in the saved record.
                TankEmtEditSub.sInDevKnd1 = sDevKnd;
                TankEmtEditSub.iInDevNmb1 = iDevNmb;
                TankEmtEditSub.iInDevBit1 = iDevBit;
                break;
            case (int)DEV_SET.IN_DEV2:	//減少
                
                // InAdr2Label is what TankCtrlSet checks when up/down uses two inputs.
                InAdr2Label.Text = strDevNmb;
                InName2Label.Text = strDeviceName;
                // The second input always drives the falling curve, so its unit goes to the
                // falling tab only.
                DwnUnitDspLabel.Text = strUnit;
                TankEmtEditSub.sInDevKnd2 = sDevKnd;
                TankEmtEditSub.iInDevNmb2 = iDevNmb;
                TankEmtEditSub.iInDevBit2 = iDevBit;
                break;
            case (int)DEV_SET.OUT_DEV:	//出力

                // The output is shown on the basic tab and repeated on the sensor tab.
                OutAdrLabel.Text = strDevNmb;
                OutNameLabel.Text = strDeviceName;
                OutAdrLabel2.Text = strDevNmb;
                OutNameLabel2.Text = strDeviceName;
                // The output's unit goes to both curve tabs in up/down mode, to the falling tab in
                // down mode, and to the rising tab otherwise. This replaces any unit shown from an
                // input pick.
                if (UpDwnRadioButton.Checked == true) {
                    UpUnitDspLabel.Text = strUnit;
                    DwnUnitDspLabel.Text = strUnit;
                }
                else if (DwnRadioButton.Checked == true) {
                    UpUnitDspLabel.Text = "";
                    DwnUnitDspLabel.Text = strUnit;
                }
                else {
                    UpUnitDspLabel.Text = strUnit;
                    DwnUnitDspLabel.Text = "";
                }
                // These fields also give TankCtrlSet the output's decimal position when it
                // converts the Y values.
                TankEmtEditSub.sOutDevKnd = sDevKnd;
                TankEmtEditSub.iOutDevNmb = iDevNmb;
                TankEmtEditSub.iOutDevBit = iDevBit;
                break;
            }
        }

       

        //減少入力設定処理
        private void RefButton2_Click(System.Object sender, System.EventArgs e)
        {
        	// The falling input slot is marked so the palette's pick fills the second input row.
        	iDevSetArea = (int)DEV_SET.IN_DEV2;

            // A new palette replaces any previous reference held in CcPaletTank.
            CcPaletTank = new CtrlCentPaletteForm(
                ComFuncTank,			//comfunc		        //共通関数クラスのインスタンス生成
                null,				//ctrllist			    //制御対象一覧画面
                null,				//actpalet		        //パレット画面クラスのインスタンス生成
                this,				//tankctrl				//タンク増減制御画面
                null,				//tensoctrl			    //伝送制御画面
                null, 				//compctrl				//コンポーネント温度
                null,				//ctrlbkmenu	        //ﾃﾝﾌﾟﾚｰﾄ制御対象メニュー画面
                null);              				        //ﾀﾞﾐｰﾃﾞｰﾀ入力機能

            // Non-modal, like the other reference buttons.
            CcPaletTank.Show();
            // The same arguments as RefButton1, because both pick an input device.
            CcPaletTank.PaletteDspInit(1, 'D');	//デバイス指定としてパレットを起動。
        }

        //模擬入力デバイス設定
        private void RefButton4_Click(System.Object sender, System.EventArgs e)
        {
            // The output slot is marked so the palette's pick fills the output labels on both
            // tabs.
            iDevSetArea = (int)DEV_SET.OUT_DEV;

            CcPaletTank = new CtrlCentPaletteForm(
                ComFuncTank,	//comfunc		        //共通関数クラスのインスタンス生成
                null,	//ctrllist			    //制御対象一覧画面
                null,	//actpalet		        //パレット画面クラスのインスタンス生成
                this,	//tankctrl				//タンク増減制御画面
                null,	//tensoctrl			    //伝送制御画面
                null, 			//compctrl				//コンポーネント温度
                null,  	//ctrlbkmenu	        //ﾃﾝﾌﾟﾚｰﾄ制御対象メニュー画面
                null);					//ﾀﾞﾐｰﾃﾞｰﾀ入力機能

            // Non-modal, like the input pickers.
            CcPaletTank.Show();
            // The output picker passes 2 where the input pickers pass 1.
            CcPaletTank.PaletteDspInit(2, 'D');	//デバイス指定としてパレットを起動。
        }

        //アイコンリスト上で選択された時のイベントトリガ
        private void CtrlIcon_DataGridViewEx_CellMouseClick(
            System.Object sender, System.Windows.Forms.DataGridViewCellMouseEventArgs e)
        {
            // A header click gives row −1 and is ignored. Otherwise the row index is the position
            // in iTankImageNmb, because rows were added in that order and sorting is off.
            int		index;				//ｱｲｺﾝ番号格納
            int		iRowNmb;			//ﾘｽﾄﾎﾞｯｸｽ内選択行№格納

            // The row number is used directly as an index into CDataBase.iTankImageNmb.
            iRowNmb = e.RowIndex;
            // Negative values come from clicks on the column header.
            if (iRowNmb < 0) {
                return;
            }
            //選択行のアイコン番号を取得
            index = CDataBase.iTankImageNmb[iRowNmb];
	
		    //アイコン設定
		    CtrlIcon_PictureBox.Image = CDataBase.ActImageList[index];

		    //保存
		    TankEmtEditSub.iImgNmb = index;
        }

        //スイッチ感知器リスト上で選択された時のイベントトリガ
        private void SwitchDataGridViewEx_CellMouseClick(object sender, System.Windows.Forms.DataGridViewCellMouseEventArgs e)
        {
            // Stores the clicked cell. A header click leaves the row at −1, which
            // SwDeleteButton_Click treats as no selection.
            iSelCell_Col = e.ColumnIndex;
            iSelCell_Row = e.RowIndex;
        }

        //スイッチ感知器リストをマウスで右クリックしたときのイベント
        private void SwitchDataGridViewEx_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // A right click anywhere on the grid opens the palette in sensor mode. The palette
            // answers through SwitchSencerSet, and iDevSetArea is left unchanged.
            if (e.Button == MouseButtons.Right) {
                // The palette is built with the same arguments as for device picking; only
                // PaletteDspInit differs.
                CcPaletTank = new CtrlCentPaletteForm(
                ComFuncTank,			//comfunc		        //共通関数クラスのインスタンス生成
                null,				//ctrllist			    //制御対象一覧画面
                null,				//actpalet		        //パレット画面クラスのインスタンス生成
                this,				//tankctrl				//タンク増減制御画面
                null,				//tensoctrl			    //伝送制御画面
                null,                   //compctrl				//コンポーネント温度
                null,				//ctrlbkmenu	        //ﾃﾝﾌﾟﾚｰﾄ制御対象メニュー画面
                null);              				        //ﾀﾞﾐｰﾃﾞｰﾀ入力機能

                CcPaletTank.Show();
                // Sensor mode; the chosen switch comes back through SwitchSencerSet, not
                // InOutPutDevSet.
                CcPaletTank.PaletteDspInit(0, 'S');	        //ｾﾝｻｰ指定としてパレットを起動。
            }
        }

        //スイッチ感知器パレットの選択処理
        public bool SwitchSencerSet(
              String	strDevNmb,      //ﾃﾞﾊﾞｲｽ番号
              String	strDigitalName, //ﾃﾞﾊﾞｲｽ名称
              Int16		sDevKnd,        //ﾃﾞﾊﾞｲｽ種類
              Int32		iDevNmb,        //ﾃﾞﾊﾞｲｽ№
              Int32		iDevBit,        //ﾋﾞｯﾄ指定
              Int16		sGrpNmb,        //ｸﾞﾙｰﾌﾟ№
              Int32		iImageNmb)      //ｱｲｺﾝ№ 
        {
            // Adds one sensor to the first free slot unless its device number is already listed,
            // and returns true only when it adds one. For example, with [X10, X11] listed, adding
            // X11 returns false and adding X12 fills slot 2. With all 20 slots used, it returns
            // false.
            int iCnt;
            bool bFlg = false;

            //初期設定時は、アイコン番号を0で初期化され、最大個数まで設定ができる
            for (iCnt = 0; iCnt < 20; iCnt++) {
                //設定済みのデバイス・ビット指定の場合は
                if (SwitchBuff[iCnt].strDgDevNmb == strDevNmb) {
                    // A matching device number stops the scan before any free slot is reached, so
                    // each device appears at most once.
                    break;
                }
                //未設定部分へ一つ設定
                if (SwitchBuff[iCnt].iImgNmb == 0) {
                    // The free slot takes the palette's values. Its nonzero icon number is what
                    // marks it occupied.
                    SwitchBuff[iCnt].iImgNmb = iImageNmb;
                    SwitchBuff[iCnt].strDgDevNmb = strDevNmb;
                    SwitchBuff[iCnt].strDigitalName = strDigitalName;
                    SwitchBuff[iCnt].sGrpNmb = sGrpNmb;
                    SwitchBuff[iCnt].sDevKnd = sDevKnd;
                    SwitchBuff[iCnt].iDevNmb = iDevNmb;
                    SwitchBuff[iCnt].iDevBit = iDevBit;
                    // New sensors start with on value, off value and on time 0, and the user edits
                    // them in the grid.
                    SwitchBuff[iCnt].sOnVal = 0;
                    SwitchBuff[iCnt].sOffVal = 0;
                    SwitchBuff[iCnt].usOnTime = 0;
                    bFlg = true;
                    break;
                }
            }

            // The grid is redrawn only when an entry was added.
            if (bFlg == true) {
                SwitchSencerDsp();
            }//センサー・スイッチリスト表示更新

            // The result tells the palette whether the sensor was accepted.
            return bFlg;
        }

        //キャンセルボタンクリック処理          
        private void CancelButton1_Click(System.Object sender, System.EventArgs e)
        {
            // Cancel closes the form without calling TankCtrlSet, so this form writes nothing to
            // CDataBase or the template file on this path. FormClosing still runs.
            this.Close();
        } 
        private void CancelButton2_Click(System.Object sender, System.EventArgs e)
        {
            this.Close();
        }
        private void CancelButton3_Click(System.Object sender, System.EventArgs e)
        {
            this.Close();
        }
        private void CancelButton4_Click(System.Object sender, System.EventArgs e)
        {
            this.Close();
        } 

        private void CancelButton5_Click(System.Object sender, System.EventArgs e)
        {
            this.Close();
        }
        private void CancelButton6_Click(System.Object sender, System.EventArgs e)
        {
            this.Close();
        }

        //スイッチ・センサー設定画面データグリッドビュー上で、編集したセルの確定時
        private void SwitchDataGridViewEx_CellEndEdit(System.Object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            // Parses the edited on value, off value or on time back into the matching SwitchBuff
            // row, then re-colors that row's on-time cell.
            int iColNmb;		//ｶﾗﾑ№
            int jRowCnt;		//行数
            iColNmb = e.ColumnIndex;
            jRowCnt = e.RowIndex;
            Int16 sVal;
            UInt16 usVal;
            
            //ON値・OFF値・出力ON時間以外は処理終了（処理不要）
            if (iColNmb < 4) {
                // Columns 0 to 3 are read-only, so only columns 4 to 6 reach the switch.
                return;
            }

            // Each case rejects unparsable text by writing the previous buffer value back into the
            // cell.
            switch (iColNmb)
            {
            case 4:         /* ONになる値(増加中) */
                // The on value must fit Int16, −32768 to 32767. For example, "40000" fails and the
                // old value is put back. Accepted values turn red until they are saved.
                if (Int16.TryParse(Convert.ToString(SwitchDataGridViewEx[iColNmb, jRowCnt].Value), out sVal) == false) {
                    SwitchDataGridViewEx[iColNmb, jRowCnt].Value = SwitchBuff[jRowCnt].sOnVal.ToString();
                    break;
                }
                // The buffer, not the grid, is what TankCtrlSet copies into SwitchDev.
                SwitchBuff[jRowCnt].sOnVal = sVal;
                SwitchDataGridViewEx[iColNmb, jRowCnt].Style.ForeColor = Color.Red;	//編集した値を赤で表示
                break;
            case 5:         //OFFになる値
                // The off value has the same Int16 range and the same revert rule as the on value.
                if (Int16.TryParse(Convert.ToString(SwitchDataGridViewEx[iColNmb, jRowCnt].Value), out sVal) == false) {
                    SwitchDataGridViewEx[iColNmb, jRowCnt].Value = SwitchBuff[jRowCnt].sOffVal.ToString();
                    break;
                }
                SwitchBuff[jRowCnt].sOffVal = sVal;
                SwitchDataGridViewEx[iColNmb, jRowCnt].Style.ForeColor = Color.Red;	//編集した値を赤で表示
                break;
		    case 6:			//出力ON時間
                // The on time must fit UInt16, 0 to 65535, so "-1" reverts to the stored value.
                if (UInt16.TryParse(Convert.ToString(SwitchDataGridViewEx[iColNmb, jRowCnt].Value), out usVal) == false) {
                    SwitchDataGridViewEx[iColNmb, jRowCnt].Value = SwitchBuff[jRowCnt].usOnTime.ToString();
                    break;
                }
	            SwitchBuff[jRowCnt].usOnTime = usVal;
                SwitchDataGridViewEx[iColNmb, jRowCnt].Style.ForeColor = Color.Red;	//編集した値を赤で表示
                break;
            }

            // After any edit, the on-time cell is grayed when the on and off values differ and are
            // not both 0. Otherwise it gets the row's normal color. For example, row 3 with on 10
            // and off 10 turns LemonChiffon.
            if (SwitchBuff[jRowCnt].sOnVal != SwitchBuff[jRowCnt].sOffVal) {
                //一致しないなら、出力ON時間は設定不能にする
                if ((SwitchBuff[jRowCnt].sOnVal != 0) || (SwitchBuff[jRowCnt].sOffVal != 0)) {
                    SwitchDataGridViewEx[6, jRowCnt].Style.BackColor = Color.Gray;			
                }
            }
            else {
                //偶数行は白で表示（奇数行と変化を分かりやすくするため）
                if (jRowCnt % 2 == 0) {
                    // Even rows are white and odd rows LemonChiffon, matching the grid's
                    // alternating row style.
                    SwitchDataGridViewEx[6, jRowCnt].Style.BackColor = Color.White;			
                }
                else {
                    // Odd rows match AlternatingRowsDefaultCellStyle.
                    SwitchDataGridViewEx[6, jRowCnt].Style.BackColor = Color.LemonChiffon;			
                }
            }
            //スイッチ設定時のデフォルトセル選択表示(無効化)設定のタイマー動作
            ClearTimer.Enabled = true;		
        }

        //スイッチ設定時のデフォルトセル選択表示(無効化)設定タイマーイベント処理            
        private void ClearTimer_Tick(System.Object sender, System.EventArgs e)
        {
            // The timer runs once: it turns itself off on its first tick, 300 ms after the edit,
            // and then clears the current cell after CellEndEdit has returned.
            this.ClearTimer.Enabled = false;
	        
            //値を変更する場合、デフォルトで一番最初のセルに去っているだけで、入力したセルには反映されない
            //ので何も選択していない時と同じようにしてみた
            SwitchDataGridViewEx.CurrentCell = null;

        }

        /// <summary>外部データファイル参照ボタン押下時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RefButton3_Click(object sender, EventArgs e) 
        {
            //初期設定時はcsvファイル
            DataFileOpenFileDialog.Title = "データファイルの選択";
            // Offers CSV files first and all files second. The default name is DataFile.csv.
            DataFileOpenFileDialog.Filter = "データファイル(*.csv)|*.csv|すべてのファイル(*.*)|*.*";
            DataFileOpenFileDialog.FileName = "DataFile.csv";
            // RestoreDirectory makes the dialog put the process's current directory back after it
            // closes, so relative paths elsewhere are not affected.
            DataFileOpenFileDialog.RestoreDirectory = true;

            //ファイルが選択されたら、ラベルに名称を設定する
            if (DataFileOpenFileDialog.ShowDialog() == DialogResult.OK) {
                // The full chosen path goes into the label, which TankCtrlSet checks and copies
                // into strDataFileName.
                DataFileNameLabel.Text = DataFileOpenFileDialog.FileName;
            }
        }

        /// <summary>
        /// 設定された外部データファイル名をクリアする
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FileNameDelButton_Click(object sender, EventArgs e)
        {
            //外部データファイル名ラベルのテキスト情報を空欄にする
            DataFileNameLabel.Text = "";
        }

        /// <summary>
        /// 最大化、最小化ボタンを削除した際にタスクバーの最小化が効かなくなる対応とした
        /// </summary>
        private void SizeTimer_Tick(object sender, EventArgs e)
        {
            // Every 500 ms the form follows the shared CComFunc.bMainMini flag: it minimizes while
            // the flag is set and returns to Normal when the flag clears. The timer starts in
            // Shown and stops in FormClosing.
            if (CComFunc.bMainMini == true) {
                if (this.WindowState != FormWindowState.Minimized) {
                    this.WindowState = FormWindowState.Minimized;
                }
            }
            else {
                // Only a minimized form is restored, so a form already open is left as it is.
                if (this.WindowState == FormWindowState.Minimized) {
                    this.WindowState = FormWindowState.Normal;
                }
            }
        }

        /// <summary>
        /// 選択されたスイッチ・センサー設定を削除する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SwDeleteButton_Click(object sender, EventArgs e)
        {
            // A row must have been clicked first, and a header click does not count.
            if (iSelCell_Row < 0) {

                MessageBox.Show("削除する行を選択してください。 ", "確認", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Answering No leaves the list unchanged.
            if (MessageBox.Show("選択したセンサーを削除します。よろしいですか？ ", "確認",
                MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) {
                return;
            }

		    // Deletion is done in two passes. Selected rows are marked with kind 99, the unmarked
		    // entries are copied into a temporary array, and SwitchBuff is refilled from it. For
		    // example, sensors A, B, C, D with B and D selected become A, C.
		    int		iRowNmb;			//行番号
		    // The temporary array is cleared so its first unused entry has kind 0, which ends the
		    // refill loop.
		    DIGTAL_DSPBUF[] SwitchBuffTmp = new DIGTAL_DSPBUF[20];	//テンポラリ
		    System.Array.Clear(SwitchBuffTmp, 0, 20);

            //選択行にダミーのデバイス種別を設定
            foreach (DataGridViewCell row in SwitchDataGridViewEx.SelectedCells) {
                // Every selected cell marks its row, so a row with several selected cells is
                // marked once in effect.
                iRowNmb = row.RowIndex;
                SwitchBuff[iRowNmb].sDevKnd = 99;
            }

            //設定されているデータのみテンポラリに格納
            int i, j;
            // The copy stops at the first entry whose kind is 0, meaning the end of the list.
            for (i = 0, j = 0; i < 20; i++) {
		        if (SwitchBuff[i].sDevKnd == 0) {	
			        break;
                }
                // Marked entries are skipped, which closes up the gaps.
                if (SwitchBuff[i].sDevKnd != 99) {
                    SwitchBuffTmp[j] = SwitchBuff[i];
                    j++;
                }
            }
            //スイッチを初期化し、テンポラリから格納
            Array.Clear(SwitchBuff, 0, 20);
            // The cleared buffer is refilled from the front up to the first empty temporary entry.
            for (i = 0; i < 20; i++) {
                if (SwitchBuffTmp[i].sDevKnd == 0) {
                    break;
                }
                // Entries keep their order, so grid rows still match buffer positions after the
                // delete.
                SwitchBuff[i] = SwitchBuffTmp[i];
            }
            SwitchSencerDsp();		//センサー・スイッチリスト表示更新
		    // Resetting the row means the next delete needs a new click.
		    iSelCell_Row = -1;		//未選択状態に戻しておく
        }

        private void Tank_CtrlForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Unlocks the list grid that opened this form.
            if (CtrlListTank != null) {
                CtrlListTank.PbGridUnLock();
            }
            // Stops the minimize-following timer so it does not act on a closed form.
            this.SizeTimer.Enabled = false;		//タイマ動作停止
            // Clears the simulation action form's edit-in-progress flag.
            if (MogiActTank != null) {
                MogiActTank.bEditCmdFormsDsp = false;     //登録編集表示中フラグクリア
            }
        }

        private void Tank_TabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Clears the current cell when the sensor tab is selected, so no cell appears selected
            // there.
            if (Tank_TabControl.SelectedIndex == (int)CtrlTabNmb.SWITCH_TAB) {
                SwitchDataGridViewEx.CurrentCell = null;
            }
        }

        private void Tank_CtrlForm_Shown(object sender, EventArgs e)
        {
            // The timer starts only once the form is shown, so window-state changes apply to a
            // visible form.
            SizeTimer.Enabled = true;		        //タイマ動作開始
        }

        private void Tank_CtrlForm_SizeChanged(object sender, EventArgs e)
        {
            // Any size change that does not leave the form minimized clears the shared flag.
            // Restoring this form by hand therefore stops SizeTimer from minimizing it again, and
            // the flag change is seen everywhere CComFunc.bMainMini is read.
            if (this.WindowState != FormWindowState.Minimized) {
                CComFunc.bMainMini = false;
            }
        }
    }
}
