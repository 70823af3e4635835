using System.Collections.Generic;
using solnerex.core.account;
using solnerex.core.chat.serialization;

namespace pie.socialv2.data
{
	/// <summary>
	/// The users of one list of the social store.
	/// </summary>
	public class SocialProviderUserList<T> where T : ChatUserInfo
	{
		public readonly List<T> List = new List<T>();

		public void Clear()
		{
			List.Clear();
		}

		/// <summary>
		/// Null when the account is not listed.
		/// </summary>
		public T FindByAccountId(AccountID id)
		{
			return List.Find(user => user.AccountID == id);
		}
	}
}
