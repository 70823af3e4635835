using solnerex.core;

/// <summary>
/// Provides data for the end game breakdown score
/// </summary>
public class EndGameStatsDataSource : EzDataSource<EndGameStatsItemRenderer, EndGameStatsItemData>
{
	/// <summary>
	/// Pairs EndGameStatsItemRenderer rows with EndGameStatsItemData. EndGameStatsTabPanel fills
	/// RenderData.
	/// </summary>
	public EndGameStatsDataSource() { }
}
