/*
 * Follows one deck. DeckID is fixed when it is built. Attributes change in two ways: UpdateWith
 * swaps in a fresh set built from the server's deck, and UpdateAttributes hands the new set to the
 * existing set's own UpdateWith. Each of these calls raises Version by one. Construction leaves
 * Version at zero.
 */
using solnerex.core.attributes;
using solnerex.core.data.composition;

namespace solnerex.core.deck
{
    /// <summary>
    /// One deck of the player's list, kept current by the server's saves.
    /// </summary>
    public class DeckComponent : VersionedDataComponent
    {
        public readonly DeckID DeckID;
        public MutableAttributes Attributes { get; private set; }

        public DeckComponent(SerializableDeck deck)
        {
            DeckID = deck.DeckID;
            Attributes = new MutableAttributes(deck.Attributes);
        }

        public void UpdateWith(SerializableDeck deck)
        {
            Attributes = new MutableAttributes(deck.Attributes);
            markDirty();
        }

        public void UpdateAttributes(MutableAttributes attributes)
        {
            Attributes.UpdateWith(attributes);
            markDirty();
        }
    }
}
