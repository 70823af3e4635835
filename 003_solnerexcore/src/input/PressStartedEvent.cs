namespace solnerex.core.input
{
	/// <summary>
	/// Sent by the InputManager when a press has begun.
	/// </summary>
	public class PressStartedEvent
	{
		public PressStartedEvent(Press press)
		{
			Press = press;
		}

		public Press Press { get; private set; }
	}
}
