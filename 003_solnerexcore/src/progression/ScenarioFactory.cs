namespace solnerex.core.progression
{
	/// <summary>
	/// Makes a plain ScenarioComponent from a serializable scenario.
	/// </summary>
	public class ScenarioFactory : IScenarioFactory
	{
		public ScenarioComponent Create(SerializableScenario scenario)
		{
			return new ScenarioComponent(scenario.ScenarioID, scenario.Children, new attributes.MutableAttributes(scenario.Attributes),
				scenario.EntryRequirements, scenario.CompletionRequirements);
		}
	}
}
