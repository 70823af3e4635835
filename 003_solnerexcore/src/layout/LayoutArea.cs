using System.Collections.Generic;
using UnityEngine;

namespace solnerex.core.layout
{
	/// <summary>
	/// Lays items side by side along its local x axis, centred on itself, one slot an item up to
	/// MaxSlots; an item past the last slot gets none.
	/// </summary>
	public class LayoutArea : MonoBehaviour
	{
		public int MaxSlots = int.MaxValue;

		private readonly List<LocalTransform> transforms = new List<LocalTransform>();

		public IList<LocalTransform> Transforms
		{
			get { return transforms; }
		}

		public void SetItems(List<Bounds> items)
		{
			transforms.Clear();
			int count = Mathf.Min(items.Count, MaxSlots);
			float width = 0f;
			for (int i = 0; i < count; i++)
				width += items[i].size.x;

			float x = -width / 2f;
			for (int i = 0; i < count; i++)
			{
				transforms.Add(new LocalTransform(new Vector3(x + items[i].size.x / 2f, 0f, 0f)));
				x += items[i].size.x;
			}
		}
	}
}
