namespace PltSim
{
	/// <summary>
	/// Index into CDataBase.ActImageList for an item that carries no image of its own.
	/// </summary>
	public enum ACT_IMAGE
	{
		ARIALAM01	= 30			// LMP_R.bmp（ランプ）
	}
}
