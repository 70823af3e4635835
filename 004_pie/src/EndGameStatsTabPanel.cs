/*
 * Fills the statistics tab of the end-game dialog, which has a stat, a player and an opponent
 * column. Init stores the GameCompletedMessage and calls RefreshTab. RefreshTab sets the three
 * headers, builds eleven rows from paired "me_" and "opp_" parameter keys, and hands them to the
 * data source. adnlParamLookup takes each row's description from the player key and reads both
 * values from AdditionalParameters.
 */
using System;
using System.Collections.Generic;

using solnerex.core;
using solnerex.core.deck;
using solnerex.core.dui;

using PardonsClient;

using Uni = solnerex.core.unirx;

///<summary>
/// ended game display. our own tab.
/// </summary>
public class EndGameStatsTabPanel : DuiTabPanel
{
	public UIList List;
	public EndGameStatsDataSource DataSource;
	public DuiLabel HeaderStatLabel;
	public DuiLabel HeaderPlayerLabel;
	public DuiLabel HeaderOpponentLabel;
	/// <summary>
	/// Null until Init. RefreshTab reads it through adnlParamLookup without a null check.
	/// </summary>
	protected GameCompletedMessage gameCompletedMessage;

	public void Init(GameCompletedMessage gameCompletedMessage)
	{
		this.gameCompletedMessage = gameCompletedMessage;
		RefreshTab();
	}

	public override void RefreshTab()
	{
		HeaderStatLabel.Text.Value = L.LT("playmat.endGameDialog.statistics.statHeader.label");
		HeaderPlayerLabel.Text.Value = L.LT("playmat.endGameDialog.statistics.playerHeader.label");
		HeaderOpponentLabel.Text.Value = L.LT("playmat.endGameDialog.statistics.opponentHeader.label");

		List<EndGameStatsItemData> dataItems = new List<EndGameStatsItemData>();

		// Each pair differs only in its prefix, and the order of these calls is the row order
		// shown.
		dataItems.Add(adnlParamLookup("me_playmat.endgame.stat.timetaken", "opp_playmat.endgame.stat.timetaken"));
		dataItems.Add(adnlParamLookup("me_playmat.endgame.stat.damagedealt", "opp_playmat.endgame.stat.damagedealt"));
		dataItems.Add(adnlParamLookup("me_playmat.endgame.stat.damagehealed", "opp_playmat.endgame.stat.damagehealed"));
		dataItems.Add(adnlParamLookup("me_playmat.endgame.stat.biggestattack", "opp_playmat.endgame.stat.biggestattack"));
		dataItems.Add(adnlParamLookup("me_playmat.endgame.stat.energyplayed", "opp_playmat.endgame.stat.energyplayed"));
		dataItems.Add(adnlParamLookup("me_playmat.endgame.stat.trainersplayed", "opp_playmat.endgame.stat.trainersplayed"));
		dataItems.Add(adnlParamLookup("me_playmat.endgame.stat.prizecardstaken", "opp_playmat.endgame.stat.prizecardstaken"));
		dataItems.Add(adnlParamLookup("me_playmat.endgame.stat.cardsdrawn", "opp_playmat.endgame.stat.cardsdrawn"));
		dataItems.Add(adnlParamLookup("me_playmat.endgame.stat.mvp", "opp_playmat.endgame.stat.mvp"));
		dataItems.Add(adnlParamLookup("me_playmat.endgame.stat.headsflipped", "opp_playmat.endgame.stat.headsflipped"));
		dataItems.Add(adnlParamLookup("me_playmat.endgame.stat.tailsflipped", "opp_playmat.endgame.stat.tailsflipped"));

		DataSource.RenderData.Clear();
		DataSource.RenderData.CopyFrom(dataItems);
	}

	/// <summary>
	/// The description comes from the second piece of the player key split on '_':
	/// "me_playmat.endgame.stat.mvp" gives "playmat.endgame.stat.mvp". A key without '_' makes
	/// index 1 out of range, and a further '_' would cut the stat key short.
	/// </summary>
	private EndGameStatsItemData adnlParamLookup(string playerKey, string opponentKey)
	{
		// Split on _ for the 'me/opp' prefixes
		string statKey = playerKey.Split('_')[1];

		string desc = L.LocalizeIfNeeded(statKey);
		// A value missing from the message leaves its cell empty. The two sides are looked up
		// independently, so one can show while the other is blank.
		string playerScore = string.Empty;
		string opponentScore = string.Empty;

		if (gameCompletedMessage.AdditionalParameters.ContainsKey(playerKey))
		{
			playerScore = L.LocalizeIfNeeded((string)gameCompletedMessage.AdditionalParameters[playerKey]);
		}

		if (gameCompletedMessage.AdditionalParameters.ContainsKey(opponentKey))
		{
			opponentScore = L.LocalizeIfNeeded((string)gameCompletedMessage.AdditionalParameters[opponentKey]);
		}

		return new EndGameStatsItemData(desc, playerScore, opponentScore);
	}
}
