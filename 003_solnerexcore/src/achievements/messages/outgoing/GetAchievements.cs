/*
 * Empty outgoing JSON request that asks the server for the achievement list.
 */
using core.data.JSON;

namespace solnerex.core.achievements.messages.outgoing
{
	[SolnerexJsonMessage(false)]
	public class GetAchievements : NetworkMessageEvent { }
}
