namespace PltSim
{
	/// <summary>
	/// Page index in Tank_CtrlForm's tab control, in the order the designer adds the pages.
	/// </summary>
	public enum CtrlTabNmb
	{
		SWITCH_TAB	= 4				// スイッチ・センサー
	}
}
