/// <summary>
/// An offer posted to everyone. Starts with no expiration type.
/// </summary>
public class CreatePublicTradeModel : CreateTradeModel
{
	public CreatePublicTradeModel(UserFlagValue publicTradeMode, UserFlagValue friendMode) : base(publicTradeMode, friendMode)
	{
	}
}
