namespace PltSim
{
	/// <summary>
	/// Steps in numeric order; STDBY is zero, so a fresh value starts idle.
	/// </summary>
	public enum FINS_SEQ
	{		STDBY=0,//通常状態
			MY_NODE_SEND=1,//ノードアドレス送信
			PLC_NODE_RECV=2,//PLCノードアドレス受信
			COMD_SEND=3,//コマンドコード送信
			DATA_READ=4//データ受信
	}
}
