/*
 * Loads the user's active drafts from the server into a DraftProvider and keeps them current.
 * Initialize runs once per connection: it registers handlers for the draft list, state updates and
 * ended drafts, then sends GetActiveDrafts. The reply is turned into a fresh map of models that is
 * handed to the provider. A disconnect clears the provider and resets the flag, so the next
 * Request repeats the whole load.
 */
using solnerex.core.data.async;
using solnerex.core.draft.messages.incoming;
using solnerex.core.draft.messages.outgoing;
using solnerex.core.draft.serialization;
using solnerex.core.session;
using System.Collections.Generic;

namespace solnerex.core.draft
{
    public class WargDraftSource : WargSource, IDraftSource
    {
        private readonly DraftProvider model;
        private bool initialized;

        public WargDraftSource(DraftProvider model, SessionProvider sessionProvider)
            : base(sessionProvider)
        {
            this.model = model;
            // Registered in the constructor so a disconnect is seen even before Initialize has
            // run.
            this.sessionProvider.AddListener<SessionProvider.Disconnected>(this.handle);
        }

        public override void Initialize()
        {
            if (!initialized)
            {
                initialized = true;
                // The handlers are registered before the request is written, so they are in place
                // when the reply comes back.
                sessionProvider.AddListener<ActiveDrafts>(this.handle);
                sessionProvider.AddListener<DraftStateUpdated>(this.handle);
                sessionProvider.AddListener<DraftEnded>(this.handle);
                sessionProvider.Write(new GetActiveDrafts());
            }
        }

        private void handle(ActiveDrafts message)
        {
            // A new map is built and passed whole to model.Initialize, rather than merged into the
            // provider's current entries.
            var drafts = new Dictionary<DraftEntryID, DraftVersionModel>();
            foreach (KeyValuePair<DraftEntryID, DraftUserState> entry in message.States)
            {
                var draft = new DraftVersionModel(entry.Key);
                // Each model gets its state before it is stored, so the provider never receives a
                // model with a null state.
                draft.UpdateState(entry.Value);
                drafts.Add(entry.Key, draft);
            }
            model.Initialize(drafts);
        }

        private void handle(DraftStateUpdated message)
        {
            model.UpdateState(message.InstanceID, message.State);
        }

        private void handle(DraftEnded message)
        {
            model.DraftEnded(message);
        }

        private void handle(SessionProvider.Disconnected evt)
        {
            // Resetting initialized lets the next Request send GetActiveDrafts again.
            model.Clear();
            initialized = false;
        }

        void IDraftSource.Request()
        {
            Initialize();
        }
    }
}
