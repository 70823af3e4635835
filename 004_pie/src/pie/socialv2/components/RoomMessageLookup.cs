using pie.socialv2.data;

namespace pie.socialv2.components
{
	/// <summary>
	/// The lines of the selected room.
	/// </summary>
	public class RoomMessageLookup : SocialLookup<RoomMessage>
	{
	}
}
