using System.Collections;
using solnerex.core.commands;
using solnerex.core.data.composition;

/// <summary>
/// Shows the prompt that asks a device-id or in-client-auth account to upgrade to a full account.
/// </summary>
public class UpgradeAccountPromptCommand : Command
{
	public const string Prefab = "popups/upgradeAccount";

	private readonly bool inFront;

	/// <summary>
	/// With inFront the prompt goes ahead of the popups already queued.
	/// </summary>
	public UpgradeAccountPromptCommand(bool inFront)
	{
		this.inFront = inFront;
	}

	protected override IEnumerator execute()
	{
		GameManagers.GetMgr<PopupManagerBehaviour>().EnqueuePopup(Prefab, inFront, new DataComposition());
		yield break;
	}
}
