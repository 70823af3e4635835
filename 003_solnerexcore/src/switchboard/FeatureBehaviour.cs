namespace solnerex.core.switchboard {
  using UnityEngine;

  public abstract class FeatureBehaviour : VersionedView<FeatureSwitchboard> {

    [SerializeField]
    protected string Feature = string.Empty;

    /// <summary>
    /// Counts as closed until Model is set, so behaviours stay off before the switchboard is found.
    /// </summary>
    public bool Disabled {
      get {
        return (Model == null) || !Model.GetStatus(Feature).Open;
      }
    }

    /// <summary>
    /// The subclass start runs before Model is assigned, so subclasses must not read Model or
    /// depend on Disabled there.
    /// </summary>
    protected override void Start() {
      base.Start();
      start();

      Model = Finder.FindOrThrow<FeatureSwitchboard>();
    }

    protected virtual void start() {

    }
  }
}
