using core.data.JSON;
using JsonFx.Json;

namespace solnerex.core.collection.messages.incoming
{
	[SolnerexJsonMessage(false)]
	public class ItemsAddedToCollection : NetworkMessageEvent
	{
        /// <summary>
        /// One entry per copy added.
        /// </summary>
        [JsonName("items")]
        public Item[] Items;
	}
}
