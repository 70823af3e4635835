/*
 * Fills the trainer challenge score tab of the end-game dialog from a GameCompletedMessage. Init
 * stores the message and then calls RefreshTab. RefreshTab sets the two headers and the total
 * label, builds one row per bonus key in a fixed order, and hands the rows to the data source.
 * Each row's description key is built from the bonus key, and its value is read from the message's
 * AdditionalParameters.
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
public class EndGameScoreTabPanel : DuiTabPanel
{
	public UIList List;
	public EndGameScoreDataSource DataSource;
	public DuiLabel TrainerChallengeScoreLabel;
	public DuiLabel HeaderLabelLeft;
	public DuiLabel HeaderLabelRight;
	/// <summary>
	/// Null until Init runs. RefreshTab and adnlParamLookup dereference it without a check, so Init
	/// must come before any refresh.
	/// </summary>
	protected GameCompletedMessage gameCompletedMessage;

	public void Init(GameCompletedMessage gameCompletedMessage)
	{
		this.gameCompletedMessage = gameCompletedMessage;
		RefreshTab();
	}

	public override void RefreshTab()
	{
		HeaderLabelLeft.Text.Value = L.LT("playmat.endGameDialog.score.descriptionHeader.label");
		HeaderLabelRight.Text.Value = L.LT("playmat.endGameDialog.score.scoreHeader.label");

		// The label is the header text, one space, then the total, so a total of 250 ends in "
		// 250".
		TrainerChallengeScoreLabel.Text.Value = string.Format("{0} {1}",
			L.LT("playmat.endofgame.trainerchallengescore.scoreheader"), Convert.ToString(GameCompletedMessageUtil.TrainerChallengeScore(gameCompletedMessage)));

		List<EndGameScoreItemData> dataItems = new List<EndGameScoreItemData>();

		// These 15 rows are always built in this order, whether or not the message carries each
		// key.
		dataItems.Add(adnlParamLookup("TCEnergeticBonus"));
		dataItems.Add(adnlParamLookup("TCHealBonus"));
		dataItems.Add(adnlParamLookup("TCDamageBonus"));
		dataItems.Add(adnlParamLookup("TCSpecialEnergyBonus"));
		dataItems.Add(adnlParamLookup("TCOneShotBonus"));
		dataItems.Add(adnlParamLookup("TCLuckyBonus"));
		dataItems.Add(adnlParamLookup("TCGrandSlamBonus"));
		dataItems.Add(adnlParamLookup("TCDiverseEnergyBonus"));
		dataItems.Add(adnlParamLookup("TCSpeedBonus"));
		dataItems.Add(adnlParamLookup("TCSurvivalBonus"));
		dataItems.Add(adnlParamLookup("TCVictoryBonus"));
		dataItems.Add(adnlParamLookup("TCEvolverBonus"));
		dataItems.Add(adnlParamLookup("TCKnockOutBonus"));
		dataItems.Add(adnlParamLookup("TCDrawBonus"));
		dataItems.Add(adnlParamLookup("TCDifficultyMultiplier"));

		DataSource.RenderData.Clear();
		DataSource.RenderData.CopyFrom(dataItems);
	}

	/// <summary>
	/// The key is both the additional-parameter name and the suffix of the row's localization key
	/// "playmat.endgame.score.&lt;key&gt;".
	/// </summary>
	private EndGameScoreItemData adnlParamLookup(string key)
	{
		string desc = L.LT(string.Format("playmat.endgame.score.{0}", key));
		// A message without, for example, "TCLuckyBonus" still gets that row, with "-" as its
		// score.
		string score = "-";

		if (gameCompletedMessage.AdditionalParameters.ContainsKey(key))
		{
			score = L.LocalizeIfNeeded((string)gameCompletedMessage.AdditionalParameters[key]);
		}

		return new EndGameScoreItemData(desc, score);
	}
}
