using core.data.JSON;
using JsonFx.Json;

namespace solnerex.core.collection.messages.incoming
{
	[SolnerexJsonMessage(false)]
	public class ItemsRemovedFromCollection : NetworkMessageEvent
	{
        /// <summary>
        /// One entry per copy removed.
        /// </summary>
        [JsonName("items")]
        public Item[] Items;
	}
}
