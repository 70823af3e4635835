using solnerex.core.session;

/// <summary>
/// The trade switch, registered as "trade": each TradeState message from the server replaces it and
/// signals that trade permissions changed.
/// </summary>
public class TradeStateModel : SOLNEREXModel
{
	public bool tradeEnabled;

	public TradeStateModel(SessionProvider session) : base("trade")
	{
		session.AddListener<TradeState>(received);
	}

	private void received(TradeState msg)
	{
		tradeEnabled = msg.tradeEnabled;
		markDirty();
		GameManagers.GetMgr<CommandCenter>().NotifyObservers("TradePermissionsUpdated");
	}
}
