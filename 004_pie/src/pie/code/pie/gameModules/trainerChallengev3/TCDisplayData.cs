namespace pie.code.pie.gameModules.trainerChallengev3
{
	using System.Linq;
	using solnerex.core.attributes;
	using solnerex.core.data.composition;

	/// <summary>
	/// The trainer-challenge screen's league over the scenario tree. Gold is always open; another
	/// league is open once a scenario whose "league" attribute names it is available or completed.
	/// </summary>
	public class TCDisplayData : VersionedDataComponent
	{
		private readonly ScenarioModel scenarios;

		private TCEnums.League currentLeague;

		public TCDisplayData(ScenarioModel scenarios)
		{
			this.scenarios = scenarios;
		}

		public TCEnums.League CurrentLeague
		{
			get { return currentLeague; }
			set
			{
				currentLeague = value;
				markDirty();
			}
		}

		public bool LeagueAvailable(TCEnums.League league)
		{
			return league == TCEnums.League.Gold || scenarios.AllScenarios.Values.Any(s => (s.Available || s.Completed)
				&& ((ReadOnlyAttributes)s).Any(a => a.Name == "league" && a.AsReadOnly.As<string>().Value == league.ToString()));
		}
	}
}
