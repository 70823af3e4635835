/*
 * Versioned async source of scenario components keyed by ID, able to create components, plus a
 * list of root scenarios.
 */
using System.Collections.ObjectModel;
using solnerex.core.data.async;

namespace solnerex.core.progression
{
  public interface IScenarioSource : IAsyncData<ReadOnlyDictionary<ScenarioID, ScenarioComponent>>, IVersionedModel, IScenarioFactory
  {
    ReadOnlyCollection<ScenarioComponent> Roots { get; }
  }
}
