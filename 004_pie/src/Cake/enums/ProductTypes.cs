namespace Cake.enums
{
	/// <summary>
	/// Product categories, each with an explicit number from Avatars (0) to WorkshopRecipe (30), so
	/// reordering the lines changes no value; default(ProductTypes) is Avatars, not UNSET (-1).
	/// </summary>
	public enum ProductTypes
	{
		Avatars = 0,
		AvatarItems = 1,
		AvatarProducts = 2,
		Bundles = 3,
		Campaigns = 4,
		Coins = 5,
		Currency = 6,
		CustomProduct = 7,
		CurrencyTransfer = 8,
		Collectibles = 9,
		CollectibleBases = 10,
		DeckBox = 11,
		Decks = 12,
		DraftEntry = 13,
		ExternalProduct = 14,
		Extras = 15,
		FactionPacks = 16,
		Gifts = 17,
		Investment = 18,
		Item = 19,
		Miscellaneous = 20,
		Packs = 21,
		Playmat = 22,
		Powerups = 23,
		Proofset = 24,
		Resources = 25,
		Singles = 26,
		Sleeve = 27,
		TournamentEntry = 28,
		Trophy = 29,
		WorkshopRecipe = 30,
		UNSET = -1
	}
}
