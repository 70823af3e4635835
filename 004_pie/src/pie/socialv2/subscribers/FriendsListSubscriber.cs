/*
 * Refreshes the friends list data source whenever the dropdown, search text or any of the four
 * list lookups change. The version override sums all six component versions, so a change in any of
 * them changes the total. dirtyUpdate forces a rebuild only when the list behind the selected
 * dropdown option has changed since the last update, then records the current versions.
 */
using UnityEngine;

using solnerex.core.account;
using pie.code.pie.core.data.versioning;
using pie.socialv2.components;
using pie.socialv2.data;
using pie.socialv2.enums;

namespace pie.socialv2.subscribers
{
    class FriendsListSubscriber : VersionedSubscriber<FriendsListLookup>
    {
        [SerializeField]
        private FriendsListDataSource dataSource;

        private FriendsListDropDownData dropDownData;
        private FriendsListSearchTextData searchTextData;
        private BlockedListLookup blockedData;
        private InviteListLookup inviteData;
        private FriendsListLookup friendsData;
        private ChatUsersLookup chatUsersData;

        private ulong cachedBlockedVersion;
        private ulong cachedInviteVersion;
        private ulong cachedFriendsVersion;
        private ulong cachedChatUsersVersion;

        protected override void modelChanged()
        {
            // Resolves every related component when the model changes. dirtyUpdate and version
            // dereference these fields without checks, so each lookup must be present.
            dropDownData = data.TryGetOne<FriendsListDropDownData>();
            searchTextData = data.TryGetOne<FriendsListSearchTextData>();
            blockedData = data.TryGetOne<BlockedListLookup>();
            inviteData = data.TryGetOne<InviteListLookup>();
            chatUsersData = data.TryGetOne<ChatUsersLookup>();
            friendsData = model;
        }

        protected override void dirtyUpdate()
        {
            // For example, with Blocked selected, a blocked version of 5 against a cached 4 forces
            // a rebuild. A change to the friends version alone only refreshes the filter.
            var force = (cachedFriendsVersion != friendsData.Version && dropDownData.CurrentValue == FriendsListOptions.Friends) ||
                        (cachedChatUsersVersion != chatUsersData.Version && dropDownData.CurrentValue == FriendsListOptions.Room) ||
                        (cachedBlockedVersion != blockedData.Version && dropDownData.CurrentValue == FriendsListOptions.Blocked) ||
                        (cachedInviteVersion != inviteData.Version && dropDownData.CurrentValue == FriendsListOptions.Requests);

            dataSource.ChangeFilter(Data, force);

            // All four versions are recorded, including lists not on screen, so a change seen
            // while another option is selected does not force a rebuild later.
            cachedChatUsersVersion = chatUsersData.Version;
            cachedFriendsVersion = friendsData.Version;
            cachedInviteVersion = inviteData.Version;
            cachedBlockedVersion = blockedData.Version;
        }

        protected override ulong version
        {
            // Unsigned sum of the versions; it wraps silently on overflow unless checked
            // arithmetic is enabled.
            get { return base.version +
                    dropDownData.Version +
                    searchTextData.Version +
                    blockedData.Version +
                    inviteData.Version +
                    friendsData.Version +
                    chatUsersData.Version; }
        }
    }
}
