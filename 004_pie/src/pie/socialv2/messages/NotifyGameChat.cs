/*
 * JSON network message for game chat: the game ID, the sender's ChatUserInfo and the message text.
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
    public class NotifyGameChat : NetworkMessageEvent
    {
        [JsonName("gameID")]
        public string gameID;

        [JsonName("userInfo")]
        public ChatUserInfo userInfo;

        [JsonName("message")]
        public string message;
    }
}
