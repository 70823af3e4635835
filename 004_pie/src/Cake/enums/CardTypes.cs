namespace Cake.enums
{
	/// <summary>
	/// default(CardTypes) is Daldedor (0); only UNSET is negative.
	/// </summary>
	public enum CardTypes
	{
		Daldedor = 0,
		LegendHalf = 1,
		TrainerCard = 2,
		Energy = 3,
		UNSET = -1
	}
}
