using System.Collections.Generic;

namespace solnerex.core
{
	/// <summary>
	/// A list whose Version goes up on every change made through Clear and CopyFrom.
	/// </summary>
	public class VersionedList<T> : List<T>, IVersionedModel
	{
		public ulong Version { get; private set; }

		public new void Clear()
		{
			++Version;
			base.Clear();
		}

		/// <summary>
		/// Appends the items.
		/// </summary>
		public void CopyFrom(IEnumerable<T> items)
		{
			++Version;
			AddRange(items);
		}
	}
}
