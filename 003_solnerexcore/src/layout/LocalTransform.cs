using UnityEngine;

namespace solnerex.core.layout
{
	/// <summary>
	/// A pose relative to a parent transform, as a layout hands out its slots.
	/// </summary>
	public struct LocalTransform
	{
		public Vector3 position;
		public Quaternion rotation;
		public Vector3 scale;

		public LocalTransform(Vector3 position)
		{
			this.position = position;
			rotation = Quaternion.identity;
			scale = Vector3.one;
		}

		public GlobalTransform ToGlobal(Transform parent)
		{
			return new GlobalTransform(parent.TransformPoint(position), parent.rotation * rotation, Vector3.Scale(parent.lossyScale, scale));
		}
	}
}
