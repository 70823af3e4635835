/*
 * Renders one row of the end-game summary. It subscribes to RenderData in Awake and unsubscribes
 * in OnDestroy, and on each change it copies the new EndGameSummaryItemData's Description and
 * Content into its two labels.
 */
using solnerex.core.dui;

/// <summary>
/// Render a given score breakdown key.
/// </summary>
public class EndGameSummaryItemRenderer : ListRowItemRenderer
{
	public DuiLabel DescriptionLabel;
	public DuiLabel ContentLabel;

	protected override void Awake()
	{
		base.Awake();
		RenderData.ValueChange += handleDataValueChange;
	}

	protected override void OnDestroy()
	{
		base.OnDestroy();
		RenderData.ValueChange -= handleDataValueChange;
	}

	private void handleDataValueChange(object sender, solnerex.core.property.ValueChangeEventArgs<object> e)
	{
		// A value of any other type gives null here, and the next line would then throw.
		EndGameSummaryItemData summaryItemData = e.NewValue as EndGameSummaryItemData;

		DescriptionLabel.Text.Value = summaryItemData.Description;
		ContentLabel.Text.Value = summaryItemData.Content;
	}
}
