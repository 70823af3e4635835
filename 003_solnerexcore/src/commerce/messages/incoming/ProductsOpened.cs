using core.data.JSON;
using JsonFx.Json;
using solnerex.core.collection;

namespace solnerex.core.commerce.messages.incoming
{
	[SolnerexJsonMessage(false)]
	public class ProductsOpened : NetworkMessageEvent
	{
		/// <summary>
		/// The products opened, such as boosters, and the copies they gave.
		/// </summary>
		[JsonName("products")]
		public Item[] Products;

		[JsonName("items")]
		public Item[] Items;
	}
}
