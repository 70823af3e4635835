using UnityEngine;

/// <summary>
/// A world pose: position, rotation and scale, as a renderer places a card.
/// </summary>
public struct GlobalTransform
{
	public Vector3 position;
	public Quaternion rotation;
	public Vector3 scale;

	public GlobalTransform(Vector3 position, Quaternion rotation, Vector3 scale)
	{
		this.position = position;
		this.rotation = rotation;
		this.scale = scale;
	}

	public GlobalTransform(Transform transform) : this(transform.position, transform.rotation, transform.lossyScale)
	{
	}

	/// <summary>
	/// t is clamped to 0..1; the rotation is spherically interpolated.
	/// </summary>
	public static GlobalTransform Lerp(GlobalTransform from, GlobalTransform to, float t)
	{
		return new GlobalTransform(Vector3.Lerp(from.position, to.position, t), Quaternion.Slerp(from.rotation, to.rotation, t), Vector3.Lerp(from.scale, to.scale, t));
	}
}
