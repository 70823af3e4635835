using solnerex.core.archetypes;
using solnerex.core.data.async;
using solnerex.core.ids;
using solnerex.core.data.providers;

namespace solnerex.core.collection
{
    /// <summary>
    /// Owned copies of one card, split by tradability. Total is the sum, so 2 tradable plus 1
    /// nontradable gives 3.
    /// </summary>
    public struct CardCount
    {
        public int Tradable;
        public int Nontradable;

        public CardCount(int tradable, int nontradable)
        {
            this.Tradable = tradable;
            this.Nontradable = nontradable;
        }

        public int Total
        {
            get
            {
                return Tradable + Nontradable;
            }
        }

        public int GetCountByTradable(bool isTradable)
        {
            return isTradable ? Tradable : Nontradable;
        }

        public void SetCountByTradable(bool isTradable, int count)
        {
            if (isTradable)
            {
                Tradable = count;
            }
            else
            {
                Nontradable = count;
            }
        }
    }

    /// <summary>
    /// Facade over an ICollectionSource that can be swapped. Most members throw until SetSource has
    /// been called.
    /// </summary>
    public sealed class Collection : DataProvider, IAsyncData<ReadOnlyDictionary<ArchetypeID, CardCount>>
    {
        private ICollectionSource source;

        /// <summary>
        /// From IAsyncData
        /// </summary>
        public override bool Initialized { get { return source != null && source.Initialized; } }

        public ReadOnlyDictionary<ArchetypeID, CardCount> CardCounts
        {
            get
            {
                if (source == null) { throw new System.InvalidOperationException("Source not set"); }
                return source.CardCounts;
            }
        }

        /// <summary>
        /// Get the Count data because that is what was used on the Deck card list.
        /// </summary>
        public int GetTotalCount(ArchetypeID id)
        {
            CardCount count;
            // A missing card leaves count at its default, so the getters below return 0 for cards
            // the player does not own.
            CardCounts.TryGetValue(id, out count);

            // NOTE: When we check in a deck we need the list to show if they own any of the 
            // card, so we are using the total count and showing the count
            return count.Total;
        }

        public int GetTradeableCount(ArchetypeID id)
        {
            CardCount count;
            CardCounts.TryGetValue(id, out count);

            return count.Tradable;
        }

        public int GetNontradableCount(ArchetypeID id)
        {
            CardCount count;
            CardCounts.TryGetValue(id, out count);

            return count.Nontradable;
        }

        public void SetSource(ICollectionSource source)
        {
            this.source = source;
        }

        /// <summary>
        /// From IAsyncData
        /// </summary>
        public void Request()
        {
            // Throws if SetSource has not been called, because source is null.
            source.Request();
        }

        public static Collection Find()
        {
            return Get<Collection>();
        }

        ReadOnlyDictionary<ArchetypeID, CardCount> IAsyncData<ReadOnlyDictionary<ArchetypeID, CardCount>>.Data => CardCounts;

        /// <summary>
        /// From IVersionedModel
        /// </summary>
        public override ulong Version
        {
            get
            {
                // The source version is added in, so changes made by either the provider or the
                // source raise the combined version.
                return source == null ? base.Version : base.Version + source.Version;
            }
        }
    }
}
