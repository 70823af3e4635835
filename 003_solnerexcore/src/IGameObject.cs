using UnityEngine;

/// <summary>
/// Something that stands for a scene object and its transform.
/// </summary>
public interface IGameObject
{
	GameObject gameObject { get; }
	Transform transform { get; }
}
