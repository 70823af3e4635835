using solnerex.core;

/// <summary>
/// Provides data for the end game breakdown score
/// </summary>
public class EndGameSummaryDataSource : EzDataSource<EndGameSummaryItemRenderer, EndGameSummaryItemData>
{
	/// <summary>
	/// Pairs EndGameSummaryItemRenderer rows with EndGameSummaryItemData. EndGameSummaryTabPanel
	/// fills RenderData.
	/// </summary>
	public EndGameSummaryDataSource() { }
}
