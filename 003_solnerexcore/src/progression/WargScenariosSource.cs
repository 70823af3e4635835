/*
 * Keeps the client's scenario tree in step with the server over the session. Request marks
 * interest, and a fetch goes out only when the session is initialized and no load is running. The
 * full AllScenarios reply builds the map once, later ScenarioDiff messages patch it, and a
 * disconnect clears it. Readers get read-only views over the same map and root list, which throw
 * until initialized.
 */
namespace solnerex.core.progression {
  using System;
  using System.Collections.Generic;
  using System.Collections.ObjectModel;
  using UnityEngine;
  using global::core.campaign.messages.incoming;
  using core.progression;
  using progression.messages;
  using core.session;
  using data.@async;
  using errorInfo;

  public class WargScenariosSource : VersionedModel, IScenarioSource {
    readonly IScenarioFactory factory;
    readonly SessionProvider sessionProvider;

    /// <summary>
    /// Read-only wrappers over writableAll and writableRoots; they show live contents, not
    /// snapshots.
    /// </summary>
    readonly ReadOnlyDictionary<ScenarioID, ScenarioComponent> unsafeAll;
    readonly ReadOnlyCollection<ScenarioComponent> unsafeRoots;

    readonly VersionedMap<ScenarioID, ScenarioComponent> writableAll;
    readonly List<ScenarioComponent> writableRoots;
    readonly IHandleErrorInfo errorHandler;

    bool initialized;
    bool loading;
    bool requested;

    public WargScenariosSource(SessionProvider sessionProvider, IScenarioFactory factory, IHandleErrorInfo errorHandler = null) {
      if (sessionProvider == null) {
        throw new ArgumentNullException("SessionProvider can't be null.");
      }

      if (factory == null) {
        throw new ArgumentNullException("Factory can't be null.");
      }

      this.sessionProvider = sessionProvider;
      this.factory = factory;
      this.errorHandler = errorHandler ?? new ErrorLogger();

      writableAll = new VersionedMap<ScenarioID, ScenarioComponent>();
      unsafeAll = new ReadOnlyDictionary<ScenarioID, ScenarioComponent>(writableAll);

      writableRoots = new List<ScenarioComponent>();
      unsafeRoots = writableRoots.AsReadOnly();

      // Disconnect clears data, Connect retries a pending request, and the other handlers take the
      // server's scenario replies.
      sessionProvider.AddListener<SessionProvider.Disconnected>(clear);
      sessionProvider.AddListener<SessionProvider.Connected>(requestIfNeeded);
      sessionProvider.AddListener<ScenarioDiff>(diff);
      sessionProvider.AddListener<Protobuf.Progression.AllScenarios>(initialize);
      sessionProvider.AddListener<ScenarioServerError>(serverError);
      sessionProvider.AddListener<ScenarioNotAvailable>(notAvailable);
    }

    public ScenarioComponent Create(SerializableScenario scenario) {
      return factory.Create(scenario);
    }

    public void Request() {
      // Stays true after a disconnect, so the Connected handler fetches again without a new call.
      requested = true;
      requestIfNeeded();
    }

    public bool Initialized {
      get { return initialized; }
      protected set {
        // Only a real change marks the model dirty, so setting the same value twice causes no
        // extra update.
        if (initialized != value) {
          initialized = value;
          markDirty();
        }
      }
    }

    public ReadOnlyDictionary<ScenarioID, ScenarioComponent> Data {
      get {
        assertInitialized();
        return unsafeAll;
      }
    }

    public ReadOnlyCollection<ScenarioComponent> Roots {
      get {
        assertInitialized();
        return unsafeRoots;
      }
    }

    public override ulong Version {
      get { return base.Version + writableAll.Version; }
    }

    protected void clear() {
      // Resetting loading lets the next Connected event send a new fetch.
      Initialized = false;
      loading = false;
      writableAll.Clear();
    }

    void initialize(Protobuf.Progression.AllScenarios msg) {
      var scenarioMap = new Dictionary<ScenarioID, ScenarioComponent>();

      // A full list arriving while already initialized is ignored; after that only diffs change
      // the data, until clear runs.
      if (!Initialized) {
        foreach (var available in msg.available) {
          // Lists are read in the order available, unavailable, completed, roots; a scenario found
          // in several lists keeps one component and gains each list's status, e.g. one in both
          // available and roots ends up Available and Root.
          addOrUpdateScenario(scenarioMap, available, ScenarioComponent.ScenarioStatus.Available);
        }
        foreach (var unavailable in msg.unavailable) {
          addOrUpdateScenario(scenarioMap, unavailable, null);
        }
        foreach (var completed in msg.completed) {
          addOrUpdateScenario(scenarioMap, completed, ScenarioComponent.ScenarioStatus.Completed);
        }

        foreach (var root in msg.roots) {
          // Roots are read last so their children are already in scenarioMap when linked.
          var scenario = addOrUpdateScenario(scenarioMap, root, ScenarioComponent.ScenarioStatus.Root);
          scenario.UpdateChildren(scenarioMap);
        }

        writableAll.Set(scenarioMap);

        updateHierarchy();

        Initialized = true;
        loading = false;
      }
    }

    void requestIfNeeded() {
      // All four conditions must hold; the loading flag keeps a second fetch from going out while
      // one is pending.
      if (requested && !loading && !Initialized && sessionProvider.Initialized) {
        loading = true;
        sessionProvider.WriteSimpleMessage("GetProtobufScenarios");
      }
    }

    void assertInitialized() {
      if (!Initialized) {
        throw new InvalidOperationException("Not Initialized!");
      }
    }

    void serverError(ScenarioServerError msg) {
      // Clearing loading lets a later Connected event retry the fetch; Initialized stays false.
      loading = false;
      errorHandler.Handle(new ErrorInfo { Code = ErrorCode.SERVER_COMMUNICATION });
    }

    void notAvailable(ScenarioNotAvailable msg) {
      loading = false;
      errorHandler.Handle(new ErrorInfo { Code = ErrorCode.SERVER_COMMUNICATION });
    }

    ScenarioComponent addOrUpdateScenario(Dictionary<ScenarioID, ScenarioComponent> map,
                                          SerializableScenario ss,
                                          ScenarioComponent.ScenarioStatus? listOrigin = null) {
      ScenarioComponent scenario;

      // The factory-made component still passes through UpdateWith, which throws if its ScenarioID
      // differs from ss.ScenarioID.
      if (!map.TryGetValue(ss.ScenarioID, out scenario)) {
        map.Add(ss.ScenarioID, Create(ss));
        scenario = map[ss.ScenarioID];
      }

      scenario.UpdateWith(ss);

      if (listOrigin != null) {
        scenario.SetStatus(listOrigin.Value, true);
      }

      return scenario;
    }

    void diff(ScenarioDiff evt) {
      // Visible runs first so newly shown scenarios exist before the ID lists set their statuses;
      // new ones are added with no status.
      if (evt.Visible != null) {
        foreach (var ss in evt.Visible) {
          ScenarioComponent existingScenario;
          if (writableAll.TryGetValue(ss.ScenarioID, out existingScenario)) {
            existingScenario.UpdateWith(ss);
          } else {
            var newScenario = Create(ss);
            writableAll.Add(newScenario.ScenarioID, newScenario);
          }
        }
      }

      if (evt.Available != null) {
        foreach (var newAvailableScenarioID in evt.Available) {
          setStatus(newAvailableScenarioID, ScenarioComponent.ScenarioStatus.Available, true);
        }
      }

      if (evt.Completed != null) {
        foreach (var newCompletedScenarioID in evt.Completed) {
          setStatus(newCompletedScenarioID, ScenarioComponent.ScenarioStatus.Completed, true);
        }
      }

      if (evt.Unavailable != null) {
        foreach (var unavailableScenarioID in evt.Unavailable) {
          // Unavailable only clears the Available status; Completed and Root stay as they were.
          setStatus(unavailableScenarioID, ScenarioComponent.ScenarioStatus.Available, false);
        }
      }

      if (evt.Invisible != null) {
        // Removal runs last, so a scenario listed both here and in another list ends up gone.
        foreach (var removedScenarioID in evt.Invisible) {
          writableAll.Remove(removedScenarioID);
        }
      }

      // Roots are rebuilt after every diff so scenarios added or removed above show in Roots and
      // in each root's children.
      updateHierarchy();
    }

    /// <summary>
    /// IDs not in the map are ignored.
    /// </summary>
    void setStatus(ScenarioID id, ScenarioComponent.ScenarioStatus status, bool value) {
      ScenarioComponent component;

      if (writableAll.TryGetValue(id, out component)) {
        component.SetStatus(status, value);
      }
    }

    void updateHierarchy() {
      // Roots are found by their Root status, and each root re-links its subtree against the live
      // map.
      writableRoots.Clear();

      foreach (var entry in writableAll) {
        if (entry.Value.IsRoot) {
          writableRoots.Add(entry.Value);
          entry.Value.UpdateChildren(unsafeAll);
        }
      }
    }
  }
}
