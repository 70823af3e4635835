/// <summary>
/// A filter over items of type T; FilterEnabled tells whether it is applied.
/// </summary>
public abstract class GenericFilterModel<T>
{
	public bool FilterEnabled { get; set; }

	public abstract bool Filter(T item);
}
