/*
 * JSON network message naming, under "accountID", the account that was unblocked.
 */
using solnerex.core.account;
using solnerex.core.archetypes;
using JsonFx.Json;
using pie.socialv2.components;
using core.data.JSON;

namespace pie.socialv2.messages
{
    [SolnerexJsonMessage(false)]
    public class FriendUnblocked : NetworkMessageEvent
    {
        [JsonName("accountID")]
        public AccountID accountID;
    }
}
