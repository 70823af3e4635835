/*
 * JSON network message whose "roster" entry maps to an array of friend roster entries.
 */
using solnerex.core.account;
using solnerex.core.archetypes;
using JsonFx.Json;
using pie.socialv2.components;
using pie.socialv2.data;
using core.data.JSON;


namespace pie.socialv2.messages
{
    [SolnerexJsonMessage(false)]
    public class FriendRoster : NetworkMessageEvent
    {
        [JsonName("roster")]
        public FriendRosterEntry[] roster;
    }
}
