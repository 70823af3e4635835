namespace solnerex.core.ui.ugui.tooltips
{
	/// <summary>
	/// Finds the tooltip source under the cursor or a touch, and how long it has been there.
	/// </summary>
	public interface ITooltipPressProcessor
	{
		ITooltipSource CurrentTooltip { get; }
		float TooltipAge { get; }
		bool TooltipIsTouch { get; }
	}
}
