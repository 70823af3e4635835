using System;
using System.Collections.Generic;
using solnerex.core.data.composition;

/// <summary>
/// The plain dialog: a title, a text and one button.
/// </summary>
public static class DefaultPopup
{
	public const string Prefab = "popups/default";

	/// <summary>
	/// Queues the dialog; the texts are localization keys. onClose, when given, runs as it closes.
	/// </summary>
	public static void DefaultDialog(string title, string body, string button, EventHandler onClose)
	{
		var model = new SOLNEREXDialogModel(L.LT(title), L.LT(body), new List<string> { L.LT(button) });
		model.onCloseCallback += onClose;
		GameManagers.GetMgr<PopupManagerBehaviour>().EnqueuePopup(Prefab, false, new DataComposition(model));
	}
}
