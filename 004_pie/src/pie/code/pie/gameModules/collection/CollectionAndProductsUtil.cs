using solnerex.core.archetypes;

namespace pie.code.pie.gameModules.collection
{
	/// <summary>
	/// What kind of product an archetype is.
	/// </summary>
	public static class CollectionAndProductsUtil
	{
		private static readonly AttributeCache.Column TreasureBox = new AttributeCache.Column("isTreasureBox");

		public static bool IsTreasureBox(ArchetypeID archetypeID)
		{
			return TreasureBox.HasValue(archetypeID);
		}
	}
}
