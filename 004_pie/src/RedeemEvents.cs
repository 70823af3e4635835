/// <summary>
/// A bubbling event with a code string, and an empty claim request.
/// </summary>
public class RedeemEvents
{
	public class RedeemCode : BubbleEvent
	{
		public readonly string Code;
		public RedeemCode(string code)
		{
			Code = code;
		}
	}

	public class ClaimRequest : SOLNEREXEvent {}
}
