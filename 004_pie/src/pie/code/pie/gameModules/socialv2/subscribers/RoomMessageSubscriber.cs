/*
 * Subscribes to RoomMessageLookup, but its dirtyUpdate is empty, so updates cause no action here.
 */
using pie.code.pie.core.data.versioning;
using pie.socialv2.components;
using pie.socialv2.generators;

namespace pie.code.pie.gameModules.socialv2.subscribers
{
    class RoomMessageSubscriber : VersionedSubscriber<RoomMessageLookup>
    {

        #region Abstract Methods
        protected override void dirtyUpdate()
        {
        }
        #endregion
    }
}
