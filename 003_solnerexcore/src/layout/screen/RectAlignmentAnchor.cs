namespace solnerex.core.layout.screen
{
	public static class RectAlignmentAnchor
	{
		/// <summary>
		/// The side of a rect something is placed on, and the edge it lines up with.
		/// </summary>
		public enum Anchor
		{
			LeftTop,
			LeftCenter,
			LeftBottom,
			RightTop,
			RightCenter,
			RightBottom
		}
	}
}
