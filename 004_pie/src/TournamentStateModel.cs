using solnerex.core.session;

/// <summary>
/// The tournament switch, registered as "TournamentStateModel": each TournamentState message from
/// the server replaces it and signals the change.
/// </summary>
public class TournamentStateModel : SOLNEREXModel
{
	public bool tournamentsEnabled;

	public TournamentStateModel(SessionProvider session) : base("TournamentStateModel")
	{
		session.AddListener<TournamentState>(received);
	}

	private void received(TournamentState msg)
	{
		tournamentsEnabled = msg.tournamentsEnabled;
		markDirty();
		GameManagers.GetMgr<CommandCenter>().NotifyObservers(PieNotifications.TOURNAMENT_ENABLED_UPDATED);
	}
}
