namespace pie.code.pie.gameModules.trainerChallengev3
{
	using solnerex.core.data.composition;
	using solnerex.core.progression;

	/// <summary>
	/// A trainer-challenge opponent: its scenario. The Version follows the scenario's, so a status
	/// change reaches the subscribers.
	/// </summary>
	public class TrainerChallengeOpponentData : VersionedDataComponent
	{
		public readonly ScenarioComponent Scenario;

		public TrainerChallengeOpponentData(ScenarioComponent scenario)
		{
			Scenario = scenario;
		}

		public override ulong Version
		{
			get { return Scenario == null ? base.Version : base.Version + Scenario.Version; }
		}
	}
}
