namespace PltSim
{	public struct POPUP_POS
	{	public int iXw;					//メイン画面での左上空き位置
		public int iYw;					//メイン画面での左上空き位置
		public int iXms;				//マウス現在位置
		public int iYms;				//マウス現在位置
		public int iXoff;				//対象コンポーネント（つまみ）からのオフセット
		public int iYoff;				//対象コンポーネント（つまみ）からのオフセット
		public int iWw;					//メイン画面でのWindow幅
		public int iHw;					//メイン画面でのWindow高さ
		/// <summary>
		/// iWs and iHs hold the screen size, kept apart from the window width and height above.
		/// </summary>
		public int iWs;					//画面サイズ（ブロック幅）
		public int iHs;					//画面サイズ（ブロック高さ）
	}
}
