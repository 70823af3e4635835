/*
 * Deprecated string tooltip for a Selectable that shows a separate text while the control is not
 * interactable, and logs a warning on Start.
 */
using solnerex.core.ui.ugui.tooltips;
using UnityEngine;
using UnityEngine.UI;

namespace solnerex.core.ui.tooltips {
    [RequireComponent(typeof(MonoBounds))]
    [RequireComponent(typeof(Selectable))]
    [System.Obsolete("This has been moved to core. Click the button below to change it to the new version.")]
    public class InteractableButtonTooltipSource : StringTooltipSource {
        [SerializeField]
        string disabledTooltipString;
        
        Selectable selectable;
        void Start() {
            selectable = GetComponent<Selectable>();
            Debug.LogWarning("Obsolete InteractableButtonTooltipSource used. Use SelectableStringTooltipSource instead.", this);
        }
        /// <summary>
        /// Chooses per call, so the text follows the Selectable's state as it changes.
        /// </summary>
        protected override object getData() {
            return !selectable.IsInteractable() ? disabledTooltipString : TooltipString; 
        }
    }
}
