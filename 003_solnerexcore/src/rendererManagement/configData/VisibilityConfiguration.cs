using pie.renderer.configData;
using solnerex.core.data.composition;
using UnityEngine;

namespace solnerex.core.rendererManagement.configData
{
	/// <summary>
	/// How a card is drawn this frame: its pose, whether it shows, and the parts looked up by type
	/// (itself, MOZConfig, HierarchyData).
	/// </summary>
	public class VisibilityConfiguration : DataComponent
	{
		public GlobalTransform Transform = new GlobalTransform(Vector3.zero, Quaternion.identity, Vector3.one);
		public bool Show;

		private readonly DataComposition parts;

		public VisibilityConfiguration()
		{
			parts = new DataComposition(this, new MOZConfig(), new HierarchyData());
		}

		public T TryGetOne<T>() where T : class
		{
			return parts.TryGetOne<T>();
		}
	}
}
