/// <summary>
/// One score-tab row: the bonus's text and its score, both ready to show.
/// </summary>
public class EndGameScoreItemData
{
	public string Description;
	public string Score;

	public EndGameScoreItemData(string description, string score)
	{
		Description = description;
		Score = score;
	}
}
