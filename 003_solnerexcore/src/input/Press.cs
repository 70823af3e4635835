namespace solnerex.core.input
{
	/// <summary>
	/// A held mouse button: where it went down and where it is now.
	/// </summary>
	public class Press
	{
		public Press(InputSample down)
		{
			Down = down;
			Last = down;
		}

		public InputSample Down { get; private set; }
		public InputSample Last { get; internal set; }
	}
}
