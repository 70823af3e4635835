using solnerex.core;

/// <summary>
/// Provides data for the end game trainer-challenge score
/// </summary>
public class EndGameScoreDataSource : EzDataSource<EndGameScoreItemRenderer, EndGameScoreItemData>
{
	/// <summary>
	/// Pairs EndGameScoreItemRenderer rows with EndGameScoreItemData. EndGameScoreTabPanel fills
	/// RenderData.
	/// </summary>
	public EndGameScoreDataSource() { }
}
