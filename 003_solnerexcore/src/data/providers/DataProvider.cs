using UnityEngine;

namespace solnerex.core.data.providers
{
	/// <summary>
	/// A scene object that holds data for others; Get finds the one of a given type.
	/// </summary>
	public abstract class DataProvider : MonoBehaviour, IVersionedModel
	{
		public virtual bool Initialized { get; protected set; }

		public virtual ulong Version { get; protected set; }

		public static T Get<T>() where T : DataProvider
		{
			return Finder.FindOrThrow<T>();
		}

		public static bool Get<T>(out T provider) where T : DataProvider
		{
			provider = FindObjectOfType<T>();
			return provider != null;
		}
	}
}
