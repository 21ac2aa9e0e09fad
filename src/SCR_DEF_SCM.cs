/*
 * Screen identifiers and fixed placements. FORM_NAME values 1–8 match the PLANTn_SCR members of
 * SCREEN_NAME, so a number converts between the two enums unchanged.
 */
namespace PltSim
{	
	public enum FORM_NAME
	{	PLANT1=1,
		PLANT2=2,
		PLANT3=3,
		PLANT4=4,
		PLANT5=5,
		PLANT6=6,
		PLANT7=7,
		PLANT8=8
	}	

	public enum SCREEN_NAME
	{	MAIN=0,
		PLANT1_SCR=1,
		PLANT2_SCR=2,
		PLANT3_SCR=3,
		PLANT4_SCR=4,
		PLANT5_SCR=5,
		PLANT6_SCR=6,
		PLANT7_SCR=7,
		PLANT8_SCR=8,
		BIT_IN_DEF=9,			//ビット入力定義
		BIT_OUT_DEF=10,		//ビット出力定義
		DATA_IN_DEF=11,		//データ入力定義
		DATA_OUT_DEF=12		//データ出力定義
	}
	
	/// <summary>
	/// MAIN_X, MAIN_Y and PLANT_STX all equal 0.
	/// </summary>
	public enum SCR_POS
	{
		MAIN_X=0,
		MAIN_Y=0,
		PLANT_STX=0,
		PLANT_STY=150,		//プラント下枠
		PLANT_PTX=50,
		PLANT_PTY=50
	}
	
	public enum SCR_SIZE
	{
		PLANT_FRM_WID=1024,	//ブロック配置画面の大きさ
		PLANT_FRM_HGT=619	//接続先などプラント
	}
}
