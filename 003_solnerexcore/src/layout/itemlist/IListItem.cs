namespace solnerex.core.layout.itemlist
{
	/// <summary>
	/// A renderer of one list entry: the entry it shows, its place in the list, and whether it is
	/// selected.
	/// </summary>
	public interface IListItem
	{
		object Data { get; set; }

		bool Selected { get; set; }

		int Index { get; set; }
	}
}
