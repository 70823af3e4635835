/*
 * JSON network message pairing an account, under "accountID", with that friend's presence value,
 * under "presence".
 */
using solnerex.core.account;
using solnerex.core.archetypes;
using JsonFx.Json;
using pie.socialv2.components;
using core.data.JSON;


namespace pie.socialv2.messages
{
    [SolnerexJsonMessage(false)]
    public class FriendPresence : NetworkMessageEvent
    {
        [JsonName("accountID")]
        public AccountID accountID;

        [JsonName("presence")]
        public FriendListPresence presence;
    }
}
