namespace PltSim
{
	// データの型（sAnalogType、データ入出力のプロパティ画面と同じ）
	public enum eAnalogType
	{
		TypeInt		= 4,		// BIN
		TypeBcd		= 5			// BCD
	}
}
