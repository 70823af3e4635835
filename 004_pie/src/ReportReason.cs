/// <summary>
/// Report reasons from Cheating (0) to Other (6); Cheating is the default.
/// </summary>
public enum ReportReason
{
	Cheating,
	Exploiting,
	Harassment,
	InappropriateScreenName,
	Profanity,
	Spamming,
	Other
}
