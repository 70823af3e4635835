/*
 * String tooltip that shows the inherited TooltipString while the sibling Toggle is on and
 * DisabledTooltipString while it is off. Start subscribes to the toggle's value changes, and each
 * change marks the source dirty so the text is known to have changed.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

namespace solnerex.core.ui.tooltips
{
  [Obsolete("This has been moved to core. Click the button below to replace the component.")]
  [RequireComponent(typeof(MonoBounds))]
  [RequireComponent(typeof(Toggle))]
  public class ToggleActiveTooltipSource : StringTooltipSource
  {
    [SerializeField]
    private string disabledTooltipString;

    private Toggle toggle;
    private string currentTooltip = string.Empty;

    /// <summary>
    /// The string that this object has when the Toggle component is not active.
    /// </summary>
    public string DisabledTooltipString
    {
      get { return this.disabledTooltipString; }
      set { this.disabledTooltipString = value; }
    }

    private void Start()
    {
      // The toggle is only fetched here, so getData depends on Start having run first.
      this.toggle = this.GetComponent<Toggle>();
      this.toggle.onValueChanged.AddListener(valueChanged);

      Debug.LogWarning("Obsolete ToggleActiveTooltipSource used. Use ToggleStringTooltipSource instead.", this);
    }

    private void valueChanged(bool isOn)
    {
      markDirty();
    }

    protected override object getData()
    {
      currentTooltip = toggle.isOn ? TooltipString : this.disabledTooltipString;
      return currentTooltip;
    }
  }
}
