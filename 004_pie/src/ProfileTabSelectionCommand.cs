using System.Collections;
using solnerex.core.commands;

/// <summary>
/// Picks the tab the profile screen opens on, kept as "profileTab" in the SOLNEREXDataManager.
/// </summary>
public class ProfileTabSelectionCommand : Command
{
	private readonly ProfileTabSubwindow tab;

	public ProfileTabSelectionCommand(ProfileTabSubwindow tab)
	{
		this.tab = tab;
	}

	protected override IEnumerator execute()
	{
		GameManagers.GetMgr<SOLNEREXDataManager>().Set("profileTab", tab);
		yield break;
	}
}
