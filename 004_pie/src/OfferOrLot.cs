/// <summary>
/// A trade record: an offer made on a lot, or a lot.
/// </summary>
public class OfferOrLot
{
}
