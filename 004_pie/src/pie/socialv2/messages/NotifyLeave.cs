/*
 * JSON network message for a user leaving a room. It carries only the room ID and the leaving
 * account's ID.
 */
using solnerex.core.account;
using solnerex.core.chat.serialization;
using JsonFx.Json;
using pie.socialv2.components;
using pie.socialv2.messages;
using core.data.JSON;


namespace pie.socialv2.messages
{
    [SolnerexJsonMessage(false)]
    public class NotifyLeave : NetworkMessageEvent
    {
        [JsonName("roomID")]
        public string roomID;

        [JsonName("accountID")]
        public AccountID accountID;
    }
}
