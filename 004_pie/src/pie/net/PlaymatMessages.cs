using System.Collections.Generic;
using solnerex.core.account;
using solnerex.core.match;

namespace pie.net
{
	/// <summary>
	/// Builds playmat request payloads shaped {"name": command, "value": {...}} for
	/// MessageCenterBehaviour.SendMessage.
	/// </summary>
	public static class PlaymatMessages
	{
		public static object PlayerReady(GameID gameID, AccountID accountID)
		{
			return new Dictionary<string, object>()
			{
				{ "name", "PlayerReady" },
				{
					"value", new Dictionary<string, object>()
					{
						{ "gameID", gameID },
						{ "accountID", accountID }
					}
				}
			};
		}
	}
}
