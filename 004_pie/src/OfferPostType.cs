/// <summary>
/// Unknown is -1, so Eight (0) is the default; TwentyFour is 1 and FortyEight 2.
/// </summary>
public enum OfferPostType
{
	Unknown = -1,
	Eight,
	TwentyFour,
	FortyEight
}
