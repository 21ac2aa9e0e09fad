namespace PltSim
{	public enum SET_MENU
	{	NON=0,
		/// <summary>
		/// NON is zero, so a default field selects no menu, not LOGGING.
		/// </summary>
		LOGGING=1
	}
}
