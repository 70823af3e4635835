/// <summary>
/// Whether picked cards are given or received. UNSET is 0 and the default.
/// </summary>
public enum ItemSelectFor
{
	UNSET,
	Trading,
	Receiving
}
