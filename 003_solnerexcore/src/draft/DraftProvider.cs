/*
 * Map from draft entry IDs to their models, filled through a separately set IDraftSource.
 * UpdateState creates a model the first time an ID is seen, DraftEnded clears that model and drops
 * it, and Clear empties the whole map and resets Initialized.
 */
using solnerex.core.data.async;
using solnerex.core.data.providers;
using solnerex.core.draft.messages.incoming;
using solnerex.core.draft.serialization;

namespace solnerex.core.draft
{
    public sealed class DraftProvider : MapProvider<DraftEntryID, DraftVersionModel>, IAsyncData
    {
        private IDraftSource source;

        public DraftProvider() { }

        public void SetSource(IDraftSource source)
        {
            this.source = source;
        }

        /// <summary>
        /// Resets Initialized as well, so the provider reads as not loaded again after a
        /// disconnect.
        /// </summary>
        public void Clear()
        {
            writableAll.Clear();
            Initialized = false;
        }

        public void UpdateState(DraftEntryID id, DraftUserState state)
        {
            DraftVersionModel model;
            if (!writableAll.TryGetValue(id, out model))
            {
                model = new DraftVersionModel(id);
                writableAll.Add(id, model);
            }
            model.UpdateState(state);
        }

        public void DraftEnded(DraftEnded ended)
        {
            DraftVersionModel model;
            if(writableAll.TryGetValue(ended.InstanceID, out model))
            {
                // Nulling the model's values before removal lets anyone still holding the model
                // see that the draft is over.
                model.Clear();
                writableAll.Remove(ended.InstanceID);
            }
        }

        void IAsyncData.Request()
        {
            // The source is null until SetSource is called, so SetSource must come before any
            // Request.
            source.Request();
        }
    }
}
