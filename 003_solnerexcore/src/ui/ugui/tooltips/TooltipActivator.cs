namespace solnerex.core.ui.ugui.tooltips
{
	/// <summary>
	/// Decides which tooltip shows: the first processor's live source that has been under the cursor
	/// for cursorDelay seconds, or under a touch for touchDelay seconds.
	/// </summary>
	public class TooltipActivator
	{
		readonly float cursorDelay;
		readonly float touchDelay;
		readonly ITooltipPressProcessor[] processors;

		public TooltipActivator(float cursorDelay, float touchDelay, params ITooltipPressProcessor[] processors)
		{
			this.cursorDelay = cursorDelay;
			this.touchDelay = touchDelay;
			this.processors = processors;
		}

		/// <summary>
		/// Null while no tooltip is due.
		/// </summary>
		public ITooltipSource ActiveTooltip
		{
			get
			{
				foreach (ITooltipPressProcessor processor in processors)
				{
					ITooltipSource source = processor.CurrentTooltip;
					if (source != null && source.isActiveAndEnabled
						&& processor.TooltipAge >= (processor.TooltipIsTouch ? touchDelay : cursorDelay))
						return source;
				}
				return null;
			}
		}
	}
}
