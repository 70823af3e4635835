namespace solnerex.core
{
	/// <summary>
	/// Finds the one live instance of a scene object, or throws when there is none.
	/// </summary>
	public static class Finder
	{
		public static T FindOrThrow<T>() where T : UnityEngine.Object
		{
			T found = UnityEngine.Object.FindObjectOfType<T>();
			if (found == null)
				throw new System.InvalidOperationException("No " + typeof(T).Name + " in the scene.");
			return found;
		}
	}
}
