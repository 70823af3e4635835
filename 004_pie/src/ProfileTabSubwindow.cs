/// <summary>
/// Subwindow choices; none is 0, so it is the default.
/// </summary>
public enum ProfileTabSubwindow
{
	none,
	avatar,
	quests,
	stats
}
