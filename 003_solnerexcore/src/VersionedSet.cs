using System.Collections.Generic;

namespace solnerex.core
{
	/// <summary>
	/// A set whose Version goes up on every change made through it.
	/// </summary>
	public class VersionedSet<T> : HashSet<T>, IVersionedModel
	{
		public ulong Version { get; private set; }

		public new bool Add(T item)
		{
			++Version;
			return base.Add(item);
		}

		public new bool Remove(T item)
		{
			++Version;
			return base.Remove(item);
		}

		public void Set(IEnumerable<T> items)
		{
			Clear();
			UnionWith(items);
			++Version;
		}
	}
}
