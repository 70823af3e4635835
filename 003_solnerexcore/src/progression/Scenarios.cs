/*
 * Unity component that fronts an IScenarioSource: SetSource may be called once, after which each
 * member forwards to the source. Every member calls assertSource first, so any use before
 * SetSource throws InvalidOperationException.
 */
namespace solnerex.core.progression {
  using System;
  using data.@async;
  using UnityEngine;
  using System.Collections.ObjectModel;

  public sealed class Scenarios : MonoBehaviour, IAsyncData<ReadOnlyDictionary<ScenarioID, ScenarioComponent>> {
    IScenarioSource source;

    public void SetSource(IScenarioSource source) {
      // A second SetSource throws, even with the same source, so the source cannot be swapped
      // under existing readers.
      if (this.source != null) {
        throw new InvalidOperationException("Scenarios.Source already set!");
      }
      this.source = source;
    }

    public ScenarioComponent Create(SerializableScenario scenario) {
      assertSource();
      return source.Create(scenario);
    }

    public bool Initialized {
      get {
        assertSource();
        return source.Initialized;
      }
    }
    public ulong Version {
      get {
        assertSource();
        return source.Version;
      }
    }

    void IAsyncData.Request() {
      assertSource();
      source.Request();
    }

    public ReadOnlyDictionary<ScenarioID, ScenarioComponent> All {
      get {
        assertSource();
        return source.Data;
      }
    }

    public ReadOnlyCollection<ScenarioComponent> Roots {
      get {
        assertSource();
        return source.Roots;
      }
    }

    /// <summary>
    /// The interface's Data is the same dictionary All returns.
    /// </summary>
    ReadOnlyDictionary<ScenarioID, ScenarioComponent> IAsyncData<ReadOnlyDictionary<ScenarioID, ScenarioComponent>>.Data {
      get { return All; }
    }

    void assertSource() {
      if (source == null) {
        throw new InvalidOperationException("Scenarios.Source not set!");
      }
    }
  }
}
