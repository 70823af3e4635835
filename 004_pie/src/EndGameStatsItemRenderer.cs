/*
 * Renders one row of the end-game statistics table. Awake subscribes to RenderData changes and
 * OnDestroy removes that subscription. On each change the row copies an EndGameStatsItemData's
 * description, player value and opponent value into its three labels.
 */
using solnerex.core.dui;

/// <summary>
/// Render a given score breakdown key.
/// </summary>
public class EndGameStatsItemRenderer : ListRowItemRenderer
{
	public DuiLabel DescriptionLabel;
	public DuiLabel PlayerContentLabel;
	public DuiLabel OpponentContentLabel;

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
		// The new value must be an EndGameStatsItemData: `as` yields null for anything else, and
		// the label assignments below would then throw.
		EndGameStatsItemData itemData = e.NewValue as EndGameStatsItemData;

		DescriptionLabel.Text.Value = itemData.Description;
		PlayerContentLabel.Text.Value = itemData.PlayerContent;
		OpponentContentLabel.Text.Value = itemData.OpponentContent;
	}
}

public class EndGameStatsItemData
{
	public string Description;
	public string PlayerContent;
	public string OpponentContent;

	public EndGameStatsItemData(string description, string playerContent, string opponentContent)
	{
		Description = description;
		PlayerContent = playerContent;
		OpponentContent = opponentContent;
	}
}
