/*
 * Versioned model for one draft entry. Both values sit in VersionedProperty objects that are given
 * markDirty, so a change to either can mark the whole model dirty. UpdateState replaces the user
 * state and rebuilds Collection from it, and Clear sets both values to null.
 */
using solnerex.core.draft.serialization;

namespace solnerex.core.draft
{
    public class DraftVersionModel : VersionedModel
    {
        private readonly DraftEntryID _DraftEntryID;
        private readonly VersionedProperty<DraftUserState> _DraftUserState;
        private readonly VersionedProperty<DraftCollectionInfo> _Collection;

        public DraftVersionModel(DraftEntryID id)
        {
            _DraftEntryID = id;
            _DraftUserState = new VersionedProperty<DraftUserState>(markDirty);
            _Collection = new VersionedProperty<DraftCollectionInfo>(markDirty);
        }

        public DraftEntryID DraftEntryID
        {
            get { return _DraftEntryID; }
        }

        public DraftUserState DraftUserState
        {
            get { return _DraftUserState.Value; }
            // The private setter means the user state changes only through UpdateState or Clear.
            private set { _DraftUserState.Value = value; }
        }

        public DraftCollectionInfo Collection
        {
            get { return _Collection.Value; }
            set { _Collection.Value = value; }
        }

        public void Clear()
        {
            DraftUserState = null;
            Collection = null;
        }

        public void UpdateState(DraftUserState state)
        {
            DraftUserState = state;
            // Both state and state.Collection must be non-null here, because the
            // DraftCollectionInfo constructor reads PreviousPicks from the collection.
            Collection = new DraftCollectionInfo(state.Collection);
        }
    }
}
