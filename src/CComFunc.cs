/*
 * Loads a plant simulator project's text definition files into shared memory. The constructor
 * fills fixed lookup tables (device letters, type names, port names, baud rates, single-bit masks)
 * and default file names. Each reader then resets its target counts or settings, stops if the file
 * is absent (EnvSetFileRead returns false), reads the whole file with the system default encoding,
 * and passes the text to a parser. The parsers defined here share one cursor, iChrPnt: each resets
 * it to zero, then advances it through repeated GetStringUnit calls, and treats a cursor past the
 * text length as end of file. Results land in the static EnvSet and in CDataBase, so strProjDirCom
 * must be set before any reader runs, and the constructor must run before anything touches the
 * EnvSet arrays.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Text;
//
namespace PltSim
{
/*********************************************************************/
/*プラント・シミュレータ　コンポーネントファンクションクラス*/
/*********************************************************************/
public partial class CComFunc
{
	//-----------------------------------------------
	// 定数定義
	//-----------------------------------------------
	//
	private const string PLANT_1_COLOR="0xff0000";					//プラント１カラー
	private const string PLANT_2_COLOR="0xffa500";					//プラント２カラー
	private const string PLANT_3_COLOR="0x00ff00";					//プラント３カラー
	private const string PLANT_4_COLOR="0x008000";					//プラント４カラー
	private const string PLANT_5_COLOR="0x0000ff";					//プラント５カラー
	private const string PLANT_6_COLOR="0x00b9ff";					//プラント６カラー
	private const string PLANT_7_COLOR="0x8080ff";					//プラント７カラー
	private const string PLANT_8_COLOR="0x8000ff";					//プラント８カラー
	private const string PLANT_9_COLOR="0xff00ff";					//プラント９カラー
	private const string DATA_FLD_PATH="ProgramData\\CysaTra\\YOMOGI";	//Program Dataフォルダ
	//
	private const string PROJ_ADMIN="Data\\ProjAdmin.csv";			//プロジェクト管理用ファイル名
	private const string PROJ_FILE="Proj.mgi";						//ユーザ用プロジェクトファイル名
	private const string SYS_FUNC_FILE="Data\\SysFunc.csv";			//システム・ファンクション定義ファイル名
	private const string LOGGING_SET_FILE="LoggingSet.csv";			//ロギング・セットファイル名
	private const string PROJ_INFO_FILE="Data\\ProjInfo.dat";		//プロジェクト情報設定ファイル名
	//
	// プロジェクト・フォルダ
	private const string ENV_SETFILE="EnvSet.csv";					//通信条件設定ファイル名
	private const string GROUP_FILE="GroupName.csv";				//グループ名称定義ファイル名
	private const string DGTL_INDEF_FILE="DgtInDef.csv";			//デジタル入力信号定義ファイル名
	private const string DGTL_OUTDEF_FILE="DgtOutDef.csv";			//デジタル出力信号定義ファイル名
	private const string ANG_INDEF_FILE="AngInDef.csv";				//アナログ入力信号定義ファイル名
	private const string ANG_OUTDEF_FILE="AngOutDef.csv";			//アナログ出力信号定義ファイル名
	private const string ACT_DEF_FILE="ActDef";						//アクション信号定義ファイル名 ⇒通し番号を付ける
	private const string MACRO_DEF_FILE="MacroDef";					//マクロ信号定義ファイル名     ⇒グループ番号を付ける
	private const string MACRO_REAL_FILE="RealDev";					//リアル信号定義ファイル名     ⇒グループ番号を付ける
	private const string CTRL_CENT_FILE="CtrlCentFile.csv";			//コントロール・センター定義ファイル名
	private const string CTRL_ADMIN_FILE="CtrlAdmin.csv";			//コントロール・管理テーブルファイル名
	private const string TANK_CTRL_FILE="TankCtrl";					//タンク制御定義ファイル名
	private const string SFTREG_CTRL_FILE="SftRegCtrl";				//シフトレジスタ制御定義ファイル名
	private const string INNER_DEF_FILE="InnerDef.csv";				//内部信号定義ファイル名 
	private const string RSUM_SETFILE="RsumSetFile.bin";			//プロジェクトのご指名を格納するファイル
	//
	//メッセージ
	private const string BIN_MAX_COMMENT="少数桁数０の時は、32767　１の時は、3276.7　以下";
	private const string BCD_MAX_COMMENT="少数桁数０の時は、9999　１の時は、999.9　以下";
	private const string BIN_MIN_COMMENT="少数桁数０の時は、-32768　２の時は、-327.67　以上";
	private const string BCD_MIN_COMMENT="少数桁数によらず０以上";
	//定数定義
	private const int NO_FILE_QTY=100;	//定義ファイルなし
	private const byte ANGO_KEY=0x87;	//通し番号暗号
	//
	//-----------------------------------------------
	// パブリック変数定義
	//-----------------------------------------------
	// プラント・カラー
	public string	strPlant1Color;					//プラント１カラー
	public string	strPlant2Color;					//プラント２カラー
	public string	strPlant3Color;					//プラント３カラー
	public string	strPlant4Color;					//プラント４カラー
	public string	strPlant5Color;					//プラント５カラー
	public string	strPlant6Color;					//プラント６カラー
	public string	strPlant7Color;					//プラント７カラー
	public string	strPlant8Color;					//プラント８カラー
	public string	strPlant9Color;					//プラント９カラー
	public string	strPlant10Color;				//プラント１０カラー
	//
	// フォルダ名
	public string	strCurDirCom;					//カレント・フォルダ名
	public string	strProjDirCom;					//プロジェクト・フォルダ
	public string	strDataFldPath;					//データ保存フォルダ
	//
	// 系定義ファイル
	//
	public string	strEnvSetFile;					//通信条件設定ファイル名
	public string	strGrpNameFile;					//グループ名称定義ファイル名
	public string	strDgtInDefFile;				//デジタル入力信号定義ファイル名
	public string	strDgtOutDefFile;				//デジタル出力信号定義ファイル名
	public string	strAngInDefFile;				//アナログ入力信号定義ファイル名
	public string	strAngOutDefFile;				//アナログ出力信号定義ファイル名
	public string	strSysFuncFile;					//システム・ファンクション定義ファイル名
	public string	strActDefFile;					//アクション信号定義ファイル名 ⇒通し番号を付ける
	public string	strMacroDefFile;				//マクロ信号定義ファイル名     ⇒グループ番号を付ける
	public string	strRealDevFile;					//リアル信号定義ファイル名     ⇒グループ番号を付ける
	public string	strCcDefFile;					//コントロールセンター定義ファイル名
	public string	strCtrlAdminFile;				//コントロール・管理テーブルファイル名
	public string	strTankCtrlFile;				//タンク制御定義ファイル名
	public string	strSftRegCtrlFile;				//シフトレジスタ制御定義ファイル名
	//
	// ビット・パタン
	public ushort[]	usBitPat=new ushort[16];		//ビット・パタン（１６ビット）
	//
	public static ENV_SET EnvSet;					//通信条件設定
	public static string[] strOMRON_Dev;			//オムロンデバイス記号
	public static string[] strMITSUBISHI_Dev;		//三菱デバイス記号
	public static string[] strMITSUBISHI_InDev;		//三菱デバイス記号（入力信号定義用／Ｘ，Ｍが選択可能）
	public static string[] strMITSUBISHI_OutDev;	//三菱デバイス記号（出力信号定義用／Ｙ，Ｍが選択可能）
	public static string[] strKEYENCE_Dev;			//キーエンスデバイス記号
	public static string[] strOMRON_Type;			//オムロンタイプ名称
	public static string[] strMITSUBISHI_Type;		//三菱タイプ名称
	public static string[] strKEYENCE_Type;			//キーエンスタイプ名称
	public static string[] strOMRON_BitDev;			//オムロンビット単位文字バッファ
	public static string[] strMITSUBISHI_BitDev;	//三菱ビット単位文字バッファ
	public static string[] strKEYENCE_BitDev;		//キーエンスビット単位文字バッファ
	public static string[] strPoartName;			//ポート名称
	public static int[] iBpsVal;					//ボーレート数値
//
	public static bool bReStartReq;					//システム再起動要求
	public static bool bPlcMakerChg;				//PLCメーカータイプ変更
	public static bool bComiTypeChg;				//通信タイプ変更
	public static bool bComPortChg;					//COMポート変更
	public static string strRsumSetFile;			//プロジェクトのご指名を格納するファイル
	//
	public static string strBinMaxComment;			//MAXコメント
	public static string strBinMinComment;			//MINコメント
	public static string strBcdMaxComment;			//MAXコメント
	public static string strBcdMinComment;			//MINコメント
	//
	public static bool bDefSetTime;					//デフォルト設定時フラグ
	public static bool bMainMini;					//メイン最小化フラグ
	public static string strDevNmbIn;				//外部入力文字
	public static int iSetMenuScreen;				//セットメニューを開くスクリーン番号
	//-----------------------------------------------
	// プライベート変数定義
	//-----------------------------------------------
	// メイン画面と移動テキストへのインスタンス
	private MainForm MainFormCom;
	private CMoveText MoveTextCom;
	//
	//小さな変数
	public int iChrPnt;								//スキャン文字数
	public short sComiInterval;						//通信間隔
	//
	//
	//==============================================================================
	//ブロック状態格納エリア
	//==============================================================================
	private DEV_BLOCK_WORK[] BlkWork=new DEV_BLOCK_WORK[80];	//10x8ブロック分
	//
	//---------------------------------------------------
	//プロジェクト情報設定ファイルバッファ
	//---------------------------------------------------
	//プロジェクト情報設定ファイル
	public static byte[] byProjInfo;
	//
	//-----------------------------------------------
	// プライベート文字変数定義
	//-----------------------------------------------
	private const string WORD_DEV_BIT_STR="99";		//ワードデバイス・ビット単位指定文字
	//
	//=============================================================================
	// コンストラクタ
	//=============================================================================
	public CComFunc(MainForm mainform,CMoveText movetext)
	{
		//
		//インスタンスをメモリ
		MainFormCom=mainform;
		MoveTextCom=movetext;
		//
		//通信間隔
		sComiInterval=5;
		// デバイス記号初期化
		// OMRON デバイス定義
		strOMRON_Dev=new string[6];
		// Every constructor call rebuilds these static tables and also resets EnvSet, the flags
		// and byProjInfo, so a second instance replaces what an earlier one set up. Each device
		// table has six slots and each type table five, with unused slots holding empty strings so
		// every maker's table has the same length.
		strOMRON_Dev[0]="IOC";
		strOMRON_Dev[1]="D";
		strOMRON_Dev[2]="W";
		strOMRON_Dev[3]="";
		strOMRON_Dev[4]="";
		strOMRON_Dev[5]="";
		// MITSUBISHI デバイス定義
		strMITSUBISHI_Dev=new string[6];
		// The order X, Y, M, D, B, W matches GetDevTopChar's kinds 1 to 6 for maker 2, so slot
		// index = kind - 1. For example, kind 4 is slot 3, "D".
		strMITSUBISHI_Dev[0]="X";
		strMITSUBISHI_Dev[1]="Y";
		strMITSUBISHI_Dev[2]="M";
		strMITSUBISHI_Dev[3]="D";
		strMITSUBISHI_Dev[4]="B";
		strMITSUBISHI_Dev[5]="W";
		// 入力MITSUBISHI デバイス定義
		strMITSUBISHI_InDev=new string[6];
		strMITSUBISHI_InDev[0]="X";
		strMITSUBISHI_InDev[1]="M";
		strMITSUBISHI_InDev[2]="D";
		strMITSUBISHI_InDev[3]="B";
		strMITSUBISHI_InDev[4]="W";
		strMITSUBISHI_InDev[5]="";
		// 出力MITSUBISHI デバイス定義
		strMITSUBISHI_OutDev=new string[6];
		strMITSUBISHI_OutDev[0]="Y";
		strMITSUBISHI_OutDev[1]="M";
		strMITSUBISHI_OutDev[2]="D";
		strMITSUBISHI_OutDev[3]="B";
		strMITSUBISHI_OutDev[4]="W";
		strMITSUBISHI_OutDev[5]="";
		// KEYENCE デバイス定義
		strKEYENCE_Dev=new string[6];
		strKEYENCE_Dev[0]="";
		strKEYENCE_Dev[1]="";
		strKEYENCE_Dev[2]="";
		strKEYENCE_Dev[3]="";
		strKEYENCE_Dev[4]="";
		strKEYENCE_Dev[5]="";
		//
		// OMRON 型式定義
		strOMRON_Type=new string[5];
		strOMRON_Type[0]="CJ";
		strOMRON_Type[1]="CP1L/CP1H";
		strOMRON_Type[2]="";
		strOMRON_Type[3]="";
		strOMRON_Type[4]="";
		// MITSUBISHI 型式定義
		strMITSUBISHI_Type=new string[5];
		strMITSUBISHI_Type[0]="QnU";
		strMITSUBISHI_Type[1]="FX5U";
		strMITSUBISHI_Type[2]="FX";
		strMITSUBISHI_Type[3]="";
		strMITSUBISHI_Type[4]="";
		// KEYENCE 名称定義
		strKEYENCE_Type=new string[5];
		strKEYENCE_Type[0]="KV-1000/3000/5000";
		strKEYENCE_Type[1]="";
		strKEYENCE_Type[2]="";
		strKEYENCE_Type[3]="";
		strKEYENCE_Type[4]="";
		//
		// OMRON ビット単位文字定義
		strOMRON_BitDev=new string[6];
		strOMRON_BitDev[0]="IOC";
		strOMRON_BitDev[1]="W";
		strOMRON_BitDev[2]="";
		strOMRON_BitDev[3]="";
		strOMRON_BitDev[4]="";
		strOMRON_BitDev[5]="";
		// ポート文字定義
		strPoartName=new string[9];
		// Index 0 is COM1, so slot n names COM(n+1); nine ports are offered.
		strPoartName[0]="COM1";
		strPoartName[1]="COM2";
		strPoartName[2]="COM3";
		strPoartName[3]="COM4";
		strPoartName[4]="COM5";
		strPoartName[5]="COM6";
		strPoartName[6]="COM7";
		strPoartName[7]="COM8";
		strPoartName[8]="COM9";
		// ボーレート数値定義
		iBpsVal=new int[5];
		// Five selectable rates, stored as plain integers in bits per second.
		iBpsVal[0]=9600;
		iBpsVal[1]=14400;
		iBpsVal[2]=19200;
		iBpsVal[3]=38400;
		iBpsVal[4]=57600;
		//
		// プラント・カラー初期化
		strPlant1Color=PLANT_1_COLOR;
		strPlant2Color=PLANT_2_COLOR;
		strPlant3Color=PLANT_3_COLOR;
		strPlant4Color=PLANT_4_COLOR;
		strPlant5Color=PLANT_5_COLOR;
		strPlant6Color=PLANT_6_COLOR;
		strPlant7Color=PLANT_7_COLOR;
		strPlant8Color=PLANT_8_COLOR;
		strPlant9Color=PLANT_9_COLOR;
		//
		// ビット・パタン初期化
		usBitPat[0]=1;
		usBitPat[1]=2;
		usBitPat[2]=4;
		usBitPat[3]=8;
		usBitPat[4]=0x10;
		usBitPat[5]=0x20;
		usBitPat[6]=0x40;
		usBitPat[7]=0x80;
		usBitPat[8]=0x100;
		usBitPat[9]=0x200;
		usBitPat[10]=0x400;
		usBitPat[11]=0x800;
		usBitPat[12]=0x1000;
		usBitPat[13]=0x2000;
		usBitPat[14]=0x4000;
		usBitPat[15]=0x8000;
		//
		//通信条件初期化
		EnvSet.iInDevTop=new int[6,30];
		EnvSet.iInDevEnd=new int[6,30];
		EnvSet.iOutDevTop=new int[6,30];
		EnvSet.iOutDevEnd=new int[6,30];
		// Array.Clear indexes a multidimensional array as if it were flat and row-major, so the
		// count 6*30 = 180 covers the whole two-dimensional array.
		int iSizeX=6*30;
		Array.Clear(EnvSet.iInDevTop,0,iSizeX);
		Array.Clear(EnvSet.iInDevEnd,0,iSizeX);
		Array.Clear(EnvSet.iOutDevTop,0,iSizeX);
		Array.Clear(EnvSet.iOutDevEnd,0,iSizeX);
		//
		EnvSet.iMitsuLanPalam=new int[7];
		EnvSet.iOmronLanPalam=new int[7];
		Array.Clear(EnvSet.iMitsuLanPalam,0,7);
		Array.Clear(EnvSet.iOmronLanPalam,0,7);
		//
		// 設定ファイル初期化
		strEnvSetFile=ENV_SETFILE;
		strGrpNameFile=GROUP_FILE;
		strDgtInDefFile=DGTL_INDEF_FILE;
		strDgtOutDefFile=DGTL_OUTDEF_FILE;
		strAngInDefFile=ANG_INDEF_FILE;
		strAngOutDefFile=ANG_OUTDEF_FILE;
		strSysFuncFile=SYS_FUNC_FILE;
		strActDefFile=ACT_DEF_FILE;
		strCcDefFile=CTRL_CENT_FILE;
		strMacroDefFile=MACRO_DEF_FILE;
		strRealDevFile=MACRO_REAL_FILE;
		strCtrlAdminFile=CTRL_ADMIN_FILE;
		strTankCtrlFile=TANK_CTRL_FILE;
		strSftRegCtrlFile=SFTREG_CTRL_FILE;
		strRsumSetFile=RSUM_SETFILE;	//プロジェクトのご指名を格納するファイル
		//
		//設定に関するメッセージ
		strBinMaxComment=BIN_MAX_COMMENT;
		strBinMinComment=BIN_MIN_COMMENT;
		strBcdMaxComment=BCD_MAX_COMMENT;
		strBcdMinComment=BCD_MIN_COMMENT;
		//
		//ブロック状態初期化
		BlkWork=new DEV_BLOCK_WORK[80];
		Array.Clear(BlkWork,0,80);
		//
		//通信関連フラグ
		bReStartReq=false;
		bPlcMakerChg=false;
		bComiTypeChg=false;
		bComPortChg=false;
		//
		//デフォルト設定時フラグ
		bDefSetTime=false;
		//メイン最小化フラグ
		bMainMini=false;
		//プロジェクト情報バッファ領域初期化
		byProjInfo=new byte[68];
	}

	//=============================================================================
	//数字と文字の判断
	//文字列から１文字分のチャラクタ文字列作り出し
	//=============================================================================
	public string GetStringUnit(string strText,int iTextLenMax)
	{
		//空白で文字列クリア
		string strValueTbl="";
		//ループ
		for(int j=0;j<30;j++)
		{
			//初期化
			strValueTbl="";
			//
			//文字なし、ファイル終了
			if(iChrPnt >= iTextLenMax)
			{
				// At end of text the cursor is pushed to iTextLenMax + 1. This lets the caller's
				// check iChrPnt > iTextLenMax tell a real end from a last token that stopped
				// exactly at the length. Each further call moves it further out.
				iChrPnt++;		//最終文字+1

				break;
			}
			//
			for(int i=0;i<NO_FILE_QTY;i++)
			{
				//１文字取りだす
				if((strText[iChrPnt] == 0x00) || 
				   (strText[iChrPnt] == '\r')||
				   (strText[iChrPnt] == '\n')||
				   (strText[iChrPnt] == '\t')||
				   (strText[iChrPnt] == ','))
				{
					// A delimiter ends the token and is consumed. If it is followed by LF, that LF
					// is swallowed too, so a CRLF line end counts as one break and yields no extra
					// empty field.
					iChrPnt++;
					//
					if(iChrPnt < iTextLenMax)
					{
						if(strText[iChrPnt] == '\n')
						{
							iChrPnt++;
						}
					}
					//
					break;
				}
				else
				{
					// Any character that is not NUL, CR, LF, tab or comma is appended as it is.
					// Spaces are kept, so values are never trimmed.
					strValueTbl += strText[iChrPnt].ToString();
					iChrPnt++;
					//
					//文字列バッファーオーバーフロー
					if(iChrPnt >= iTextLenMax)
					{
						// Reaching the end right after a character leaves iChrPnt equal to
						// iTextLenMax, not beyond it. A final token with no trailing delimiter is
						// therefore still accepted, and only the next call reports the end.
						break;
					}
				}
			}
			//
			//空白、改行、タブ、コンマのいずれでもないとき、ここを抜ける。
			if(
			(strValueTbl != "") && (strValueTbl != "\r") && (strValueTbl != "\n") 
				 && (strValueTbl != "\t") && (strValueTbl != ",")
			||
			(strValueTbl == "") && (strText[iChrPnt-1] == ',')  
			||
			(strValueTbl == "") && (strText[iChrPnt-1] == '\n')  
			||
			(strValueTbl == "") && (strText[iChrPnt-1] == '\r')  
			)
			{
				// A non-empty token always returns. An empty one returns only when the delimiter
				// just consumed was a comma, CR or LF, so empty CSV fields and blank lines come
				// back as "". Tabs and NUL are skipped instead, for at most 30 rounds. Trace for
				// "1,,2\r\n" (length 6): the calls return "1", "", "2", then "" with iChrPnt = 7,
				// which callers read as the end.
				break;
			}
		}
		//
		return strValueTbl;
	}

	//=============================================================================
	//EnvSet.csv読み込み＆ワークエリアへ格納
	//=============================================================================
	public bool EnvSetFileRead()
	{
		//通信条件バッファクリア
		ClearEnvBuff();
		//
		//メモリ・ファイル名
		String strEnvSetPath = strProjDirCom+"\\EnvSet.csv";
		//
		//ファイルあるか、チェック
		if(!File.Exists(strEnvSetPath))
		{
			//ファイルなかったよ
			return false;
		}
		//
		//ファイルを読み込みでオープン
		StreamReader strReader=new StreamReader(strEnvSetPath,Encoding.Default);
		//
		//テキスト取り込み
		string strEnvSetText=strReader.ReadToEnd();
		//
		//通信条件設定ファイルをクローズ
		strReader.Close();
		//
		//通信条件ファイルテキストをメモリへ取り込む
		EnvSetFileTextToMemory(strEnvSetText);
		//
		return true;
	}

	//=============================================================================
	//通信条件エリアのクリア
	//=============================================================================
	public void ClearEnvBuff()
	{
		//通信方式種別
		EnvSet.iPlcMaker=1;		//オムロン
		//
		//型式指名
		EnvSet.iTypeNmb=0;
		//
		//入力デバイス
		int iLength=6*30;
		// EnvSetFileRead calls this before opening the file. When the file is missing or ends
		// early, unread fields keep these defaults: maker 1, type 0, all ranges zero,
		// communication type 1, port 0, iBps 2. strIpAdr, the two parameter arrays and iSimStMode
		// are not reset here and keep their earlier values. The range arrays must already exist,
		// which the constructor ensures.
		Array.Clear(EnvSet.iInDevTop,0,iLength);	//エリア開始
		Array.Clear(EnvSet.iInDevEnd,0,iLength);	//エリア終了
		//
		//出力デバイス
		Array.Clear(EnvSet.iOutDevTop,0,iLength);	//エリア開始
		Array.Clear(EnvSet.iOutDevEnd,0,iLength);	//エリア終了
		//
		//通信ポート番号種別
		EnvSet.iComiType=1;
		//
		//シリアル
		EnvSet.iComPort=0;
		EnvSet.iBps=2;
	}

	//=============================================================================
	//notepadのテキストデータから配列（バッファー）へ代入する
	//	（引数）strEnvText　notepadのテキストデータ
	//	（戻り）なし
	//=============================================================================
	public void EnvSetFileTextToMemory(string strEnvText)
	{
		//
		//ファイル容量取得
		int iTextLenMax=strEnvText.Length;
		// スキャン文字数
		iChrPnt=0;
		//
		//文字列の取り込み
		string strValueTbl=GetStringUnit(strEnvText,iTextLenMax);
		// Every field below is read the same way: fetch a token, return if the text ran out, then
		// store it. Returning leaves every later field at its previous value, which after
		// EnvSetFileRead means the ClearEnvBuff defaults.
		if(iChrPnt > iTextLenMax)
		{
			return;
		}
		//PLC方式
		EnvSet.iPlcMaker=Convert.ToInt32(strValueTbl);
		//
		//型式指名
		strValueTbl=GetStringUnit(strEnvText,iTextLenMax);
		if(iChrPnt > iTextLenMax)
		{
			return;
		}
		//型式指名
		EnvSet.iTypeNmb=Convert.ToInt32(strValueTbl);
		//
		//入力エリア
		bool bTopEndFign=false;
		// Ranges are listed row-major: area 0's 30 start/end pairs first, then area 1, and so on.
		// That is 360 tokens for inputs and another 360 for outputs. For example, the 3rd and 4th
		// tokens of the file become iInDevTop[0,0] and iInDevEnd[0,0].
		for(int i=0;i<6;i++)
		{
			for(int j=0;j<30;j++)
			{
				//エリア開始
				strValueTbl=GetStringUnit(strEnvText,iTextLenMax);
				if(iChrPnt > iTextLenMax)
				{
					// Running out sets the flag so the output ranges are skipped. The break leaves
					// only the inner loop, but later calls keep reporting the end, so the
					// remaining areas stay unchanged.
					bTopEndFign=true;
					break;
				}
				// Convert.ToInt32 throws FormatException on an empty or non-numeric token, so each
				// range field must hold a number; an empty field does not become 0.
				EnvSet.iInDevTop[i,j]=Convert.ToInt32(strValueTbl);
				//エリア終了
				strValueTbl=GetStringUnit(strEnvText,iTextLenMax);
				if(iChrPnt > iTextLenMax)
				{
					bTopEndFign=true;
					break;
				}
				EnvSet.iInDevEnd[i,j]=Convert.ToInt32(strValueTbl);
			}
		}
		//
		//出力エリア
		if(bTopEndFign == false)
		{
			for(int i=0;i<6;i++)
			{
				for(int j=0;j<30;j++)
				{
					//エリア開始
					strValueTbl=GetStringUnit(strEnvText,iTextLenMax);
					if(iChrPnt > iTextLenMax)
					{
						bTopEndFign=true;
						break;
					}
					EnvSet.iOutDevTop[i,j]=Convert.ToInt32(strValueTbl);
					//エリア終了
					strValueTbl=GetStringUnit(strEnvText,iTextLenMax);
					if(iChrPnt > iTextLenMax)
					{
						bTopEndFign=true;
						break;
					}
					EnvSet.iOutDevEnd[i,j]=Convert.ToInt32(strValueTbl);
				}
			}
		}
		//
		//通信ポート方式
		strValueTbl=GetStringUnit(strEnvText,iTextLenMax);
		if(iChrPnt > iTextLenMax)
		{
			return;
		}
		// After a short file the range loops fall through to here, and this read also finds the
		// end and returns, so nothing after the ranges is touched.
		EnvSet.iComiType=Convert.ToInt32(strValueTbl);
		//
		//通信ポート番号
		strValueTbl=GetStringUnit(strEnvText,iTextLenMax);
		if(iChrPnt > iTextLenMax)
		{
			return;
		}
		EnvSet.iComPort=Convert.ToInt32(strValueTbl);
		//
		//ボーレート
		strValueTbl=GetStringUnit(strEnvText,iTextLenMax);
		if(iChrPnt > iTextLenMax)
		{
			return;
		}
		EnvSet.iBps=Convert.ToInt32(strValueTbl);
		//
		//IPアドレス
		strValueTbl=GetStringUnit(strEnvText,iTextLenMax);
		if(iChrPnt > iTextLenMax)
		{
			return;
		}
		// The address is kept as the raw token text with no format check.
		EnvSet.strIpAdr=strValueTbl;
		//
		//MITSUBISHIイーサネット設定パラメータ
		for(int i=0;i<7;i++)
		{
			//
			strValueTbl=GetStringUnit(strEnvText,iTextLenMax);
			//
			if(iChrPnt > iTextLenMax)
			{
				// Seven tokens per parameter array. A file that ends partway leaves the rest of
				// the array, and every later field, unchanged.
				return;
			}
			EnvSet.iMitsuLanPalam[i]=Convert.ToInt32(strValueTbl);
		}
		//
		//OMRONイーサネット設定パラメータ
		for(int i=0;i<7;i++)
		{
			strValueTbl=GetStringUnit(strEnvText,iTextLenMax);
			if(iChrPnt > iTextLenMax)
			{
				return;
			}
			EnvSet.iOmronLanPalam[i]=Convert.ToInt32(strValueTbl);
		}
		//
		//シミュレータ起動モード
		strValueTbl=GetStringUnit(strEnvText,iTextLenMax);
		if(iChrPnt > iTextLenMax)
		{
			return;
		}
		// This is the last field read; any tokens after it are ignored.
		EnvSet.iSimStMode=Convert.ToInt32(strValueTbl);
	}

	//=============================================================================
	//デバイス記号の取り出し
	//=============================================================================
	public string GetDevTopChar(int iDevKnd)
	{
		// Maps a device kind number to its address prefix for the current EnvSet.iPlcMaker. Kinds
		// 8 and 9 give "IR" and "IM" for any maker. Maker 1 maps 1, 2, 3 to "", "D", "W", and
		// maker 2 maps 1 to 6 to X, Y, M, D, B, W. Any other maker or kind yields "", the same as
		// maker 1's kind 1, so an empty result alone does not show the kind was unknown.
		string strDevNmbTopChar="";
		//
		if(iDevKnd == 8)
		{
			strDevNmbTopChar="IR";
			return strDevNmbTopChar;
		}
		if(iDevKnd == 9)
		{
			strDevNmbTopChar="IM";
			return strDevNmbTopChar;
		}
		//リアル・デバイス
		if(EnvSet.iPlcMaker == 1)
		{
			// Only kinds 1 to 3 are mapped for this maker; kinds 4 to 7 fall to default and return
			// "".
			switch(iDevKnd)
			{
				//ＩＯ領域
				case 1:
					strDevNmbTopChar="";
					break;
				//ＤＭ領域
				case 2:
					strDevNmbTopChar="D";
					break;
				//ワーク領域
				case 3:
					strDevNmbTopChar="W";
					break;
				default:
					break;
			}
		}
		else if(EnvSet.iPlcMaker == 2)
		{
			switch(iDevKnd)
			{
				//
				//X(入力）
				case 1:
					strDevNmbTopChar="X";
					break;
				//
				//Y（出力）
				case 2:
					strDevNmbTopChar="Y";
					break;
				//
				//M（補助リレー）
				case 3:
					strDevNmbTopChar="M";
					break;
				//
				//D（データレジスタ）
				case 4:
					strDevNmbTopChar="D";
					break;
				//
				//B（リンクリレー）
				case 5:
					strDevNmbTopChar="B";
					break;
				//
				//W（リンクレジスタ）
				case 6:
					strDevNmbTopChar="W";
					break;
				//
				default:
					break;
			}
		}
			//
		return strDevNmbTopChar;
	}

	//=============================================================================
	//グループ名設定ファイル
	//=============================================================================
	//
	//=============================================================================
	public void GrpNameFileRead()
	{
		int i;
		string strPath;
		string strText;
		//グループ名文字クリア
		for(i=0;i<8;i++)
		{
			// The eight names are blanked before the file check, so a missing file leaves all of
			// them empty rather than keeping earlier names.
			CDataBase.strPlantGrpName[i]="";
		}
		//設定ファイル確認
		strPath = strProjDirCom+"\\"+strGrpNameFile;
		//ファイルあるか、チェック
		if(!File.Exists(strPath))
		{
			//ファイルなかったら終了
			return;
		}
		//ファイルを読み込みでオープン
		StreamReader strReader = new StreamReader(strPath,Encoding.Default);
		//テキスト取り込み
		strText = strReader.ReadToEnd();
		//ファイルクローズ
		strReader.Close();
		//メモリへ格納
		GroupNameTextToMemory(strText);
	}

	//=============================================================================
	//notepadのテキストデータから配列（バッファ）へ代入する
	//	（引数）strGrpText　notepadのテキストデータ
	//	（戻り）　なし
	//=============================================================================
	public void GroupNameTextToMemory(string strGrpText)
	{
		// Takes the first eight tokens in order as group names 0 to 7, whether they sit on one
		// line or several; later tokens are ignored. An empty field gives an empty name, and if
		// the text ends early the remaining names stay blank as GrpNameFileRead left them.
		int iFileLen, i;
		string strValueTbl;
		//
		//ファイル容量取得
		iFileLen = strGrpText.Length;
		// スキャン文字数
		iChrPnt = 0;
		//
		for(i=0;i<8;i++)
		{
			//信号グループ名
			strValueTbl = GetStringUnit(strGrpText,iFileLen);
			if(iChrPnt > iFileLen)
			{
				return;
			}
			CDataBase.strPlantGrpName[i] = strValueTbl;
		}
	}

	//=============================================================================
	//							デジタル入力信号定義読込み
	//=============================================================================
	//
	//=============================================================================
	public void DgtlInFileRead()
	{
		int i;
		string strPath;
		string strText;
		//デバイス数クリア
		for(i=0;i<6;i++)
		{
			// Counts are zeroed first, so a missing file leaves every area with no devices. When
			// the file exists, BitIn_Adjust runs after the parse even if parsing stopped early.
			CDataBase.iDgtInDevQty[i]=0;
		}
		//ファイルパスを作成
		strPath = strProjDirCom+"\\"+strDgtInDefFile;
		//ファイルあるか、チェック
		if(!File.Exists(strPath))
		{
			//ファイルなかったらそのまま
			return;
		}
		//ファイルを読み込みでオープン
		StreamReader strReader = new StreamReader(strPath,Encoding.Default);
		//テキスト取り込み
		strText = strReader.ReadToEnd();
		//ファイルクローズ
		strReader.Close();
		//
		//メモリへ格納
		DgtlInTextToMemory(strText);
		//
		//ビット入力信号の調整
		BitIn_Adjust();
	}

	//=============================================================================
	//notepadのテキストデータから配列（バッファ）へ代入する
	//	（引数）strDefText　notepadのテキストデータ
	//	（戻り）　なし
	//=============================================================================
	private void DgtlInTextToMemory(string strDefText)
	{
		// The text opens with six count tokens "&n", one per area, giving how many records each
		// area holds. Sections follow: a header "&a" names area a (1-based) and is followed by
		// that area's records, 15 tokens each in the order of the switch below. Example: counts
		// "&2,&0,&0,&0,&0,&0", then "&1" and 30 tokens, fills two complete records in row 0.
		int i,j,k;
		int iFileLen;
		int iDevQty;
		string strValueTbl,strRightStr;
		short iActMax=0;
		//
		//ファイル容量取得
		iFileLen = strDefText.Length;
		//スキャン文字数
		iChrPnt = 0;
		//デバイス数の取得
		for(i=0;i<6;i++)
		{
			strValueTbl = GetStringUnit(strDefText,iFileLen);
			if(iChrPnt > iFileLen)
			{
				return;
			}
			//'&*の"*"を取り込む
			if(strValueTbl[0] != '&')
			{
				// Each count token must start with '&'. Any other token returns before
				// DgtInDefAreaSet, keeping the counts already stored. An empty token here throws,
				// because its first character is read.
				return;
			}
			// Dropping the leading '&' leaves the number; "&12" gives 12.
			strRightStr = strValueTbl.Remove(0,1);	//２文字目から
			CDataBase.iDgtInDevQty[i] = Convert.ToInt32(strRightStr);
		}
		//
		//デジタル信号定義配列の確保（デバイス数の取得後）
		CDataBase.DgtInDefAreaSet();
		//
		for(int iLine=0;iLine<30;iLine++)
		{
			//'&*を取り込む
			strValueTbl = GetStringUnit(strDefText,iFileLen);
			// Only 30 tokens are examined at section level. Headers, blank fields and stray tokens
			// each use one, while record fields read inside a section do not count. A truncated
			// file breaks out here, and iCsSwCuplNmb is still stored below with the largest
			// coupling seen so far.
			if(iChrPnt > iFileLen)
			{
				break;
			}
			if(strValueTbl != "")
			{
				if(strValueTbl[0] == '&')
				{
					// The header number is 1-based, so "&3" selects area index 2, whose record
					// count comes from the six counts read above.
					strRightStr = strValueTbl.Remove(0,1);
					//何番目に
					i = Convert.ToInt32(strRightStr)-1;
					//デバイス数分取込み
					iDevQty = CDataBase.iDgtInDevQty[i];
					// k is the field position inside the current record and j the record index. j
					// advances only after the 15th field (k = 14) is stored, so a short final
					// record leaves its remaining fields as DgtInDefAreaSet left them.
					k = 0;
					j = 0;
					// When the area's count is 0, nothing is read here. Any fields that follow
					// fall to the section-level loop, where tokens not starting with '&' are
					// ignored.
					while(j<iDevQty)
					{
						strValueTbl = GetStringUnit(strDefText,iFileLen);
						if(iChrPnt > iFileLen)
						{
							break;
						}
						switch(k)
						{
							case 0:
								// Numeric fields go through Convert.ToInt16 or ToInt32, which
								// throw FormatException on empty text and OverflowException
								// outside the type range (Int16 holds -32768 to 32767). Text
								// fields are stored as read.
								CDataBase.DgtIn_Def[i,j].sDevKnd=Convert.ToInt16(strValueTbl);
								k++;
								break;
							case 1:
								CDataBase.DgtIn_Def[i,j].strDgDevNmb=strValueTbl;
								k++;
								break;
							case 2:
								CDataBase.DgtIn_Def[i,j].strDigitalName=strValueTbl;
								k++;
								break;
							case 3:
								CDataBase.DgtIn_Def[i,j].strDgTagName=strValueTbl;
								k++;
								break;
							case 4:
								CDataBase.DgtIn_Def[i,j].sGrpNmb=Convert.ToInt16(strValueTbl);
								k++;
								break;
							case 5:
								CDataBase.DgtIn_Def[i,j].strProperty=strValueTbl;
								k++;
								break;
							case 6:
								CDataBase.DgtIn_Def[i,j].iImgNmb=Convert.ToInt32(strValueTbl);
								k++;
								break;
							case 7:
								CDataBase.DgtIn_Def[i,j].sDigitalType=Convert.ToInt16(strValueTbl);
								k++;
								break;
							case 8:
								CDataBase.DgtIn_Def[i,j].sActType=Convert.ToInt16(strValueTbl);
								k++;
								break;
							case 9:
								CDataBase.DgtIn_Def[i,j].sCuplNmb=Convert.ToInt16(strValueTbl);
								k++;
								//連結数最大値取り込み
								if(iActMax < CDataBase.DgtIn_Def[i,j].sCuplNmb)
								{
									// Tracks the largest sCuplNmb over all records read. It starts
									// at 0, so zero or negative values never raise it.
									iActMax = CDataBase.DgtIn_Def[i,j].sCuplNmb;
								}
								break;
							case 10:
								CDataBase.DgtIn_Def[i,j].iYob1=Convert.ToInt32(strValueTbl);
								k++;
								break;
							case 11:
								CDataBase.DgtIn_Def[i,j].iYob2=Convert.ToInt32(strValueTbl);
								k++;
								break;
							case 12:
								CDataBase.DgtIn_Def[i,j].iYob3=Convert.ToInt32(strValueTbl);
								k++;
								break;
							case 13:
								CDataBase.DgtIn_Def[i,j].iYob4=Convert.ToInt32(strValueTbl);
								k++;
								break;
							case 14:
								CDataBase.DgtIn_Def[i,j].iYob5=Convert.ToInt32(strValueTbl);
								// Last field of a record: k wraps to 0 and j moves to the next
								// record slot.
								k=0;
								j++;
								break;
						}
					}
				}
			}
		}
		//制御センターの中で一番大きい連結数
		CDataBase.iCsSwCuplNmb=iActMax;
	}

	//=============================================================================
	//							デジタル出力信号定義読込み
	//=============================================================================
	public void DgtlOutFileRead()
	{
		int i;
		string strPath;
		string strText;
		//
		//デバイス数クリア
		for(i=0;i<6;i++)
		{
			// Same flow as DgtlInFileRead. Counts are zeroed first, a missing file leaves them at
			// zero, and BitOut_Adjust runs after the parse whenever the file exists.
			CDataBase.iDgtOutDevQty[i]=0;
		}
		//ファイルパスを作成
		strPath=strProjDirCom+"\\"+strDgtOutDefFile;
		//ファイルあるか、チェック
		if(!File.Exists(strPath))
		{
			//ファイルなかったらそのまま
			return;
		}
		//ファイルを読み込みでオープン
		StreamReader strReader=new StreamReader(strPath,Encoding.Default);
		//テキスト取り込み
		strText=strReader.ReadToEnd();
		//ファイルクローズ
		strReader.Close();
		//
		//メモリへ格納
		DgtlOutTextToMemory(strText);
		//
		//ビット出力信号の調整
		BitOut_Adjust();
	}

	//=============================================================================
	//notepadのテキストデータから配列（バッファ）へ代入する
	//	（引数）strDefText　notepadのテキストデータ
	//	（戻り）　なし
	//=============================================================================
	private void DgtlOutTextToMemory(string strDefText)
	{
		// Same count-then-sections layout as DgtlInTextToMemory, with 15 tokens per record and the
		// same 1-based headers. Two differences: no coupling maximum is tracked, and a file that
		// ends anywhere returns at once.
		int i,j,k;
		int iFileLen;
		int iDevQty;
		string strValueTbl,strRightStr;
		//
		//ファイル容量取得
		iFileLen = strDefText.Length;
		// スキャン文字数
		iChrPnt = 0;
		//デバイス数の取得
		for(i=0;i<6;i++)
		{
			strValueTbl = GetStringUnit(strDefText,iFileLen);
			if(iChrPnt > iFileLen)
			{
				return;
			}
			//'&*の"*"を取り込む
			if(strValueTbl[0] != '&')
			{
				return;
			}
			strRightStr = strValueTbl.Remove(0,1);	//２文字目から
			CDataBase.iDgtOutDevQty[i] = Convert.ToInt32(strRightStr);
		}
		//
		//デジタル信号定義配列の確保（デバイス数の取得後）
		CDataBase.DgtOutDefAreaSet();
		//
		for(int iLine=0;iLine<30;iLine++)
		{
			//'&*を取り込む
			strValueTbl = GetStringUnit(strDefText,iFileLen);
			if(iChrPnt > iFileLen)
			{
				return;
			}
			if(strValueTbl != "")
			{
				if(strValueTbl[0] == '&')
				{
					strRightStr = strValueTbl.Remove(0,1);
					i = Convert.ToInt32(strRightStr)-1;
					//デバイス数分取込み
					iDevQty = CDataBase.iDgtOutDevQty[i];
					k=0;
					j=0;
					while(j<iDevQty)
					{
						strValueTbl = GetStringUnit(strDefText,iFileLen);
						if(iChrPnt > iFileLen)
						{
							return;
						}
						switch(k)
						{
							case 0:
								CDataBase.DgtOut_Def[i,j].sDevKnd=Convert.ToInt16(strValueTbl);
								k++;
								break;
							case 1:
								CDataBase.DgtOut_Def[i,j].strDgDevNmb=strValueTbl;
								k++;
								break;
							case 2:
								CDataBase.DgtOut_Def[i,j].strDigitalName=strValueTbl;
								k++;
								break;
							case 3:
								CDataBase.DgtOut_Def[i,j].strDgTagName=strValueTbl;
								k++;
								break;
							case 4:
								CDataBase.DgtOut_Def[i,j].sGrpNmb=Convert.ToInt16(strValueTbl);
								k++;
								break;
							case 5:
								CDataBase.DgtOut_Def[i,j].strProperty=strValueTbl;
								k++;
								break;
							case 6:
								CDataBase.DgtOut_Def[i,j].iImgNmb=Convert.ToInt32(strValueTbl);
								k++;
								break;
							case 7:
								CDataBase.DgtOut_Def[i,j].sDigitalType=Convert.ToInt16(strValueTbl);
								k++;
								break;
							case 8:
								CDataBase.DgtOut_Def[i,j].sActType=Convert.ToInt16(strValueTbl);
								k++;
								break;
							case 9:
								CDataBase.DgtOut_Def[i,j].sCuplNmb=Convert.ToInt16(strValueTbl);
								k++;
								break;
							case 10:
								CDataBase.DgtOut_Def[i,j].iYob1=Convert.ToInt32(strValueTbl);
								k++;
								break;
							case 11:
								CDataBase.DgtOut_Def[i,j].iYob2=Convert.ToInt32(strValueTbl);
								k++;
								break;
							case 12:
								CDataBase.DgtOut_Def[i,j].iYob3=Convert.ToInt32(strValueTbl);
								k++;
								break;
							case 13:
								CDataBase.DgtOut_Def[i,j].iYob4=Convert.ToInt32(strValueTbl);
								k++;
								break;
							case 14:
								CDataBase.DgtOut_Def[i,j].iYob5=Convert.ToInt32(strValueTbl);
								k=0;
								j++;
								break;
						}
					}
				}
			}
		}
	}

	//=============================================================================
	//							アナログ入力信号定義読込み
	//=============================================================================
	public void AngInFileRead()
	{
		int i;
		string strPath;
		string strText;
		//
		//デバイス数クリア
		for(i=0;i<6;i++)
		{
			// Counts are zeroed before the file check. DataIn_Adjust runs after the parse whenever
			// the file exists, including when parsing stopped early.
			CDataBase.iAngInDevQty[i]=0;
		}
		//
		//ファイルパスを作成
		strPath=strProjDirCom+"\\"+strAngInDefFile;
		//ファイルあるか、チェック
		if(!File.Exists(strPath))
		{
			//ファイルなかったらそのまま
			return;
		}
		//ファイルを読み込みでオープン
		StreamReader strReader=new StreamReader(strPath,Encoding.Default);
		//テキスト取り込み
		strText=strReader.ReadToEnd();
		//ファイルクローズ
		strReader.Close();
		//
		//メモリへ格納
		AngInTextToMemory(strText);
		//データ入力信号Bit0,Bit1のﾃﾞﾊﾞｲｽ、ﾎﾟｲﾝﾀﾃﾞｰﾀ作成
		DataIn_Adjust();
	}
	//=============================================================================
	//notepadのテキストデータから配列（バッファ）へ代入する
	//	（引数）strDefText　notepadのテキストデータ
	//	（戻り）　なし
	//=============================================================================
	private void AngInTextToMemory(string strDefText)
	{
		// Same count-then-sections layout as the digital parsers, but each record takes 21 tokens
		// (k 0 to 20) in the order of the switch below. Example: with count 1 for area 1, header
		// "&1" must be followed by exactly 21 tokens. With only 20, the record stays partial and
		// the end of text returns.
		int i,j,k;
		int iFileLen;
		int iDevQty;
		string strValueTbl,strRightStr;
		//
		//ファイル容量取得
		iFileLen=strDefText.Length;
		//スキャン文字数
		iChrPnt=0;
		//デバイス数の取得
		for(i=0;i<6;i++)
		{
			// The six "&n" count tokens must again come first; a token without '&' returns before
			// AngInDefAreaSet.
			strValueTbl=GetStringUnit(strDefText,iFileLen);
			if(iChrPnt > iFileLen)
			{
				return;
			}
			//'&*の"*"を取り込む
			if(strValueTbl[0] != '&')
			{
				return;
			}
			strRightStr=strValueTbl.Remove(0,1);	//２文字目から
			CDataBase.iAngInDevQty[i]=Convert.ToInt32(strRightStr);
		}
		//
		//アナログ信号定義配列の確保（デバイス数の取得後）
		CDataBase.AngInDefAreaSet();
		//
		for(int iLine=0;iLine<30;iLine++)
		{
			//'&*を取り込む
			strValueTbl = GetStringUnit(strDefText,iFileLen);
			if(iChrPnt > iFileLen)
			{
				return;
			}
			if(strValueTbl != "")
			{
				if(strValueTbl[0] == '&')
				{
					strRightStr = strValueTbl.Remove(0,1);
					//何番目に
					i=Convert.ToInt32(strRightStr)-1;
					//デバイス数分取込み
					iDevQty = CDataBase.iAngInDevQty[i];
					k=0;
					j=0;
					while(j<iDevQty)
					{
						strValueTbl = GetStringUnit(strDefText,iFileLen);
						if(iChrPnt > iFileLen)
						{
							return;
						}
						switch(k)
						{
							case 0:
								CDataBase.AngIn_Def[i,j].sDevKnd=Convert.ToInt16(strValueTbl);
								k++;
								break;
							case 1:
								CDataBase.AngIn_Def[i,j].strAngDevNmb=strValueTbl;
								k++;
								break;
							case 2:
								CDataBase.AngIn_Def[i,j].strAnalogName=strValueTbl;
								k++;
								break;
							case 3:
								CDataBase.AngIn_Def[i,j].strAngTagName=strValueTbl;
								k++;
								break;
							case 4:
								CDataBase.AngIn_Def[i,j].sGrpNmb=Convert.ToInt16(strValueTbl);
								k++;
								break;
							case 5:
								CDataBase.AngIn_Def[i,j].strProperty=strValueTbl;
								k++;
								break;
							case 6:
								CDataBase.AngIn_Def[i,j].iImgNmb=Convert.ToInt32(strValueTbl);
								k++;
								break;
							case 7:
								CDataBase.AngIn_Def[i,j].sAnalogType=Convert.ToInt16(strValueTbl);
								k++;
								break;
							case 8:
								CDataBase.AngIn_Def[i,j].sDp=Convert.ToInt16(strValueTbl);
								k++;
								break;
							case 9:
								CDataBase.AngIn_Def[i,j].strUnit=strValueTbl;
								k++;
								break;
							case 10:
								// The two scaling points are stored as four separate integers in
								// the order X1, Y1, X2, Y2. Columns swapped in the file are taken
								// as they come, without any check.
								CDataBase.AngIn_Def[i,j].iScaleX1=Convert.ToInt32(strValueTbl);
								k++;
								break;
							case 11:
								CDataBase.AngIn_Def[i,j].iScaleY1=Convert.ToInt32(strValueTbl);
								k++;
								break;
							case 12:
								CDataBase.AngIn_Def[i,j].iScaleX2=Convert.ToInt32(strValueTbl);
								k++;
								break;
							case 13:
								CDataBase.AngIn_Def[i,j].iScaleY2=Convert.ToInt32(strValueTbl);
								k++;
								break;
							case 14:
								CDataBase.AngIn_Def[i,j].iMinVal=Convert.ToInt32(strValueTbl);
								k++;
								break;
							case 15:
								CDataBase.AngIn_Def[i,j].iMaxVal=Convert.ToInt32(strValueTbl);
								k++;
								break;
							case 16:
								CDataBase.AngIn_Def[i,j].iYob1=Convert.ToInt32(strValueTbl);
								k++;
								break;
							case 17:
								CDataBase.AngIn_Def[i,j].iYob2=Convert.ToInt32(strValueTbl);
								k++;
								break;
							case 18:
								CDataBase.AngIn_Def[i,j].iYob3=Convert.ToInt32(strValueTbl);
								k++;
								break;
							case 19:
								CDataBase.AngIn_Def[i,j].iYob4=Convert.ToInt32(strValueTbl);
								k++;
								break;
							case 20:
								CDataBase.AngIn_Def[i,j].iYob5=Convert.ToInt32(strValueTbl);
								k=0;
								j++;
								break;
						}
					}
				}
			}
		}
	}
	//=============================================================================
	//							アナログ出力信号定義読込み
	//=============================================================================
	public void AngOutFileRead()
	{
		int i;
		string strPath;
		string strText;
		//
		//デバイス数クリア
		for(i=0;i<6;i++)
		{
			// Counts are zeroed before the file check, so a missing file means no analog outputs.
			// When the file exists, AngOutTextToMemory parses the text and DataOut_Adjust runs
			// after it.
			CDataBase.iAngOutDevQty[i]=0;
		}
		//ファイルパスを作成
		strPath=strProjDirCom+"\\"+strAngOutDefFile;
		//ファイルあるか、チェック
		if(!File.Exists(strPath))
		{
			//ファイルなかったらそのまま
			return;
		}
		//ファイルを読み込みでオープン
		StreamReader strReader=new StreamReader(strPath,Encoding.Default);
		//テキスト取り込み
		strText=strReader.ReadToEnd();
		//ファイルクローズ
		strReader.Close();
		//メモリへ格納
		AngOutTextToMemory(strText);
		//データ出力信号Bit0,Bit1のﾃﾞﾊﾞｲｽ、ﾎﾟｲﾝﾀﾃﾞｰﾀ作成
		DataOut_Adjust();
	}
}
}
