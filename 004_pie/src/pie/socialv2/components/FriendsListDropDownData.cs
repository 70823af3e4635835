using pie.socialv2.enums;
using solnerex.core.data.composition;

namespace pie.socialv2.components
{
	/// <summary>
	/// The friends panel's drop-down choice: which list it shows.
	/// </summary>
	public class FriendsListDropDownData : VersionedDataComponent
	{
		private FriendsListOptions currentValue;

		public FriendsListOptions CurrentValue
		{
			get { return currentValue; }
			set
			{
				currentValue = value;
				markDirty();
			}
		}
	}
}
