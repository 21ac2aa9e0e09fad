namespace PltSim
{
	// モニタ描画種類（GRPH_KND と同じ）
	public enum ePaint
	{
		None	= (int)GRPH_KND.END,			// 描画終端
		Line	= (int)GRPH_KND.LINE			// 線
	}
}
