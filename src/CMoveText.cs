/*
 * Turns each drawn element's data into one comma-separated text line, and maps a line's leading
 * tag back to a command code. Every *_Text method writes a bracketed tag, then the four common
 * fields from MakeTextPicInfo, then its own operands, so an input line reads like
 * [IN],2,3,10,1,5,0,1,0,0. GetLineEndStr supplies the [L_END] marker. GetCmdCode compares a tag
 * with the same constants to return the ComiMacro command and operand quantity. A tag written here
 * is recognised there only while both sides use the same constant. No state is kept between calls.
 */
#region 使用するネームスペース
using System.Globalization;
using System.Windows.Forms;
#endregion

namespace PltSim
{
    // **************************************************************************
    //        動作ファイルを作成するクラス CMoveText
    // **************************************************************************
    public class CMoveText
    {
        private MainForm MainFormMove;

        // 接点
        private const string IN_COMD_STR            = "[IN]";
        /// <summary>
        /// Tags open every line and are compared whole, brackets included, by GetCmdCode. [IN] and
        /// [OUT] lines carry five integer operands after the common part.
        /// </summary>
        private const string OUT_COMD_STR           = "[OUT]";
        
        // タイマ
        private const string ON_TIME_STR            = "[T_ON]";
        /// <summary>
        /// Timer lines carry six integer operands, indexes 0 to 5 of iActOpeData.
        /// </summary>
        private const string OFF_TIME_STR           = "[T_OFF]";
        
        // 単発パルス出力
        private const string PULSE_GEN_STR          = "[PULSE_G]";
        
        // アナログ入出力
        private const string ANG_IN_STR             = "[A_IN]";
        /// <summary>
        /// [A_IN] and [A_OUT] carry three integer operands. [SET_VAL] carries a single double
        /// constant instead.
        /// </summary>
        private const string ANG_OUT_STR            = "[A_OUT]";
        private const string SET_VAL_STR            = "[SET_VAL]";
        
        // 四則演算
        private const string ADD_STR                = "[ADD]";
        /// <summary>
        /// The four arithmetic tags carry only the common part, and GetCmdCode gives each of them
        /// NO_QTY.
        /// </summary>
        private const string SUB_STR                = "[SUB]";
        private const string MULT_STR               = "[MULT]";
        private const string DIV_STR                = "[DIV]";
        
        // 比較演算
        private const string EQUAL_STR              = "[EQUAL]";
        /// <summary>
        /// The five comparison tags likewise carry only the common part and map to NO_QTY.
        /// </summary>
        private const string BIG_STR                = "[BIG]";
        private const string SMALL_STR              = "[SMALL]";
        private const string EQ_BIG_STR             = "[EQ_BIG]";
        private const string EQ_SMALL_STR           = "[EQ_SMALL]";
        
        // アナログ入力マッピング
        private const string A_UP_STR               = "[A_UP]";
        /// <summary>
        /// [A_UP] and [A_DOWN] share one layout: two double constants, then nine integer operands.
        /// </summary>
        private const string A_DOWN_STR             = "[A_DOWN]";
        
        // カウンタ
        private const string CNT_UP_STR             = "[CNT_UP]";
        /// <summary>
        /// Counter lines carry four integer operands, indexes 0 to 3.
        /// </summary>
        private const string CNT_DOWN_STR           = "[CNT_DOWN]";
        
        // 次段へ演算結果
        private const string NEXT_COMD_STR          = "[NEXT]";
        /// <summary>
        /// Both NEXT tags carry only the common part. The second tag is spelled [NEXT_LFCMD] in the
        /// text.
        /// </summary>
        private const string NEXTLF_COMD_STR        = "[NEXT_LFCMD]";
        
        // 論理演算
        private const string ANDST_COMD_STR         = "[AND_ST]";
        /// <summary>
        /// Each AND and OR tag carries one operand, iActOpeData[0]. GetCmdCode gives the three AND
        /// tags AND_ST_CMD_QTY and the three OR tags OR_ST_CMD_QTY.
        /// </summary>
        private const string AND_COMD_STR           = "[AND]";
        private const string ANDEND_COMD_STR        = "[AND_END]";
        private const string ORST_COMD_STR          = "[OR_ST]";
        private const string OR_COMD_STR            = "[OR]";
        private const string OREND_COMD_STR         = "[OR_END]";
        /// <summary>
        /// [NOP], [NOT] and [RISE_ED] carry only the common part.
        /// </summary>
        private const string NOP_STR                = "[NOP]";
        private const string NOT_STR                = "[NOT]";
        private const string RISE_STR               = "[RISE_ED]";
        
        // マクロ制御
        private const string MACRO_COMD_STR         = "[MACRO]";
        /// <summary>
        /// [MACRO] and [CTRL] both write iUseMacroNmb and iMacroLinkDev rather than iActOpeData.
        /// </summary>
        private const string CTRLBLCK_STR           = "[CTRL]";
        
        // 行末
        private const string LINE_END_STR           = "[L_END]";

        // 生成コンストラクタ
        #region CMoveText
        public CMoveText(MainForm mainform)
        {
            // Only keeps the form reference. Each method below builds its string from its argument
            // alone.
            MainFormMove    = mainform;
        }
        #endregion

        // テキスト出力の共通部分を作成
        #region private string MakeTextPicInfo(ACT_DATA_EMT ActDataEmtPt)

        private string MakeTextPicInfo(ACT_DATA_EMT ActDataEmtPt)
        {
            // The four shared fields come in a fixed order with no trailing comma, and callers add
            // one when operands follow. Example: iCol 2, iRow 3, iActImage 10 and sKind 1 give
            // 2,3,10,1.
            return ActDataEmtPt.iCol.ToString() + ","
                   + ActDataEmtPt.iRow.ToString() + ","
                   + ActDataEmtPt.iActImage.ToString() + ","
                   + ActDataEmtPt.sKind.ToString();
        }
        #endregion


        // *****************************************************************
        //                  public void InCmd_Text
        //            入力情報をテキストに出力
        //   引数      図形メモリポインタ: ActDataEmtPt
        // *****************************************************************
        #region public void InCmd_Text(ACT_DATA_EMT ActDataEmtPt)
        public string InCmd_Text(ACT_DATA_EMT ActDataEmtPt)
        {
            // contact
            string sTextData    = IN_COMD_STR + ",";

            // 共通部
            sTextData   = sTextData + MakeTextPicInfo(ActDataEmtPt) + ",";

            // 個別部分
            sTextData   = sTextData + ActDataEmtPt.iActOpeData[0].ToString() + ","
                                    + ActDataEmtPt.iActOpeData[1].ToString() + ","
                                    + ActDataEmtPt.iActOpeData[2].ToString() + ","
                                    + ActDataEmtPt.iActOpeData[3].ToString() + ","
                                    + ActDataEmtPt.iActOpeData[4].ToString();

            // Example: with the common part above and iActOpeData 5,0,1,0,0, the result is
            // [IN],2,3,10,1,5,0,1,0,0. iActOpeData must hold at least five entries, and any
            // entries past index 4 are not written.
            return sTextData;
        }
        #endregion

        // *****************************************************************
        //                  public void OutCmd_Text
        //            出力情報をテキストに出力
        //   引数      図形メモリポインタ: ActDataEmtPt
        // *****************************************************************
        #region public void OutCmd_Text(ACT_DATA_EMT ActDataEmtPt)
        public string OutCmd_Text(ACT_DATA_EMT ActDataEmtPt)
        {
            // contact
            string sTextData    = OUT_COMD_STR + ",";

            // 共通部
            sTextData   = sTextData + MakeTextPicInfo(ActDataEmtPt) + ",";

            // 個別部分
            sTextData   = sTextData + ActDataEmtPt.iActOpeData[0].ToString() + ","
                                    + ActDataEmtPt.iActOpeData[1].ToString() + ","
                                    + ActDataEmtPt.iActOpeData[2].ToString() + ","
                                    + ActDataEmtPt.iActOpeData[3].ToString() + ","
                                    + ActDataEmtPt.iActOpeData[4].ToString();

            // Same five-operand layout as [IN] under the [OUT] tag, so the two lines differ only
            // in their first field. Example: [OUT],2,3,10,1,5,0,1,0,0 for the same element data.
            return sTextData;
        }
        #endregion


        // *****************************************************************
        //                  public void OnTimer_Text
        //            オンタイマ情報をテキストに出力
        //   引数      図形メモリポインタ: ActDataEmtPt
        // *****************************************************************
        #region public void OnTimer_Text(ACT_DATA_EMT ActDataEmtPt)
        public string OnTimer_Text(ACT_DATA_EMT ActDataEmtPt)
        {
            // contact
            string sTextData    = ON_TIME_STR + ",";

            // 共通部
            sTextData   = sTextData + MakeTextPicInfo(ActDataEmtPt) + ",";

            // 個別部分
            sTextData   = sTextData + ActDataEmtPt.iActOpeData[0].ToString() + ","
                                    + ActDataEmtPt.iActOpeData[1].ToString() + ","
                                    + ActDataEmtPt.iActOpeData[2].ToString() + ","
                                    + ActDataEmtPt.iActOpeData[3].ToString() + ","
                                    + ActDataEmtPt.iActOpeData[4].ToString() + ","
                                    + ActDataEmtPt.iActOpeData[5].ToString();

            // Six operands, so iActOpeData needs at least six entries. Example: operands
            // 1,2,3,4,5,6 with common part 2,3,10,1 give [T_ON],2,3,10,1,1,2,3,4,5,6.
            return sTextData;
        }
        #endregion


        // *****************************************************************
        //                  public void OffTimer_Text
        //            オフタイマ情報をテキストに出力
        //   引数      図形メモリポインタ: ActDataEmtPt
        // *****************************************************************
        #region public void OffTimer_Text(ACT_DATA_EMT ActDataEmtPt)
        public string OffTimer_Text(ACT_DATA_EMT ActDataEmtPt)
        {
            // contact
            string sTextData    = OFF_TIME_STR + ",";

            // 共通部
            sTextData   = sTextData + MakeTextPicInfo(ActDataEmtPt) + ",";

            // 個別部分
            sTextData   = sTextData + ActDataEmtPt.iActOpeData[0].ToString() + ","
                                    + ActDataEmtPt.iActOpeData[1].ToString() + ","
                                    + ActDataEmtPt.iActOpeData[2].ToString() + ","
                                    + ActDataEmtPt.iActOpeData[3].ToString() + ","
                                    + ActDataEmtPt.iActOpeData[4].ToString() + ","
                                    + ActDataEmtPt.iActOpeData[5].ToString();

            // Same layout as [T_ON], with only the tag changed. A reader tells on-delay from
            // off-delay lines by the first field alone.
            return sTextData;            
        }
        #endregion

        // *****************************************************************
        //                  public void PulseGen_Text
        //            ワンショットパルス情報をテキストに出力
        //   引数      図形メモリポインタ: ActDataEmtPt
        // *****************************************************************
        #region public void PulseGen_Text(ACT_DATA_EMT ActDataEmtPt)
        public string PulseGen_Text(ACT_DATA_EMT ActDataEmtPt)
        {
            // contact
            string sTextData    = PULSE_GEN_STR + ",";

            // 共通部
            sTextData   = sTextData + MakeTextPicInfo(ActDataEmtPt) + ",";

            // 個別部分
            sTextData   = sTextData + ActDataEmtPt.iActOpeData[0].ToString() + ","
                                    + ActDataEmtPt.iActOpeData[1].ToString();
            // Two operands only, indexes 0 and 1. Example: [PULSE_G],2,3,10,1,8,0 for operands 8
            // and 0.
            return sTextData;
        }
        #endregion


        // *****************************************************************
        //                      public void Nop_Text
        //            NOP情報をテキストに出力
        //   引数      図形メモリポインタ: ActDataEmtPt
        // *****************************************************************
        #region public void Nop_Text(ACT_DATA_EMT ActDataEmtPt)
        public string Nop_Text(ACT_DATA_EMT ActDataEmtPt)
        {
            // NOP
            string sTextData    = NOP_STR + ",";

            // 共通部
            sTextData   = sTextData + MakeTextPicInfo(ActDataEmtPt);

            // No operands, so no comma follows the common part: [NOP],2,3,10,1. A reader must
            // accept lines of five fields.
            return sTextData;
        }
        #endregion

        // *****************************************************************
        //                  public void AngInCmd_Text
        //            アナログ入力情報をテキストに出力
        //   引数      図形メモリポインタ: ActDataEmtPt
        // *****************************************************************
        #region public void AngInCmd_Text(ACT_DATA_EMT ActDataEmtPt)
        public string AngInCmd_Text(ACT_DATA_EMT ActDataEmtPt)
        {
            // contact
            string sTextData    = ANG_IN_STR + ",";

            // 共通部
            sTextData   = sTextData + MakeTextPicInfo(ActDataEmtPt) + ",";

            // 個別部分
            sTextData   = sTextData + ActDataEmtPt.iActOpeData[0].ToString() + ","
                                    + ActDataEmtPt.iActOpeData[1].ToString() + ","
                                    + ActDataEmtPt.iActOpeData[2].ToString();

            // Three operands, indexes 0 to 2. Example: [A_IN],2,3,10,1,4,0,1.
            return sTextData;
        }
        #endregion

        // *****************************************************************
        //                  public void AngOutCmd_Text
        //            アナログ出力情報をテキストに出力
        //   引数      図形メモリポインタ: ActDataEmtPt
        // *****************************************************************
        #region public void AngOutCmd_Text(ACT_DATA_EMT ActDataEmtPt)
        public string AngOutCmd_Text(ACT_DATA_EMT ActDataEmtPt)
        {
            // contact
            string sTextData    = ANG_OUT_STR + ",";

            // 共通部
            sTextData   = sTextData + MakeTextPicInfo(ActDataEmtPt) + ",";

            // 個別部分
            sTextData   = sTextData + ActDataEmtPt.iActOpeData[0].ToString() + ","
                                    + ActDataEmtPt.iActOpeData[1].ToString() + ","
                                    + ActDataEmtPt.iActOpeData[2].ToString();

            // Same three-operand layout as [A_IN] under the [A_OUT] tag.
            return sTextData;
        }
        #endregion

        // *****************************************************************
        //                  public void SetValCmd_Text
        //            定数設定情報をテキストに出力
        //   引数      図形メモリポインタ: ActDataEmtPt
        // *****************************************************************
        #region public void SetValCmd_Text(ACT_DATA_EMT ActDataEmtPt)
        public string SetValCmd_Text(ACT_DATA_EMT ActDataEmtPt)
        {
            // 共通部
            string sTextData    = SET_VAL_STR + "," + MakeTextPicInfo(ActDataEmtPt) + ",";

            // 個別部分
            sTextData   = sTextData + ActDataEmtPt.dConstA.ToString(CultureInfo.InvariantCulture);
                          
            // The constant is written with the invariant culture, so its decimal separator is
            // always a period.
            return sTextData;
        }
        #endregion

        // *****************************************************************
        //                          public void AddCmd_Text
        //            加算命令情報をテキストに出力
        // *****************************************************************
        #region public void AddCmd_Text(ACT_DATA_EMT ActDataEmtPt)
        public string AddCmd_Text(ACT_DATA_EMT ActDataEmtPt)
        {
            // 共通部
            string sTextData    = ADD_STR + "," + MakeTextPicInfo(ActDataEmtPt);

            // Only the tag and common part are written, so the line ends after sKind. GetCmdCode
            // returns NO_QTY for this tag to match.
            return sTextData;
        }
        #endregion

        // *****************************************************************
        //                         public void SubCmd_Text
        //            減算命令情報をテキストに出力
        // *****************************************************************
        #region public void Sub_Text(ACT_DATA_EMT ActDataEmtPt)
        public string SubCmd_Text(ACT_DATA_EMT ActDataEmtPt)
        {
            // 共通部
            string sTextData    = SUB_STR + "," + MakeTextPicInfo(ActDataEmtPt);

            // Common part only, in the same form as [ADD]; for example [SUB],2,3,10,1.
            return sTextData;
        }
        #endregion

        // *****************************************************************
        //                          public void Mult_Text
        //            乗算命令情報をテキストに出力
        // *****************************************************************
        #region public void MultCmd_Text(ACT_DATA_EMT ActDataEmtPt)
        public string MultCmd_Text(ACT_DATA_EMT ActDataEmtPt)
        {
            // 共通部
            string sTextData    = MULT_STR + "," + MakeTextPicInfo(ActDataEmtPt);

            // Common part only, in the same form as [ADD]; for example [MULT],2,3,10,1.
            return sTextData;
        }
        #endregion

        // *****************************************************************
        //                          public void Div_Text
        //            除算命令情報をテキストに出力
        // *****************************************************************
        #region public void DivCmd_Text(ACT_DATA_EMT ActDataEmtPt)
        public string DivCmd_Text(ACT_DATA_EMT ActDataEmtPt)
        {
            // 共通部
            string sTextData    = DIV_STR + "," + MakeTextPicInfo(ActDataEmtPt);

            // Common part only, in the same form as [ADD]; for example [DIV],2,3,10,1.
            return sTextData;
        }
        #endregion

        // *****************************************************************
        //                      public void EuqualCmd_Text
        //              等しい命令情報をテキストに出力
        // *****************************************************************
        #region public void EqualCmd_Text(ACT_DATA_EMT ActDataEmtPt)
        public string EqualCmd_Text(ACT_DATA_EMT ActDataEmtPt)
        {
            // 共通部
            string sTextData    = EQUAL_STR + "," + MakeTextPicInfo(ActDataEmtPt);
            
            // Common part only. No operand values are written, so nothing beyond position and kind
            // is stored for this element in the text.
            return sTextData;
        }
        #endregion

        // *****************************************************************
        //                      public void BigCmd_Text
        //              保持Aが保持Bよりも大きい 命令情報をテキストに出力
        // *****************************************************************
        #region public void BigCmd_Text(ACT_DATA_EMT ActDataEmtPt)
        public string BigCmd_Text(ACT_DATA_EMT ActDataEmtPt)
        {
            // 共通部
            string sTextData    = BIG_STR + "," + MakeTextPicInfo(ActDataEmtPt);
            
            // Common part only, in the same form as [EQUAL].
            return sTextData;
        }
        #endregion

        // *****************************************************************
        //                      public void SmallCmd_Text
        //              保持Aが保持Bよりも小さい 命令情報をテキストに出力
        // *****************************************************************
        #region public void SmallCmd_Text(ACT_DATA_EMT ActDataEmtPt)
        public string SmallCmd_Text(ACT_DATA_EMT ActDataEmtPt)
        {
            // 共通部
            string sTextData    = SMALL_STR + "," + MakeTextPicInfo(ActDataEmtPt);
            
            // Common part only, in the same form as [EQUAL].
            return sTextData;
        }
        #endregion

        // *****************************************************************
        //                      public void EquBigCmd_Text
        //              保持Aが保持B以上である 命令情報をテキストに出力
        // *****************************************************************
        #region public void EquBigCmd_Text(ACT_DATA_EMT ActDataEmtPt)
        public string EquBigCmd_Text(ACT_DATA_EMT ActDataEmtPt)
        {
            // 共通部
            string sTextData    = EQ_BIG_STR + "," + MakeTextPicInfo(ActDataEmtPt);
            
            // Common part only, in the same form as [EQUAL].
            return sTextData;
        }
        #endregion

        // *****************************************************************
        //                      public void EquSmallCmd_Text
        //              保持Aが保持B以下である 命令情報をテキストに出力
        // *****************************************************************
        #region public void EquSmallCmd_Text(ACT_DATA_EMT ActDataEmtPt)
        public string EquSmallCmd_Text(ACT_DATA_EMT ActDataEmtPt)
        {
            // 共通部
            string sTextData    = EQ_SMALL_STR + "," + MakeTextPicInfo(ActDataEmtPt);
            
            // Common part only, in the same form as [EQUAL]; for example [EQ_SMALL],2,3,10,1.
            return sTextData;
        }
        #endregion

        // *****************************************************************
        //                      public void AngUpCmd_Text
        //            アナログ入力値マッピング情報をテキストに出力
        //   引数      図形メモリポインタ: ActDataEmtPt
        // *****************************************************************
        #region public void AngUpCmd_Text(ACT_DATA_EMT ActDataEmtPt)
        public string AngUpCmd_Text(ACT_DATA_EMT ActDataEmtPt)
        {
            // contact
            string sTextData    = A_UP_STR + ",";

            // 共通部
            sTextData   = sTextData + MakeTextPicInfo(ActDataEmtPt) + ",";

            // 個別部分
            sTextData   = sTextData + ActDataEmtPt.dConstA.ToString(CultureInfo.InvariantCulture) + ","
                                    + ActDataEmtPt.dConstB.ToString(CultureInfo.InvariantCulture) + ",";

            // Two constants come first, then nine operands. iActOpeData must hold at least nine
            // entries. Both constants use invariant culture formatting, as in [SET_VAL].
            sTextData   = sTextData + ActDataEmtPt.iActOpeData[0].ToString() + ","
                                    + ActDataEmtPt.iActOpeData[1].ToString() + ","
                                    + ActDataEmtPt.iActOpeData[2].ToString() + ","
                                    + ActDataEmtPt.iActOpeData[3].ToString() + ","
                                    + ActDataEmtPt.iActOpeData[4].ToString() + ","
                                    + ActDataEmtPt.iActOpeData[5].ToString() + ","
                                    + ActDataEmtPt.iActOpeData[6].ToString() + ","
                                    + ActDataEmtPt.iActOpeData[7].ToString() + ","
                                    + ActDataEmtPt.iActOpeData[8].ToString();

            // Example: dConstA 0, dConstB 100.5 and operands all 1 give
            // [A_UP],2,3,10,1,0,100.5,1,1,1,1,1,1,1,1,1. The constants never appear as 100,5,
            // which would add a field and shift every operand after it.
            return sTextData;
        }
        #endregion

        // *****************************************************************
        //                  public void AngDwnCmd_Text
        //            アナログ入力値マッピング情報をテキストに出力
        //   引数      図形メモリポインタ: ActDataEmtPt
        // *****************************************************************
        #region public void AngDwnCmd_Text(ACT_DATA_EMT ActDataEmtPt)
        public string AngDwnCmd_Text(ACT_DATA_EMT ActDataEmtPt)
        {
            // contact
            string sTextData    = A_DOWN_STR + ",";

            // 共通部
            sTextData   = sTextData + MakeTextPicInfo(ActDataEmtPt) + ",";

            // 個別部分
            sTextData   = sTextData + ActDataEmtPt.dConstA.ToString(CultureInfo.InvariantCulture) + ","
                                    + ActDataEmtPt.dConstB.ToString(CultureInfo.InvariantCulture) + ",";
            
            // Same layout as [A_UP]: two constants, then nine operands, so iActOpeData needs at
            // least nine entries here too.
            sTextData   = sTextData + ActDataEmtPt.iActOpeData[0].ToString() + ","
                                    + ActDataEmtPt.iActOpeData[1].ToString() + ","
                                    + ActDataEmtPt.iActOpeData[2].ToString() + ","
                                    + ActDataEmtPt.iActOpeData[3].ToString() + ","
                                    + ActDataEmtPt.iActOpeData[4].ToString() + ","
                                    + ActDataEmtPt.iActOpeData[5].ToString() + ","
                                    + ActDataEmtPt.iActOpeData[6].ToString() + ","
                                    + ActDataEmtPt.iActOpeData[7].ToString() + ","
                                    + ActDataEmtPt.iActOpeData[8].ToString();
            // The result has 15 comma-separated fields: tag, four common fields, two constants and
            // nine operands.
            return sTextData;
        }
        #endregion

        // *****************************************************************
        //                      public void CntUpCmd_Text
        //            Upカウンタ情報をテキストに出力
        //   引数      図形メモリポインタ: ActDataEmtPt
        // *****************************************************************
        #region public void CntUpCmd_Text(ACT_DATA_EMT ActDataEmtPt)
        public string CntUpCmd_Text(ACT_DATA_EMT ActDataEmtPt)
        {
            // contact
            string sTextData    = CNT_UP_STR + ",";

            // 共通部
            sTextData   = sTextData + MakeTextPicInfo(ActDataEmtPt) + ",";

            // 個別部分
            sTextData   = sTextData + ActDataEmtPt.iActOpeData[0].ToString() + ","
                                    + ActDataEmtPt.iActOpeData[1].ToString() + ","
                                    + ActDataEmtPt.iActOpeData[2].ToString() + ","
                                    + ActDataEmtPt.iActOpeData[3].ToString();
            // Four operands, indexes 0 to 3. Example: [CNT_UP],2,3,10,1,3,0,1,0.
            return sTextData;
        }
        #endregion


        // *****************************************************************
        //                  public void CntDownCmd_Text
        //            Downカウンタ情報をテキストに出力
        //   引数      図形メモリポインタ: ActDataEmtPt
        // *****************************************************************
        #region public void CntDownCmd_Text(ACT_DATA_EMT ActDataEmtPt)
        public string CntDownCmd_Text(ACT_DATA_EMT ActDataEmtPt)
        {
            // contact
            string sTextData    = CNT_DOWN_STR + ",";

            // 共通部
            sTextData   = sTextData + MakeTextPicInfo(ActDataEmtPt) + ",";

            // 個別部分
            sTextData   = sTextData + ActDataEmtPt.iActOpeData[0].ToString() + ","
                                    + ActDataEmtPt.iActOpeData[1].ToString() + ","
                                    + ActDataEmtPt.iActOpeData[2].ToString() + ","
                                    + ActDataEmtPt.iActOpeData[3].ToString();
            // Same four-operand layout as [CNT_UP] under the [CNT_DOWN] tag.
            return sTextData;
        }
        #endregion


        // *****************************************************************
        //                  public void NextCmd_Text
        //            次段へ演算結果を渡す命令をテキストに出力
        //   引数      図形メモリポインタ: ActDataEmtPt
        // *****************************************************************
        #region public void NextCmd_Text(ACT_DATA_EMT ActDataEmtPt)
        public string NextCmd_Text(ACT_DATA_EMT ActDataEmtPt)
        {
                        
            string sTextData    = NEXT_COMD_STR + ",";
            
            // 共通部
            sTextData   = sTextData + MakeTextPicInfo(ActDataEmtPt);
            
            // Common part only, with no trailing comma; for example [NEXT],2,3,10,1.
            return sTextData;            
        }
        #endregion


        // *****************************************************************
        //                  public void NotCmd_Text
        //            Not情報をテキストに出力
        //   引数      図形メモリポインタ: ActDataEmtPt
        // *****************************************************************
        #region public void NotCmd_Text(ACT_DATA_EMT ActDataEmtPt)
        public string NotCmd_Text(ACT_DATA_EMT ActDataEmtPt)
        {
                        
            string sTextData    = NOT_STR + ",";
            
            // 共通部
            sTextData   = sTextData + MakeTextPicInfo(ActDataEmtPt);
            
            // Common part only, in the same form as [NEXT].
            return sTextData;            
        }
        #endregion


        // *****************************************************************
        //                  public void RiseCmd_Text
        //            立ち上がりエッジ情報をテキストに出力
        //   引数      図形メモリポインタ: ActDataEmtPt
        // *****************************************************************
        #region public void RiseCmd_Text(ACT_DATA_EMT ActDataEmtPt)
        public string RiseCmd_Text(ACT_DATA_EMT ActDataEmtPt)
        {
                        
            string sTextData    = RISE_STR + ",";
            
            // 共通部
            sTextData   = sTextData + MakeTextPicInfo(ActDataEmtPt);
            
            // Common part only, in the same form as [NEXT].
            return sTextData;            
        }
        #endregion

        // *****************************************************************
        //      public void NextLfCmd_Text
        //                 取得の論理値を次段演算に伝える命令をテキストに出力
        // *****************************************************************
        #region public void NextLfCmd_Text(AClT_DATA_EMT ActDataEmtPt)
        public string  NextLfCmd_Text(ACT_DATA_EMT ActDataEmtPt)
        {
            // next line_forward code
            string sTextData    = NEXTLF_COMD_STR + ",";

            // 共通部
            sTextData   = sTextData + MakeTextPicInfo(ActDataEmtPt);

            // Common part only, under the tag [NEXT_LFCMD]. GetCmdCode maps that exact spelling to
            // NEXT_LF_CMD.
            return sTextData;
        }
        #endregion

        // *****************************************************************
        //                public void AndSt_Text
        //           論理演算AND開始を出力
        //   引数    図形メモリポインタ: ActDataEmtPt
        // *****************************************************************
        #region public  void AndSt_Text(ACT_DATA_EMT ActDataEmtPt)
        public string AndSt_Text(ACT_DATA_EMT ActDataEmtPt)
        {
            // and_comd_text 
            string sTextData    = ANDST_COMD_STR + ",";

            // 共通部
            sTextData   = sTextData + MakeTextPicInfo(ActDataEmtPt) + ",";
            
            // 個別
            sTextData   = sTextData + ActDataEmtPt.iActOpeData[0].ToString();

            // One operand follows the common part. Example: operand 7 gives [AND_ST],2,3,10,1,7.
            return sTextData;
        }
        #endregion

        // *****************************************************************
        //                public void And_Text
        //           論理演算ANDを出力
        //   引数    図形メモリポインタ: ActDataEmtPt
        // *****************************************************************
        #region public void And_Text(ACT_DATA_EMT ActDataEmtPt)
        public string And_Text(ACT_DATA_EMT ActDataEmtPt)
        {
            // and_comd_text 
            string sTextData    = AND_COMD_STR + ",";

            // 共通部
            sTextData   = sTextData + MakeTextPicInfo(ActDataEmtPt) + ",";
            
            // 個別
            sTextData   = sTextData + ActDataEmtPt.iActOpeData[0].ToString();

            // Same one-operand layout as [AND_ST] under the [AND] tag.
            return sTextData;
        }
        #endregion

        // *****************************************************************
        //                public void AndEnd_Text
        //           論理演算AND終了を出力
        //   引数    図形メモリポインタ: ActDataEmtPt
        // *****************************************************************
        #region public void AndEnd_Text(ACT_DATA_EMT ActDataEmtPt)
        public string AndEnd_Text(ACT_DATA_EMT ActDataEmtPt)
        {
            // and_comd_text 
            string sTextData    = ANDEND_COMD_STR + ",";

            // 共通部
            sTextData   = sTextData + MakeTextPicInfo(ActDataEmtPt) + ",";
            
            // 個別
            sTextData   = sTextData + ActDataEmtPt.iActOpeData[0].ToString();

            // Same one-operand layout as [AND_ST] under the [AND_END] tag.
            return sTextData;
        }
        #endregion

        // *****************************************************************
        //                public void OrSt_Text
        //           論理演算OR開始を出力
        //   引数    図形メモリポインタ: ActDataEmtPt
        // *****************************************************************
        #region public void OrSt_Text(ACT_DATA_EMT ActDataEmtPt)
        public string OrSt_Text(ACT_DATA_EMT ActDataEmtPt)
        {
            // and_comd_text 
            string sTextData    = ORST_COMD_STR + ",";

            // 共通部
            sTextData   = sTextData + MakeTextPicInfo(ActDataEmtPt) + ",";
            
            // 個別
            sTextData   = sTextData + ActDataEmtPt.iActOpeData[0].ToString();

            // Same one-operand layout as the AND tags under [OR_ST].
            return sTextData;
        }
        #endregion

        // *****************************************************************
        //                public void Or_Text
        //           論理演算ORを出力
        //   引数    図形メモリポインタ: ActDataEmtPt
        // *****************************************************************
        #region public void Or_Text(ACT_DATA_EMT ActDataEmtPt)
        public string Or_Text(ACT_DATA_EMT ActDataEmtPt)
        {
            // and_comd_text 
            string sTextData    = OR_COMD_STR + ",";

            // 共通部
            sTextData   = sTextData + MakeTextPicInfo(ActDataEmtPt) + ",";
            
            // 個別
            sTextData   = sTextData + ActDataEmtPt.iActOpeData[0].ToString();

            // Same one-operand layout under [OR].
            return sTextData;
        }
        #endregion

        // *****************************************************************
        //                public void OrEnd_Text
        //           論理演算OR終了を出力
        //   引数    図形メモリポインタ: ActDataEmtPt
        // *****************************************************************
        #region public void OrEnd_Text(ACT_DATA_EMT ActDataEmtPt)
        public string OrEnd_Text(ACT_DATA_EMT ActDataEmtPt)
        {
            // and_comd_text 
            string sTextData    = OREND_COMD_STR + ",";

            // 共通部
            sTextData   = sTextData + MakeTextPicInfo(ActDataEmtPt) + ",";
            
            // 個別
            sTextData   = sTextData + ActDataEmtPt.iActOpeData[0].ToString();

            // Same one-operand layout under [OR_END].
            return sTextData;
        }
        #endregion

        
        
        // *****************************************************************
        //                  public void MacroCmd_Text
        //       マクロ情報をテキストに出力
        //   引数      図形メモリポインタ: ActDataEmtPt
        // *****************************************************************
        #region public void MacroCmd_Text(ACT_DATA_EMT ActDataEmtPt)
        public string MacroCmd_Text(ACT_DATA_EMT ActDataEmtPt)
        {
            // contact
            string sTextData    = MACRO_COMD_STR + ",";

            // 共通部
            sTextData   = sTextData + MakeTextPicInfo(ActDataEmtPt) + ",";

            // 個別部分
            sTextData   = sTextData + ActDataEmtPt.iUseMacroNmb.ToString() + ","
                                    + ActDataEmtPt.iMacroLinkDev.ToString();

            // Writes iUseMacroNmb and iMacroLinkDev instead of iActOpeData. Example: macro 4
            // linked to device 12 gives [MACRO],2,3,10,1,4,12.
            return sTextData;
        }
        #endregion

        // *****************************************************************
        //                  public void CtrlBlck_Text
        //       制御ブロック情報をテキストに出力
        //   引数      図形メモリポインタ: ActDataEmtPt
        // *****************************************************************
        #region public void CtrlBlck_Text(ACT_DATA_EMT ActDataEmtPt)
        public string CtrlBlck_Text(ACT_DATA_EMT ActDataEmtPt)
        {
            // contact
            string sTextData    = CTRLBLCK_STR + ",";

            // 共通部
            sTextData   = sTextData + MakeTextPicInfo(ActDataEmtPt) + ",";

            // 個別部分
            sTextData   = sTextData + ActDataEmtPt.iUseMacroNmb.ToString() + ","
                                    + ActDataEmtPt.iMacroLinkDev.ToString();

            // Same two fields as [MACRO] under the [CTRL] tag; for example [CTRL],2,3,10,1,4,12.
            return sTextData;
        }
        #endregion

        // *****************************************************************
        //      public void GetLineEndStr
        //                 動作文字列の行末文字列を出力する
        // *****************************************************************
        #region public void GetLineEndStr()
        public string GetLineEndStr()
        {
            // Returns the constant marker [L_END]. It is not among the tags GetCmdCode checks, so
            // passing it there yields NO_USE and 0.
            return LINE_END_STR;
        }
        #endregion

        // *****************************************************************
        //                public void GetCmdCode
        //           文字列の命令コードを返す
        // *****************************************************************
        #region public void GetCmdCode(string strCmd, out short sGetCmd)
        public void GetCmdCode(string strCmd, out short sGetCmd, out int iOpeQty)
        {
            // These defaults stand for any unrecognised string, including null, an empty string or
            // a tag without brackets: the command is NO_USE and the quantity 0.
            sGetCmd     = ComiMacro.NO_USE;
            iOpeQty     = 0;

            // String == compares ordinally and case-sensitively. [in], or [IN] with surrounding
            // spaces, therefore falls through to the defaults.
            if (strCmd == IN_COMD_STR)
            {
                sGetCmd     = ComiMacro.IN_CMD;
                // Each branch pairs a command code with its quantity constant. If a *_Text method
                // changes how many fields it writes, the matching quantity constant must keep
                // agreeing with it.
                iOpeQty     = ComiMacro.IN_CMD_QTY;
            }
            else if (strCmd == OUT_COMD_STR)
            {
                sGetCmd     = ComiMacro.OUT_CMD;
                iOpeQty     = ComiMacro.OUT_CMD_QTY;
            }
            
            else if (strCmd == ON_TIME_STR)
            {
                // Both timer tags have quantity constants of their own, and their lines carry six
                // operands.
                sGetCmd     = ComiMacro.ON_TIME_CMD;
                iOpeQty     = ComiMacro.ON_TIME_CMD_QTY;
            }
            else if (strCmd == OFF_TIME_STR)
            {
                sGetCmd     = ComiMacro.OFF_TIME_CMD;
                iOpeQty     = ComiMacro.OFF_TIME_CMD_QTY;
            }
            
            else if (strCmd == PULSE_GEN_STR)
            {
                // The pulse line carries two operands after the common part.
                sGetCmd     = ComiMacro.PULSE_GEN_CMD;
                iOpeQty     = ComiMacro.PULSE_GEN_CMD_QTY;
            }

            else if (strCmd == ANG_IN_STR)
            {
                // [A_IN] and [A_OUT] lines each carry three operands.
                sGetCmd     = ComiMacro.A_IN_CMD;
                iOpeQty     = ComiMacro.A_IN_CMD_QTY;
            }
            else if (strCmd == ANG_OUT_STR)
            {
                sGetCmd     = ComiMacro.A_OUT_CMD;
                iOpeQty     = ComiMacro.A_OUT_CMD_QTY;
            }
            else if (strCmd == SET_VAL_STR)
            {
                // The [SET_VAL] line holds a double constant rather than iActOpeData values.
                sGetCmd     = ComiMacro.SET_VAL_CMD;
                iOpeQty     = ComiMacro.SET_VAL_CMD_QTY;
            }

            else if (strCmd == NOP_STR)
            {
                // [NOP] and every arithmetic, comparison, NOT, RISE and NEXT tag return NO_QTY,
                // matching text lines that end after the common part.
                sGetCmd     = ComiMacro.NOP;
                iOpeQty     = ComiMacro.NO_QTY;
            }
            
            else if (strCmd == ADD_STR)
            {
                sGetCmd     = ComiMacro.ADD;
                iOpeQty     = ComiMacro.NO_QTY;
            }
            else if (strCmd == SUB_STR)
            {
                sGetCmd     = ComiMacro.SUB;
                iOpeQty     = ComiMacro.NO_QTY;
            }
            else if (strCmd == MULT_STR)
            {
                sGetCmd     = ComiMacro.MULT;
                iOpeQty     = ComiMacro.NO_QTY;
            }
            else if (strCmd == DIV_STR)
            {
                sGetCmd     = ComiMacro.DIV;
                iOpeQty     = ComiMacro.NO_QTY;
            }

            else if (strCmd == EQUAL_STR)
            {
                sGetCmd     = ComiMacro.EQUAL;
                iOpeQty     = ComiMacro.NO_QTY;
            }
            else if (strCmd == BIG_STR)
            {
                sGetCmd     = ComiMacro.BIG;
                iOpeQty     = ComiMacro.NO_QTY;
            }
            else if (strCmd == SMALL_STR)
            {
                sGetCmd     = ComiMacro.SMALL;
                iOpeQty     = ComiMacro.NO_QTY;
            }
            else if (strCmd == EQ_BIG_STR)
            {
                sGetCmd     = ComiMacro.EQ_BIG;
                iOpeQty     = ComiMacro.NO_QTY;
            }
            else if (strCmd == EQ_SMALL_STR)
            {
                sGetCmd     = ComiMacro.EQ_SMALL;
                iOpeQty     = ComiMacro.NO_QTY;
            }
            
            else if (strCmd == A_UP_STR)
            {
                // [A_UP] and [A_DOWN] each have a quantity constant of their own, and their lines
                // hold two doubles before nine integers.
                sGetCmd     = ComiMacro.A_UP;
                iOpeQty     = ComiMacro.A_UP_CMD_QTY;
            }
            else if (strCmd == A_DOWN_STR)
            {
                sGetCmd     = ComiMacro.A_DWN;
                iOpeQty     = ComiMacro.A_DWN_CMD_QTY;
            }

            else if (strCmd == CNT_UP_STR)
            {
                // Counter lines carry four operands each.
                sGetCmd     = ComiMacro.C_UP_CMD;
                iOpeQty     = ComiMacro.C_UP_CMD_QTY;
            }
            else if (strCmd == CNT_DOWN_STR)
            {
                sGetCmd     = ComiMacro.C_DWN_CMD;
                iOpeQty     = ComiMacro.C_DWN_CMD_QTY;
            }

            else if (strCmd == NOT_STR)
            {
                sGetCmd     = ComiMacro.NOT;
                iOpeQty     = ComiMacro.NO_QTY;
            }

            else if (strCmd == RISE_STR)
            {
                sGetCmd     = ComiMacro.RISE;
                iOpeQty     = ComiMacro.NO_QTY;
            }

            else if (strCmd == NEXT_COMD_STR)
            {
                sGetCmd     = ComiMacro.NEXT_CMD;
                iOpeQty     = ComiMacro.NO_QTY;
            }

            else if (strCmd == NEXTLF_COMD_STR)
            {
                sGetCmd     = ComiMacro.NEXT_LF_CMD;
                iOpeQty     = ComiMacro.NO_QTY;
            }
            
            else if (strCmd == ANDST_COMD_STR)
            {
                // [AND_ST], [AND] and [AND_END] all return AND_ST_CMD_QTY, since each of those
                // lines carries one operand.
                sGetCmd     = ComiMacro.AND_ST;
                iOpeQty     = ComiMacro.AND_ST_CMD_QTY;
            }
            else if (strCmd == AND_COMD_STR)
            {
                sGetCmd     = ComiMacro.AND;
                iOpeQty     = ComiMacro.AND_ST_CMD_QTY;
            }
            else if (strCmd == ANDEND_COMD_STR)
            {
                sGetCmd     = ComiMacro.AND_END;
                iOpeQty     = ComiMacro.AND_ST_CMD_QTY;
            }
            
            else if (strCmd == ORST_COMD_STR)
            {
                // The three OR tags likewise share OR_ST_CMD_QTY.
                sGetCmd     = ComiMacro.OR_ST;
                iOpeQty     = ComiMacro.OR_ST_CMD_QTY;
            }
            else if (strCmd == OR_COMD_STR)
            {
                sGetCmd     = ComiMacro.OR;
                iOpeQty     = ComiMacro.OR_ST_CMD_QTY;
            }
            else if (strCmd == OREND_COMD_STR)
            {
                sGetCmd     = ComiMacro.OR_END;
                iOpeQty     = ComiMacro.OR_ST_CMD_QTY;
            }

            else if (strCmd == MACRO_COMD_STR)
            {
                // [MACRO] and [CTRL] use separate quantity constants, although both lines carry
                // the same two fields.
                sGetCmd     = ComiMacro.MACRO;
                iOpeQty     = ComiMacro.MACRO_CMD_QTY;
            }
            else if (strCmd == CTRLBLCK_STR)
            {
                sGetCmd     = ComiMacro.CTRL;
                iOpeQty     = ComiMacro.CTRL_CMD_QTY;
            }
        }
        #endregion
    }
}
