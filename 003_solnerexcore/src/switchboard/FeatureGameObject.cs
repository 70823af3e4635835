namespace solnerex.core.switchboard {
  using System;
  using UnityEngine;

  class FeatureGameObject : FeatureBehaviour {

    [SerializeField] GameObject featureObject;

    [SerializeField] bool EnabledWithFeature;

    [SerializeField] bool failSilently;

    /// <summary>
    /// Reads Model directly, unlike Disabled, so it needs a non-null Model.
    /// </summary>
    protected override void dirtyUpdate() {
      if (featureObject == null) {
        if (failSilently) {
          return;
        }
        throw new Exception("Null ref to featureObject on " + this + "!");
      }

      // The object is active when the feature state matches EnabledWithFeature; with
      // EnabledWithFeature false, it shows only while the feature is closed.
      featureObject.SetActive(EnabledWithFeature == Model.GetStatus(Feature).Open);
    }
  }
}
