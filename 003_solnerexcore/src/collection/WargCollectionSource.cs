/*
 * Keeps a per-archetype count of owned tradable and nontradable cards. The counts are filled from
 * the server's full collection count and then adjusted by add, remove, fulfilment and product-open
 * messages. Initialize subscribes to those messages and sends GetCollectionCount, and CardCounts
 * is readable only once the full count has arrived. Every count is clamped at zero, with negative
 * results logged locally and reported to the server, and archetypes whose total reaches zero are
 * dropped. Version rises with each batch of changes, and a disconnect empties the counts so that
 * Initialize can request them again.
 */
using System;
using System.Collections.Generic;

using UnityEngine;

using solnerex.core.archetypes;
using solnerex.core.collection.messages.incoming;
using solnerex.core.commerce.messages.incoming;
using solnerex.core.data.async;
using solnerex.core.ids;
using solnerex.core.math;
using solnerex.core.networking.wargServer.messages.outgoing;
using solnerex.core.session;

namespace solnerex.core.collection
{
public class WargCollectionSource : WargSource, ICollectionSource
{
    private readonly Dictionary<ArchetypeID, CardCount> cardCounts = new Dictionary<ArchetypeID, CardCount>();
    /// <summary>
    /// Built once over cardCounts; CardCounts returns it only after initialization.
    /// </summary>
    private readonly ReadOnlyDictionary<ArchetypeID, CardCount> UnsafeCardCounts;

    public bool Initialized { get; private set; }

    public ReadOnlyDictionary<ArchetypeID, CardCount> CardCounts
    {
        get
        {
            if (!Initialized) { throw new InvalidOperationException("Not initialized"); }
            return UnsafeCardCounts;
        }
    }

    public WargCollectionSource(SessionProvider sessionProvider)
        :base(sessionProvider)
    {
        Initialized = false;
        UnsafeCardCounts = new ReadOnlyDictionary<ArchetypeID, CardCount>(cardCounts);
        this.sessionProvider.AddListener<SessionProvider.Disconnected>(handle);
        Version = 1;
    }

    void ICollectionSource.Request()
    {
        Initialize();
    }

    public ulong Version { get; private set; }

    private bool loading;

    public override void Initialize()
    {
        // Prevents a second request while a count is pending or already loaded; a disconnect
        // resets both flags.
        if (!Initialized && !loading)
        {
            loading = true;
            sessionProvider.AddListener<CollectionCountFound>(handle);
            sessionProvider.AddListener<ItemsAddedToCollection>(handle);
            sessionProvider.AddListener<ItemsRemovedFromCollection>(handle);
            sessionProvider.AddListener<ItemsRemovedFromCollectionById>(handle);
            sessionProvider.AddListener<ProductsFulfilled>(handle);
            sessionProvider.AddListener<ProductsOpened>(handle);
            sessionProvider.WriteSimpleMessage("GetCollectionCount");
        }
    }

    private void handle(SessionProvider.Disconnected evt)
    {
        cardCounts.Clear();
        loading = false;
        Initialized = false;
    }

    private void handle(CollectionCountFound evt)
    {
        // Only the first full count after Initialize is applied; later ones are ignored until a
        // disconnect clears Initialized.
        if (!Initialized)
        {
            Initialized = true;
            ++Version;
            cardCounts.Clear();
            foreach (CollectionCount item in evt.collectionCountList)
            {
                CardCount count = new CardCount();
                // Each side starts from zero, so a negative field is logged and stored as 0, and
                // an item that ends at 0 and 0 is not stored.
                ensurePositiveAfterMod(item.archetypeID, true, item.tradable, ref count);
                ensurePositiveAfterMod(item.archetypeID, false, item.nontradable, ref count);
                updateCounts(item.archetypeID, count);
            }
            loading = false;
        }

    }

    /// <summary>
    /// Applies amount to one side of each listed item, chosen by that item's IsTradable flag; an
    /// item listed twice changes twice. Example: Tradable 1 with amount -1 gives 0, and with
    /// Nontradable 0 the entry is removed.
    /// </summary>
    private void modifyCountNumber(Item[] items, int amount)
    {
        if (amount != 0)
        {
            ++Version;
            foreach (Item item in items)
            {
                CardCount cardCount;
                cardCounts.TryGetValue(item.ArchetypeID, out cardCount);
                ensurePositiveAfterMod(item.ArchetypeID, item.IsTradable, amount, ref cardCount);
                updateCounts(item.ArchetypeID, cardCount);
            }

        }
    }

    /// <summary>
    /// Example: Nontradable 0 with mod -1 gives -1, which is logged and then stored as 0.
    /// </summary>
    private void ensurePositiveAfterMod(ArchetypeID archID, bool isTradable, int mod, ref CardCount count)
    {
        int countValue = count.GetCountByTradable(isTradable) + mod;
        if (countValue < 0)
        {
            logNegativeCountError(archID, isTradable, countValue);
            //after logging, set it to 0 so we don't continue in a negative state
            countValue = 0;
        }
        count.SetCountByTradable(isTradable, countValue);
    }

    private void logNegativeCountError(ArchetypeID arch, bool isTradable, int value)
    {
        string context = "CollectionError";
        string message = "Collection count is negative.";

        var error = new LogClientError(context, message, new Dictionary<string, string>()
        {
            {"ArchetypeID", arch != null ? arch.ToString() : string.Empty },
            {"IsTradable", isTradable.ToString()},
            {"Value", value.ToString() }
        }, false);

        Debug.LogError(string.Format("Collection negative: {0}, Count.{1} = {2}", arch, isTradable ? "Tradable" : "Nontradable", value));
        logError(error);
    }

    private void logError(LogClientError error)
    {
        // The report goes to the server only while the session is initialized; the Debug log above
        // is written either way.
        if (sessionProvider.Initialized)
        {
            sessionProvider.Write(error);
        }
    }


    /// <summary>
    /// Subtracts the exact per-side amounts given for each archetype, rather than one per item,
    /// clamping each side at zero.
    /// </summary>
    private void removeCountNumber(CollectionCount[] itemsRemoved)
    {
        ++Version;

        foreach (var removed in itemsRemoved)
        {
            CardCount cardCount;
            cardCounts.TryGetValue(removed.archetypeID, out cardCount);
            ensurePositiveAfterMod(removed.archetypeID, true, -removed.tradable, ref cardCount);
            ensurePositiveAfterMod(removed.archetypeID, false, -removed.nontradable, ref cardCount);
            updateCounts(removed.archetypeID, cardCount);
        }
    }

    private void updateCounts(ArchetypeID archetypeID, CardCount cardCount)
    {
        // Zero-total entries are removed, so a lookup for them yields the default count of zero.
        if (cardCount.Total == 0)
        {
            cardCounts.Remove(archetypeID);
        }
        else
        {
            cardCounts[archetypeID] = cardCount;
        }
    }

    private void handle(ItemsAddedToCollection evt)
    {
        // Changes that arrive before the full count are ignored.
        if (Initialized)
        {
            modifyCountNumber(evt.Items, 1);
        }
    }

    private void handle(ItemsRemovedFromCollection evt)
    {
        if (Initialized)
        {
            modifyCountNumber(evt.Items, -1);
        }
    }

    private void handle(ItemsRemovedFromCollectionById evt)
    {
        if (Initialized)
        {
            removeCountNumber(evt.Items);
        }
    }

    private void handle(ProductsFulfilled evt)
    {
        if (Initialized)
        {
            modifyCountNumber(evt.Items, 1);
        }
    }

    private void handle(ProductsOpened evt)
    {
        if (Initialized)
        {
            // Opened products are deducted only when ProductsOpenedUtil says so; the items they
            // yield are always added.
            if (ProductsOpenedUtil.GetDecrementItemCount(evt))
            {
                modifyCountNumber(evt.Products, -1);
            }
            modifyCountNumber(evt.Items, 1);
        }
    }
}
}
