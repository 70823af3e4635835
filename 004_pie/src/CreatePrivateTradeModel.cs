/*
 * Trade model for a private trade. It starts with no expiration type and builds a partner table,
 * keyed by display name, from the friends list and from friends among the current chat room
 * members.
 */
using UnityEngine;
using pie.socialv2.data;
using System.Collections.Generic;
using solnerex.core.chat.serialization;

public class CreatePrivateTradeModel : CreateTradeModel
{
	private SocialProvider socialProvider;
	private Dictionary<string, TradePartner> allPartners;

	private string _searchQuery = string.Empty;
	public string SearchQuery
	{
		get
		{
			return _searchQuery;
		}
		set
		{
			_searchQuery = value;
		}
	}

	public CreatePrivateTradeModel(UserFlagValue publicTradeMode, UserFlagValue friendMode) : base (publicTradeMode, friendMode)
	{
		socialProvider = SocialProvider.Find();
		expirationType = OfferPostType.Unknown;
		allPartners = new Dictionary<string, TradePartner>();

		foreach (FriendRosterEntry friend in SocialProvider.Find().FriendsList.List)
		{
			// Ignored friends are passed as invalid partners and so never enter the table.
			AddTradePartner(friend, true, (!friend.FriendsListStatus.Ignored));
		}

		// A null room member list is treated as empty; room members who are not friends are
		// skipped.
		foreach (ChatUserInfo roomMember in SocialProvider.Find().GetCurrentRoomMembers() ?? new List<ChatUserInfo>())
		{
			if (socialProvider.IsFriend(roomMember))
			{
				AddTradePartner(roomMember, false, !socialProvider.FriendsList.FindByAccountId(roomMember.AccountID).FriendsListStatus.Ignored);
			}
		}
	}

	public void AddTradePartner(ChatUserInfo user, bool isFriend, bool isValidTradePartner)
	{
		// The first entry per display name wins; a later user with the same display name is
		// dropped.
		if (allPartners.ContainsKey(user.DisplayName) == false)
		{
			TradePartner newPartner = new TradePartner(user, isFriend);
			if (isValidTradePartner)
			{
				allPartners.Add(user.DisplayName, newPartner);
			}
		}
	}
}
