namespace solnerex.core.progression
{
  public interface IScenarioFactory
  {
    /// <summary>
    /// Given a serializable scenario, converts it into a scenario component.
    /// </summary>
    ScenarioComponent Create(SerializableScenario scenario);
  }
}
