/*
 * Empty outgoing JSON request message with no fields of its own.
 */
using core.data.JSON;

namespace solnerex.core.achievements.messages.outgoing
{
	[SolnerexJsonMessage(false)]
	public class GetDailyQuests : NetworkMessageEvent { }
}
