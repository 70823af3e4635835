namespace solnerex.core.input.click
{
	/// <summary>
	/// Sent by the InputManager to the transform under a press that ended over the collider it began
	/// on, and to that transform's parents.
	/// </summary>
	public class ClickedEvent
	{
	}
}
