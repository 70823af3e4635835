using solnerex.core.account;

/// <summary>
/// The signed-in account with its id and what it is allowed to do.
/// </summary>
public class PieUserModel : UserModel
{
	public AccountID AccountID;
	public readonly Flags userFlags = new Flags();

	public class Flags
	{
		public bool CanChat;
		public bool CanTrade;
	}
}
