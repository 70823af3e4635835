/*
 * Incoming JSON message that carries the server's ability list as pairs of an ability ID and its
 * attribute array.
 */
#region

using System;
using JsonFx.Json;

#endregion

namespace solnerex.core.abilities.messages.incoming
{
	[global::core.data.JSON.SolnerexJsonMessage(false)]
	public class AllAbilitiesFound : NetworkMessageEvent
	{
		[JsonName("abilities")]
		public Tuple<match.AbilityID, attributes.IAttribute[]>[] Abilities;
	}
}
