/*
 * Incoming message listing the per-archetype tradable and nontradable amounts to subtract from the
 * collection, read from its archCounts field.
 */
using core.data.JSON;
using JsonFx.Json;

namespace solnerex.core.collection.messages.incoming
{
	[SolnerexJsonMessage(false)]
	public class ItemsRemovedFromCollectionById : NetworkMessageEvent
	{
        [JsonName("archCounts")]
        public CollectionCount[] Items;

		public ItemsRemovedFromCollectionById()
		{}
	}
}
