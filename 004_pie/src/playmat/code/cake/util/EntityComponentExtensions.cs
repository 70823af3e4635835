using System.Linq;
using Cake.enums;
using solnerex.core.attributes;
using solnerex.core.match;

namespace playmat.code.cake.util
{
	/// <summary>
	/// Card questions asked of a match entity through its attributes.
	/// </summary>
	public static class EntityComponentExtensions
	{
		private static readonly IAttributeDefinition CardType = new AttributeDefinition("cardType");

		/// <summary>
		/// True when the entity's "cardType" is Daldedor; an entity without one is not.
		/// </summary>
		public static bool IsDaldedor(this EntityComponent entity)
		{
			return entity.Attributes.Any(a => a.Name == CardType.Name && a.AsReadOnly.As<CardTypes>().Value == CardTypes.Daldedor);
		}
	}
}
