using solnerex.core.data.composition;

namespace pie.socialv2.components
{
	/// <summary>
	/// The friends panel's search text: the list shows the names that contain it.
	/// </summary>
	public class FriendsListSearchTextData : VersionedDataComponent
	{
		private string filterText = string.Empty;

		public string FilterText
		{
			get { return filterText; }
			set
			{
				filterText = value;
				markDirty();
			}
		}
	}
}
