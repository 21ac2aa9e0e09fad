namespace PltSim
{
	// アクセスタイプ
	public enum ACCESS_TYPE
	{
		FREE		= 0,			// 書き込み無し
		BIT			= 1,			// ビット
		WORD		= 2				// ワード
	}

	// アクション種別
	public enum ACT_COMMD
	{
		/// <summary>
		/// These numbers are stored in block data as sActComd; changing them would alter saved
		/// files.
		/// </summary>
		L_END           =  0  ,     // ラダーエンド  
		IN				=  1  ,		// 入力反応
		OUT				=  2  ,		// 出力
		TIM_ON			=  3  ,		// タイマ開始
		TIM_OFF			=  4  ,		// タイマ停止
		NMB_SET			=  5  ,		// カウンタ数値設定
		ANG_UP			=  6  ,		// アナログアップ
		ANG_DWN			=  7  ,		// アナログダウン
		/// <summary>
		/// UpDownCntSetForm stores this for row 2 of its caller.
		/// </summary>
		COUNT_UP		=  8  ,		// カウントアップ
		/// <summary>
		/// UpDownCntSetForm stores this for any row other than 2.
		/// </summary>
		COUNT_DWN		=  9  ,		// カウントダウン
		ANG_IN			= 10  ,		// アナログ入力反応
		ANG_OUT			= 11  ,		// アナログ出力
		SET_VAL			= 12  ,		// アナログ値設定
		NEXT			= 13  ,		// ネクスト
		AND_ST			= 14  ,		// 直列演算スタート
		AND				= 15  ,		// 直列演算
		AND_END			= 16  ,		// 直列演算終了
		OR_ST			= 17  ,		// 並列演算スタート
		OR				= 18  ,		// 並列演算
		OR_END			= 19  ,		// 並列演算終了
		ADD				= 20  ,		// 足し算
		SUB				= 21  ,		// 引き算
		MULT			= 22  ,		// 掛け算
		DIV				= 23  ,		// 割り算
		EQUAL			= 24  ,		// 等しい
		BIG				= 25  ,		// 大きい
		SMALL			= 26  ,		// 小さい
		EQ_BIG			= 27  ,		// 以上
		EQ_SMALL		= 28  ,		// 以下
		PULSE			= 29  ,		// パルス
		MACRO			= 30  ,		// マクロ
		CTRL_BLK		= 31  ,		// 制御盤
		NOP				= 32  ,		// 結線なし
		NOT				= 33  ,		// NOT
		RISE_ED			= 34  ,		// 立上特殊
		/// <summary>
		/// Marks an operation section inserted after the action name in byte blocks.
		/// </summary>
		NEXT_LFCMD		= 35		// ﾊﾞｲﾄ操作ﾌﾞﾛｯｸで動作名の後に操作部を挿入
	}

	// アクションコメント構造体
	public struct ACT_COMME
	{
		public int iRow;						// アクション行数
		public string strComme;					// コメント
		public bool bMukou;						// 動作テスト有効無効フラグ
	}

	// アクション情報構造体
	public struct ACT_DATA
	{
		public ACT_COMME ActComment;			// アクションコメント構造体
		/// <summary>
		/// One element per block cell in an action row.
		/// </summary>
		public ACT_DATA_EMT[] ActDataEmt;		// アクション情報要素構造体
	}

	// アクション情報要素構造体
	public struct ACT_DATA_EMT
	{
		public int iCol;						// アクション列数
		public int iRow;						// アクション行数
		public int iActImage;					// アクション動作アイコン参照番号
		public short sKind;						// アクション種別
		public short sActComd;					// アクション動作
		/// <summary>
		/// UpDownCntSetForm reads and writes 15 slots: 0 kind, 1 number, 2 bit, 3 value, 4 to 7
		/// operation parts.
		/// </summary>
		public int[]iActOpeData;				// アクション演算データ
		public int iUseMacroNmb;				// 使用マクロⅠ番号
		public int iMacroLinkDev;				// マクロリンク出力Ⅰデバイス番号
		public System.DateTime dtStartTime;		// 実行開始時間
		public System.TimeSpan tSpanPass;		// 実行経過時間
		/// <summary>
		/// Linear coefficient pair; with A 2 and B 1 an input of 3 maps to 7 if applied as A times
		/// x plus B.
		/// </summary>
		public double dConstA;					// 結線の式用A（係数）
		public double dConstB;					// 結線の式用B（オフセット）
		public double dConstA1;					// 結線の式用A1（係数）
		public double dConstB1;					// 結線の式用B1（オフセット）
		public int iInputLogic;					// 入力条件①
	}

	// ﾃﾞﾊﾞｯｸﾞ用のｼｰｹﾝｽｼﾐｭﾚｰｼｮﾝ情報
	public struct ACT_DATA_SIM
	{
		public bool bDef;						// 上段フラグ
		public bool bFile_Mukou;				// ファイル時の動作テスト有効無効フラグ
		public string strSim_Name;				// シーケンスシミュレーション名
		public string strSim_Explant;			// シーケンスシミュレーション説明文
		public ACT_DATA[] ActDataLine;			// アクション情報
		public MACRO_DEVINFO[] PlcOutDev;		// 外部出力デバイス情報配列
		public MACRO_DEVINFO[] PlcInDev;		// 外部入力デバイス情報配列
	}

	// アクションセル内表示位置定数
	public enum ACT_INDENT
	{
		/// <summary>
		/// Column number starts 15 pixels into the cell; the link column uses the same offset.
		/// </summary>
		NMB_COL = 15,  					// 行列No表示開始X座標
		COMM_COL = 60,					// コメント表示開始X座標
		SYMBOL_COL = 70,				// シンボル入力枠のX座標
		LINK_COL = 15,					// 結線先行列No表示開始X座標
		/// <summary>
		/// Row number offset for cells, raised to fit the byte operation items.
		/// </summary>
		NMB_ROW = 40,      // ﾊﾞｲﾄ操作用に項目増やした
	}

	// アクション動作種別
	public enum ACT_TYPE
	{
		MOMENT		=  0,		// 瞬時動作型
		MOMENT_CONTN	=  1,		// 瞬時連動型タイマー
		ALTER		=  2,		// 交番動作型
		NOTCH_STOP	=  3,		// ノッチ停動作型
		SPRING_RET	=  4		// ばね戻し動作型
	}

	// アナログ型ブロックの一時領域
	public struct ANALOG_DSPBUF
	{
		public short       sDevKnd;        // デバイス種別
		public string      strAngDevNmb;   // 信号線名称
		public string      strAnalogName;  // 親ブロック名称
		public string      strAngTagName;  // 信号線説明
		public short       sGrpNmb;        // 付加グループ番号
		public string      strProperty;    // ブロック特性
		public int         iImgNmb;        // アイコン参照番号
		public short       sAnalogType;    // アナログタイプ
		public short       sDp;            // 小数部桁数
		public string      strUnit;        // 単位
		public int         iScaleX1;       // スケーリング変換値X1
		public int         iScaleY1;       // スケーリング変換値Y1
		public int         iScaleX2;       // スケーリング変換値X2
		public int         iScaleY2;       // スケーリング変換値Y2
		public int         iMinVal;        // アナログ最小値
		public int         iMaxVal;        // アナログ最大値
		public int         iDevNmb;        // デバイス番号
		public int         iAnalogVal;     // アナログ数値
		public double      dConstA;        // 結線の式用A（係数）
		public double      dConstB;        // 結線の式用B（オフセット）
		public bool        bScrOpe;        // 画面操作可能
		public bool        bMark;          // × or ○
		public bool        bIconChg;       // 11.27
	}

	// アナログ型ブロックのファイル出力項目
	public struct ANALOG_ITM
	{
		public short       sDevKnd;        // デバイス種別
		public string      strAngDevNmb;   // 信号線名称
		public string      strAnalogName;  // 親ブロック名称
		public string      strAngTagName;  // 信号線説明
		public short       sGrpNmb;        // 付加グループ番号
		public string      strProperty;    // ブロック特性
		public int         iImgNmb;        // アイコン参照番号
		public short       sAnalogType;    // アナログタイプ
		/// <summary>
		/// Number of decimal digits; the value is kept as an integer scaled by this many places.
		/// </summary>
		public short       sDp;            // 小数部桁数
		public string      strUnit;        // 単位
		/// <summary>
		/// Two points X1,Y1 and X2,Y2 define a linear scaling between raw and shown values.
		/// </summary>
		public int         iScaleX1;       // スケーリング変換値X1
		public int         iScaleY1;       // スケーリング変換値Y1
		public int         iScaleX2;       // スケーリング変換値X2
		public int         iScaleY2;       // スケーリング変換値Y2
		public int         iMinVal;        // アナログ最小値
		public int         iMaxVal;        // アナログ最大値
		/// <summary>
		/// Reserved slots kept so the file layout stays fixed.
		/// </summary>
		public int         iYob1;          // 将来拡張用
		public int         iYob2;          // 将来拡張用
		public int         iYob3;          // 将来拡張用
		public int         iYob4;          // 将来拡張用
		public int         iYob5;          // 将来拡張用
		public int         iDevNmb;        // デバイス番号
		/// <summary>
		/// Count blocks store 99 here for analog devices.
		/// </summary>
		public int         iDevBit;        // デバイスビット番号
		public double      dConstA;        // 結線の式用A（係数）
		public double      dConstB;        // 結線の式用B（オフセット）
	}

	// メインウィンドウブロック追加一覧の幅
	public enum BLK_LIST_WID
	{
		NAME     = 200,					// 名称列
		SETUMEI  = 318,					// 説明列
		BASETYPE = 200,					// 基本ブロック種別列
		ICON     =  50,					// アイコン列
		SETUMEI_ACT   = 196,			// メインウィンドウのアクションメニューの説明列
		BASETYPE_ACT = 122,				// メインウィンドウのアクションメニューの基本ブロック種別列
		/// <summary>
		/// Subtracted from list width so columns fit beside a vertical scrollbar.
		/// </summary>
		VRT_SRL  =  20					// 垂直スクロールバーの幅
	}

	// ブロックメニュー情報構造体
	public struct BLK_MENU
	{
		public string strBaseName;		// 基本ブロック名称
		public string strExplant;		// 説明文
		public string strExample;		// 使用例
		public int    iImgNmb;			// アイコン参照番号
	}

	// ブロック選択一覧の幅
	public enum BLK_MENU_WID
	{
		BASETYPE = 150,					// 基本ブロック種別列
		SETUMEI  = 438,					// 説明列
		EXAMPLE  = 250,					// 使用例
		ICON     =  50					// アイコン
	}

	// 操作盤制御データ構造体
	public struct CC_IODEF
	{
		public short	sDevKnd;		// デバイス種別
		public int		iDevNmb;		// デバイス番号
		public int		iDevBit;		// デバイスビット番号
	}

	// アクション・制御要素種別
	public enum CELL_KND
	{
		COMMENT		=  0,	// コメント
		ACTION		=  1,	// アクション
		LINK		=  2  	// 結線
	}
	
	// 操作盤構成要素初期表示位置
	public enum CENT_CTRLPOS
	{
		/// <summary>
		/// Width of the grid frame, equal to right X 510 less left X 6 plus a small margin gap.
		/// </summary>
		GRID_WIDTH  =  500,		// ②グリッド表示枠のX方向座標

		GRID_LU_X	=  6,		// ①グリッド表示枠左上のX座標
		GRID_LU_Y	=  84,		// ①グリッド表示枠左上のY座標
		GRID_RU_X	=  510,		// ①グリッド表示枠右上のX座標
		GRID_RU_Y	=  84,		// ①グリッド表示枠右上のY座標
		GRID_LD_X	=  6,		// ①グリッド表示枠左下のX座標
		GRID_LD_Y	=  354,		// ①グリッド表示枠左下のY座標
		GRID_RD_X	=  510,		// ①グリッド表示枠右下のX座標
		GRID_RD_Y	=  354,		// ①グリッド表示枠右下のY座標
		BIT_LABEL_Y	=  66,		// BIT表示ラベルY座標
		DATA_LABEL_Y =  336		// DATA表示ラベルY座標
	}

	// モードに依存する色
	public enum COLOR_PT
	{
		BLACK       = 0,		// 常に黒
		GRAY        = 1,		// 常にグレー
		LIGHT_GRAY  = 2,		// 常に明るいグレー
		WHITE       = 3,		// 常に白
		PINK        = 4,		// マクロ用のピンク色
		RED         = 5			// 赤色表示用
	}


	// テーブル列幅
	public enum COL_WIDTH
	{
		SIMBOL   =  50, 	//シンボル列
		NAME     = 263, 	//名称列
		NAME_ANG = 213, 	//名称列（アナログ）
		ADRS     =  70, 	//アドレス列（デバイス番号）
		COND     =  50,		//状態列（現在値）
		MARK     =  50,		//評価列（上下限警報）
		UNIT     =  50,		//単位列
		VRT_SRL  =  20		//垂直スクロールバーの幅
	}

	// アクションメニュー表示一覧の幅
	public enum COMACT_WID
	{
		NAME = 200,
		SETUMEI = 468,
		SETUMEI_USE = 288,
		USE = 100,
		VRT_SRL = 20
	}

	// アクションセルサイズ
	public enum ACT_SIZE
	{
		NMB_COLWID		  =  50,			// 行列No領域の幅
		COMM_COLWID		  = 150,			// コメント表示領域の幅
		SYMBOL_COLWID	  = 150,			// シンボル入力領域の幅
		LINK_COLWID		  =  50,			// 結線先行列No領域の幅
		SYMBOL_ROWHGT	  =  85,			// アクションセルの高さ
		TITLE_ROWHGT      = 25,				// タイトル領域の高さ
		/// <summary>
		/// Point size of the title text, not a pixel value.
		/// </summary>
		TITLE_STRINGTP    =  6,				// タイトル領域の文字ポイント数

		TAG_X        =  10,					// デバイス名称のX座標
		TAG_Y        =   5,					// デバイス名称のY座標
		IMG_X        =  10,					// アイコン画像のX座標
		IMG_Y        =  25,					// アイコン画像のY座標

		DEVNMB_X     =  10,					// デバイス番号のX座標
		DEVNMB_Y     =  65,					// デバイス番号のY座標
		VAL_X        =  60,					// 数値入力エレメントのX座標
		VAL_Y        =  65,					// 数値入力エレメントのY座標
		CND_X        =  90,					// アクション条件入力エレメントのX座標
		CND_Y        =  65,					// アクション条件入力エレメントのY座標
		LINK_X       =  10,					// 結線先入力エレメントのX座標
		LINK_Y       =  19,					// 結線先入力エレメントのY座標

		CHECK_X      =  10,					// アクション有効チェックボックスのX座標
		CHECK_Y      =  65,					// アクション有効チェックボックスのY座標
		CHECK_W      =  15,					// アクション有効チェックボックスの幅
		CHECK_H      =  15,					// アクション有効チェックボックスの高さ

		COMME_X      =  10,					// コメント入力エレメントのX座標
		COMME_Y      =  20					// コメント入力エレメントのY座標
	}
}
