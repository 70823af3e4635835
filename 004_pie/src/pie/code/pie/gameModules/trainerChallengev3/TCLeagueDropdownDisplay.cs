/*
 * Builds the trainer challenge league dropdown from the display model. Each league gets a
 * rich-text label made of an icon and a sized name; unavailable leagues show the lock icon instead
 * and are blacklisted. The labels, stored per league, become the dropdown items. Selections come
 * back as strings and are matched to a league by label. If the chosen league is unavailable, the
 * dropdown reverts to the last valid league in previouslySelectedLeague, which setInitialSelection
 * seeds from the model's current league.
 */
namespace pie.code.pie.gameModules.trainerChallengev3
{
	using System.Collections.Generic;
	using System.Linq;
	using UnityEngine;

	using solnerex.core.data;
	using solnerex.core.input;
	using solnerex.core.input.click;
	using solnerex.core.events;

	public class TCLeagueDropdownDisplay : DropdownWithResizedImageLabels<TCDisplayData>
	{
		private const string lockIconPath = "<img=symbols/locked_small>";

		[SerializeField]
		private float imageSize = 34;

		[SerializeField]
		private float nonImageSize = 30f;

		[SerializeField]
		private string goldLeagueIcon = "{goldleague}";

		[SerializeField]
		private string platinumLeagueIcon = "{platinumleague}";

		[SerializeField]
		private string cityLeagueIcon = "{cityleague}";

		/// <summary>
		/// Holds the exact label for each league; both the item list and selection matching depend
		/// on these strings, so each label must be unique.
		/// </summary>
		private Dictionary<TCEnums.League, string> leagueEnumToName = new Dictionary<TCEnums.League, string>();

		private TCEnums.League previouslySelectedLeague;

		protected override void populateDropDownDictionary()
		{
			// Gold is always passed as available, so it is never blacklisted and never shows the
			// lock icon.
			addLeagueToDropdown(goldLeagueIcon, TCEnums.League.Gold, L.LT("com.sylevia.cake.trainerchallenge.goldleague"), true);

			bool platinumLeagueAvailable = model.LeagueAvailable(TCEnums.League.Platinum);
			string platinumIcon = platinumLeagueAvailable == false ? lockIconPath : platinumLeagueIcon;
			addLeagueToDropdown(platinumIcon, TCEnums.League.Platinum, L.LT("com.sylevia.cake.trainerchallenge.platinumleague"), platinumLeagueAvailable);

			bool cityLeagueAvailable = model.LeagueAvailable(TCEnums.League.CityChampionship);
			string cityIcon = cityLeagueAvailable == false ? lockIconPath : cityLeagueIcon;
			addLeagueToDropdown(cityIcon, TCEnums.League.CityChampionship, L.LT("com.sylevia.cake.trainerchallenge.cityleague"), cityLeagueAvailable);
		}

		private void addLeagueToDropdown(string iconToUse, TCEnums.League league, string leagueName, bool leagueAvailable)
		{
			iconToUse = imageResizeHack(iconToUse, imageSize);
			string leagueString = string.Format("{0} <size={1}>{2}</size>", iconToUse, nonImageSize, leagueName);
			// Dictionary.Add throws on a repeated key, so each league can be added only once per
			// instance.
			leagueEnumToName.Add(league, leagueString);

			if (!leagueAvailable)
			{
				popupList.BlackListedLabels.Add(leagueEnumToName[league]);
			}
		}

		protected override void setInitialSelection()
		{
			popupList.onSelectionChange += selectionChange;
			// The model's current league must be one of the three added leagues, or the indexer
			// throws KeyNotFoundException.
			popupList.selection = leagueEnumToName[model.CurrentLeague];
			previouslySelectedLeague = model.CurrentLeague;
		}

		protected override void selectionChange(string selection)
		{
			//We need to loop because selections are of type string
			foreach (KeyValuePair<TCEnums.League, string> leagueNamePair in leagueEnumToName)
			{
				if (leagueNamePair.Value == selection)
				{
					if (model.LeagueAvailable(leagueNamePair.Key))
					{
						model.CurrentLeague = leagueNamePair.Key;
						previouslySelectedLeague = leagueNamePair.Key;
					}
					else
					{
						//Do not allow a selection that is unavailable.
						popupList.selection = leagueEnumToName[previouslySelectedLeague];
					}
					// Only the first matching label is handled; a selection that matches no label
					// changes nothing.
					break;
				}
			}
		}

		protected override void onDestroy()
		{
			base.onDestroy();

			if (popupList != null)
			{
				popupList.onSelectionChange -= selectionChange;
			}
		}

		protected override void setListItems()
		{
			popupList.items = leagueEnumToName.Values.ToList();
		}
	}
}
