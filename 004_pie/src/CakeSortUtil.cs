/// <summary>
/// Card list sorting.
/// </summary>
public static class CakeSortUtil
{
	public enum CardSortMethods
	{
		UNSET
	}
}
