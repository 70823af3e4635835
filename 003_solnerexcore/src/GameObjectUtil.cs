using System.Linq;
using solnerex.core.input;
using UnityEngine;

/// <summary>
/// Helpers for scene objects.
/// </summary>
public static class GameObjectUtil
{
	/// <summary>
	/// False for null and for a destroyed scene object.
	/// </summary>
	public static bool Exists(object o)
	{
		Object unityObject = o as Object;
		return unityObject is null ? o != null : unityObject != null;
	}

	public static T GetMonoInterfaceByPathOrThrow<T>(Transform root, string path) where T : class
	{
		Transform child = root.Find(path);
		T found = child == null ? null : child.GetComponents<MonoBehaviour>().OfType<T>().FirstOrDefault();
		if (found == null)
			throw new System.InvalidOperationException("No " + typeof(T).Name + " at " + path);
		return found;
	}

	public static void ParentToAndZeroPosition(GameObject child, Transform parent)
	{
		child.transform.SetParent(parent, false);
		child.transform.localPosition = Vector3.zero;
	}

	/// <summary>
	/// The T on the object of the collider under the sample, or on one above it; null if none.
	/// </summary>
	public static T GetInterfaceFromSample<T>(InputSample sample) where T : class
	{
		return sample.Hit == null ? null : sample.Hit.GetComponentInParent<T>();
	}
}
