/// <summary>
/// The side of an offer a card picker fills, for a public or a private trade.
/// </summary>
public enum ItemSelectionType
{
	PublicOffer,
	PublicInExchangeFor,
	PrivateOffer,
	PrivateInExchangeFor
}
