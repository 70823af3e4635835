/*
 * A MonoBehaviour tooltip source: setting TooltipString stores the text and raises a version
 * counter, so a reader comparing Version can tell that the data changed.
 */
using UnityEngine;

namespace solnerex.core.ui.ugui.tooltips
{
	/// <summary>
	/// A tooltip source whose data is TooltipString; setting it raises Version.
	/// </summary>
	public class StringTooltipSource : MonoBehaviour, ITooltipSource
	{
		[SerializeField]
		private string tooltipString;
		/// <summary>
		/// Starts at 1 and is only ever incremented, by markDirty.
		/// </summary>
		private ulong version = 1;

		public string TooltipString
		{
			get { return tooltipString; }
			set
			{
				tooltipString = value;
				markDirty();
			}
		}

		public ulong Version
		{
			get { return version; }
		}

		object ITooltipSource.Data
		{
			get { return getData(); }
		}

		MonoBounds ITooltipSource.Bounds
		{
			get { return GetComponent<MonoBounds>(); }
		}

		protected void markDirty()
		{
			++version;
		}

		/// <summary>
		/// Subclasses can return other data here and call markDirty when that data changes.
		/// </summary>
		protected virtual object getData()
		{
			return tooltipString;
		}
	}
}
