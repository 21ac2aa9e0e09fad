namespace PltSim
{
	public enum	COMI_CODE
	{
		/// <summary>
		/// BLANK is zero, so a default-initialized field reads as no command.
		/// </summary>
		BLANK=0,
		READ=1,				//ﾘｰﾄﾞ
		WRITE=2				//ﾗｲﾄ
	}
	
	public enum	COMI_OPE
	{
		NORMAL=0,				//一応通常
		FORCE=1            	//強制ｵﾝｵﾌは有効　その他万難を排し
		                 		//ラベルユﾆｯﾄは無効　2ndオフオンは有効
	}

	public enum	COMI_TYPE
	{
		LAN=0,
   	RS232C=1
	}	
}
