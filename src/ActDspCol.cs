namespace PltSim
{
	// モニタ表示色（COLOR_PT と同じ）
	public enum ActDspCol
	{
		Gray	= (int)COLOR_PT.GRAY,		// OFF
		Red		= (int)COLOR_PT.RED			// ON
	}
}
