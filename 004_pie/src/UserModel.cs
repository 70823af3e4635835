/// <summary>
/// The signed-in account, registered as "user".
/// </summary>
public class UserModel : SOLNEREXModel
{
	public bool isDeviceIDAccount;
	public bool isInClientAuth;

	public UserModel() : base("user")
	{
	}
}
