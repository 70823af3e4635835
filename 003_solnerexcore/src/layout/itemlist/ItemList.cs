using System.Collections.Generic;
using UnityEngine;

namespace solnerex.core.layout.itemlist
{
	/// <summary>
	/// A list of entries shown by the IListItem renderers under it, one entry each, in order.
	/// </summary>
	public class ItemList : MonoBehaviour
	{
		public readonly List<ScalingItem> Data = new List<ScalingItem>();

		public void SetData(List<ScalingItem> items)
		{
			Data.AddRange(items);
			IListItem[] renderers = GetComponentsInChildren<IListItem>(true);
			for (int i = 0; i < renderers.Length && i < Data.Count; ++i)
			{
				renderers[i].Index = i;
				renderers[i].Data = Data[i];
			}
		}
	}
}
