/*
 * Fills the summary tab of the end-game dialog. Init stores the GameCompletedMessage and calls
 * RefreshTab, which builds rows for game result, time taken, turns and MVP from
 * AdditionalParameters. A reward row is added only when RewardList has entries, and a trainer
 * challenge row only when the message has such scores. RewardSummary assembles the reward text
 * from helpers that each scan RewardList for one kind of reward and return an empty string when
 * nothing applies. Descriptions are given as keys, which EndGameSummaryItemData passes through
 * L.LT.
 */
using System;
using System.Collections.Generic;
using System.Text;

using solnerex.core;
using solnerex.core.deck;
using solnerex.core.dui;
using solnerex.core.archetypes;
using solnerex.core.products;

using PardonsClient;

using Uni = solnerex.core.unirx;

///<summary>
/// ended game display. our own tab.
/// </summary>
public class EndGameSummaryTabPanel : DuiTabPanel
{
	public UIList List;
	public EndGameSummaryDataSource DataSource;
	public DuiLabel HeaderDescriptionLabel;
	public DuiLabel HeaderStatsLabel;
	protected GameCompletedMessage gameCompletedMessage;

	public void Init(GameCompletedMessage gameCompletedMessage)
	{
		this.gameCompletedMessage = gameCompletedMessage;
		RefreshTab();
	}

	public override void RefreshTab()
	{
		HeaderDescriptionLabel.Text.Value = L.LT("playmat.endGameDialog.summary.descriptionHeader.label");
		HeaderStatsLabel.Text.Value = L.LT("playmat.endGameDialog.summary.statsHeader.label");

		List<EndGameSummaryItemData> dataItems = new List<EndGameSummaryItemData>();

		// The one-argument overload uses its key both as the parameter name and as the
		// description. The two-argument overload reads the value under its first argument and
		// describes it with the second, as in the "Turns" value shown under
		// "playmat.endgame.stat.totalturnstaken".
		dataItems.Add(adnlParamLookup("playmat.endgame.stat.gameresult"));
		dataItems.Add(adnlParamLookup("playmat.endgame.stat.timetaken"));
		dataItems.Add(adnlParamLookup("Turns", "playmat.endgame.stat.totalturnstaken"));
		dataItems.Add(adnlParamLookup("me_playmat.endgame.stat.mvp", "playmat.endgame.stat.mvp.description"));

		// Length is read directly, so RewardList must not be null. With no rewards the row is left
		// out entirely.
		if (gameCompletedMessage.RewardList.Length > 0)
		{
			dataItems.Add(new EndGameSummaryItemData("playmat.endofgame.rewardsummary.scoreheader", RewardSummary()));
		}
		if (GameCompletedMessageUtil.HasTrainerChallengeScores(gameCompletedMessage))
		{
			dataItems.Add(new EndGameSummaryItemData("playmat.endofgame.trainerchallengescore.scoreheader", Convert.ToString(GameCompletedMessageUtil.TrainerChallengeScore(gameCompletedMessage))));
		}
		DataSource.RenderData.Clear();
		DataSource.RenderData.CopyFrom(dataItems);
	}

	private EndGameSummaryItemData adnlParamLookup(string key)
	{
		string description = key;
		string score = string.Empty;

		if (gameCompletedMessage.AdditionalParameters.ContainsKey(key))
		{
			// This overload keeps the raw value. Only the game result is replaced below; any other
			// key shows the string as stored.
			score = (string)gameCompletedMessage.AdditionalParameters[key];

			if (key == "playmat.endgame.stat.gameresult")
			{
				// We can assume this is casted correctly
				SOLNEREXDataManager dataManager = GameManagers.GetMgr<SOLNEREXDataManager>();

				// The matchComplete model tells win or loss for displaying "Victory" and "Defeat"
				MatchCompletedModel matchCompleteModel = dataManager.Get("matchComplete") as MatchCompletedModel;

				// The "matchComplete" entry must be a MatchCompletedModel; otherwise `as` yields
				// null and reading lost throws.
				bool gameWon = !matchCompleteModel.lost;
				// The stored result becomes the last part of a key. With a stored value V, a win
				// passes "playmat.endgame.wincondition.player.V" to L.LT and a loss passes
				// "playmat.endgame.wincondition.opponent.V".
				score = L.LT(string.Format("playmat.endgame.wincondition.{0}.{1}", gameWon ? "player" : "opponent", score));
			}
		}

		return new EndGameSummaryItemData(description, score);
	}

	///<summary>
	///For values whose parameter key differs from their localization key
	///</summary>
	private EndGameSummaryItemData adnlParamLookup(string key, string locKey)
	{
		string description = locKey;
		string score = string.Empty;

		if (gameCompletedMessage.AdditionalParameters.ContainsKey(key))
		{
			// Unlike the one-argument overload, every value found here goes through
			// L.LocalizeIfNeeded.
			score = L.LocalizeIfNeeded((string)gameCompletedMessage.AdditionalParameters[key]);
		}

		return new EndGameSummaryItemData(description, score);
	}

	/// <summary>
	/// Categories appear in a fixed order: tokens, spin wheel, deck update, boosters, archetypes.
	/// ", " goes only between parts, added when something is already in the builder and the part is
	/// not empty.
	/// </summary>
	private string RewardSummary()
	{
		//basic no reward state
		string rewards = L.LT("playmat.endgame.stat.nomvp");
		// HasSpinWheelReward fills this, and it is read only when that call returns true.
		EOGBonusRewardModel SpinWheelRewardModel;

		StringBuilder rewardStringBuilder = new StringBuilder();

		// Tokens are written as the text for "tournaments.prizeType.Token", then " x" and the
		// count, so a count of 3 ends in " x3".
		int VCRewardCount = GameCompletedMessageUtil.TokenRewardsCount(this.gameCompletedMessage);

		if (VCRewardCount > 0)
		{
			rewardStringBuilder.Append(string.Format("{0} x{1}", L.LT("tournaments.prizeType.Token"), VCRewardCount)); //VC here is 'volatile currency' aka 'token'
		}
		if (GameCompletedMessageUtil.HasSpinWheelReward(this.gameCompletedMessage, out SpinWheelRewardModel))
		{
			string part = this.spinWheelRewards(SpinWheelRewardModel);
			// Helpers can return an empty string, for example deckUpdated when the deck is not
			// found. Checking part.Length keeps that case from leaving a trailing ", " after the
			// tokens text.
			if (rewardStringBuilder.Length > 0 && part.Length > 0)
			{
				rewardStringBuilder.Append(", ");
			}
			rewardStringBuilder.Append(part);
		}
		if (GameCompletedMessageUtil.CardRewardsCount(this.gameCompletedMessage) > 0)
		{
			string part = this.deckUpdated();
			if (rewardStringBuilder.Length > 0 && part.Length > 0)
			{
				rewardStringBuilder.Append(", ");
			}
			rewardStringBuilder.Append(part);
		}
		if (GameCompletedMessageUtil.BoosterRewardsCount(this.gameCompletedMessage) > 0)
		{
			string part = this.boosterPackList();
			if (rewardStringBuilder.Length > 0 && part.Length > 0)
			{
				rewardStringBuilder.Append(", ");
			}
			rewardStringBuilder.Append(part);
		}
		if (GameCompletedMessageUtil.ArchetypeRewardsCount(this.gameCompletedMessage) > 0)
		{
			string part = this.archetypeRewardList();
			if (rewardStringBuilder.Length > 0 && part.Length > 0)
			{
				rewardStringBuilder.Append(", ");
			}
			rewardStringBuilder.Append(part);
		}
		// When no category added text, the no-reward text set at the start is returned. Since
		// RefreshTab calls this only when RewardList has entries, that means none of them matched
		// a category here.
		if (rewardStringBuilder.Length > 0)
		{
			rewards = rewardStringBuilder.ToString();
		}
		return rewards;
	}

	/// <summary>
	/// Collects product names for rewards named "TCGameReward" (their own RewardProductID) or
	/// "RandomBooster" (the product of the option at SelectedIndex). Names are kept in RewardList
	/// order and joined with ", ".
	/// </summary>
	private string boosterPackList()
	{
		List<string> RewardStringList = new List<string>();
		foreach (RewardDefinition reward in gameCompletedMessage.RewardList)
		{
			if (reward.Name == "TCGameReward" || reward.Name == "RandomBooster")
			{
				// The null check is on the product whose name is shown.
				if ((reward.Name == "RandomBooster" ? reward.BonusOptions[reward.SelectedIndex].RewardProductID : reward.RewardProductID) != null)
				{
					var ProductArchetypeRewardString = string.Empty;

					ArchetypeID Prize = reward.RewardProductID;
					// For a RandomBooster, the picked option's product replaces the reward's own.
					// SelectedIndex must be a valid index into BonusOptions.
					if (reward.Name == "RandomBooster")
					{
						int prizeWheelIndex = reward.SelectedIndex; // picked option
						RewardDefinition pickedOption = reward.BonusOptions[prizeWheelIndex];
						Prize = pickedOption.RewardProductID;
					}
					IRenderableCard RewardCard = ArchetypesManager.Instance.BaseArchetypes[Prize];

					ProductArchetypeRewardString = RewardCard.LocalizedName();

					// Empty names are dropped so the joined text has no blank entries between
					// commas.
					if (ProductArchetypeRewardString != string.Empty)
					{
						RewardStringList.Add(ProductArchetypeRewardString);
					}
				}
			}
		}

		// Names "A", "B", "C" give "A, B, C", and one name is returned alone. No names gives an
		// empty string, which RewardSummary leaves out.
		if (RewardStringList.Count > 1)
		{
			StringBuilder RewardStringListBuilder = new StringBuilder();
			for (int i = 0; i < RewardStringList.Count; i++)
			{
				RewardStringListBuilder.Append(RewardStringList[i]);
				if (i < RewardStringList.Count - 1)
				{
					RewardStringListBuilder.Append(", ");
				}
			}
			return RewardStringListBuilder.ToString();
		}
		else if (RewardStringList.Count == 1)
		{
			return RewardStringList[0];
		}
		else
		{
			return string.Empty;
		}
	}

	/// <summary>
	/// Lists spin wheel rewards as "&lt;description&gt; x&lt;amount&gt;" joined with ", ". Every
	/// "SpinWheelReward" is listed. A "SpinWheelRewardBonus" adds its picked option only when the
	/// exhausted-bonus entry for that wheel slot exists and is false; a missing entry or true skips
	/// it.
	/// </summary>
	private string spinWheelRewards(EOGBonusRewardModel RewardModel)
	{
		string SpinRewardString = string.Empty;

		//Check to see if user recieved the bonus
		MatchModel matchModel = GameManagers.GetMgr<SOLNEREXDataManager>().Get("match") as MatchModel;

		// The "GameResult" parameter must be present. "Win" selects "premium" and anything else
		// "basic", and a tournament game replaces either below.
		string stackLevel = ((string)gameCompletedMessage.AdditionalParameters["GameResult"] == "Win") ? "premium" : "basic";

		Dictionary<string, bool> ExhaustedBonuses = matchModel.PlayerExhaustedBonusesList;

		const string SpinWheelString = "RewardSpinWheel";

		List<RewardDefinition> spinWheelRewardList = new List<RewardDefinition>();

		if (matchModel.Game.GameOptions.ContainsKey("TournamentID"))
		{
			stackLevel = "premiumTournament"; //if the game is a tournament game (PT)
		}

		foreach (RewardDefinition reward in gameCompletedMessage.RewardList)
		{
			if (reward.Name == "SpinWheelReward")
			{
				// Inserting at index 0 reverses the order. RewardList [SpinWheelReward A,
				// SpinWheelRewardBonus B] yields [B's option, A], so later rewards are listed
				// first.
				spinWheelRewardList.Insert(0, reward);
			}

			else if (reward.Name == "SpinWheelRewardBonus")
			{
				int SpinWheelIndex = reward.SelectedIndex;

				// With stackLevel "premium" and SelectedIndex 2, the key is
				// "premiumRewardSpinWheel_2".
				string formatKey = string.Format("{0}{1}_{2}", stackLevel, SpinWheelString, SpinWheelIndex);

				if (ExhaustedBonuses.ContainsKey(formatKey) && !ExhaustedBonuses[formatKey])
				{
					//excute if valid
					spinWheelRewardList.Insert(0, reward.BonusOptions[reward.SelectedIndex]);
				}
			}
		}

		for (int i = 0; i < spinWheelRewardList.Count; i++)
		{
			RewardDefinition reward = spinWheelRewardList[i];

			//the comma seperation forma
			if (i > 0)
			{
				SpinRewardString += ", ";
			}

			SpinRewardString += string.Format("{0} x{1}", L.LT((string)reward.RewardDescription), reward.RewardAmount);
		}
		return SpinRewardString;
	}

	/// <summary>
	/// Returns the deck-updated text only when three things hold: RewardList has a "TCUnlockAdd" or
	/// "TCUnlockRemove" reward, an AdditionalParameters key contains "DeckID", and that deck is in
	/// the "decks" model. Otherwise it returns an empty string.
	/// </summary>
	private string deckUpdated()
	{
		DeckID updatedDeckId = null;
		bool updatedDeck = false;
		string deckUpdatedName = string.Empty;

		foreach (RewardDefinition reward in gameCompletedMessage.RewardList)
		{
			if (reward.Name == "TCUnlockAdd" || reward.Name == "TCUnlockRemove")
			{
				updatedDeck = true;
				break; //onetime thing, has no foreach need
			}
		}

		if (updatedDeck)
		{
			//find deck id in EOG message
			foreach (KeyValuePair<string, solnerex.core.localization.LocalizableText> kvPair in gameCompletedMessage.AdditionalParameters)
			{
				// This is a substring match, so the first key in enumeration order that contains
				// "DeckID" is taken.
				if (kvPair.Key.Contains("DeckID"))
				{
					updatedDeckId = new DeckID((string)kvPair.Value);
					break; //onetime thing, has no foreach need
				}
			}
			if (updatedDeckId != null)
			{
				DeckModel deckModel = GameManagers.Get().GetManager<SOLNEREXDataManager>().Get("decks") as DeckModel;
				Deck deck;

				if (GameObjectUtil.Exists(deckModel) && deckModel.allDecks.TryGetValue(updatedDeckId, out deck))
				{
					//if we can't get the localized deck string, a default placeholder will apply, ya know just in case :)
					string defaultUpdateDeckName = L.LT("playmat.endGameDialog.summary.defaultUpdateDeckName");

					// A null deck or a null name attribute leaves the default name in place.
					if (deck != null)
					{
						solnerex.core.localization.LocalizableText deckName = deck.Attributes.GetAttribute<solnerex.core.localization.LocalizableText>(Cake.attributes.CakeAttributes.DeckName).Value;
						if (deckName != null)
						{
							defaultUpdateDeckName = deckName.DisplayText;
						}
					}
					deckUpdatedName = string.Format(L.LT("playmat.endGameDialog.summary.deckUpdatedFormat"), defaultUpdateDeckName);
				}
			}
		}
		return deckUpdatedName;
	}

	/// <summary>
	/// Same collection and joining as boosterPackList, but for rewards named "ArchetypeReward" that
	/// have a non-null RewardProductID.
	/// </summary>
	private string archetypeRewardList()
	{
		List<string> RewardStringList = new List<string>();

		foreach (RewardDefinition reward in gameCompletedMessage.RewardList)
		{
			if (reward.Name == "ArchetypeReward")
			{
				if (reward.RewardProductID != null)
				{
					var ProductArchetypeRewardString = string.Empty;
					ArchetypeID Prize = reward.RewardProductID;
					IRenderableCard RewardCard = ArchetypesManager.Instance.BaseArchetypes[Prize];
					ProductArchetypeRewardString = RewardCard.LocalizedName();
					if (ProductArchetypeRewardString != string.Empty)
					{
						RewardStringList.Add(ProductArchetypeRewardString);
					}
				}
			}
		}

		if (RewardStringList.Count > 1)
		{
			StringBuilder RewardStringListBuilder = new StringBuilder();
			for (int i = 0; i < RewardStringList.Count; i++)
			{
				RewardStringListBuilder.Append(RewardStringList[i]);
				if (i < RewardStringList.Count - 1)
				{
					RewardStringListBuilder.Append(", ");
				}
			}
			return RewardStringListBuilder.ToString();
		}
		else if (RewardStringList.Count == 1)
		{
			return RewardStringList[0];
		}
		else
		{
			return string.Empty;
		}
	}
}

/// <summary>
/// Description is passed through L.LT at construction, which is why RefreshTab hands in strings
/// such as "playmat.endofgame.rewardsummary.scoreheader". Content is stored unchanged.
/// </summary>
public class EndGameSummaryItemData
{
	public string Description;
	public string Content;

	public EndGameSummaryItemData(string description, string content)
	{
		Description = L.LT(description);
		Content = content;
	}
}
