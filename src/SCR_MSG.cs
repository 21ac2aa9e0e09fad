namespace PltSim
{	public enum SET_MENU
	{	NON=0,
		/// <summary>
		/// NON is zero, so a default field selects no menu, not LOGGING.
		/// </summary>
		LOGGING=1,
		/// <summary>
		/// These index CtrlCentPaletteForm's system function buttons (timer 0 ... up/down 3).
		/// </summary>
		STC_TIMER=0,
		STC_UPDOWNCOUNT=3
	}
}
