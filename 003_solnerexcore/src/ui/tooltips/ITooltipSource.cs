namespace solnerex.core.ui.tooltips
{
	/// <summary>
	/// The legacy tooltip source, which the legacy processor looks for under the cursor.
	/// </summary>
	[System.Obsolete("This has been moved to core.")]
	public interface ITooltipSource : solnerex.core.ui.ugui.tooltips.ITooltipSource
	{
	}
}
