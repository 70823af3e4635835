/*
 * JSON network message for room chat: the room ID, the sender's ChatUserInfo and the message text.
 */
using solnerex.core.account;
using solnerex.core.chat.serialization;
using JsonFx.Json;
using pie.socialv2.components;
using core.data.JSON;
using pie.socialv2.messages;

namespace pie.socialv2.messages
{
    [SolnerexJsonMessage(false)]
    public class NotifyChat : NetworkMessageEvent
    {
        [JsonName("roomID")]
        public string roomID;

        [JsonName("userInfo")]
        public ChatUserInfo userInfo;

        [JsonName("message")]
        public string message;
    }
}
