using solnerex.core.progression;

/// <summary>
/// The scenario tree of Scenarios, registered as "scenarios"; empty until it has loaded.
/// </summary>
public class ScenarioModel : SOLNEREXModel
{
	private readonly Scenarios scenarios;

	public ScenarioModel(Scenarios scenarios) : base("scenarios")
	{
		this.scenarios = scenarios;
	}

	public ReadOnlyDictionary<ScenarioID, ScenarioComponent> AllScenarios
	{
		get { return scenarios.Initialized ? scenarios.All : ReadOnlyDictionary<ScenarioID, ScenarioComponent>.Empty; }
	}
}
