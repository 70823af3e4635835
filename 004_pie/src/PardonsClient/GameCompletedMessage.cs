using System.Collections.Generic;
using core.data.JSON;
using JsonFx.Json;
using solnerex.core.localization;
using solnerex.core.products;

namespace PardonsClient
{
	/// <summary>
	/// The server's report on a finished game: its figures by name and the rewards it gave.
	/// </summary>
	[SolnerexJsonMessage(false)]
	public class GameCompletedMessage : NetworkMessageEvent
	{
		[JsonName("additionalParameters")]
		public Dictionary<string, LocalizableText> AdditionalParameters;

		[JsonName("rewardList")]
		public RewardDefinition[] RewardList;
	}
}
