/// <summary>
/// The cards a picker shows: the user's collection, every archetype, or the other side's cards.
/// </summary>
public enum CardSelectionSet
{
	Collection,
	AllArchetypes,
	Other
}
