using UnityEngine;

namespace solnerex.core.dui
{
	/// <summary>
	/// One tab of a dialog; RefreshTab fills it from what it was given.
	/// </summary>
	public abstract class DuiTabPanel : MonoBehaviour
	{
		public abstract void RefreshTab();
	}
}
