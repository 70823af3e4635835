/// <summary>
/// A model whose Version goes up whenever its content changes, so readers can poll it.
/// </summary>
public interface IVersionedModel
{
	ulong Version { get; }
}
