using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using solnerex.core.account;
using solnerex.core.archetypes;
using solnerex.core.attributes;
using solnerex.core.commands;

/// <summary>
/// The game's archetype factory, and the Archetypes store seen as cards.
/// </summary>
public class ArchetypesManager : IArchetypeFactory
{
	public static readonly ArchetypesManager Instance = new ArchetypesManager();

	public readonly CardView BaseArchetypes = new CardView();

	public ArchetypeComponent Create(ArchetypeID archetypeID, MutableAttributes attributes)
	{
		return new Archetype(archetypeID, attributes);
	}

	/// <summary>
	/// The loaded archetypes, each an Archetype.
	/// </summary>
	public class CardView
	{
		public Archetype this[ArchetypeID archetypeID]
		{
			get { return (Archetype)Archetypes.Find().All[archetypeID]; }
		}

		/// <summary>
		/// Runs the callback once the archetypes are loaded; at once when they already are.
		/// </summary>
		public void Handle(Action<IDictionary<ArchetypeID, Archetype>> callback)
		{
			CommandUtil.Execute(whenLoaded(callback));
		}

		private static IEnumerator whenLoaded(Action<IDictionary<ArchetypeID, Archetype>> callback)
		{
			Archetypes archetypes = Archetypes.Find();
			while (!archetypes.Initialized)
				yield return null;
			callback(archetypes.All.ToDictionary(entry => entry.Key, entry => (Archetype)entry.Value));
		}
	}
}
