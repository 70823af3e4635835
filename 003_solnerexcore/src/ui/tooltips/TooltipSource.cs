/*
 * Abstract tooltip base serving both tooltip-source interfaces from one MonoBehaviour. Subclasses
 * supply text through getData and call markDirty when it changes. Awake caches the sibling
 * MonoBounds before handing off to the awake hook.
 */
using System;
using solnerex.core.ui.ugui.tooltips;
using UnityEngine;

namespace solnerex.core.ui.tooltips
{
  [Obsolete("This has been moved to core.")]
  public abstract class TooltipSource : MonoBehaviour, global::solnerex.core.ui.tooltips.ITooltipSource, global::solnerex.core.ui.ugui.tooltips.ITooltipSource, IGameObject
  {
    /// <summary>
    /// Starts at 1 and grows by one on each read that finds the dirty flag set; for example,
    /// markDirty called twice before a read yields 2, not 3.
    /// </summary>
    private ulong version = 1;
    private bool isDirty;
    private MonoBounds bounds;

    object global::solnerex.core.ui.ugui.tooltips.ITooltipSource.Data
    {
      get { return getData(); }
    }

    public virtual ulong Version
    {
      get
      {
        if(isDirty)
        {
          version++;
          isDirty = false;
        }

        return version;
      }
    }

    protected void markDirty()
    {
      isDirty = true;
    }
    protected abstract object getData();

    MonoBounds global::solnerex.core.ui.ugui.tooltips.ITooltipSource.Bounds
    {
      get { return bounds; }
    }

    /// <summary>
    /// Subclasses hook in through awake, so bounds is already cached when their setup runs.
    /// </summary>
    protected void Awake()
    {
      bounds = GetComponent<MonoBounds>();

      awake();
    }

    protected virtual void awake()
    {
    }

    bool global::solnerex.core.ui.ugui.tooltips.ITooltipSource.isActiveAndEnabled
    {
      get { return isActiveAndEnabled; }
    }

    GameObject IGameObject.gameObject
    {
      get { return gameObject; }
    }

    Transform IGameObject.transform
    {
      get { return transform; }
    }
  }
}
