/*
 * Deprecated subclass of the ugui StringTooltipSource that also implements this namespace's
 * ITooltipSource and warns on Start, in the editor only.
 */
using solnerex.core.ui.ugui.tooltips;
using UnityEngine;

namespace solnerex.core.ui.tooltips {
    [RequireComponent(typeof(MonoBounds))]
    [System.Obsolete("This has been moved to core. Click the button below to change it to the new version.")]
    public class StringTooltipSource : solnerex.core.ui.ugui.tooltips.StringTooltipSource, ITooltipSource {
        void Start() {
            if ( Application.isEditor ) {
                Debug.LogWarning("Obsolete StringTooltipSource used. Use the new version!", this);
            }
        }
    }
}
