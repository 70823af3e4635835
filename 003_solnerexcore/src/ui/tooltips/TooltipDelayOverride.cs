using System;
using UnityEngine;

namespace solnerex.core.ui.tooltips
{
  /// <summary>
  /// This script allows a game object to override the default delay on the owning tooltip.
  /// </summary>
  [Obsolete("This has been moved to core.")]
  public class TooltipDelayOverride : MonoBehaviour
  {
    /// <summary>
    /// -1 is the starting value for both delays; this class itself never reads them.
    /// </summary>
    public float CursorDelay = -1;
    public float TouchDelay = -1;

    private void Start()
    {
      Debug.LogWarning("Obsolete TooltipDelayOverride used. Use the new version!", this);
    }
  }
}
