/*
 * Each change made through this type raises Version by one. The members hide the Dictionary ones
 * rather than override them, so writes through a plain Dictionary or IDictionary reference leave
 * Version as it was.
 */
using System.Collections.Generic;

namespace solnerex.core.data.async
{
	/// <summary>
	/// A dictionary whose Version goes up on every change made through it.
	/// </summary>
	public class VersionedMap<K, V> : Dictionary<K, V>, IVersionedModel
	{
		public ulong Version { get; private set; }

		public new V this[K key]
		{
			get { return base[key]; }
			set
			{
				base[key] = value;
				++Version;
			}
		}

		public new void Add(K key, V value)
		{
			base.Add(key, value);
			++Version;
		}

		public new bool Remove(K key)
		{
			++Version;
			return base.Remove(key);
		}

		public new void Clear()
		{
			base.Clear();
			++Version;
		}

		public void Set(IDictionary<K, V> values)
		{
			base.Clear();
			foreach (KeyValuePair<K, V> pair in values)
				base.Add(pair.Key, pair.Value);
			// The whole refill counts as one change: Set with three pairs moves Version from 4 to
			// 5, not to 7.
			++Version;
		}
	}
}
