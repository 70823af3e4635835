using PardonsClient;
using solnerex.core.session;
using UnityEngine;

/// <summary>
/// The end-of-game dialog: each GameCompletedMessage the session delivers fills its three tabs.
/// </summary>
public class EndGameDialog : MonoBehaviour
{
	public EndGameScoreTabPanel ScoreTab;
	public EndGameStatsTabPanel StatsTab;
	public EndGameSummaryTabPanel SummaryTab;

	private SessionProvider session;

	private void Start()
	{
		session = SessionProvider.Find();
		session.AddListener<GameCompletedMessage>(received);
	}

	private void OnDestroy()
	{
		if (session != null)
			session.RemoveListener<GameCompletedMessage>(received);
	}

	private void received(GameCompletedMessage msg)
	{
		ScoreTab.Init(msg);
		StatsTab.Init(msg);
		SummaryTab.Init(msg);
	}
}
