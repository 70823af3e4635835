/*
 * JSON network message whose "friend" entry maps to the ChatUserInfo of a friend invitation.
 */
using solnerex.core.account;
using solnerex.core.archetypes;
using solnerex.core.chat.serialization;
using JsonFx.Json;
using pie.socialv2.components;
using core.data.JSON;


namespace pie.socialv2.messages
{
    [SolnerexJsonMessage(false)]
    public class FriendInvitation : NetworkMessageEvent
    {
        /// <summary>
        /// The blank line below does not detach this attribute; it still applies to the friend
        /// field.
        /// </summary>
        [JsonName("friend")]

        public ChatUserInfo friend;
    }
}
