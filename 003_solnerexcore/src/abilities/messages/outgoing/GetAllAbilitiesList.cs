/*
 * Empty outgoing JSON request asking the server for the full ability list.
 */
#region

using core.data.JSON;

#endregion

namespace solnerex.core.abilities.messages.outgoing
{
	[SolnerexJsonMessage(false)]
	public class GetAllAbilitiesList
	{
	}
}
