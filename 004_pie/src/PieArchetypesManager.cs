using System;
using solnerex.core.archetypes;

/// <summary>
/// Card Guids as archetype ids of the Archetypes store.
/// </summary>
public class PieArchetypesManager
{
	public static readonly PieArchetypesManager Instance = new PieArchetypesManager();

	public bool ContainsKey(Guid guid)
	{
		return Archetypes.Find().All.ContainsKey(GetArchetypeID(guid));
	}

	public ArchetypeID GetArchetypeID(Guid guid)
	{
		return new ArchetypeID(guid);
	}
}
