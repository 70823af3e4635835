/// <summary>
/// Wraps one OfferOrLot, fixed at construction and exposed read-only.
/// </summary>
public class OfferDetailModel
{
	public readonly OfferOrLot OfferOrLot;

	public OfferDetailModel(OfferOrLot ol)
	{
		this.OfferOrLot = ol;
	}
}
