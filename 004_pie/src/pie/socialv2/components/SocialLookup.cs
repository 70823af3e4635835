using System.Collections.Generic;
using solnerex.core.data.composition;

namespace pie.socialv2.components
{
	/// <summary>
	/// A list the social generator builds from the store for the panels; Set replaces it and
	/// raises Version.
	/// </summary>
	public abstract class SocialLookup<T> : VersionedDataComponent
	{
		public List<T> list = new List<T>();

		public void Set(IEnumerable<T> items)
		{
			list = new List<T>(items);
			markDirty();
		}
	}
}
