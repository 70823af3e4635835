/*
 * A score-tab row that copies each new EndGameScoreItemData set in its RenderData into its two
 * labels.
 */
using solnerex.core.dui;

/// <summary>
/// Render one trainer-challenge bonus and its score.
/// </summary>
public class EndGameScoreItemRenderer : ListRowItemRenderer
{
	public DuiLabel DescriptionLabel;
	public DuiLabel ScoreLabel;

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
		// The new value must be an EndGameScoreItemData; anything else, null included, leaves
		// itemData null and the label writes below fail.
		EndGameScoreItemData itemData = e.NewValue as EndGameScoreItemData;

		DescriptionLabel.Text.Value = itemData.Description;
		ScoreLabel.Text.Value = itemData.Score;
	}
}
