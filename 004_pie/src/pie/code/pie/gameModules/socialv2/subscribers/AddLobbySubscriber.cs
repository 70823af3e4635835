/*
 * Hands the ChatRoomLookup found in the subscriber's data to the add-lobby data source on each
 * dirty update.
 */
using pie.code.pie.core.data.versioning;
using pie.socialv2.components;
using pie.socialv2.generators;

namespace pie.code.pie.gameModules.socialv2.subscribers
{
    class AddLobbySubscriber : VersionedSubscriber<ChatRoomLookup>
    {
        [UnityEngine.SerializeField]
        private SocialAddLobbyDataSource datasource;

        protected override void dirtyUpdate()
        {
            datasource.SetData(Data.TryGetOne<ChatRoomLookup>());
        }
    }
}
