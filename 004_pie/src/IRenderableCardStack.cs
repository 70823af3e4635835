using System;

/// <summary>
/// Several copies of one card.
/// </summary>
public interface IRenderableCardStack
{
	Guid Guid { get; }

	int CardCount { get; }

	bool IsFreeEnergy();
}
