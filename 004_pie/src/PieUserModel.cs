using solnerex.core.account;
using solnerex.core.session;

/// <summary>
/// The signed-in account with its id and what it is allowed to do, as the last UserInfo message
/// from the server tells; a new one signals that trade permissions changed.
/// </summary>
public class PieUserModel : UserModel
{
	public AccountID AccountID;
	public readonly Flags userFlags = new Flags();

	public PieUserModel(SessionProvider session)
	{
		session.AddListener<UserInfo>(received);
	}

	private void received(UserInfo msg)
	{
		AccountID = msg.accountID;
		userFlags.CanChat = msg.canChat;
		userFlags.CanTrade = msg.canTrade;
		isDeviceIDAccount = msg.isDeviceIDAccount;
		isInClientAuth = msg.isInClientAuth;
		markDirty();
		GameManagers.GetMgr<CommandCenter>().NotifyObservers("TradePermissionsUpdated");
	}

	public class Flags
	{
		public bool CanChat;
		public bool CanTrade;
	}
}
