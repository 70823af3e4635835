// Stands in for the widget kit's UIJustifiedGrid: a row that spreads its active children evenly
// over `width`, centred on itself, on the Update after repositionNow is set.
using System.Collections.Generic;
using UnityEngine;

public class UIJustifiedGrid : MonoBehaviour
{
	public float width = 200f;
	public bool repositionNow;

	void Update()
	{
		if (!repositionNow) return;
		repositionNow = false;
		List<Transform> active = new List<Transform>();
		for (int i = 0; i < transform.childCount; ++i)
		{
			if (transform.GetChild(i).gameObject.activeSelf) active.Add(transform.GetChild(i));
		}
		for (int i = 0; i < active.Count; ++i)
		{
			Vector3 p = active[i].localPosition;
			active[i].localPosition = new Vector3(width * ((i + 0.5f) / active.Count - 0.5f), p.y, p.z);
		}
	}
}
