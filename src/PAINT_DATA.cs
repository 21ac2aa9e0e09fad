/*
 * Drawing records in which usKind holds a GRPH_KND value as a ushort, so a zero-filled record
 * reads as END.
 */
namespace PltSim
{
	public enum GRPH_KND
	{	END=0,
		LINE=1,
		IMAGE=2,
		STRINGP=3,
		CHECK=4,
		FILLRECT=5
	}

	public struct PAINT_DATA
	{	public ushort	usKind;				//描画種類
		public int		iColor;				//色
		public ushort	usLineWid;			//線幅
		public int		iX1;
		public int		iY1;
		public int		iX2;
		public int		iY2;
		public string	strPaintString;		//描画文字列
		public int		iVal;
	}
}
