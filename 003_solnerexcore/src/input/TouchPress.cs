namespace solnerex.core.input
{
	/// <summary>
	/// A finger on the screen.
	/// </summary>
	public class TouchPress : Press
	{
		public TouchPress(InputSample down) : base(down)
		{
		}
	}
}
