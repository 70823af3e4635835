namespace solnerex.core.switchboard {
  using ui;

  public class DisableFeatureValidator : FeatureBehaviour, ISelectableValidator {

    /// <summary>
    /// Validation fails whenever the feature is closed or no switchboard model has been set.
    /// </summary>
    bool ISelectableValidator.Validate() {
      return !Disabled;
    }

    /// <summary>
    /// No state to refresh; Validate reads Disabled directly each time.
    /// </summary>
    protected override void dirtyUpdate() {
    }
  }
}
