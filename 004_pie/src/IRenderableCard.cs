using System;

/// <summary>
/// A card the game can show: its archetype's Guid and its name in the player's language.
/// </summary>
public interface IRenderableCard
{
	Guid Guid { get; }

	string LocalizedName();
}
