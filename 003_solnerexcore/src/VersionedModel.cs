/// <summary>
/// Base of the models that count their own changes: markDirty raises Version by one.
/// </summary>
public abstract class VersionedModel : IVersionedModel
{
	private ulong version;

	public virtual ulong Version
	{
		get { return version; }
	}

	protected void markDirty()
	{
		++version;
	}
}
