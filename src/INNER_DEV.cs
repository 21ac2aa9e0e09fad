namespace PltSim
{	public struct INNER_DEV_ITM
	{			public short sDevKnd;			//デバイスの種類			
			public string strInnDevNmb;		//表示デバイス番号　固有ビット＝２文字　固有ﾃﾞｰﾀ＝３文字
			public string strInnDevName;		//機器が識別できるラベル名
			public short sDp;					//小数点位置　入力値≫dp
			public int iDevNmb;				//整理NoデバイスＮｏ					画面表示に用いている
			public string strUnit;			//単位
			/// <summary>
			/// bUse defaults to false, so a new entry counts as unused.
			/// </summary>
			public bool bUse;					//使用無を検査
	}
}
