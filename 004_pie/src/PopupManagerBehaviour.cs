using System.Collections.Generic;
using pie.ui;
using solnerex.core.data.composition;
using UnityEngine;

/// <summary>
/// Shows popups one at a time, in queue order, as children of this object. A popup's prefab is
/// loaded from Resources and its SubscriptionProvider gets the popup's data.
/// </summary>
public class PopupManagerBehaviour : MonoBehaviour
{
	private readonly List<SOLNEREXPopupData> queue = new List<SOLNEREXPopupData>();

	/// <summary>
	/// With inFront the popup waits ahead of the queued ones, though never replaces the one shown.
	/// </summary>
	public SOLNEREXPopupData EnqueuePopup(string prefab, bool inFront, DataComposition data)
	{
		var popup = new SOLNEREXPopupData(prefab, data);
		queue.Insert(inFront && queue.Count > 0 ? 1 : queue.Count, popup);
		showFirst();
		return popup;
	}

	/// <summary>
	/// Removes the popup; when it was shown its object is destroyed, its dialog model is told, and
	/// the next popup is shown.
	/// </summary>
	public void DequeuePopup(SOLNEREXPopupData popup)
	{
		if (!queue.Remove(popup) || popup.Instance == null) return;
		Destroy(popup.Instance);
		popup.Instance = null;
		var dialog = popup.Data.TryGetOne<DialogModel>();
		if (dialog != null) dialog.Closed(popup.Data);
		showFirst();
	}

	/// <summary>
	/// Dequeues the shown popup that holds this transform.
	/// </summary>
	public void DequeuePopup(Transform inPopup)
	{
		for (Transform t = inPopup; t != null; t = t.parent)
		{
			var popup = queue.Find(p => p.Instance == t.gameObject);
			if (popup != null)
			{
				DequeuePopup(popup);
				return;
			}
		}
	}

	private void showFirst()
	{
		if (queue.Count == 0 || queue[0].Instance != null) return;
		var popup = queue[0];
		popup.Instance = (GameObject)Instantiate(Resources.Load(popup.Prefab));
		GameObjectUtil.ParentToAndZeroPosition(popup.Instance, transform);
		var provider = popup.Instance.GetComponent<SubscriptionProvider>();
		if (provider != null) provider.Data = popup.Data;
	}
}
