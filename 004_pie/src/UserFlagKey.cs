/// <summary>
/// Keys for user flags, numbered 0 (TradeMode) to 7 (PrivateMessaging).
/// </summary>
public enum UserFlagKey
{
	TradeMode,
	FriendMode,
	FriendChatMode,
	PublicChatMode,
	ShoppingMode,
	FriendTradeMode,
	GameChatMode,
	PrivateMessaging
}
