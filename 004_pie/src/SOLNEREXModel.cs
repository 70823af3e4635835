/// <summary>
/// A named model: it registers itself in the SOLNEREXDataManager under its name.
/// </summary>
public abstract class SOLNEREXModel : VersionedModel
{
	public readonly string Name;

	protected SOLNEREXModel(string name)
	{
		Name = name;
		GameManagers.GetMgr<SOLNEREXDataManager>().Set(name, this);
	}
}
