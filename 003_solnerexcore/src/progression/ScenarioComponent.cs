/*
 * Node of the scenario tree holding a scenario's ID, child IDs, attributes, requirement strings
 * and a set of statuses. UpdateWith takes server data, SetStatus or a whole-set replace changes
 * statuses, and UpdateChildren resolves child IDs against a map of all scenarios to link Parent
 * and Children recursively.
 */
namespace solnerex.core.progression {
  using System;
  using System.Collections.Generic;
  using System.Collections.ObjectModel;
  using attributes;
  using data.composition;

  public class ScenarioComponent : VersionedDataComponent {

    // ScenarioStatus enum holds possible ScenarioComponent statuses
    public enum ScenarioStatus {
      Root,       // Scenario is a root
      Completed,  // Scenario has been completed by the player
      Available   // Scenario is available for player to complete
    }

    public readonly ScenarioID ScenarioID;
    /// <summary>
    /// Read-only view over childrenComponents, so it shows the result of the latest UpdateChildren
    /// call.
    /// </summary>
    public readonly ReadOnlyCollection<ScenarioComponent> Children;
    public ScenarioComponent Parent { get; set; }

    readonly ScenarioID[] childrenIDs;
    readonly List<ScenarioComponent> childrenComponents = new List<ScenarioComponent>();
    readonly VersionedSet<ScenarioStatus> statuses;

    string entryRequirements;
    string completionRequirements;
    MutableAttributes attributes;

    public ScenarioComponent(ScenarioID scenarioID, ScenarioID[] childrenIDs,
      MutableAttributes attributes, string entryRequirements, string completionRequirements) {
      this.ScenarioID = scenarioID;
      // A null child list becomes empty so HasChildren and UpdateChildren never see null.
      this.childrenIDs = (childrenIDs != null) ? childrenIDs : new ScenarioID[0];
      this.attributes = attributes;
      this.entryRequirements = entryRequirements;
      this.completionRequirements = completionRequirements;
      Children = new ReadOnlyCollection<ScenarioComponent>(childrenComponents);
      statuses = new VersionedSet<ScenarioStatus>();
    }

    public override DataComponent Clone() {
      // The clone shares the child ID array and attributes object, and starts with an empty status
      // set because the constructor makes a new one.
      return new ScenarioComponent(ScenarioID, childrenIDs, attributes, entryRequirements, completionRequirements);
    }

    public void UpdateWith(SerializableScenario scenario, IEnumerable<ScenarioStatus> newStatuses) {
      UpdateWith(scenario);
      UpdateWith(newStatuses);
    }

    public void UpdateWith(SerializableScenario scenario) {
      if (scenario == null) {
        throw new ArgumentNullException();
      }

      // Both checks run before any field is written, so a rejected scenario leaves this node
      // unchanged.
      if (scenario.ScenarioID != ScenarioID) {
        throw new InvalidOperationException("ScenarioIDs do not match.");
      }

      attributes.UpdateWith(scenario.Attributes);
      completionRequirements = scenario.CompletionRequirements;
      entryRequirements = scenario.EntryRequirements;
    }

    public void UpdateWith(IEnumerable<ScenarioStatus> newStatuses) {
      // Replaces the whole status set rather than adding to it.
      statuses.Set(newStatuses);
    }

    public void SetStatus(ScenarioStatus status, bool isSet) {
      if (isSet) {
        statuses.Add(status);
      } else {
        statuses.Remove(status);
      }
    }

    public bool HasChildren {
      // Counts child IDs, not resolved children: a node whose child IDs are all missing from the
      // map still reports true while Children is empty.
      get { return childrenIDs.Length > 0; }
    }

    public void UpdateChildren(IDictionary<ScenarioID, ScenarioComponent> map) {
      // Clearing first keeps repeat calls from adding the same child twice; IDs absent from the
      // map are skipped, and each found child then resolves its own children.
      childrenComponents.Clear();

      for (var i = 0; i < childrenIDs.Length; i++) {
        var child = childrenIDs[i];
        ScenarioComponent childComponent;
        if (map.TryGetValue(child, out childComponent)) {
          childComponent.Parent = this;
          childrenComponents.Add(childComponent);
          childComponent.UpdateChildren(map);
        }
      }
    }

    public override ulong Version {
      // Sum of the two versions, e.g. base 4 and statuses 2 give 6; a change that raises either
      // term raises the result.
      get { return base.Version + statuses.Version; }
    }

    public bool Available {
      get { return statuses.Contains(ScenarioStatus.Available); }
    }

    public bool Completed {
      get { return statuses.Contains(ScenarioStatus.Completed); }
    }

    public bool IsRoot {
      get { return statuses.Contains(ScenarioStatus.Root); }
    }

    public static implicit operator ReadOnlyAttributes(ScenarioComponent scenario) {
      // A null scenario converts to null instead of throwing.
      return (scenario != null) ? scenario.attributes.AsReadOnly : null;
    }

    public SerializableScenario ToSerializableScenario() {
      var convertedScenario = new SerializableScenario();

      convertedScenario.ScenarioID = ScenarioID;
      convertedScenario.Attributes = new MutableAttributes(attributes);
      // Array.Clone gives a new array, so a caller changing it does not alter this node's
      // childrenIDs; statuses are not part of the serialized form.
      convertedScenario.Children = (ScenarioID[])childrenIDs.Clone();
      convertedScenario.EntryRequirements = entryRequirements;
      convertedScenario.CompletionRequirements = completionRequirements;

      return convertedScenario;
    }
  }
}
