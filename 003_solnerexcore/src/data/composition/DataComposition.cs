/*
 * Keeps its parts in the order they were added and answers every type query by scanning that list
 * from the start.
 */
using System.Collections.Generic;

namespace solnerex.core.data.composition
{
	/// <summary>
	/// A bag of data parts looked up by type.
	/// </summary>
	public class DataComposition
	{
		private readonly List<DataComponent> components = new List<DataComponent>();

		public DataComposition(params DataComponent[] components)
		{
			this.components.AddRange(components);
		}

		public void Add(DataComponent component)
		{
			components.Add(component);
		}

		public T TryGetOne<T>() where T : class
		{
			// The first match wins. With parts [a, b] both castable to T, a is returned. No match,
			// or no parts, gives null, and GetOne passes that null on.
			foreach (DataComponent component in components)
			{
				T found = component as T;
				if (found != null)
					return found;
			}
			return null;
		}

		public T GetOne<T>() where T : class
		{
			return TryGetOne<T>();
		}

		public bool Has<T>() where T : class
		{
			return TryGetOne<T>() != null;
		}
	}
}
