namespace solnerex.core.layout.itemlist
{
	/// <summary>
	/// One entry of an ItemList.
	/// </summary>
	public class ScalingItem
	{
	}
}
