/// <summary>
/// Where a report originates; Game is 0, the default.
/// </summary>
public enum ReportLocation
{
	Game,
	Chat
}
