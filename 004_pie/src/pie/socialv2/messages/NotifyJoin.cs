/*
 * JSON network message for a user joining a room, with the room ID and the joining user's info.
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
    public class NotifyJoin : NetworkMessageEvent
    {
        [JsonName("roomID")]
        public string roomID;

        [JsonName("userInfo")]
        public ChatUserInfo userInfo;
    }
}
