using System;
using System.Collections.Generic;
using System.Linq;
using pie.socialv2.enums;
using solnerex.core.chat.serialization;
using solnerex.core.data.composition;
using UnityEngine;

namespace pie.socialv2.components
{
	/// <summary>
	/// The rows of the friends panel: the users of the list the drop-down selects whose names
	/// contain the search text.
	/// </summary>
	public class FriendsListDataSource : MonoBehaviour
	{
		public List<ChatUserInfo> Items = new List<ChatUserInfo>();

		private FriendsListOptions shownOption;
		private string shownFilter = string.Empty;

		/// <summary>
		/// Unless forced, does nothing when the choice and the search text are the ones shown.
		/// </summary>
		public void ChangeFilter(DataComposition data, bool force)
		{
			FriendsListOptions option = data.TryGetOne<FriendsListDropDownData>().CurrentValue;
			string filter = data.TryGetOne<FriendsListSearchTextData>().FilterText ?? string.Empty;
			if (!force && option == shownOption && filter == shownFilter)
				return;
			shownOption = option;
			shownFilter = filter;
			Items = users(data, option).Where(user => user.DisplayName.IndexOf(filter, StringComparison.OrdinalIgnoreCase) >= 0).ToList();
		}

		private static IEnumerable<ChatUserInfo> users(DataComposition data, FriendsListOptions option)
		{
			switch (option)
			{
				case FriendsListOptions.Friends:
					return data.TryGetOne<FriendsListLookup>().list;
				case FriendsListOptions.Blocked:
					return data.TryGetOne<BlockedListLookup>().list;
				case FriendsListOptions.Requests:
					return data.TryGetOne<InviteListLookup>().list;
				case FriendsListOptions.Room:
					return data.TryGetOne<ChatUsersLookup>().list;
				default:
					return new ChatUserInfo[0];
			}
		}
	}
}
