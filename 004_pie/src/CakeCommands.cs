using System;
using System.Collections.Generic;
using solnerex.core.account;

/// <summary>
/// Builds trade request payloads shaped {"name": command, "value": {...}} for
/// MessageCenterBehaviour.SendMessage.
/// </summary>
public static class CakeCommands
{
	/// <summary>
	/// Posts a lot: cards offered and cards wanted (archetype Guid to count), tokens, whether it
	/// expires, a note, the account it is offered to (null for everyone) and the OfferPostType.
	/// </summary>
	public static object CreateLotWithArchetypes(Dictionary<Guid, int> archetypes, int tokens, bool expires, Dictionary<Guid, int> inExchangeFor, string note, AccountID privateTo, int postType)
	{
		return new Dictionary<string, object>()
		{
			{ "name", "CreateLotWithArchetypes"},
			{
				"value", new Dictionary<string, object>()
				{
					{ "archetypes", archetypes },
					{ "tokens", tokens },
					{ "expires", expires },
					{ "inExchangeFor", inExchangeFor },
					{ "note", note },
					{ "privateTo", privateTo },
					{ "postType", postType }
				}
			}
		};
	}
}
