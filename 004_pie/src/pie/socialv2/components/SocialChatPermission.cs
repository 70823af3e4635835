using solnerex.core.data.composition;

namespace pie.socialv2.components
{
	/// <summary>
	/// What the user's account allows in the social panels.
	/// </summary>
	public class SocialChatPermission : DataComponent
	{
		public bool CanHaveFriends;
	}
}
