using solnerex.core.ids;

namespace solnerex.core.account
{
	/// <summary>
	/// Identifies a player account.
	/// </summary>
	public sealed class AccountID : TypedID
	{
		public AccountID(string value) : base(value)
		{
		}
	}
}
