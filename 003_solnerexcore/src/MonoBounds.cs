using solnerex.core.layout.screen;
using UnityEngine;

namespace solnerex.core
{
	/// <summary>
	/// A box in the object's local space, which tooltips and layout place things by.
	/// </summary>
	public class MonoBounds : MonoBehaviour
	{
		public Bounds Bounds;

		public static implicit operator Bounds(MonoBounds monoBounds)
		{
			return monoBounds.Bounds;
		}

		/// <summary>
		/// The box's rect on screen, for the camera (of those showing this object's layer) that shows
		/// it largest; an empty rect when none does.
		/// </summary>
		public ScreenRect GetLargestVisibleScreenRect()
		{
			ScreenRect largest = new ScreenRect();
			Vector3 min = Bounds.min, max = Bounds.max;
			foreach (Camera camera in FindObjectsOfType<Camera>())
			{
				if ((camera.cullingMask & (1 << gameObject.layer)) == 0)
					continue;
				float left = float.MaxValue, bottom = float.MaxValue, right = float.MinValue, top = float.MinValue;
				for (int i = 0; i < 8; ++i)
				{
					Vector3 corner = new Vector3((i & 1) == 0 ? min.x : max.x, (i & 2) == 0 ? min.y : max.y, (i & 4) == 0 ? min.z : max.z);
					Vector3 point = camera.WorldToScreenPoint(transform.TransformPoint(corner));
					left = Mathf.Min(left, point.x);
					right = Mathf.Max(right, point.x);
					bottom = Mathf.Min(bottom, point.y);
					top = Mathf.Max(top, point.y);
				}
				if ((right - left) * (top - bottom) > (largest.Right - largest.Left) * (largest.Top - largest.Bottom))
					largest = new ScreenRect(left, bottom, right, top);
			}
			return largest;
		}
	}
}
