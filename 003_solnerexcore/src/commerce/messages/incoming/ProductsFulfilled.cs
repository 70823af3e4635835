using core.data.JSON;
using JsonFx.Json;
using solnerex.core.collection;

namespace solnerex.core.commerce.messages.incoming
{
	[SolnerexJsonMessage(false)]
	public class ProductsFulfilled : NetworkMessageEvent
	{
		/// <summary>
		/// The copies a purchase put into the collection.
		/// </summary>
		[JsonName("items")]
		public Item[] Items;
	}
}
