using solnerex.core.data.composition;
using UnityEngine;

/// <summary>
/// One popup in the PopupManagerBehaviour's queue: the prefab it is made from, its data, and its
/// object while it is shown.
/// </summary>
public class SOLNEREXPopupData
{
	public readonly string Prefab;
	public readonly DataComposition Data;
	public GameObject Instance;

	public SOLNEREXPopupData(string prefab, DataComposition data)
	{
		Prefab = prefab;
		Data = data;
	}
}
