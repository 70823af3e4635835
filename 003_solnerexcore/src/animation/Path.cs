using UnityEngine;

namespace solnerex.core.animation
{
	/// <summary>
	/// A Bezier curve through Points, run over Duration seconds: the offset a motion adds to its
	/// straight line (an arc lifts a card on its way).
	/// </summary>
	public class Path : MonoBehaviour
	{
		public Vector3[] Points;
		public float Duration = 1f;

		public float GetDuration()
		{
			return Duration;
		}

		/// <summary>
		/// The time is clamped to the duration; the rotation stays identity and the scale one.
		/// </summary>
		public void GetTransformAtTime(float time, out Vector3 position, out Quaternion rotation, out Vector3 scale)
		{
			Vector3[] points = (Vector3[])Points.Clone();
			float t = Mathf.Clamp01(time / Duration);
			for (int n = points.Length - 1; n > 0; n--)
				for (int i = 0; i < n; i++)
					points[i] = Vector3.Lerp(points[i], points[i + 1], t);
			position = points.Length > 0 ? points[0] : Vector3.zero;
			rotation = Quaternion.identity;
			scale = Vector3.one;
		}
	}
}
