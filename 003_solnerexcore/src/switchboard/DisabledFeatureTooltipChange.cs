using UnityEngine;
using solnerex.core.ui.ugui.tooltips;

namespace solnerex.core.switchboard
{
	/// <summary>
	/// Swaps in disabledTooltip while the feature is Disabled and restores the text that was set
	/// when start ran.
	/// </summary>
	[RequireComponent(typeof(StringTooltipSource))]
	public class DisabledFeatureTooltipChange : FeatureBehaviour
	{
		[SerializeField]
		private string disabledTooltip;

		private StringTooltipSource tooltip;
		private string originalTooltip;

		protected override void start()
		{
		  base.start();

			tooltip = gameObject.GetComponentOrThrow<StringTooltipSource>();
			// Saved only once, so changes made to TooltipString later are overwritten when
			// dirtyUpdate runs.
			originalTooltip = tooltip.TooltipString;
		}

		protected override void dirtyUpdate()
		{
			tooltip.TooltipString = Disabled ? disabledTooltip : originalTooltip;
		}
	}
}
