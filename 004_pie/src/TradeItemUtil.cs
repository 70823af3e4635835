using System.Collections.Generic;
using System.Linq;

/// <summary>
/// Trade rules on the cards of an offer.
/// </summary>
public static class TradeItemUtil
{
	/// <summary>
	/// Like for like: as many cards are asked for as are offered.
	/// </summary>
	public static bool CheckLikeForLikeValid(IList<IRenderableCardStack> offered, IList<IRenderableCardStack> asked)
	{
		return offered.Sum(stack => stack.CardCount) == asked.Sum(stack => stack.CardCount);
	}
}
