/*
 * Looks up a component on a GameObject and throws InvalidOperationException naming the type and
 * object when it is absent, instead of returning null.
 */
using UnityEngine;

namespace solnerex.core
{
	/// <summary>
	/// Component look-ups that fail loudly.
	/// </summary>
	public static class GameObjectExtensions
	{
		public static T GetComponentOrThrow<T>(this GameObject gameObject)
		{
			T found = gameObject.GetComponent<T>();
			if (found == null)
				throw new System.InvalidOperationException("No " + typeof(T).Name + " on " + gameObject.name);
			return found;
		}
	}
}
