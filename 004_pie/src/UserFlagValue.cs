/// <summary>
/// Flag values with explicit numbers 0 to 10; NOTSET is 0 and so the default.
/// </summary>
public enum UserFlagValue
{
	NOTSET = 0,
	OpenChat = 1,
	NoChat = 2,
	Open = 3,
	Free = 4,
	Closed = 5,
	None = 6,
	Restricted = 7,
	Limited = 8,
	CannedChat = 9,
	LikeforLike = 10
}
