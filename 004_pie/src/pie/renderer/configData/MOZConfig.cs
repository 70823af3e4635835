using solnerex.core.data.composition;

namespace pie.renderer.configData
{
	/// <summary>
	/// How the card is zoomed on mouse-over; a requester sets it with the card's pose.
	/// </summary>
	public class MOZConfig : DataComponent
	{
		public MOZType Type;
	}
}
