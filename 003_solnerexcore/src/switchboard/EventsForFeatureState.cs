/*
 * On each dirty update, raises onFeatureStateChange with true when the feature is open and false
 * when it is disabled or no switchboard model is set.
 */
namespace solnerex.core.switchboard {
  using System;
  using UnityEngine;
  using UnityEngine.Events;

  public class EventsForFeatureState : FeatureBehaviour {

    [SerializeField] UnityEventFeatureOpen onFeatureStateChange;

    [Serializable]
    public class UnityEventFeatureOpen :  UnityEvent<bool> {
    }

    public UnityEventFeatureOpen OnFeatureStateChange {
      get { return onFeatureStateChange; }
    }

    protected override void dirtyUpdate() {
      onFeatureStateChange.Invoke(!Disabled);
    }
  }
}
