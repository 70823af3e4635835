namespace solnerex.core.commerce.messages.incoming
{
	/// <summary>
	/// Reading of a ProductsOpened message.
	/// </summary>
	public static class ProductsOpenedUtil
	{
		/// <summary>
		/// True when the message names opened products, which then leave the collection.
		/// </summary>
		public static bool GetDecrementItemCount(ProductsOpened opened)
		{
			return opened.Products != null && opened.Products.Length > 0;
		}
	}
}
