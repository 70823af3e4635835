using System.Collections.Generic;
using solnerex.core.data.async;

namespace solnerex.core.data.providers
{
	/// <summary>
	/// A provider of keyed models, filled at once by Initialize and changed by its subclass.
	/// </summary>
	public abstract class MapProvider<K, V> : DataProvider
	{
		protected readonly VersionedMap<K, V> writableAll = new VersionedMap<K, V>();

		public ReadOnlyDictionary<K, V> All
		{
			get { return new ReadOnlyDictionary<K, V>(writableAll); }
		}

		public override ulong Version
		{
			get { return base.Version + writableAll.Version; }
		}

		public void Initialize(Dictionary<K, V> values)
		{
			writableAll.Set(values);
			Initialized = true;
		}
	}
}
