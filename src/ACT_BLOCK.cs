namespace PltSim
{
	/// <summary>
	/// Control block kind as saved in sCtrlBlkType (CTRL_BLCK_EMT numbers).
	/// </summary>
	public enum ACT_BLOCK
	{
		TANK	= (int)CTRL_BLCK_EMT.TANK		// タンク制御
	}
}
