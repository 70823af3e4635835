using solnerex.core.session;

/// <summary>
/// The shop switches, registered as "ShopStateModel": each ShopState message from the server
/// replaces them and signals that the shop and code redemption may have changed.
/// </summary>
public class ShopStateModel : SOLNEREXModel
{
	public bool shopEnabled;
	public bool codeRedemptionHidden;
	public bool codeRedemptionEnabled;

	public ShopStateModel(SessionProvider session) : base("ShopStateModel")
	{
		session.AddListener<ShopState>(received);
	}

	private void received(ShopState msg)
	{
		shopEnabled = msg.shopEnabled;
		codeRedemptionHidden = msg.codeRedemptionHidden;
		codeRedemptionEnabled = msg.codeRedemptionEnabled;
		markDirty();
		CommandCenter commandCenter = GameManagers.GetMgr<CommandCenter>();
		commandCenter.NotifyObservers(PieNotifications.SHOP_ENABLED_UPDATED);
		commandCenter.NotifyObservers(PieNotifications.REDEEMCODES_UPDATED);
	}
}
