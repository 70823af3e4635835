using UnityEngine;

namespace solnerex.core.layout.screen
{
	/// <summary>
	/// The screen area of a camera that things are kept inside; its transform marks the plane they
	/// lie on.
	/// </summary>
	public class MonoScreenBorders : MonoBehaviour
	{
		public Camera Camera;

		public ScreenRect Rect
		{
			get { return new ScreenRect(0, 0, Camera.pixelWidth, Camera.pixelHeight); }
		}
	}
}
