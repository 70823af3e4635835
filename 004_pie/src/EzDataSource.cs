using System.Collections.Generic;
using solnerex.core;
using UnityEngine;

/// <summary>
/// A list's rows: one copy of the ItemRenderer prefab under this object for each item of
/// RenderData, in order, each given its index and item. The rows are rebuilt on the frame after
/// RenderData changes.
/// </summary>
public class EzDataSource<TRenderer, TData> : VersionedView<VersionedList<TData>> where TRenderer : EzListItemRenderer
{
	public TRenderer ItemRenderer;

	public readonly VersionedList<TData> RenderData = new VersionedList<TData>();

	private readonly List<TRenderer> rows = new List<TRenderer>();

	private void Awake()
	{
		Model = RenderData;
	}

	protected override void dirtyUpdate()
	{
		foreach (TRenderer row in rows)
			Destroy(row.gameObject);
		rows.Clear();
		for (int i = 0; i < RenderData.Count; ++i)
		{
			TRenderer row = (TRenderer)Instantiate(ItemRenderer, transform);
			row.Init(i, RenderData[i]);
			rows.Add(row);
		}
	}
}
