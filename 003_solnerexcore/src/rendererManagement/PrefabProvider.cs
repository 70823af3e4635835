using solnerex.core.data.composition;
using solnerex.core.rendererManagement.configData;
using UnityEngine;

namespace solnerex.core.rendererManagement
{
	/// <summary>
	/// The card prefab's measures: the bounds a card takes where its configuration puts it.
	/// </summary>
	public class PrefabProvider
	{
		public Vector3 CardSize = new Vector3(0.63f, 0.88f, 0.01f);

		public Bounds GetBoundsForData(DataComposition data, VisibilityConfiguration config)
		{
			return new Bounds(config.Transform.position, Vector3.Scale(CardSize, config.Transform.scale));
		}
	}
}
