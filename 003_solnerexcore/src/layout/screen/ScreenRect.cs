namespace solnerex.core.layout.screen
{
	/// <summary>
	/// A rectangle in screen pixels, y upwards.
	/// </summary>
	public struct ScreenRect
	{
		public readonly float Left;
		public readonly float Bottom;
		public readonly float Right;
		public readonly float Top;

		public ScreenRect(float left, float bottom, float right, float top)
		{
			Left = left;
			Bottom = bottom;
			Right = right;
			Top = top;
		}
	}
}
