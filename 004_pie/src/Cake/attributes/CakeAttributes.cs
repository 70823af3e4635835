using solnerex.core.attributes;

namespace Cake.attributes
{
	/// <summary>
	/// Attribute names the game reads.
	/// </summary>
	public static class CakeAttributes
	{
		public static readonly IAttributeDefinition DeckName = new AttributeDefinition("name");
	}
}
