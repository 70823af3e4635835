/*
 * Makes the attached Selectable interactable only while the feature is open; with no switchboard
 * model, it stays non-interactable.
 */
namespace solnerex.core.switchboard {
  using UnityEngine;
  using UnityEngine.UI;

  [RequireComponent(typeof(Selectable))]
  public class DisableFeatureButton : FeatureBehaviour {

    protected Selectable button;

    protected override void start() {
      base.start();
      button = GetComponent<Selectable>();
    }

    protected override void dirtyUpdate() {
      button.interactable = !Disabled;
    }
  }
}
