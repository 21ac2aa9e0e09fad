namespace PltSim
{
	public enum DEVICE
	{	DEV1=1,
		DEV2=2,
		DEV3=3,
		DEV4=4,
		DEV5=5,
		DEV6=6,		//ｺﾝﾎﾟⅡﾃﾞﾊﾞｲｽ
							//通常はここまで　以下下位
		INN_DEV_BIT=8,	//接続先機器固有ビットデータ
		INN_DEV_DATA=9,	//接続先機器固有データ
		BIT_IN=10,			//ビット入力
		BIT_OUT=11,			//ビット出力
		DATA_IN=12,			//データ入力
		DATA_OUT=13,		//データ出力
		DEL=0x63
	}
}
