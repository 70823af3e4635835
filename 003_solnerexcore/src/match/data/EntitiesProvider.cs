using solnerex.core.data.providers;

namespace solnerex.core.match.data
{
	/// <summary>
	/// Holds the match's entity store for the commands and views that find it.
	/// </summary>
	public class EntitiesProvider : DataProvider
	{
		public readonly EntityStore Entities = new EntityStore();

		public static EntitiesProvider Find()
		{
			return Finder.FindOrThrow<EntitiesProvider>();
		}
	}
}
