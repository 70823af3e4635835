/*
 * Obsolete subclass that adds only a warning: its start runs the base start, then logs a warning
 * each time an instance starts.
 */
namespace solnerex.core.settings.serverSettings {
  using System;
  using UnityEngine;
  using storage;

  [Obsolete("This class was moved from sausage-core to core. Please switch to using the new core version.")]
  public sealed class WargServerSettingStorage : core.settings.serverSettings.storage.WargServerSettingStorage {
    protected override void start() {
      base.start();
      Debug.LogWarning("This class was moved from sausage-core to core. Please switch to using the new core version.");
    }
  }
}
