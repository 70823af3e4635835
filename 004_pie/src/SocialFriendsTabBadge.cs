/*
 * On each dirty update, the badge sprite and label are enabled only when SocialChatPermission
 * allows friends and the invite list is non-empty. Only then is the label set to the count.
 */
using pie.code.pie.core.data.versioning;
using pie.ui;
using pie.socialv2.components;

public class SocialFriendsTabBadge: VersionedSubscriber<InviteListLookup>
{
	public UISprite background;
	public PieFTPTextArea label;
	
	protected override void dirtyUpdate()
	{
		SocialChatPermission permission = data.TryGetOne<SocialChatPermission>();
		int count = model.list.Count;
		bool active = permission.CanHaveFriends && count > 0;

		background.enabled = active;
		label.enabled = active;
		if(active)
			label.text = count.ToString();
	}
}
