using System.Collections.Generic;

/// <summary>
/// The client's settings for the account, kept for the session; a setting starts unset (-1).
/// </summary>
public class CakeAccountSettings
{
	public static readonly CakeAccountSettings Instance = new CakeAccountSettings();

	private readonly Dictionary<AccountSetting, Setting> settings = new Dictionary<AccountSetting, Setting>();

	public Setting GetSetting(AccountSetting setting)
	{
		Setting found;
		if (!settings.TryGetValue(setting, out found))
			settings[setting] = found = new Setting();
		return found;
	}

	public class Setting
	{
		public int Value = -1;
	}
}
