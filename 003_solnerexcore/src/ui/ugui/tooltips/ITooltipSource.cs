namespace solnerex.core.ui.ugui.tooltips
{
	/// <summary>
	/// Something that has a tooltip: its data, the bounds the tooltip is placed beside, and whether
	/// it is live. Version rises when the data changes.
	/// </summary>
	public interface ITooltipSource : IVersionedModel
	{
		object Data { get; }
		MonoBounds Bounds { get; }
		bool isActiveAndEnabled { get; }
	}
}
