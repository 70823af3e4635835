/*
 * Deprecated subclass of TooltipActivator that forwards its delays and processors to the base and
 * logs a warning each time one is constructed.
 */
using solnerex.core.ui.ugui.tooltips;
using UnityEngine;

namespace solnerex.core.ui.tooltips {
    [System.Obsolete("This has been moved to core. Click the button below to change it to the new version.")]
    public class DefaultTooltipActivator : TooltipActivator {
        public DefaultTooltipActivator(
                float cursorDelay,
                float touchDelay,
                params ITooltipPressProcessor[] processors)
            : base(cursorDelay, touchDelay, processors) {
            Debug.LogWarning("Obsolete DefaultTooltipActivator used. Use StringTooltipActivator instead!");
        }
    }
}
