using solnerex.core.match.messages;
using solnerex.core.session;

/// <summary>
/// The match just finished, registered as "matchComplete": whether the player lost it, that is
/// whether the loser map of the last MatchGameEnded names the player's account.
/// </summary>
public class MatchCompletedModel : SOLNEREXModel
{
	public bool lost;

	public MatchCompletedModel(SessionProvider session) : base("matchComplete")
	{
		session.AddListener<MatchGameEnded>(received);
	}

	private void received(MatchGameEnded msg)
	{
		PieUserModel user = GameManagers.GetMgr<SOLNEREXDataManager>().Get("user") as PieUserModel;
		lost = msg.LoserMap != null && msg.LoserMap.ContainsKey(user.AccountID);
		markDirty();
	}
}
