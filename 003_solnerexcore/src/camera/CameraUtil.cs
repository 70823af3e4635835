using solnerex.core.layout.screen;
using UnityEngine;

namespace solnerex.core.camera
{
	public static class CameraUtil
	{
		/// <summary>
		/// Moves center as little as needed for a rect of the given size around it to lie inside rect.
		/// </summary>
		public static Vector2 PositionWithinScreenRect(ScreenRect rect, Vector2 size, Vector2 center)
		{
			return new Vector2(
				Mathf.Clamp(center.x, rect.Left + size.x / 2, rect.Right - size.x / 2),
				Mathf.Clamp(center.y, rect.Bottom + size.y / 2, rect.Top - size.y / 2));
		}
	}
}
