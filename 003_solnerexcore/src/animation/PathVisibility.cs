using UnityEngine;

namespace solnerex.core.animation
{
	/// <summary>
	/// Shows a moving card from ShowAt until HideAt, in seconds of path time.
	/// </summary>
	public class PathVisibility : MonoBehaviour
	{
		public float ShowAt;
		public float HideAt = float.MaxValue;

		public bool GetVisibilityAtTime(float time)
		{
			return time >= ShowAt && time < HideAt;
		}
	}
}
