namespace solnerex.core.data.composition
{
	/// <summary>
	/// The item currently selected of a kind.
	/// </summary>
	public class SelectedData<T> : VersionedDataComponent
	{
		public T Selected;

		public SelectedData(T selected)
		{
			Selected = selected;
		}
	}
}
