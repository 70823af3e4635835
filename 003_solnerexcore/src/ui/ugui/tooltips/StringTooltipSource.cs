using UnityEngine;

namespace solnerex.core.ui.ugui.tooltips {
    /// <summary>
    /// A tooltip whose text is a plain string.
    /// </summary>
    public class StringTooltipSource : MonoBehaviour {
        public string TooltipString { get; set; }
    }
}
