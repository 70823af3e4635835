namespace solnerex.core.input
{
	/// <summary>
	/// Sent by the InputManager when a press has ended.
	/// </summary>
	public class PressEndedEvent
	{
		public PressEndedEvent(Press press)
		{
			Press = press;
		}

		public Press Press { get; private set; }
	}
}
