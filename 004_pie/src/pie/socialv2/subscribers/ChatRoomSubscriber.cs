/*
 * On each dirty update, passes the ChatRoomLookup found in the subscriber's data to the add-lobby
 * data source. The serialized datasource field must be assigned, because dirtyUpdate dereferences
 * it without checking.
 */
using UnityEngine;

using solnerex.core.chat.serialization;
using solnerex.core.data.composition;
using pie.socialv2.components;
using pie.socialv2.data;
using pie.socialv2.enums;
using pie.code.pie.core.data.model;
using pie.code.pie.core.data.versioning;
using pie.socialv2.generators;

namespace pie.socialv2.subscribers
{
    class ChatRoomSubscriber : VersionedSubscriber<ChatRoomLookup>
    {
        [SerializeField]
        private SocialAddLobbyDataSource datasource;


        protected override void dirtyUpdate()
        {
            datasource.SetData(Data.TryGetOne<ChatRoomLookup>());
        }
    }
}
