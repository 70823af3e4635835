/*
 * Tooltip source showing one string while the sibling Selectable is interactable and another while
 * it is not. Reading Version compares the interactable flag with the last one seen and marks dirty
 * on change, so the base bumps its version in that same read.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

namespace solnerex.core.ui.tooltips
{
	[RequireComponent(typeof(Selectable))]
	[Obsolete]
	public class SelectableStringTooltipSource : TooltipSource
	{
		[SerializeField]
		private string tooltipString = string.Empty;
		[SerializeField]
		private string disabledTooltipString = string.Empty;

		private Selectable selectable;
		private bool lastKnownState;

		public override ulong Version
		{
			get
			{
				if(lastKnownState != selectable.interactable)
				{
					lastKnownState = selectable.interactable;
					markDirty();
				}

				return base.Version;
			}
		}

		protected override void awake()
		{
			selectable = GetComponent<Selectable>();
			// Seeding from the current state keeps the first Version read from counting as a
			// change.
			lastKnownState = selectable.interactable;
		}

		/// <summary>
		/// Logs an obsolete-use warning at Start.
		/// </summary>
		private void Start()
		{
			Debug.LogWarning("Obsolete SelectableStringTooltipSource used. Use the new version!", this);
		}

		protected override object getData()
		{
			return selectable.interactable ? tooltipString : disabledTooltipString;
		}
	}
}
