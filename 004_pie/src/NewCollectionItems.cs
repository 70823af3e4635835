using System.Collections.Generic;
using solnerex.core.archetypes;
using solnerex.core.collection;
using solnerex.core.collection.messages.incoming;
using solnerex.core.commerce.messages.incoming;
using solnerex.core.session;
using UnityEngine;

/// <summary>
/// The cards that entered the collection while the game runs (added, fulfilled or opened from a
/// product): these are new.
/// </summary>
public class NewCollectionItems : MonoBehaviour
{
	private readonly HashSet<ArchetypeID> newItems = new HashSet<ArchetypeID>();

	private void Start()
	{
		SessionProvider session = SessionProvider.Find();
		session.AddListener<ItemsAddedToCollection>(m => add(m.Items));
		session.AddListener<ProductsFulfilled>(m => add(m.Items));
		session.AddListener<ProductsOpened>(m => add(m.Items));
	}

	public bool IsNew(ArchetypeID archetypeID)
	{
		return newItems.Contains(archetypeID);
	}

	private void add(Item[] items)
	{
		foreach (Item item in items ?? new Item[0])
			newItems.Add(item.ArchetypeID);
	}
}
