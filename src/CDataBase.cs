/*
 * Keeps the simulator's device, action, macro and control-block tables in static fields, so other
 * code can share one set of data without holding an instance. The constructor fills fixed lookup
 * tables, allocates the action and macro buffers and zeroes the counters. FileReadAreaAllClear
 * puts the data back into the same empty state. Once the six per-kind device counts are filled in,
 * the four *DefAreaSet methods size the definition tables. GroupPart then totals those counts and
 * sorts the devices into eight group rows, and CcDefAreaSet sizes its arrays from the totals
 * GroupPart wrote. Lookup helpers resolve display names, macro link data and control-block numbers
 * from these tables.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace PltSim
{
    /// <summary>
    /// Most of the tables below are static but are assigned by the instance constructor, so
    /// building a second CDataBase reallocates many of them and drops whatever the first instance
    /// left there.
    /// </summary>
    class CDataBase
    {
        //親クラスの呼び出し
        private MainForm MainFormData;
        /// <summary>
        /// Used by ActDefBuff_AllClear, so it must be assigned before that method runs; the
        /// constructor assigns it at its very first step for this reason.
        /// </summary>
        private CComFunc ComFuncData;

        /// <summary>
        /// データベースのバージョン情報
        /// </summary>
        private const string VER_NMB = "1.00";

        /// <summary>
        /// 個人情報としての数値２種類
        /// </summary>
        private const int KEY_NMB_1 = 753;
        /// <summary>
        /// The constructor copies both constants into iKeyNmb1 and iKeyNmb2; nothing else in this
        /// class reads them.
        /// </summary>
        private const int KEY_NMB_2 = 159;

        /// <summary>
        /// プロジェクト情報の定義
        /// </summary>
        public static PROJ_INFO[] ProjInfo;
        /// <summary>
        /// グループ（入出力装置群）名称：８種分を定義
        /// </summary>
        public static string[] strPlantGrpName;
        /// <summary>
        /// 画面左部入出力表示：
        /// 各デバイス種別数の宣言
        /// </summary>
        public static int[] iDgtInDevQty;
        /// <summary>
        /// Like iDgtInDevQty, each of these holds six counts, one per device kind 0-5. The
        /// *DefAreaSet methods take the largest of the six as the table width, while GroupPart adds
        /// all six to get the group totals.
        /// </summary>
        public static int[] iDgtOutDevQty;
        public static int[] iAngInDevQty;
        public static int[] iAngOutDevQty;
        /// <summary>
        /// 各デバイス種別の最大数
        /// 変数配列の要素指定回数
        /// </summary>
        public static int iDgtInDefMax;
        /// <summary>
        /// These widths are set by the *DefAreaSet methods and bound every scan in GetIoName. They
        /// stay 0 until a table is sized, and FileReadAreaAllClear relies on that to skip tables
        /// that were never allocated.
        /// </summary>
        public static int iDgtOutDefMax;
        public static int iAngInDefMax;
        public static int iAngOutDefMax;
        /// <summary>
        /// 各入出力装置情報変数の宣言：
        /// 入出力装置、種別＝６種類（ディジタル入力、ディジタル出力、アナログ入力、アナログ出力）
        /// 装置数＝デフォルト＝20以下
        /// ２次元配列で作成
        /// 正＝第１要素＝0～5：入出力装置種別=0からディジタル入力、アナログ出力までを順に指定
        /// 　　第２要素＝装置の数のみの添字を付けて検索
        /// </summary>
        public static DIGITAL_ITM[,] DgtIn_Def;
        /// <summary>
        /// Each table is [6, width]: the row is the device kind 0-5 and the column is the position
        /// within that kind. Only the first iXxxDevQty[kind] columns of a row hold devices; the
        /// rest of the row stays zero-filled.
        /// </summary>
        public static DIGITAL_ITM[,] DgtOut_Def;
        public static ANALOG_ITM[,] AngIn_Def;
        public static ANALOG_ITM[,] AngOut_Def;
        //マクロ機能用の入出力装置定義
        public static DIGITAL_ITM[] McDgtIn_Def;
        /// <summary>
        /// Each of these holds ten fixed entries, filled by MacoIoDef with device kinds 10 to 13
        /// and device numbers 1 to 10.
        /// </summary>
        public static DIGITAL_ITM[] McDgtOut_Def;
        public static ANALOG_ITM[] McAngIn_Def;
        public static ANALOG_ITM[] McAngOut_Def;
        //内外部入出力の定義
        public static INNER_DEV_ITM[,] InnerDev_Def;
        /// <summary>
        /// アクション定義表に配置するイメージの配列
        /// </summary>
        public static Image[] ActImageList;
        //セレクトスイッチで使用されている場所
        public static int iCsSwCuplNmb;
        /// <summary>
        /// 入出力装置と数量
        /// </summary>
        //装置種別ごとのイメージ配列番号
        public static int[] iInputImageNmb;
        /// <summary>
        /// Filled once by the constructor and never changed in this class. Each of these tables
        /// ends with the value 65535.
        /// </summary>
        public static int[] iOutputImageNmb;
        public static int[] iAnalogInImageNmb;
        public static int[] iAnalogOutImageNmb;
        public static int[] iTankImageNmb;
        public static int[] iSftRegImageNmb;
        //各装置ごとのオブジェクト登録
        public static DIGITAL_ITM[,] DgtIn_Grp;
        /// <summary>
        /// [8, total] tables built by GroupPart. Row g-1 holds the devices whose sGrpNmb is g,
        /// packed from column 0 in kind order.
        /// </summary>
        public static DIGITAL_ITM[,] DgtOut_Grp;
        public static ANALOG_ITM[,] AngIn_Grp;
        public static ANALOG_ITM[,] AngOut_Grp;
        //デバイスの最大数
        public static int iInQty;
        /// <summary>
        /// Per-direction device totals plus GROUP_LIST_CAP, written by GroupPart. They set the
        /// widths of the group tables and the lengths of the Ctc* arrays, and FileReadAreaAllClear
        /// uses them as clear lengths.
        /// </summary>
        public static int iOutQty;
        public static int iInAnQty;
        public static int iOutAnQty;
        /// <summary>
        /// システムファンクションを定義する
        /// システムファンクションにおける装置入出力の種類と数量を定義する
        /// </summary>
        public static int iSysFuncQty;        //システム機能の種類数
        /// <summary>
        /// Sized by SysFuncAreaSet from iSysFuncQty, so the count has to be set before that method
        /// is called.
        /// </summary>
        public static SYSTEM_ITM_1[] SysFuncDef1;                       //システムファンクションの定義
        /// <summary>
        /// Four rows, each as wide as the full function count iSysFuncQty.
        /// </summary>
        public static SYSTEM_ITM_1[,] SysFuncGrp;                       //全体グループの中のシステムファンクションエリア
        /// <summary>
        /// メインアクションの定義
        /// </summary>
        public static ACT_DATA_SIM[] MainActDataSim;
        /// <summary>
        /// マクロアクションの定義
        /// </summary>
        public static ACT_DATA_SIM[] MacroDefData;
        //マクロの定義数
        public const int ACTPLTDEF_QTY = (int)MAX_VAL.MACRO_QTY;
        //マクロの内装置の定義
        public static bool[] blMacroDevDef;
        //マクロの利用回数カウンタ
        public static int[] iMacroUseN;
        //CCリンクの接点出力と接点入力の定義
        public static CC_IODEF[] CtcBitOutDev;
        /// <summary>
        /// Allocated by CcDefAreaSet with lengths iOutQty, iInQty, iOutAnQty and iInAnQty, which
        /// GroupPart computes first.
        /// </summary>
        public static CC_IODEF[] CtcBitInDev;
        public static CC_IODEF[] CtcAngOutDev;
        public static CC_IODEF[] CtcAngInDev;
        //マクロのPLCとの接続情報を２０個分取得する
        public static MACRO_DSP_BUF[] MacroPlcOutInfo;
        /// <summary>
        /// Twenty entries each, allocated once in the constructor; FileReadAreaAllClear does not
        /// replace them. GetRealIoInfo writes only the first ten entries of any buffers it is
        /// given.
        /// </summary>
        public static MACRO_DSP_BUF[] MacroPlcInInfo;
        //マクロ各回数内の実デバイスの管理情報
        public static List<MACRO_DEV_EMT> MacroRealDev;
        //マクロの使用回数数量
        public static int iMacroUseQtyNow;
        /// <summary>
        /// 制御ブロックの定義
        /// 20～24まで.Netの仕様との関係で、５個分の種別が決められている
        /// </summary>
        public static BLK_MENU[] CtrlBlkMenu;
        //制御ブロックの使用管理のためのテーブル（ブロック数分エリア＝５０）
        public static CTRL_ADMIN[] CtrlAdmin;
        //種別ごとの制御ブロックの使用回数
        public static int iTankCtrlNmb;
        /// <summary>
        /// In this class iTankCtrlNmb and iSftRegCtrNmb grow only through the save methods and
        /// track how many entries TankEmt and SftRegEmt hold. The other two counters are only ever
        /// zeroed here.
        /// </summary>
        public static int iReCuntCtrlNmb;
        public static int iSftRegCtrNmb;
        public static int iTranCtrlNmb;
        //個別制御ブロックの使用判定＝5種=５０個分
        public static bool[] bTankCtrUse;
        /// <summary>
        /// One flag per block number 1-50, stored at index number-1. GetCtrlBlckNmb hands out the
        /// first false slot, and the save methods set that slot to true.
        /// </summary>
        public static bool[] bReCuntCtrlUse;
        public static bool[] bSftRegCtrlUse;
        public static bool[] bTranCtrlUse;
        //制御設定の情報ファイルの管理エリア
        public static List<TANK_EMT> TankEmt;
        /// <summary>
        /// TankEmt[n-1] and SftRegEmt[n-1] are read as the block with per-kind number n by
        /// GetCtrlBlck_SeqNmb and GetCtrlBlckName.
        /// </summary>
        public static List<SFTREG_EMT> SftRegEmt;
        /// <summary>
        /// ロギング情報のためのデータエリア
        /// </summary>
        public static LOGGING_DEF LoggingDef;

        //ビットパターンのビット変換用領域：1=0x01,2=0x02,4=0x04,8=0x08,16=0x10,32=0x20,64=0x40,128=0x80
        public static ushort[] usBitPat;

        /// <summary>
        /// ファイル読込チェック用のデータエリア
        /// </summary>
        public static string strVerNmb;
        public static int iKeyNmb1;
        /// <summary>
        /// Public copies of KEY_NMB_1 and KEY_NMB_2, set in the constructor; the constants
        /// themselves stay private.
        /// </summary>
        public static int iKeyNmb2;

        /// <summary>
        /// PLC動作切替とシミュ状況表示
        /// </summary>
        //登録状況確認用
        public static string strUseMode;        //PLC登録済か不要か
        public static string strStart;          //自動起動なし　または　起動前
        public static string strStatus;         //停止中/実行中
        public static string strFinTime;        //停止時刻
        //yyyy/MM/dd HHmmss + CRLF(５２バイト無終端ー＞１２８バイトまで）
        public static byte byUseMode;
        public static string strStartBin;
        public static byte byStatus;
        public static string strFinTimeBin;

        //システムモードファイル用
        public static int iRunModeFlg;

        /// <summary>
        /// ダミーアクションイメージファイル
        /// </summary>
        public static string strDmyImgFile;

        /// <summary>
        /// グループリストの最大数
        /// </summary>
        private const int GROUP_LIST_CAP = 10;

        /// <summary>
        /// ダミーイメージ含めて画像ファイルの一覧
        /// </summary>
        private string[] strImageFile;

        /// <summary>
        /// データベースエリアの初期化
        /// </summary>
        /// <param name="mainform"></param>
        /// <param name="comfunc"></param>
        public CDataBase(MainForm mainform, CComFunc comfunc)
        {
            //親クラスの指定
            MainFormData = mainform;
            // The ComFuncData assignment must come before ActDefBuff_AllClear further down, which
            // calls into it. MainFormData must likewise be set before strDmyImgFile is built from
            // its strCurDir at the end of the constructor.
            ComFuncData = comfunc;
            //装置イメージの関係付け＝0から追番
            iInputImageNmb = new int[] { 74, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14, 18, 19, 20, 21, 22, 23, 24, 25, 26, 27, 28, 29, 76, 65535 };
            // The two analog tables that follow hold identical values, and every table here ends
            // with 65535.
            iOutputImageNmb = new int[] { 75, 30, 31, 32, 33, 34, 35, 36, 37, 38, 39, 40, 41, 42, 43, 44, 45, 46, 47, 48, 49, 50, 51, 52, 53, 76, 65535 };
            iAnalogInImageNmb = new int[] { 125, 126, 54, 55, 56, 57, 58, 59, 60, 61, 62, 63, 64, 65, 66, 67, 68, 69, 70, 71, 72, 73, 129, 130, 131, 132, 133, 134, 135, 136, 65535 };
            iAnalogOutImageNmb = new int[] { 125, 126, 54, 55, 56, 57, 58, 59, 60, 61, 62, 63, 64, 65, 66, 67, 68, 69, 70, 71, 72, 73, 129, 130, 131, 132, 133, 134, 135, 136, 65535 };
            iTankImageNmb = new int[] { 102, 108, 109, 107, 106, 65535 };
            // All four entries are the same value, 104, which CtrlBlckMenu also gives the shift
            // register menu entry.
            iSftRegImageNmb = new int[] { 104, 104, 104, 104, 65535 };
            //ビットパターンの変換テーブル
            usBitPat = new ushort[] { 0x01, 0x02, 0x04, 0x08, 0x10, 0x20, 0x40, 0x80, 0x100, 0x200, 0x400, 0x800, 0x1000, 0x2000, 0x4000, 0x8000 };

            //イメージファイル文字列の指定
            ActImgFileName();

            //バージョン情報の指定
            strVerNmb = VER_NMB;
            //個人情報数値
            iKeyNmb1 = KEY_NMB_1;
            // The key fields start from the private constants, but because they are public and
            // static, other code can read them or change them.
            iKeyNmb2 = KEY_NMB_2;

            //ファイル読込エリア数値の初期化
            strPlantGrpName = new string[8];
            // Array.Clear leaves these new slots as null, not as empty strings.
            // FileReadAreaAllClear later sets them to "", so code reading group names sees null
            // before the first clear and "" after it.
            Array.Clear(strPlantGrpName, 0, 8);
            iDgtInDevQty = new int[6];
            iDgtOutDevQty = new int[6];
            iAngInDevQty = new int[6];
            iAngOutDevQty = new int[6];
            // A zero width marks the matching *_Def table as not yet allocated;
            // FileReadAreaAllClear checks these widths before clearing.
            iDgtInDefMax = 0;
            iDgtOutDefMax = 0;
            iAngInDefMax = 0;
            iAngOutDefMax = 0;
            iCsSwCuplNmb = 0;


            //装置数変数の初期化
            iInQty = 0;
            // Zero totals keep FileReadAreaAllClear from touching the group and Ctc arrays, which
            // are still null at this point.
            iOutQty = 0;
            iInAnQty = 0;
            iOutAnQty = 0;


            //アクション配置テーブルのクリア
            ActDefBuff_AllClear();

            //マクロ内装置の初期化
            blMacroDevDef = new bool[99];
            // Ninety-nine flags, cleared again by FileReadAreaAllClear with the same length.
            Array.Clear(blMacroDevDef, 0, 99);

            // Entries are left at default values; GetRealIoInfo clears the first ten of whatever
            // buffers it is handed before filling them.
            MacroPlcOutInfo = new MACRO_DSP_BUF[20];
            MacroPlcInInfo = new MACRO_DSP_BUF[20];

            //マクロ各回数内の実デバイスの管理情報
            MacroRealDev = new List<MACRO_DEV_EMT>();
            //制御設定、ファイル情報のデータベースエリア
            TankEmt = new List<TANK_EMT>();
            // New empty lists, so the append rule in TankSaveDataBase and SftRegSaveDataBase
            // starts with a count of zero.
            SftRegEmt = new List<SFTREG_EMT>();

            //制御ブロック配置データをクリアする
            CtrlAdmin = new CTRL_ADMIN[50];
            // A zero sCtrlBlkType marks a slot as free for GetCtrlBlckNmb, so the cleared table
            // starts with all 50 sequence numbers available.
            Array.Clear(CtrlAdmin, 0, 50);

            //制御ブロックメニュー情報を設定する
            CtrlBlckMenu();

            //マクロのディフォルト入出力装置群を設定する
            MacoIoDef();

            //マクロの使用回数カウンタの初期化
            iMacroUseQtyNow = 0;
            //制御ブロックの使用回数カウンタの初期化
            iTankCtrlNmb = 0;
            // These counters drive the append-or-replace decision in the save methods, so they
            // must start at zero together with the empty lists.
            iReCuntCtrlNmb = 0;
            iSftRegCtrNmb = 0;
            iTranCtrlNmb = 0;
            //制御ブロックの配置管理
            bTankCtrUse = new bool[50];
            bReCuntCtrlUse = new bool[50];
            bSftRegCtrlUse = new bool[50];
            bTranCtrlUse = new bool[50];
            // All false, so GetCtrlBlckNmb first hands out per-kind number 1 for each block type.
            Array.Clear(bTankCtrUse, 0, 50);
            Array.Clear(bReCuntCtrlUse, 0, 50);
            Array.Clear(bSftRegCtrlUse, 0, 50);
            Array.Clear(bTranCtrlUse, 0, 50);

            //プロジェクト注釈情報エリアの初期化
            ProjInfo = new PROJ_INFO[GROUP_LIST_CAP];
            // GROUP_LIST_CAP entries, which is ten project info slots.
            Array.Clear(ProjInfo, 0, GROUP_LIST_CAP);

            //内外部入出力の定義
            InnerDev_Def = new INNER_DEV_ITM[2, 500];
            //システムファイル情報
            LoggingDef.LogDev = new CTRLBLK_INOUT_DEV[200];

            //ダミーアクションイメージファイル
            strDmyImgFile = MainFormData.strCurDir + @"\Pic\DMY32.bmp";
        }
        /// <summary>
        /// アクションデータエリア全体を初期化する
        /// 使用するエリアの先頭アドレスを定義する
        /// </summary>
        private void ActDefBuff_AllClear()
        {
            // Rebuilds every main and macro action buffer from new arrays. It is called by the
            // constructor and again by FileReadAreaAllClear, so old action data never survives a
            // clear.
            int i, j, k;
            //マクロの数量
            ushort usMacroMax = 20;

            //メインアクションのアクション配置エリアのクリア
            MainActDataSim = new ACT_DATA_SIM[200];

            // Each of the 200 main actions gets 100 lines of 20 elements, and each element gets 15
            // ints. That is 200*100*20 = 400,000 small arrays and 6,000,000 ints, allocated on
            // every call.
            for (i = 0; i < 200; i++)
            {
                MainActDataSim[i].ActDataLine = new ACT_DATA[100];
                for (j = 0; j < 100; j++)
                {
                    MainActDataSim[i].ActDataLine[j].ActDataEmt = new ACT_DATA_EMT[usMacroMax];
                    // The loop bound is a literal 20, while the array length comes from
                    // usMacroMax. The two must stay equal: a larger usMacroMax would leave
                    // elements without iActOpeData, and a smaller one would overrun the array.
                    for (k = 0; k < 20; k++)
                    {
                        MainActDataSim[i].ActDataLine[j].ActDataEmt[k].iActOpeData = new int[15];
                        Array.Clear(MainActDataSim[i].ActDataLine[j].ActDataEmt[k].iActOpeData, 0, 15);
                    }
                }
                // usMacroMax, which is 20, also sets the number of PLC output and input device
                // entries per action.
                MainActDataSim[i].PlcOutDev = new MACRO_DEVINFO[usMacroMax];
                MainActDataSim[i].PlcInDev = new MACRO_DEVINFO[usMacroMax];
            }
            // Called only after every nested array exists. The 200 passed here is the length of
            // MainActDataSim.
            ComFuncData.ActDefBufAllClear(ref MainActDataSim, 200);

            //マクロのアクション配置エリアのクリア
            usMacroMax = 20;

            MacroDefData = new ACT_DATA_SIM[20];

            for (i = 0; i < 20; i++)
            {
                // Macros are smaller: 20 macros × 20 lines × 20 elements gives 8,000 element
                // arrays of 15 ints each, or 120,000 ints.
                MacroDefData[i].ActDataLine = new ACT_DATA[20];
                for (j = 0; j < 20; j++)
                {
                    MacroDefData[i].ActDataLine[j].ActDataEmt = new ACT_DATA_EMT[usMacroMax];
                    for (k = 0; k < 20; k++)
                    {
                        MacroDefData[i].ActDataLine[j].ActDataEmt[k].iActOpeData = new int[15];
                        Array.Clear(MacroDefData[i].ActDataLine[j].ActDataEmt[k].iActOpeData, 0, 15);
                    }
                }
                MacroDefData[i].PlcOutDev = new MACRO_DEVINFO[usMacroMax];
                MacroDefData[i].PlcInDev = new MACRO_DEVINFO[usMacroMax];
            }
            // The 20 passed here is the length of MacroDefData.
            ComFuncData.ActDefBufAllClear(ref MacroDefData, 20);

            //マクロ利用カウンタもクリアする
            iMacroUseN = new int[20];
            // One use counter per macro, matching the 20 entries of MacroDefData.
            Array.Clear(iMacroUseN, 0, 20);

        }

        /// <summary>
        /// ファイル読込みエリアの数値と文字パッファをクリアする
        /// </summary>
        public void FileReadAreaAllClear()
        {
            // Clears the file-loaded state without reallocating most tables. The clears use the
            // current widths and totals as lengths, and only afterwards are those sizes zeroed.
            int i;
            // Unlike the constructor, this sets the eight names to "" rather than leaving them
            // null.
            for (i = 0; i < 8; i++)
            {
                strPlantGrpName[i] = "";
            }
            // Only the per-kind counts are cleared here. The widths in iXxxDefMax still hold the
            // old sizes, and the clears below need them.
            Array.Clear(iDgtInDevQty, 0, 6);
            Array.Clear(iDgtOutDevQty, 0, 6);
            Array.Clear(iAngInDevQty, 0, 6);
            Array.Clear(iAngOutDevQty, 0, 6);
            // The guard skips tables that were never sized. 6 * width is the element count of a
            // [6, width] table; for example, width 5 clears 30 entries.
            if (iDgtInDefMax > 0)
            {
                Array.Clear(DgtIn_Def, 0, 6 * iDgtInDefMax);
            }
            if (iDgtOutDefMax > 0)
            {
                Array.Clear(DgtOut_Def, 0, 6 * iDgtOutDefMax);
            }
            if (iAngInDefMax > 0)
            {
                Array.Clear(AngIn_Def, 0, 6 * iAngInDefMax);
            }
            if (iAngOutDefMax > 0)
            {
                Array.Clear(AngOut_Def, 0, 6 * iAngOutDefMax);
            }
            // GROUP_LIST_CAP is 10, which equals the length of each Mc array created in MacoIoDef.
            // After this clear MacoIoDef runs again to rebuild the default macro devices S1 to
            // V10.
            Array.Clear(McDgtIn_Def, 0, GROUP_LIST_CAP);
            Array.Clear(McDgtOut_Def, 0, GROUP_LIST_CAP);
            Array.Clear(McAngIn_Def, 0, GROUP_LIST_CAP);
            Array.Clear(McAngOut_Def, 0, GROUP_LIST_CAP);
            MacoIoDef();
            // The length 1000 covers both rows of the [2, 500] InnerDev_Def table.
            Array.Clear(InnerDev_Def, 0, 1000);

            //セレクトスイッチで使用されている場所
            iCsSwCuplNmb = 0;
            if (iInAnQty > 0)
            {
                Array.Clear(DgtIn_Grp, 0, 8 * iInQty);
            }
            // 8 * total is the element count of an [8, total] group table; with a total of 19,
            // this clears 152 entries.
            if (iOutQty > 0)
            {
                Array.Clear(DgtOut_Grp, 0, 8 * iOutQty);
            }
            if (iInAnQty > 0)
            {
                Array.Clear(AngIn_Grp, 0, 8 * iInAnQty);
            }
            if (iOutAnQty > 0)
            {
                Array.Clear(AngOut_Grp, 0, 8 * iOutAnQty);
            }
            Array.Clear(blMacroDevDef, 0, 99);           //マクロで使用している装置
            // The Ctc arrays are expected to have exactly the current totals as lengths, as
            // CcDefAreaSet sizes them. A non-zero total while the array is still null makes
            // Array.Clear throw ArgumentNullException.
            if (iOutQty > 0)
            {
                Array.Clear(CtcBitOutDev, 0, iOutQty);
            }
            if (iInQty > 0)
            {
                Array.Clear(CtcBitInDev, 0, iInQty);
            }
            if (iOutAnQty > 0)
            {
                Array.Clear(CtcAngOutDev, 0, iOutAnQty);
            }
            if (iInAnQty > 0)
            {
                Array.Clear(CtcAngInDev, 0, iInAnQty);
            }

            //マクロの個別情報が記録されているエリアの初期化
            iMacroUseQtyNow = 0;

            //制御ブロック配置データをクリアする
            Array.Clear(CtrlAdmin, 0, 50);

            //制御ブロックの使用管理をクリア
            Array.Clear(bTankCtrUse, 0, 50);
            // Clearing every flag makes each per-kind block number available again to
            // GetCtrlBlckNmb.
            Array.Clear(bReCuntCtrlUse, 0, 50);
            Array.Clear(bSftRegCtrlUse, 0, 50);
            Array.Clear(bTranCtrlUse, 0, 50);

            //アクションテーブルのクリア
            ActDefBuff_AllClear();

            //装置数変数の初期化
            iDgtInDefMax = 0;
            // Widths and totals are zeroed only after every clear above, because those clears read
            // them as lengths. Zeroing them earlier would turn the clears into zero-length calls
            // and leave old data in place.
            iDgtOutDefMax = 0;
            iAngInDefMax = 0;
            iAngOutDefMax = 0;
            iInQty = 0;
            iOutQty = 0;
            iInAnQty = 0;
            iOutAnQty = 0;

            //制御ブロックの使用回数カウンタの初期化
            iTankCtrlNmb = 0;
            // Reset together with the lists replaced below, so the save methods start appending
            // again from number 1.
            iReCuntCtrlNmb = 0;
            iSftRegCtrNmb = 0;
            iTranCtrlNmb = 0;

            //マクロ各回数内の実デバイスの管理情報
            MacroRealDev = new List<MACRO_DEV_EMT>();
            //制御設定、ファイル情報のデータベースエリア
            TankEmt = new List<TANK_EMT>();
            // New lists replace the old ones rather than emptying them, so any reference elsewhere
            // to a previous list keeps its old entries.
            SftRegEmt = new List<SFTREG_EMT>();
        }

        /// <summary>
        /// 画面左下の各部品イメージの配列を作成する
        /// </summary>
        public void SetImageList()
        {
            // Slot i of ActImageList receives the file named in strImageFile[i]. ActImgFileName
            // must already have filled that table, which the constructor does; calling this again
            // loads every file anew.
            ActImageList = new Image[150];

            string strFileFullNmb;
            for (int i = 0; i < 150; i++)
            {
                // strImageFile[137] holds the explicit "" that ends loading, so slots 0-136 are
                // filled and 137-149 stay null. Slots after the marker are null, which does not
                // equal "", so the marker must stay directly after the last name.
                if (strImageFile[i] == "")
                {
                    break;
                }
                strFileFullNmb = MainFormData.strCurDir + @"\Pic\" + strImageFile[i];
                // The path is built with backslashes and then converted to the platform's
                // separator, so the same names resolve where the separator is '/'. If a file is
                // missing, Image.FromFile throws, and every later slot is left unloaded.
                ActImageList[i] = Image.FromFile(strFileFullNmb.Replace('\\', System.IO.Path.DirectorySeparatorChar));
                ((Bitmap)ActImageList[i]).MakeTransparent();
            }
        }

        /// <summary>
        /// 入出力装置の定義エリアサイズを設定する
        /// </summary>
        public static void DgtInDefAreaSet()
        {
            // Sets the table width to the largest count among the six kinds. This must run after
            // iDgtInDevQty is filled and before DgtIn_Def is written.
            int i, j;
            j = 0;
            // Example: counts {3, 0, 5, 0, 0, 1} give a width of 5, the largest single kind, not
            // the sum of 9.
            for (i = 0; i < 6; i++)
            {
                if (j < iDgtInDevQty[i])
                {
                    j = iDgtInDevQty[i];
                }
            }
            iDgtInDefMax = j;
            // The table is allocated again, so any earlier contents are lost. When all counts are
            // 0, the result is a [6, 0] table with no elements, and the clear is a zero-length
            // call.
            DgtIn_Def = new DIGITAL_ITM[6, iDgtInDefMax];
            Array.Clear(DgtIn_Def, 0, 6 * iDgtInDefMax);
        }
        /// <summary>
        /// 入出力装置の定義エリアサイズを設定する
        /// </summary>
        public static void DgtOutDefAreaSet()
        {
            // Uses the same maximum-of-six sizing as DgtInDefAreaSet, applied to the digital
            // output counts.
            int i, j;
            j = 0;
            for (i = 0; i < 6; i++)
            {
                if (j < iDgtOutDevQty[i])
                {
                    j = iDgtOutDevQty[i];
                }
            }
            iDgtOutDefMax = j;
            DgtOut_Def = new DIGITAL_ITM[6, iDgtOutDefMax];
            Array.Clear(DgtOut_Def, 0, 6 * iDgtOutDefMax);
        }
        /// <summary>
        /// 入出力装置の定義エリアサイズを設定する
        /// </summary>
        public static void AngInDefAreaSet()
        {
            // Uses the same maximum-of-six sizing, applied to the analog input counts.
            int i, j;
            j = 0;
            for (i = 0; i < 6; i++)
            {
                if (j < iAngInDevQty[i])
                {
                    j = iAngInDevQty[i];
                }
            }
            iAngInDefMax = j;
            AngIn_Def = new ANALOG_ITM[6, iAngInDefMax];
            Array.Clear(AngIn_Def, 0, 6 * iAngInDefMax);
        }
        /// <summary>
        /// 入出力装置の定義エリアサイズを設定する
        /// </summary>
        public static void AngOutDefAreaSet()
        {
            // Uses the same maximum-of-six sizing, applied to the analog output counts.
            int i, j;
            j = 0;
            for (i = 0; i < 6; i++)
            {
                if (j < iAngOutDevQty[i])
                {
                    j = iAngOutDevQty[i];
                }
            }
            iAngOutDefMax = j;
            AngOut_Def = new ANALOG_ITM[6, iAngOutDefMax];
            Array.Clear(AngOut_Def, 0, 6 * iAngOutDefMax);
        }

        /// <summary>
        /// 入出力装置をグループに分けて配列する
        /// </summary>
        public static void GroupPart()
        {
            // Needs all four *_Def tables sized and filled, because it reads sGrpNmb from the
            // first iXxxDevQty[kind] columns of each row.
            int i, j, k;

            //入出力装置数量を集計して正式名称エリアの最大値を決める
            iInQty = 0;
            // Totals are sums over all six kinds, unlike the per-kind maximum used for the *_Def
            // widths.
            for (i = 0; i < 6; i++)
            {
                iInQty += iDgtInDevQty[i];
            }
            iOutQty = 0;
            for (i = 0; i < 6; i++)
            {
                iOutQty += iDgtOutDevQty[i];
            }
            iInAnQty = 0;
            for (i = 0; i < 6; i++)
            {
                iInAnQty += iAngInDevQty[i];
            }
            iOutAnQty = 0;
            for (i = 0; i < 6; i++)
            {
                iOutAnQty += iAngOutDevQty[i];
            }
            // Each total is padded by GROUP_LIST_CAP (10). Example: counts {3, 0, 5, 0, 0, 1} sum
            // to 9, so iInQty becomes 19 and DgtIn_Grp becomes [8, 19]. Even if all nine devices
            // share one group, that row still has room.
            iInQty += GROUP_LIST_CAP;
            iOutQty += GROUP_LIST_CAP;
            iInAnQty += GROUP_LIST_CAP;
            iOutAnQty += GROUP_LIST_CAP;

            //グループエリアを設定する
            DgtIn_Grp = new DIGITAL_ITM[8, iInQty];
            Array.Clear(DgtIn_Grp, 0, 8 * iInQty);
            DgtOut_Grp = new DIGITAL_ITM[8, iOutQty];
            Array.Clear(DgtOut_Grp, 0, 8 * iOutQty);
            AngIn_Grp = new ANALOG_ITM[8, iInAnQty];
            Array.Clear(AngIn_Grp, 0, 8 * iInAnQty);
            AngOut_Grp = new ANALOG_ITM[8, iOutAnQty];
            Array.Clear(AngOut_Grp, 0, 8 * iOutAnQty);

            //存在する読み込んだ入出力装置をグループごとに分けて配置する
            int iMax;
            //追番＝正式名称エリアのカウンタ＝全グループでの合計数
            int[] iNextMeng = new int[8];
            // iNextMeng[g] is the next free column in group row g.
            Array.Clear(iNextMeng, 0, 8);
            // Devices enter their group rows in kind order first and position order second, which
            // sets the column order within each row.
            for (i = 0; i < 6; i++) //入出力装置種別の順で分ける
            {
                iMax = iDgtInDevQty[i];
                for (j = 0; j < iMax; j++)  //種別の数量で分ける
                {
                    // A group number of 0 skips only this entry. Devices of the same kind after
                    // it are still grouped. Values above 8 would index past the 8 rows.
                    if (DgtIn_Def[i, j].sGrpNmb == 0) //グループなしは放棄する⇒００エリアは使用しない
                    {
                        continue;
                    }
                    // A group number from 1 to 8 maps to row 0 to 7. Example: a device with
                    // sGrpNmb 3 goes to row 2 at column iNextMeng[2], and that counter then steps
                    // by one.
                    k = DgtIn_Def[i, j].sGrpNmb - 1;
                    DgtIn_Grp[k, iNextMeng[k]] = DgtIn_Def[i, j]; //正式名称登録＝グループにエリアを振り分ける
                    iNextMeng[k]++;
                }
            }
            // The counters are reset so the digital outputs start at column 0 in each of their own
            // group rows. The same reset happens before each of the remaining tables.
            Array.Clear(iNextMeng, 0, 8);
            for (i = 0; i < 6; i++) //入出力装置種別の順で分ける
            {
                iMax = iDgtOutDevQty[i];
                for (j = 0; j < iMax; j++)  //種別の数量で分ける
                {
                    if (DgtOut_Def[i, j].sGrpNmb == 0) //グループなしは放棄する⇒００エリアは使用しない
                    {
                        continue;
                    }
                    k = DgtOut_Def[i, j].sGrpNmb - 1;
                    DgtOut_Grp[k, iNextMeng[k]] = DgtOut_Def[i, j]; //正式名称登録＝グループにエリアを振り分ける
                    iNextMeng[k]++;
                }
            }
            Array.Clear(iNextMeng, 0, 8);
            for (i = 0; i < 6; i++) //入出力装置種別の順で分ける
            {
                iMax = iAngInDevQty[i];
                for (j = 0; j < iMax; j++)  //種別の数量で分ける
                {
                    if (AngIn_Def[i, j].sGrpNmb == 0) //グループなしは放棄する⇒００エリアは使用しない
                    {
                        continue;
                    }
                    k = AngIn_Def[i, j].sGrpNmb - 1;
                    AngIn_Grp[k, iNextMeng[k]] = AngIn_Def[i, j]; //正式名称登録＝グループにエリアを振り分ける
                    iNextMeng[k]++;
                }
            }
            Array.Clear(iNextMeng, 0, 8);
            for (i = 0; i < 6; i++) //入出力装置種別の順で分ける
            {
                iMax = iAngOutDevQty[i];
                for (j = 0; j < iMax; j++)  //種別の数量で分ける
                {
                    if (AngOut_Def[i, j].sGrpNmb == 0) //グループなしは放棄する⇒００エリアは使用しない
                    {
                        continue;
                    }
                    k = AngOut_Def[i, j].sGrpNmb - 1;
                    AngOut_Grp[k, iNextMeng[k]] = AngOut_Def[i, j]; //正式名称登録＝グループにエリアを振り分ける
                    iNextMeng[k]++;
                }
            }

        }


        /// <summary>
        /// システムファンクションに関する定義
        /// </summary>
        public static void SysFuncAreaSet()
        {
            //全体のシステムファンクションを作成する
            SysFuncDef1 = new SYSTEM_ITM_1[iSysFuncQty];
            // iSysFuncQty must be set before this call. Both arrays are allocated again, which
            // discards any earlier function definitions.
            Array.Clear(SysFuncDef1, 0, iSysFuncQty);
            SysFuncGrp = new SYSTEM_ITM_1[4, iSysFuncQty];
            Array.Clear(SysFuncGrp, 0, 4 * iSysFuncQty);
        }


        /// <summary>
        /// CCリンクセッティングデータのエリアを生成する
        /// </summary>
        public static void CcDefAreaSet()
        {
            //CCリンクの装置定義ビットと数値のエリア
            CtcBitOutDev = new CC_IODEF[iOutQty];
            // Lengths come from the padded totals written by GroupPart, so this must run after
            // GroupPart. Before GroupPart runs the totals are 0, and these arrays come out empty.
            CtcBitInDev = new CC_IODEF[iInQty];
            CtcAngOutDev = new CC_IODEF[iOutAnQty];
            CtcAngInDev = new CC_IODEF[iInAnQty];
            Array.Clear(CtcBitOutDev, 0, iOutQty);
            Array.Clear(CtcBitInDev, 0, iInQty);
            Array.Clear(CtcAngOutDev, 0, iOutAnQty);
            Array.Clear(CtcAngInDev, 0, iInAnQty);
        }

        /// <summary>
        /// アドレス登録処理
        /// マクロの使用内容管理エリアへの登録
        /// 数値入力の場合は入力値ででてきていこうが違うので、管理テーブルを新規に作りなおす
        /// </summary>
        /// <param name="iLinkNmb">管理テーブルの行位置</param>
        /// <param name="MacroDevEmt">入出力装置情報</param>
        public static void MacroRealDevRegs(int iLinkNmb, MACRO_DEV_EMT MacroDevEmt)
        {
            // Appends when the link number is at or past the count, or when nothing is stored yet;
            // otherwise it overwrites in place. Example: with 3 entries, iLinkNmb 1 replaces index
            // 1, while iLinkNmb 5 appends at index 3 and the count becomes 4. A negative iLinkNmb
            // with a non-zero count fails on the indexer.
            if (iLinkNmb >= iMacroUseQtyNow || iMacroUseQtyNow == 0)
            {
                MacroRealDev.Add(MacroDevEmt);
                // iMacroUseQtyNow stays equal to MacroRealDev.Count only while entries are added
                // through these two methods and the two are reset together, as
                // FileReadAreaAllClear does.
                iMacroUseQtyNow++;
            }
            else
            {
                MacroRealDev[iLinkNmb] = MacroDevEmt;
            }
        }
        /// <summary>
        /// アドレス情報書き込み処理：マクロの使用内容管理エリアへの登録
        /// 新規の場合は領域＝０の状態を想定して追加登録するが
        /// 演算や比較などエリアを事前に確保する場合は、出力情報上のデバイス情報＝すべては存在するとの想定
        /// で追加登録する（ゼロクリアはしない）仕様（ファイル読込時および演算出力追加時には新規追加メソッドを使用する）
        /// </summary>
        /// <param name="iLinkNmb"></param>
        /// <param name="MacroDevEmt"></param>
        public static void MacroRealDevRegs_Start(int iLinkNmb, MACRO_DEV_EMT MacroDevEmt)
        {
            // Always appends and counts, whatever iLinkNmb holds, so the new entry's index is the
            // old count.
            MacroRealDev.Add(MacroDevEmt);
            iMacroUseQtyNow++;
        }
        /// <summary>
        /// 更新フラグのクリア処理
        /// </summary>
        /// <param name="iRec"></param>
        public static void NewFlagClear(int iRec)
        {
            MACRO_DEV_EMT newMacroDevEmt;

            // Reads the entry into a local, clears bNewData there and writes the local back to the
            // same index. iRec must be a valid index into MacroRealDev.
            newMacroDevEmt = MacroRealDev[iRec];
            newMacroDevEmt.bNewData = false;
            MacroRealDev[iRec] = newMacroDevEmt;
        }
        /// <summary>
        /// マクロ入出力設定使用領域Buf内の情報を検索して該当情報をエリアに記: Mainから直接呼ばれる
        /// </summary>
        /// <param name="iMacroLinkDev">当該の入出力装置情報</param>
        /// <param name="strInstance">インスタンス名称</param>
        /// <param name="OutBuf">出力Bufの登録先</param>
        /// <param name="InBuf">入力Bufの登録先</param>
        public static void GetRealIoInfo(int iMacroLinkDev, out string strInstance, ref MACRO_DSP_BUF[] OutBuf, ref MACRO_DSP_BUF[] InBuf)
        {
            //負荷状態を軽減させるため全ての位置に０を設定候するのをやめて入出力装置のある位置だけ登録する
            //＝未設定の入出力装置の位置は登録エリアを器＝０をしておく
            Array.Clear(OutBuf, 0, 10);
            // Both buffers need at least ten entries, and iMacroLinkDev must be a valid
            // MacroRealDev index. Entries past the first ten are not touched.
            Array.Clear(InBuf, 0, 10);

            //インスタンス名称を取得する
            strInstance = MacroRealDev[iMacroLinkDev].strInstanceName;

            //出力装置情報
            for (int i = 0; i < 10; i++)
            {
                //マクロ上の宣言された実の入出力装置情報
                OutBuf[i].sDevKnd = MacroRealDev[iMacroLinkDev].OutDev[i].sDevKnd;
                // These three fields copy the device as declared inside the macro; the *Real
                // fields copied next describe the actual device it is linked to.
                OutBuf[i].iDevNmb = MacroRealDev[iMacroLinkDev].OutDev[i].iDevNmb;
                OutBuf[i].iDevBit = MacroRealDev[iMacroLinkDev].OutDev[i].iDevBit;

                //マクロ上の出力情報のデバイス情報を並べ替える
                OutBuf[i].sDevKndReal = MacroRealDev[iMacroLinkDev].OutDev[i].sKindReal;
                OutBuf[i].iDevNmbReal = MacroRealDev[iMacroLinkDev].OutDev[i].iDevNmbReal;
                OutBuf[i].iDevBitReal = MacroRealDev[iMacroLinkDev].OutDev[i].iDevBitReal;

                //接続先の入出力装置の表示
                string strDevNmb;
                string strIoName;
                string strUnit;
                //実デバイスの名称を得る
                GetIoName(out strDevNmb, out strIoName, out strUnit, OutBuf[i].sDevKndReal, OutBuf[i].iDevNmbReal, OutBuf[i].iDevBitReal);
                // The display number and name come from GetIoName for the linked real device. When
                // nothing matches, or the kind is 0 or less, both come back empty.
                OutBuf[i].strDevNmbReal = strDevNmb;
                OutBuf[i].strIoNameReal = strIoName;

                //入力情報
                //マクロ上の宣言された実の入出力装置情報
                InBuf[i].sDevKnd = MacroRealDev[iMacroLinkDev].InDev[i].sDevKnd;
                InBuf[i].iDevNmb = MacroRealDev[iMacroLinkDev].InDev[i].iDevNmb;
                InBuf[i].iDevBit = MacroRealDev[iMacroLinkDev].InDev[i].iDevBit;

                //マクロ上の出力情報のデバイス情報を並べ替える
                InBuf[i].sDevKndReal = MacroRealDev[iMacroLinkDev].InDev[i].sKindReal;
                InBuf[i].iDevNmbReal = MacroRealDev[iMacroLinkDev].InDev[i].iDevNmbReal;
                InBuf[i].iDevBitReal = MacroRealDev[iMacroLinkDev].InDev[i].iDevBitReal;

                //実デバイスの名称を得る
                GetIoName(out strDevNmb, out strIoName, out strUnit, InBuf[i].sDevKndReal, InBuf[i].iDevNmbReal, InBuf[i].iDevBitReal);
                // Inputs are named the same way as outputs, each in the same loop pass as the
                // output at the same index.
                InBuf[i].strDevNmbReal = strDevNmb;
                InBuf[i].strIoNameReal = strIoName;
            }
        }

        /// <summary>
        /// 任意入出力装置の表示名称を得る
        /// </summary>
        /// <param name="strDevNmb">接続装置の呼び出し番号</param>
        /// <param name="strIoName">接続装置の名称</param>
        /// <param name="strUnit">接続装置のアナログ単位</param>
        /// <param name="sDevKnd">接続装置の種別＝９外部装置＝８内部装置＝１～７標準装置</param>
        /// <param name="iDevNmb">接続装置の通し番号</param>
        /// <param name="iDevBit">接続装置の下位ビット番号</param>
        public static void GetIoName(out string strDevNmb, out string strIoName, out string strUnit, short sDevKnd, int iDevNmb, int iDevBit)
        {
            // All three outputs start empty, so every early return and every failed search yields
            // empty strings.
            strDevNmb = "";
            strIoName = "";
            strUnit = "";
            // A kind of 0 or less means no device is linked.
            if (sDevKnd <= 0)
            {
                return;
            }
            //内部入出力を先に抜ける
            if (sDevKnd == 8)
            {
                // Kind 8 reads row 0 of InnerDev_Def with iDevNmb as the column, and the unit
                // stays empty. iDevNmb must be in the range 0-499.
                strDevNmb = InnerDev_Def[0, iDevNmb].strInnDevNmb;
                strIoName = InnerDev_Def[0, iDevNmb].strInnDevName;
                strUnit = "";
                return;
            }
            if (sDevKnd == 9)
            {
                // Kind 9 reads row 1 of InnerDev_Def and also returns its unit.
                strDevNmb = InnerDev_Def[1, iDevNmb].strInnDevNmb;
                strIoName = InnerDev_Def[1, iDevNmb].strInnDevName;
                strUnit = InnerDev_Def[1, iDevNmb].strUnit;
                return;
            }

            //以下はPLCのデバイスのみ
            int iLoop;
            //ディジタル接点入力
            for (iLoop = 0; iLoop < iDgtInDefMax; iLoop++)
            {
                // Other kinds pick row sDevKnd-1 of the [6, width] tables. The four tables are
                // searched in the order digital in, digital out, analog in, analog out, and the
                // first entry whose number and bit both match wins. Example: kind 2, number 5, bit
                // 3 scans DgtIn_Def[1, 0..width-1] and moves on to DgtOut_Def only if nothing
                // there matches.
                if (DgtIn_Def[sDevKnd - 1, iLoop].iDevNmb == iDevNmb
                    && DgtIn_Def[sDevKnd - 1, iLoop].iDevBit == iDevBit)
                {
                    strDevNmb = DgtIn_Def[sDevKnd - 1, iLoop].strDgDevNmb;
                    strIoName = DgtIn_Def[sDevKnd - 1, iLoop].strDigitalName;
                    return;
                }
            }
            //ディジタル接点出力
            for (iLoop = 0; iLoop < iDgtOutDefMax; iLoop++)
            {
                if (DgtOut_Def[sDevKnd - 1, iLoop].iDevNmb == iDevNmb
                    && DgtOut_Def[sDevKnd - 1, iLoop].iDevBit == iDevBit)
                {
                    strDevNmb = DgtOut_Def[sDevKnd - 1, iLoop].strDgDevNmb;
                    strIoName = DgtOut_Def[sDevKnd - 1, iLoop].strDigitalName;
                    return;
                }
            }
            //アナログ規模値入力
            for (iLoop = 0; iLoop < iAngInDefMax; iLoop++)
            {
                // Only the analog tables supply a unit; a digital match leaves strUnit empty.
                if (AngIn_Def[sDevKnd - 1, iLoop].iDevNmb == iDevNmb
                    && AngIn_Def[sDevKnd - 1, iLoop].iDevBit == iDevBit)
                {
                    strDevNmb = AngIn_Def[sDevKnd - 1, iLoop].strAngDevNmb;
                    strIoName = AngIn_Def[sDevKnd - 1, iLoop].strAnalogName;
                    strUnit = AngIn_Def[sDevKnd - 1, iLoop].strUnit;
                    return;
                }
            }
            //アナログ規模値出力
            for (iLoop = 0; iLoop < iAngOutDefMax; iLoop++)
            {
                if (AngOut_Def[sDevKnd - 1, iLoop].iDevNmb == iDevNmb
                    && AngOut_Def[sDevKnd - 1, iLoop].iDevBit == iDevBit)
                {
                    strDevNmb = AngOut_Def[sDevKnd - 1, iLoop].strAngDevNmb;
                    strIoName = AngOut_Def[sDevKnd - 1, iLoop].strAnalogName;
                    strUnit = AngOut_Def[sDevKnd - 1, iLoop].strUnit;
                    return;
                }
            }

        }
        /// <summary>
        /// 制御ブロックの番号を自動採番する
        /// Type=1:ﾀﾝｸ,2:ｼﾌﾄﾚｼﾞ,3:演算転送,4:比較
        /// </summary>
        /// <param name="sSeqNmb">制御ブロック番号</param>
        /// <param name="sNmbInBlck">種別の制御ブロック番号</param>
        /// <param name="sType">制御ブロックの機能種別番号1:ﾀﾝｸ,2:ｼﾌﾄﾚｼﾞ,3:演算転送,4:比較</param>

        public static void GetCtrlBlckNmb(out short sSeqNmb, out short sNmbInBlck, short sType)
        {
            int i;
            // A value of -1 in either output means no free number was found. For sNmbInBlck it
            // also results when sType is not 1 to 4.
            sSeqNmb = -1;
            sNmbInBlck = -1;

            //各制御の種別に関係なく空番号入手
            for (i = 0; i < 50; i++)
            {
                // Example: slots 0-2 hold block types and slot 3 is zero, so sSeqNmb becomes 4.
                // Nothing is marked as used here, so a second call before the block is saved
                // returns the same numbers.
                if (CtrlAdmin[i].sCtrlBlkType == 0)
                {
                    sSeqNmb = (short)(i + 1);
                    break;
                }
            }

            //各制御の種別ごとの空番号入手
            if (sType == 1)
            {
                //ﾀﾝｸ
                for (i = 0; i < 50; i++)
                {
                    // The per-kind number is the first false flag plus one; TankSaveDataBase sets
                    // that flag later.
                    if (bTankCtrUse[i] == false)
                    {
                        sNmbInBlck = (short)(i + 1);
                        break;
                    }
                }
            }
            else if (sType == 2)
            {
                //ｼﾌﾄﾚｼﾞ
                for (i = 0; i < 50; i++)
                {
                    if (bSftRegCtrlUse[i] == false)
                    {
                        sNmbInBlck = (short)(i + 1);
                        break;
                    }
                }
            }
            else if (sType == 4)
            {
                //ﾘﾝｸﾀﾝｸ
                for (i = 0; i < 50; i++)
                {
                    // Type 4 draws its numbers from bReCuntCtrlUse.
                    if (bReCuntCtrlUse[i] == false)
                    {
                        sNmbInBlck = (short)(i + 1);
                        break;
                    }
                }
            }
            else if (sType == 3)
            {
                //演算転送アクション
                for (i = 0; i < 50; i++)
                {
                    // Type 3 draws its numbers from bTranCtrlUse.
                    if (bTranCtrlUse[i] == false)
                    {
                        sNmbInBlck = (short)(i + 1);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// タンク制御の登録処理
        /// TankEmtEdit.sCtrlNmbInBlck=-1：登録
        ///                           =0    =指定下
        ///                           =+1   =新規
        /// </summary>
        /// <param name="TankEmtEdit"></param>
        public static void TankSaveDataBase(TANK_EMT TankEmtEdit)
        {
            // Appends when no tank is stored yet or when the number is above the stored count;
            // otherwise it replaces the entry at number-1. Example: with 2 tanks stored, number 3
            // appends and the count becomes 3, while number 2 replaces TankEmt[1]. An appended
            // entry always lands at the old count, so its index equals number-1 only when the new
            // number is count+1.
            if (iTankCtrlNmb == 0 || (short)iTankCtrlNmb < TankEmtEdit.sCtrlNmbInBlck) //=>エリア未整備なら
            {
                TankEmt.Add(TankEmtEdit);
                iTankCtrlNmb++;
            }
            else
            {
                TankEmt[TankEmtEdit.sCtrlNmbInBlck - 1] = TankEmtEdit;
            }
            // The flag is set in both branches. sCtrlNmbInBlck must be between 1 and 50 for this
            // index.
            bTankCtrUse[TankEmtEdit.sCtrlNmbInBlck - 1] = true;
        }


        /// <summary>
        /// 制御番号からブロック全体の番号シーケンスで何番か
        /// </summary>
        /// <param name="sBlkSeqNmb"></param>
        /// <param name="sCtrlBlkType"></param>
        /// <param name="sCtrlNmbInBlk"></param>
        public static void GetCtrlBlck_SeqNmb(out short sBlkSeqNmb, short sCtrlBlkType, short sCtrlNmbInBlk)
        {
            //（アクション配列上の制御ブロック位置番号）
            sBlkSeqNmb = 0;
            // Types 1 and 2 read sBlkSeqNmb from the stored entry at number-1, which must exist.
            // Types 3, 4 and any other value leave the output at 0.
            switch (sCtrlBlkType)
            {
                case 1: 　//タンク制御
                    sBlkSeqNmb = TankEmt[sCtrlNmbInBlk - 1].sBlkSeqNmb;
                    break;

                case 2:   //シフトレジスタ制御
                    sBlkSeqNmb = SftRegEmt[sCtrlNmbInBlk - 1].sBlkSeqNmb;
                    break;
                case 3:   //演算転送制御
                case 4:   //比較制御
                    break;
                default:
                    break;
            }

        }

        /// <summary>
        /// 制御ブロック名称を出す
        /// </summary>
        /// <param name="iCtrlBlkType">制御ブロック種別</param>
        /// <param name="iCtrlNmbINBlck">制御ブロック番号</param>
        /// <returns></returns>
        public static string GetCtrlBlckName(int iCtrlBlkType, int iCtrlNmbINBlck)
        {
            string strName = "";
            // Types 1 and 2 read the name from the entry at number-1. Every other type returns "".
            switch (iCtrlBlkType)
            {
                case 1:
                    strName = TankEmt[iCtrlNmbINBlck - 1].strCtrlBlkName;
                    break;
                case 2:
                    strName = SftRegEmt[iCtrlNmbINBlck - 1].strCtrlBlkName;
                    break;
                case 3:
                    break;
                case 4:
                    break;
                default:
                    break;
            }
            return strName;
        }

        /// <summary>
        /// シフトレジスタ制御の登録処理
        /// </summary>
        /// <param name="SftRegEmtEdit"></param>
        public static void SftRegSaveDataBase(SFTREG_EMT SftRegEmtEdit)
        {
            // Follows the same append-or-replace rule as TankSaveDataBase, but uses iSftRegCtrNmb,
            // SftRegEmt and bSftRegCtrlUse.
            if (iSftRegCtrNmb == 0 || (short)iSftRegCtrNmb < SftRegEmtEdit.sCtrlNmbInBlck)
            {
                //エリア未整備なら
                SftRegEmt.Add(SftRegEmtEdit);
                iSftRegCtrNmb++;
            }
            else
            {
                SftRegEmt[SftRegEmtEdit.sCtrlNmbInBlck - 1] = SftRegEmtEdit;
            }
            bSftRegCtrlUse[SftRegEmtEdit.sCtrlNmbInBlck - 1] = true;
        }

        /// <summary>
        /// 管理装置の初期化
        /// </summary>
        private void MacoIoDef()
        {
            // Allocates new arrays on every call, so the clears that FileReadAreaAllClear does
            // just before calling this are replaced by fresh tables anyway.
            McDgtIn_Def = new DIGITAL_ITM[10];
            McDgtOut_Def = new DIGITAL_ITM[10];
            McAngIn_Def = new ANALOG_ITM[10];
            McAngOut_Def = new ANALOG_ITM[10];

            Array.Clear(McDgtIn_Def, 0, GROUP_LIST_CAP);
            Array.Clear(McDgtOut_Def, 0, GROUP_LIST_CAP);
            Array.Clear(McAngIn_Def, 0, GROUP_LIST_CAP);
            Array.Clear(McAngOut_Def, 0, GROUP_LIST_CAP);

            //ディジタル入力
            McDgtIn_Def[0].sDevKnd = 10;
            // Digital inputs S1-S10 use kind 10 and device numbers 1-10, all with bit 0 and image
            // number 74.
            McDgtIn_Def[0].strDgDevNmb = "S1";
            McDgtIn_Def[0].strDigitalName = "接点入力１";
            McDgtIn_Def[0].iImgNmb = 74;
            McDgtIn_Def[0].iDevNmb = 1;
            McDgtIn_Def[0].iDevBit = 0;
            McDgtIn_Def[1].sDevKnd = 10;
            McDgtIn_Def[1].strDgDevNmb = "S2";
            McDgtIn_Def[1].strDigitalName = "接点入力２";
            McDgtIn_Def[1].iImgNmb = 74;
            McDgtIn_Def[1].iDevNmb = 2;
            McDgtIn_Def[1].iDevBit = 0;

            McDgtIn_Def[2].sDevKnd = 10;
            McDgtIn_Def[2].strDgDevNmb = "S3";
            McDgtIn_Def[2].strDigitalName = "接点入力３";
            McDgtIn_Def[2].iImgNmb = 74;
            McDgtIn_Def[2].iDevNmb = 3;
            McDgtIn_Def[2].iDevBit = 0;

            McDgtIn_Def[3].sDevKnd = 10;
            McDgtIn_Def[3].strDgDevNmb = "S4";
            McDgtIn_Def[3].strDigitalName = "接点入力４";
            McDgtIn_Def[3].iImgNmb = 74;
            McDgtIn_Def[3].iDevNmb = 4;
            McDgtIn_Def[3].iDevBit = 0;

            McDgtIn_Def[4].sDevKnd = 10;
            McDgtIn_Def[4].strDgDevNmb = "S5";
            McDgtIn_Def[4].strDigitalName = "接点入力５";
            McDgtIn_Def[4].iImgNmb = 74;
            McDgtIn_Def[4].iDevNmb = 5;
            McDgtIn_Def[4].iDevBit = 0;

            McDgtIn_Def[5].sDevKnd = 10;
            McDgtIn_Def[5].strDgDevNmb = "S6";
            McDgtIn_Def[5].strDigitalName = "接点入力６";
            McDgtIn_Def[5].iImgNmb = 74;
            McDgtIn_Def[5].iDevNmb = 6;
            McDgtIn_Def[5].iDevBit = 0;

            McDgtIn_Def[6].sDevKnd = 10;
            McDgtIn_Def[6].strDgDevNmb = "S7";
            McDgtIn_Def[6].strDigitalName = "接点入力７";
            McDgtIn_Def[6].iImgNmb = 74;
            McDgtIn_Def[6].iDevNmb = 7;
            McDgtIn_Def[6].iDevBit = 0;

            McDgtIn_Def[7].sDevKnd = 10;
            McDgtIn_Def[7].strDgDevNmb = "S8";
            McDgtIn_Def[7].strDigitalName = "接点入力８";
            McDgtIn_Def[7].iImgNmb = 74;
            McDgtIn_Def[7].iDevNmb = 8;
            McDgtIn_Def[7].iDevBit = 0;

            McDgtIn_Def[8].sDevKnd = 10;
            McDgtIn_Def[8].strDgDevNmb = "S9";
            McDgtIn_Def[8].strDigitalName = "接点入力９";
            McDgtIn_Def[8].iImgNmb = 74;
            McDgtIn_Def[8].iDevNmb = 9;
            McDgtIn_Def[8].iDevBit = 0;

            McDgtIn_Def[9].sDevKnd = 10;
            McDgtIn_Def[9].strDgDevNmb = "S10";
            McDgtIn_Def[9].strDigitalName = "接点入力１０";
            McDgtIn_Def[9].iImgNmb = 74;
            McDgtIn_Def[9].iDevNmb = 10;
            McDgtIn_Def[9].iDevBit = 0;

            //ディジタル出力
            McDgtOut_Def[0].sDevKnd = 11;
            // Digital outputs T1-T10 use kind 11 and device numbers 1-10, all with bit 0 and image
            // number 75.
            McDgtOut_Def[0].strDgDevNmb = "T1";
            McDgtOut_Def[0].strDigitalName = "接点出力１";
            McDgtOut_Def[0].iImgNmb = 75;
            McDgtOut_Def[0].iDevNmb = 1;
            McDgtOut_Def[0].iDevBit = 0;

            McDgtOut_Def[1].sDevKnd = 11;
            McDgtOut_Def[1].strDgDevNmb = "T2";
            McDgtOut_Def[1].strDigitalName = "接点出力２";
            McDgtOut_Def[1].iImgNmb = 75;
            McDgtOut_Def[1].iDevNmb = 2;
            McDgtOut_Def[1].iDevBit = 0;

            McDgtOut_Def[2].sDevKnd = 11;
            McDgtOut_Def[2].strDgDevNmb = "T3";
            McDgtOut_Def[2].strDigitalName = "接点出力３";
            McDgtOut_Def[2].iImgNmb = 75;
            McDgtOut_Def[2].iDevNmb = 3;
            McDgtOut_Def[2].iDevBit = 0;

            McDgtOut_Def[3].sDevKnd = 11;
            McDgtOut_Def[3].strDgDevNmb = "T4";
            McDgtOut_Def[3].strDigitalName = "接点出力４";
            McDgtOut_Def[3].iImgNmb = 75;
            McDgtOut_Def[3].iDevNmb = 4;
            McDgtOut_Def[3].iDevBit = 0;

            McDgtOut_Def[4].sDevKnd = 11;
            McDgtOut_Def[4].strDgDevNmb = "T5";
            McDgtOut_Def[4].strDigitalName = "接点出力５";
            McDgtOut_Def[4].iImgNmb = 75;
            McDgtOut_Def[4].iDevNmb = 5;
            McDgtOut_Def[4].iDevBit = 0;

            McDgtOut_Def[5].sDevKnd = 11;
            McDgtOut_Def[5].strDgDevNmb = "T6";
            McDgtOut_Def[5].strDigitalName = "接点出力６";
            McDgtOut_Def[5].iImgNmb = 75;
            McDgtOut_Def[5].iDevNmb = 6;
            McDgtOut_Def[5].iDevBit = 0;

            McDgtOut_Def[6].sDevKnd = 11;
            McDgtOut_Def[6].strDgDevNmb = "T7";
            McDgtOut_Def[6].strDigitalName = "接点出力７";
            McDgtOut_Def[6].iImgNmb = 75;
            McDgtOut_Def[6].iDevNmb = 7;
            McDgtOut_Def[6].iDevBit = 0;

            McDgtOut_Def[7].sDevKnd = 11;
            McDgtOut_Def[7].strDgDevNmb = "T8";
            McDgtOut_Def[7].strDigitalName = "接点出力８";
            McDgtOut_Def[7].iImgNmb = 75;
            McDgtOut_Def[7].iDevNmb = 8;
            McDgtOut_Def[7].iDevBit = 0;

            McDgtOut_Def[8].sDevKnd = 11;
            McDgtOut_Def[8].strDgDevNmb = "T9";
            McDgtOut_Def[8].strDigitalName = "接点出力９";
            McDgtOut_Def[8].iImgNmb = 75;
            McDgtOut_Def[8].iDevNmb = 9;
            McDgtOut_Def[8].iDevBit = 0;

            McDgtOut_Def[9].sDevKnd = 11;
            McDgtOut_Def[9].strDgDevNmb = "T10";
            McDgtOut_Def[9].strDigitalName = "接点出力１０";
            McDgtOut_Def[9].iImgNmb = 75;
            McDgtOut_Def[9].iDevNmb = 10;
            McDgtOut_Def[9].iDevBit = 0;


            //アナログ入力
            McAngIn_Def[0].sDevKnd = 12;
            // Analog inputs U1-U10 use kind 12 and device numbers 1-10, all with bit 0 and image
            // number 120.
            McAngIn_Def[0].strAngDevNmb = "U1";
            McAngIn_Def[0].strAnalogName = "数値入力１";
            McAngIn_Def[0].iImgNmb = 120;
            McAngIn_Def[0].iDevNmb = 1;
            McAngIn_Def[0].iDevBit = 0;

            McAngIn_Def[1].sDevKnd = 12;
            McAngIn_Def[1].strAngDevNmb = "U2";
            McAngIn_Def[1].strAnalogName = "数値入力２";
            McAngIn_Def[1].iImgNmb = 120;
            McAngIn_Def[1].iDevNmb = 2;
            McAngIn_Def[1].iDevBit = 0;

            McAngIn_Def[2].sDevKnd = 12;
            McAngIn_Def[2].strAngDevNmb = "U3";
            McAngIn_Def[2].strAnalogName = "数値入力３";
            McAngIn_Def[2].iImgNmb = 120;
            McAngIn_Def[2].iDevNmb = 3;
            McAngIn_Def[2].iDevBit = 0;

            McAngIn_Def[3].sDevKnd = 12;
            McAngIn_Def[3].strAngDevNmb = "U4";
            McAngIn_Def[3].strAnalogName = "数値入力４";
            McAngIn_Def[3].iImgNmb = 120;
            McAngIn_Def[3].iDevNmb = 4;
            McAngIn_Def[3].iDevBit = 0;

            McAngIn_Def[4].sDevKnd = 12;
            McAngIn_Def[4].strAngDevNmb = "U5";
            McAngIn_Def[4].strAnalogName = "数値入力５";
            McAngIn_Def[4].iImgNmb = 120;
            McAngIn_Def[4].iDevNmb = 5;
            McAngIn_Def[4].iDevBit = 0;

            McAngIn_Def[5].sDevKnd = 12;
            McAngIn_Def[5].strAngDevNmb = "U6";
            McAngIn_Def[5].strAnalogName = "数値入力６";
            McAngIn_Def[5].iImgNmb = 120;
            McAngIn_Def[5].iDevNmb = 6;
            McAngIn_Def[5].iDevBit = 0;

            McAngIn_Def[6].sDevKnd = 12;
            McAngIn_Def[6].strAngDevNmb = "U7";
            McAngIn_Def[6].strAnalogName = "数値入力７";
            McAngIn_Def[6].iImgNmb = 120;
            McAngIn_Def[6].iDevNmb = 7;
            McAngIn_Def[6].iDevBit = 0;

            McAngIn_Def[7].sDevKnd = 12;
            McAngIn_Def[7].strAngDevNmb = "U8";
            McAngIn_Def[7].strAnalogName = "数値入力８";
            McAngIn_Def[7].iImgNmb = 120;
            McAngIn_Def[7].iDevNmb = 8;
            McAngIn_Def[7].iDevBit = 0;

            McAngIn_Def[8].sDevKnd = 12;
            McAngIn_Def[8].strAngDevNmb = "U9";
            McAngIn_Def[8].strAnalogName = "数値入力９";
            McAngIn_Def[8].iImgNmb = 120;
            McAngIn_Def[8].iDevNmb = 9;
            McAngIn_Def[8].iDevBit = 0;

            McAngIn_Def[9].sDevKnd = 12;
            McAngIn_Def[9].strAngDevNmb = "U10";
            McAngIn_Def[9].strAnalogName = "数値入力１０";
            McAngIn_Def[9].iImgNmb = 120;
            McAngIn_Def[9].iDevNmb = 10;
            McAngIn_Def[9].iDevBit = 0;

            //アナログ出力
            McAngOut_Def[0].sDevKnd = 13;
            // Analog outputs V1-V10 use kind 13 and device numbers 1-10, all with bit 0 and image
            // number 121.
            McAngOut_Def[0].strAngDevNmb = "V1";
            McAngOut_Def[0].strAnalogName = "数値出力１";
            McAngOut_Def[0].iImgNmb = 121;
            McAngOut_Def[0].iDevNmb = 1;
            McAngOut_Def[0].iDevBit = 0;

            McAngOut_Def[1].sDevKnd = 13;
            McAngOut_Def[1].strAngDevNmb = "V2";
            McAngOut_Def[1].strAnalogName = "数値出力２";
            McAngOut_Def[1].iImgNmb = 121;
            McAngOut_Def[1].iDevNmb = 2;
            McAngOut_Def[1].iDevBit = 0;

            McAngOut_Def[2].sDevKnd = 13;
            McAngOut_Def[2].strAngDevNmb = "V3";
            McAngOut_Def[2].strAnalogName = "数値出力３";
            McAngOut_Def[2].iImgNmb = 121;
            McAngOut_Def[2].iDevNmb = 3;
            McAngOut_Def[2].iDevBit = 0;

            McAngOut_Def[3].sDevKnd = 13;
            McAngOut_Def[3].strAngDevNmb = "V4";
            McAngOut_Def[3].strAnalogName = "数値出力４";
            McAngOut_Def[3].iImgNmb = 121;
            McAngOut_Def[3].iDevNmb = 4;
            McAngOut_Def[3].iDevBit = 0;

            McAngOut_Def[4].sDevKnd = 13;
            McAngOut_Def[4].strAngDevNmb = "V5";
            McAngOut_Def[4].strAnalogName = "数値出力５";
            McAngOut_Def[4].iImgNmb = 121;
            McAngOut_Def[4].iDevNmb = 5;
            McAngOut_Def[4].iDevBit = 0;

            McAngOut_Def[5].sDevKnd = 13;
            McAngOut_Def[5].strAngDevNmb = "V6";
            McAngOut_Def[5].strAnalogName = "数値出力６";
            McAngOut_Def[5].iImgNmb = 121;
            McAngOut_Def[5].iDevNmb = 6;
            McAngOut_Def[5].iDevBit = 0;

            McAngOut_Def[6].sDevKnd = 13;
            McAngOut_Def[6].strAngDevNmb = "V7";
            McAngOut_Def[6].strAnalogName = "数値出力７";
            McAngOut_Def[6].iImgNmb = 121;
            McAngOut_Def[6].iDevNmb = 7;
            McAngOut_Def[6].iDevBit = 0;

            McAngOut_Def[7].sDevKnd = 13;
            McAngOut_Def[7].strAngDevNmb = "V8";
            McAngOut_Def[7].strAnalogName = "数値出力８";
            McAngOut_Def[7].iImgNmb = 121;
            McAngOut_Def[7].iDevNmb = 8;
            McAngOut_Def[7].iDevBit = 0;

            McAngOut_Def[8].sDevKnd = 13;
            McAngOut_Def[8].strAngDevNmb = "V9";
            McAngOut_Def[8].strAnalogName = "数値出力９";
            McAngOut_Def[8].iImgNmb = 121;
            McAngOut_Def[8].iDevNmb = 9;
            McAngOut_Def[8].iDevBit = 0;

            McAngOut_Def[9].sDevKnd = 13;
            McAngOut_Def[9].strAngDevNmb = "V10";
            McAngOut_Def[9].strAnalogName = "数値出力１０";
            McAngOut_Def[9].iImgNmb = 121;
            McAngOut_Def[9].iDevNmb = 10;
            McAngOut_Def[9].iDevBit = 0;
        }

        /// <summary>
        /// 画像ファイル名称を記録しておく配列エリア
        /// ダミーファイルを含めて用意する
        /// </summary>
        private void ActImgFileName()
        {
            // Creates 150 slots, which Array.Clear leaves as null. Slots 0-136 receive file names
            // below, and slot 137 receives the "" end marker that SetImageList stops at.
            strImageFile = new string[150];
            Array.Clear(strImageFile, 0, 150);
            //入出力装置
            strImageFile[0] = "DMY32.bmp";
            strImageFile[1] = "DMY32.bmp";
            strImageFile[2] = "PB_R.bmp";
            strImageFile[3] = "PB_G.bmp";
            strImageFile[4] = "PB_B.bmp";
            strImageFile[5] = "PB_Y.bmp";
            strImageFile[6] = "CS_1.bmp";
            strImageFile[7] = "CS_R.bmp";
            strImageFile[8] = "CS_G.bmp";
            strImageFile[9] = "CS_B.bmp";
            strImageFile[10] = "CS_Y.bmp";
            strImageFile[11] = "PB_ac.bmp";
            strImageFile[12] = "PB_bc.bmp";
            strImageFile[13] = "CS_ac.bmp";
            strImageFile[14] = "CS_bc.bmp";
            strImageFile[15] = "DMY32.bmp";
            strImageFile[16] = "DMY32.bmp";
            strImageFile[17] = "DMY32.bmp";
            strImageFile[18] = "LS_1.bmp";
            strImageFile[19] = "LS_R.bmp";
            strImageFile[20] = "LS_G.bmp";
            strImageFile[21] = "LS_B.bmp";
            strImageFile[22] = "PH_1.bmp";
            strImageFile[23] = "PH_R.bmp";
            strImageFile[24] = "PH_G.bmp";
            strImageFile[25] = "PH_B.bmp";
            strImageFile[26] = "TL_1.bmp";
            strImageFile[27] = "TL_R.bmp";
            strImageFile[28] = "TL_G.bmp";
            strImageFile[29] = "TL_B.bmp";
            strImageFile[30] = "LMP_R.bmp";
            strImageFile[31] = "LMP_G.bmp";
            strImageFile[32] = "LMP_B.bmp";
            strImageFile[33] = "LMP_Y.bmp";
            strImageFile[34] = "SV_1.bmp";
            strImageFile[35] = "SV_R.bmp";
            strImageFile[36] = "SV_G.bmp";
            strImageFile[37] = "SV_B.bmp";
            strImageFile[38] = "MT_1.bmp";
            strImageFile[39] = "MT_R.bmp";
            strImageFile[40] = "MT_G.bmp";
            strImageFile[41] = "MT_B.bmp";
            strImageFile[42] = "PM_1.bmp";
            strImageFile[43] = "PM_R.bmp";
            strImageFile[44] = "PM_G.bmp";
            strImageFile[45] = "PM_B.bmp";
            strImageFile[46] = "HT_1.bmp";
            strImageFile[47] = "HT_R.bmp";
            strImageFile[48] = "HT_G.bmp";
            strImageFile[49] = "HT_B.bmp";
            strImageFile[50] = "FN_1.bmp";
            strImageFile[51] = "FN_R.bmp";
            strImageFile[52] = "FN_G.bmp";
            strImageFile[53] = "FN_B.bmp";
            strImageFile[54] = "ANG_1.bmp";
            strImageFile[55] = "ANG_R.bmp";
            strImageFile[56] = "ANG_G.bmp";
            strImageFile[57] = "ANG_B.bmp";
            strImageFile[58] = "ondo_1.bmp";
            strImageFile[59] = "ondo_R.bmp";
            strImageFile[60] = "ondo_G.bmp";
            strImageFile[61] = "ondo_B.bmp";
            strImageFile[62] = "atsu_1.bmp";
            strImageFile[63] = "atsu_R.bmp";
            strImageFile[64] = "atsu_G.bmp";
            strImageFile[65] = "atsu_B.bmp";
            strImageFile[66] = "Jyu_1.bmp";
            strImageFile[67] = "Jyu_R.bmp";
            strImageFile[68] = "Jyu_G.bmp";
            strImageFile[69] = "Jyu_B.bmp";
            strImageFile[70] = "Ryu_1.bmp";
            strImageFile[71] = "Ryu_R.bmp";
            strImageFile[72] = "Ryu_G.bmp";
            strImageFile[73] = "Ryu_B.bmp";
            //アクション部品
            strImageFile[74] = "setten.bmp";        //PLCアクション設定
            strImageFile[75] = "Relay.bmp";         //リレー
            strImageFile[76] = "puls.bmp";          //パルスアクション　50
            strImageFile[77] = "OnDelay.bmp";       //オンディレー
            strImageFile[78] = "OffDelay.bmp";      //オフディレー
            strImageFile[79] = "UpCount.bmp";       //アップカウンタ
            strImageFile[80] = "DwnCount.bmp";      //ダウンカウンタ
            strImageFile[81] = "Add.bmp";           //＋演算
            strImageFile[82] = "Sub.bmp";           //－演算
            strImageFile[83] = "Mult.bmp";          //＊演算
            strImageFile[84] = "Div.bmp";           //／演算
            strImageFile[85] = "AND_ST.bmp";        // =AND初期
            strImageFile[86] = "AND.bmp";           // AND入力	57
            strImageFile[87] = "AND_END.bmp";       // AND終了
            strImageFile[88] = "OR_ST.bmp";         // =OR初期
            strImageFile[89] = "OR.bmp";            // OR入力
            strImageFile[90] = "OR_END.bmp";        // OR終了
            strImageFile[91] = "Equ.bmp";           //＝比較
            strImageFile[92] = "Large.bmp";         //＞比較     65
            strImageFile[93] = "Smal.bmp";          //＜比較
            strImageFile[94] = "LargeEqu.bmp";      //＞＝比較
            strImageFile[95] = "SmalEqu.bmp";       //＜＝比較
            strImageFile[96] = "MACRO_1.bmp";       //マクロ実行	//69
            strImageFile[97] = "MACRO_R.bmp";       //マクロ実行
            strImageFile[98] = "MACRO_G.bmp";       //マクロ実行
            strImageFile[99] = "MACRO_B.bmp";       //マクロ実行
            strImageFile[100] = "NEXT.bmp";          //NEXTアクション//70
            strImageFile[101] = "NOT.bmp";           // NOT入力

            //制御コントロールブロック
            strImageFile[102] = "Tank.bmp";         //Tank制御		72
            strImageFile[103] = "ReCount.bmp";      //Reuse Counter
            strImageFile[104] = "SftReg.bmp";       //Shift Register
            strImageFile[105] = "Trans.bmp";        //演算転送
            strImageFile[106] = "Trans1.bmp";       //アクション描画部品
            strImageFile[107] = "Trans2.bmp";       //アクション描画部品
            strImageFile[108] = "Tank1.bmp";        //アクション描画部品
            strImageFile[109] = "Tank2.bmp";        //アクション描画部品

            //ライン部品
            strImageFile[110] = "UpLine.bmp";       //CLKライン
            strImageFile[111] = "DwnLine.bmp";      //CLKライン
            strImageFile[112] = "DMY32.bmp";        //ダミー表示

            //内外部入出力
            strImageFile[113] = "InnRyIn.bmp";      //内部リレー入力
            strImageFile[114] = "InnRyOut.bmp";     //内部リレー出力
            strImageFile[115] = "InnMemIn.bmp";     //内部メモリー入力
            strImageFile[116] = "InnMemOut.bmp";    //内部メモリー出力

            //次処理へジャンプ指示
            strImageFile[117] = "NextLf.bmp";       //NEXT図左端
            strImageFile[118] = "NextSt.bmp";       //NEXT図開始

            //メインアクションにおけるデータ入出力
            strImageFile[119] = "DataInAct.bmp";   //データ入力 
            strImageFile[120] = "DataIn.bmp";      //データ入力
            strImageFile[121] = "DataOut.bmp";     //データ出力

            strImageFile[122] = "BlankPic.bmp";     //空白表示

            strImageFile[123] = "InerRly.bmp";      //内部リレーIO
            strImageFile[124] = "InerMemo.bmp";     //内部メモリーIO
            strImageFile[125] = "ANG_IN.bmp";       //アナログ入力
            strImageFile[126] = "ANG_OUT.bmp";      //アナログ出力


            strImageFile[127] = "Nop.bmp";          //演算なし
            strImageFile[128] = "RiseEdge.bmp";     //演算立上り

            strImageFile[129] = "ichi_1.bmp";       //位置入力
            strImageFile[130] = "ichi_R.bmp";       //位置入力
            strImageFile[131] = "ichi_G.bmp";       //位置入力
            strImageFile[132] = "ichi_B.bmp";       //位置入力

            strImageFile[133] = "chou_1.bmp";       //長さ入力
            strImageFile[134] = "chou_R.bmp";       //長さ入力
            strImageFile[135] = "chou_G.bmp";       //長さ入力
            strImageFile[136] = "chou_B.bmp";       //長さ入力

            // This must stay "" and directly follow the last name. A new image goes at 137, with
            // this marker moved to 138.
            strImageFile[137] = "";

        }

        /// <summary>
        /// 制御ブロックメニュー登録：メニューに出すのは今回タンク制御の１種類だけ、
        /// シフトレジスタは一覧の基本型名用（種別－１で引く）
        /// </summary>
        private void CtrlBlckMenu()
        {
            // Two entries: index 0 is the tank and index 1 is the shift register, so the block
            // type minus one selects the entry (type 1 tank, type 2 shift register, as in
            // GetCtrlBlck_SeqNmb).
            CtrlBlkMenu = new BLK_MENU[2];
            //タンク制御
            CtrlBlkMenu[0].strBaseName = "増減、上昇下降";
            CtrlBlkMenu[0].strExplant = @"時間の経過とともに、入力に応じて増減や上昇下降などするもの";
            CtrlBlkMenu[0].strExample = @"温度、タンクの液量、移動物の位置などの模擬に利用";
            // 102 is also the first entry of iTankImageNmb.
            CtrlBlkMenu[0].iImgNmb = 102;
            //シフトレジスタ制御
            CtrlBlkMenu[1].strBaseName = "シフトレジスタ";
            CtrlBlkMenu[1].strExplant = @"投入された品物を、時間とともに位置から位置へ送り、排出するもの";
            CtrlBlkMenu[1].strExample = @"コンベア上の品物の搬送、仕分け排出などの模擬に利用";
            CtrlBlkMenu[1].iImgNmb = 104;
        }

    }
}
