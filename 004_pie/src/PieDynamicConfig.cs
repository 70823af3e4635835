using solnerex.core.session;

/// <summary>
/// The dynamic client settings, registered as "PieDynamicConfig": Config is the last DynamicConfig
/// message from the server, empty until one arrives.
/// </summary>
public class PieDynamicConfig : SOLNEREXModel
{
	public DynamicConfig Config = new DynamicConfig();

	public PieDynamicConfig(SessionProvider session) : base("PieDynamicConfig")
	{
		session.AddListener<DynamicConfig>(received);
	}

	private void received(DynamicConfig msg)
	{
		Config = msg;
		markDirty();
	}
}
