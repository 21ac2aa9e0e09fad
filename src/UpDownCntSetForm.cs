using System;
using System.Windows.Forms;

namespace PltSim
{
    // カウント増減ブロック設定フォームクラス
    // 備考    無し
    public partial class UpDownCntSetForm : Form
    {
        /// <summary>
        /// When non-null, the Set button writes through this palette and MogiActUdCnt is not
        /// touched, even if both are given.
        /// </summary>
        private ActPaletteForm ActPaletUdCnt;
        private CComFunc ComFuncUdCnt;

        private CtrlCentPaletteForm CcPaletUdCnt;

        /// <summary>
        /// Used only when ActPaletUdCnt is null; Set then writes the operation data here and
        /// refreshes its cell.
        /// </summary>
        private Mogi_ActDefForm MogiActUdCnt;

        /// <summary>
        /// Filled either by DataOutPutDevSet after picking a device or partly by SetCondDsp; sDp
        /// drives the decimal parsing on Set.
        /// </summary>
        private ANALOG_ITM OutDevInfo;
        /// <summary>
        /// Holds COUNT_UP or COUNT_DWN as set by DspInit; SetCondDsp does not change it.
        /// </summary>
        private short sActComd;
        /// <summary>
        /// Set when the device picker is opened and cleared on a successful Set, so closing after
        /// picking asks for confirmation.
        /// </summary>
        private bool bEdit;
        /// <summary>
        /// Working copy of the 15-element operation data loaded by SetCondDsp.
        /// </summary>
        private int[] iChkEdit_ActOpeData;

        #region UpDownCntSetForm()
        // UpDownCntSetFormのコンストラクタ処理
        public UpDownCntSetForm(ActPaletteForm actpalet,Mogi_ActDefForm mogiact, CComFunc comfunc)
        {
            ActPaletUdCnt = actpalet;
            ComFuncUdCnt = comfunc;
            MogiActUdCnt = mogiact;

            InitializeComponent();

            // Default step is one count per ON signal.
            ValueTextBox.Text = "1";

            if (CDataBase.iRunModeFlg == 0)
            {
                this.Text = "カウント増減要素";
            }

            UnitLabel.Text = "";
            bEdit = false;

            // Sized to match the 15 operation slots copied in SetCondDsp.
            iChkEdit_ActOpeData = new int[15];

        }
        #endregion

        #region DspInit()
        // DspInit()メソッド
        // 引　数： なし
        // 戻り値： なし
        // 説　明   デバイス情報表示エリア初期化
        // 備　考   なし
        public void DspInit(int iSelectRow)
        {
            // Clears any device left from an earlier use, so Set must follow a fresh pick or a
            // SetCondDsp load.
            DevNmbLabel.Text = "";
            DevNameLabel.Text = "";
            ValueTextBox.Text = "1";

            // Row 2 means count up; every other row value falls through to count down.
            if (iSelectRow == 2)
            {
                sActComd = (short)ACT_COMMD.COUNT_UP;
                Setsumei_Label.Text = "１回のONで増加させる数";
            }
            else
            {
                sActComd = (short)ACT_COMMD.COUNT_DWN;
                Setsumei_Label.Text = "１回のONで減少させる数";
            }
        }
        #endregion

        #region OutRefButton_Click()
        // OutRefButton_Click()イベントプロシージャ
        // 引　数： object  sender    :イベント発生元
        //          EventArgs e       :イベントデータを格納しているｲﾝｽﾀﾝｽ
        // 戻り値： なし
        // 説　明   参照ボタンがクリックされた時のイベント処理
        // 備　考   なし
        private void OutRefButton_Click(object sender, EventArgs e)
        {
            // 操作盤表示画面
            CcPaletUdCnt = new CtrlCentPaletteForm(ComFuncUdCnt, null,
                                        null, null, null, this, null, null);
            // 操作盤表示画面表示
            CcPaletUdCnt.Show();
            // アナログ出力の参照が押されたという情報をCtrlCentPaletteForm関数に伝える
            CcPaletUdCnt.PaletteDspInit(2, 'D');
            // Marks the form as edited as soon as the picker opens, before any device is actually
            // chosen.
            bEdit = true;
        }
        #endregion

        #region DataOutPutDevSet(string,string,short,int,short,string)
        // DataOutPutDevSet()メソッド
        // 引　数： string strDevNmb     デバイス番号
        //          string strDevName    デバイス名
        //          short  sDevKnd       デバイス種別
        //          int    iDevNmb       デバイス番号
        //          short  sDp           小数部桁数
        //          string strAnalogUnit 単位
        // 戻り値： なし
        // 説　明   画面にデータを表示
        // 備　考   なし
        public void DataOutPutDevSet(string strDevNmb, string strDevName, short sDevKnd,
                                                int iDevNmb, short sDp, string strAnalogUnit)
        {
            // Called back from the picker; sDp stored here decides how many decimal places the
            // value text may carry.
            OutDevInfo.strAngDevNmb = strDevNmb;     // デバイス番号代入
            OutDevInfo.strAnalogName = strDevName;   // デバイス名代入
            OutDevInfo.sDevKnd = sDevKnd;            // デバイス種別代入
            OutDevInfo.iDevNmb = iDevNmb;            // デバイス番号代入
            OutDevInfo.sDp = sDp;                    // 小数部桁数代入
            OutDevInfo.strUnit = strAnalogUnit;      // 単位代入

            // Shows the picked device so the user can confirm it before pressing Set.
            DevNmbLabel.Text = strDevNmb;            // デバイス番号表示
            DevNameLabel.Text = strDevName;          // デバイス名表示
            UnitLabel.Text = strAnalogUnit;          // 単位表示
        }
        #endregion

        #region CntSetButton_Click()
        // CntSetButton_Click()イベントプロシージャ
        // 引　数： object  sender    :イベント発生元
        //          EventArgs e       :イベントデータを格納しているｲﾝｽﾀﾝｽ
        // 戻り値： なし
        // 説　明   設定ボタンがクリックされた時のイベント処理
        // 備　考   なし
        private void CntSetButton_Click(object sender, EventArgs e)
        {
            int[] iActOpeData;     // アクション演算データ

            int iOutValue;         // 小数部付きデータ
            // 入力エレメントの値をint型の整数に変換し、正しく変換できなかったらエラー
            if (!ComFuncUdCnt.DelDpFormat(out iOutValue, ValueTextBox.Text, OutDevInfo.sDp))
            {
                // 数値エラー
                MessageBox.Show("増減値の小数部に誤りがあります。", "エラー",
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Returning keeps bEdit unchanged so a later close still prompts.
                return;
            }

            // アクション演算データの初期化
            iActOpeData = new int[15];
            // Slots 8 to 14 stay zero; only slots 0 to 7 carry meaning here.
            Array.Clear(iActOpeData, 0, 15);

            iActOpeData[0] = (int)OutDevInfo.sDevKnd;     //デバイス種別代入
            iActOpeData[1] = OutDevInfo.iDevNmb;          //デバイス番号代入
            // Bit number 99 is written for this analog device; SetCondDsp looks the device up with
            // the same 99.
            iActOpeData[2] = 99;                          //デバイスビット番号代入

            // The step as a scaled integer, for example text 1.5 with sDp 1 would be stored as 15
            // if DelDpFormat scales by ten per digit.
            iActOpeData[3] = iOutValue;                   //増減値代入

            // Operation slots 4 to 7 are not used by count blocks and are kept zero.
            iActOpeData[4] = 0;                           //操作部代入
            iActOpeData[5] = 0;                           //操作部代入
            iActOpeData[6] = 0;                           //操作部代入
            iActOpeData[7] = 0;                           //操作部代入

            // Exactly one target is written; if both references are null the data is dropped yet
            // the form still closes.
            if (ActPaletUdCnt != null)
            {
                // アクション設定
                ActPaletUdCnt.UpDwnCntActSet(sActComd, iActOpeData);
            }
            else if (MogiActUdCnt != null)
            {
                // 演算設定
                MogiActUdCnt.SetActOpeData(iActOpeData, 0, 0);
                // 演算要素セルを変更
                MogiActUdCnt.ChengeActCellDsp();
            }          
            // Cleared before Close so the closing handler does not ask to discard what was just
            // saved.
            bEdit = false;
            this.Close();
        }
        #endregion

        #region UpDownCntSetForm_Closing()
        // UpDownCntSetForm_Closing()イベントプロシージャ
        // 引　数： object  sender                     :イベント発生元
        //          FormClosingEventArgs e             :イベントデータを格納しているｲﾝｽﾀﾝｽ
        // 戻り値   void                               :
        // 説　明   ウインドウが閉じられる時に発生するイベント処理
        // 備　考   なし
        private void UpDownCntSetForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            DialogResult result;

            // Only asks when bEdit is set; a plain open then Cancel closes silently.
            if (bEdit)
            {
                result = MessageBox.Show("編集した内容が失われます。　よろしいですか？ ",
                                            "確認",
                                            MessageBoxButtons.YesNo,
                                            MessageBoxIcon.Question);

                if (result == DialogResult.No)
                {
                    // Cancelling the close keeps the timer and owner flag unchanged.
                    e.Cancel = true;
                    return;
                }
            }
            bEdit = false;

            // Stops the minimize follower so it cannot act on a closing form.
            SizeTimer.Enabled = false;

            if (MogiActUdCnt != null)
            {
                // Tells the definition form this editor is no longer shown, so another may be
                // opened.
                MogiActUdCnt.bEditCmdFormsDsp = false;
            }
        }
        #endregion

        #region UpDownCntSetForm_Shown(object ,EventArgs )
        /************************************************************************/
        /*  処 理 名   ： UpDownCntSetForm_Shownｨﾍﾞﾝﾄﾌﾟﾛｼｰｼﾞｬ                   */
        /*  関 数 名   ： private void  UpDownCntSetForm_Shown(object sender     */
        /*                                                      , EventArgs e ) */
        /*  引    数   ： object          sender                  ｲﾍﾞﾝﾄ発火元    */
        /*                 EventArgs       e                       ｲﾍﾞﾝﾄデータ    */
        /*  戻 り 値   ： void                                                  */
        /*  処理説明   ： ｻｲｽﾞ変更ﾀｲﾏ開始処理                                  */
        /*  注    意   ： なし                                                  */
        /************************************************************************/
        private void UpDownCntSetForm_Shown(object sender, EventArgs e)
        {
            // ｻｲｽﾞ変更ﾀｲﾏ開始
            SizeTimer.Enabled = true;
        }
        #endregion

        #region SizeTimer_Tick(object ,EventArgs )
        /************************************************************************/
        /*  処 理 名   ： SizeTimer_Tickｲﾍﾞﾝﾄﾌﾟﾛｼｰｼﾞｬ                            */
        /*  関 数 名   ： private void  SizeTimer_Tick( object sender,           */
        /*                                              EventArgs e)            */
        /*  引    数   ： object      sender              ｲﾍﾞﾝﾄ発火元         */
        /*                 EventArgs   e                   ｲﾍﾞﾝﾄデータ         */
        /*  戻 り 値   ： void                                              ：*/
        /*  処理説明   ： ｻｲｽﾞ変更型変数の状態によって画面のｻｲｽﾞを変更         */
        /*  注    意   ： なし                                                  */
        /************************************************************************/
        private void SizeTimer_Tick(object sender, EventArgs e)
        {
            // bMainMiniを基に画面の大きさを変更する
            if (CComFunc.bMainMini == true)
            {
                // 画面サイズが最小化でない場合、最小化にする
                if (WindowState != FormWindowState.Minimized)
                {
                    // Polled every 500 ms; follows the main window into the minimized state
                    // because this form has no minimize box.
                    WindowState = FormWindowState.Minimized;
                }
            }
            // Restores the form once the shared flag clears.
            if (CComFunc.bMainMini != true)
            {
                // 画面サイズが最小化の場合、通常にする
                if (WindowState == FormWindowState.Minimized)
                {
                    // Restoring raises SizeChanged, which in turn keeps bMainMini false.
                    WindowState = FormWindowState.Normal;
                }
            }
        }
        #endregion

        #region UpDownCntSetForm_SizeChanged(object ,EventArgs )
        /************************************************************************/
        /*  処 理 名   ： UpDownCntSetForm_SizeChangedｲﾍﾞﾝﾄﾌﾟﾛｼｰｼﾞｬ               */
        /*  関 数 名   ： private void  UpDownCntSetForm_SizeChanged( object    */
        /*                                             sender, EventArgs e )    */
        /*  引    数   ： object          sender                  ｲﾍﾞﾝﾄ発火元    */
        /*                 EventArgs       e                       ｲﾍﾞﾝﾄデータ    */
        /*  戻 り 値   ： void                                                  */
        /*  処理説明   ： ウィンドウが変更された時に発生する処理                */
        /*  注    意   ： なし                                                  */
        /************************************************************************/
        private void UpDownCntSetForm_SizeChanged(object sender, EventArgs e)
        {
            // 最小化が解除された場合
            if (WindowState != FormWindowState.Minimized)
            {
                // bMainMiniをfalseにする
                CComFunc.bMainMini = false;
            }
        }
        #endregion

        #region CntCancelButton_Click(object ,EventArgs )
        /************************************************************************/
        /*  処 理 名   ： CntCancelButton_Clickｲﾍﾞﾝﾄﾌﾟﾛｼｰｼﾞｬ                     */
        /*  関 数 名   ： private void  CntCancelButton_Click( object sender,   */
        /*                                              EventArgs e)            */
        /*  引    数   ： object      sender              ｲﾍﾞﾝﾄ発火元         */
        /*                 EventArgs   e                   ｲﾍﾞﾝﾄデータ         */
        /*  戻 り 値   ： void                                              ：*/
        /*  処理説明   ： ｷｬﾝｾﾙﾎﾞﾀﾝがｸﾘｯｸされた時の処理                           */
        /*  注    意   ： なし                                                  */
        /************************************************************************/
        private void CntCancelButton_Click(object sender, EventArgs e)
        {
            // ﾌｫｰﾑ終了
            Close();
        }
        #endregion

        #region SetCondDsp(ACT_DATA_EMT )
        /************************************************************************/
        /*  処 理 名   ： SetCondDspﾒｿｯﾄﾞ                                         */
        /*  関 数 名   ： void SetCondDsp(ACT_DATA_EMT  UpDwnCntEmt )           */
        /*  引    数   ： ACT_DATA_EMT      UpDwnCntEmt     ｱｸｼｮﾝ演算情報構造体 */
        /*  戻 り 値   ： void                                                  */
        /*  処理説明   ： ﾃﾞｰﾀの表示                                            */
        /*  注    意   ： なし                                                  */
        /************************************************************************/
        public void SetCondDsp(ACT_DATA_EMT UpDwnCntEmt)
        {
            // ｱｸｼｮﾝ演算ﾃﾞｰﾀのﾃﾞｰﾀをﾛｰｶﾙにｺﾋﾟｰ
            Array.Copy(UpDwnCntEmt.iActOpeData, 0, iChkEdit_ActOpeData, 0, 15);
            // ｱｸｼｮﾝ演算ﾃﾞｰﾀのデバイス種別をﾛｰｶﾙに代入
            OutDevInfo.sDevKnd = (short)(iChkEdit_ActOpeData[0]);
            // ｱｸｼｮﾝ演算ﾃﾞｰﾀのデバイス番号をﾛｰｶﾙに代入
            OutDevInfo.iDevNmb = iChkEdit_ActOpeData[1];
            // The count value is stored as a scaled integer and shown with sDp decimal places.
            int iOutValue;

            DIGITAL_ITM ComBuf;
            ANALOG_ITM AnaBuf;
            char cBuf;

            // ｱｸｼｮﾝ演算ﾃﾞｰﾀのデバイスの数値をﾛｰｶﾙに代入
            iOutValue = iChkEdit_ActOpeData[3];

            // アクションがカウントアップの場合
            if (UpDwnCntEmt.sActComd == (short)ACT_COMMD.COUNT_UP)
            {
                Setsumei_Label.Text = "１回のONで増加させる数";
            }
            else
            {
                Setsumei_Label.Text = "１回のONで減少させる数";
            }

            // Looks the device up again to get name, number text and unit; only the analog result
            // is shown.
            ComFuncUdCnt.GetDevInfoFormDevNmb(out ComBuf, out AnaBuf, out cBuf,
                (short)UpDwnCntEmt.iActOpeData[0], UpDwnCntEmt.iActOpeData[1], 99);

            DevNmbLabel.Text = AnaBuf.strAngDevNmb;  // デバイス番号表示
            DevNameLabel.Text = AnaBuf.strAnalogName;        // デバイス名表示
            UnitLabel.Text = AnaBuf.strUnit;       // 単位表示
            // 小数部桁数をﾛｰｶﾙに代入
            OutDevInfo.sDp = AnaBuf.sDp;
            // The text goes back through DelDpFormat on Set, so it is shown with sDp decimal
            // places.
            ValueTextBox.Text = ComFuncUdCnt.DoubleToString(iOutValue, OutDevInfo.sDp);            // 増減値表示
        }
        #endregion
    }
}
