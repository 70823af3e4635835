/*
 * Keeps a local map of the player's decks in step with server messages that arrive through the
 * session provider. Request sends a single "GetDeckList" message. The OnlineDecksFound reply fills
 * the map and sets Initialized. After that, save, delete and property messages edit the map in
 * place and mark the model dirty. A disconnect empties the map and resets both flags, so the next
 * Request loads the list again. Failure messages become fixed error codes passed to the error
 * handler, and new deck components always come from the injected factory.
 */
using solnerex.core.attributes;
using solnerex.core.data.async;
using solnerex.core.deck.messages;
using solnerex.core.errorInfo;
using solnerex.core.session;
using System.Collections.Generic;

namespace solnerex.core.deck
{
    public sealed class WargDecksSource : VersionedModel, IDeckSource, IDeckFactory, IAsyncData
    {
        private readonly SessionProvider sessionProvider;
        private readonly IDeckFactory factory;

        /// <summary>
        /// A read-only view over writableAll, so callers see every change the handlers make without
        /// a copy being taken.
        /// </summary>
        public readonly ReadOnlyDictionary<DeckID, DeckComponent> All;
        private readonly Dictionary<DeckID, DeckComponent> writableAll;

        private readonly IHandleErrorInfo errorHandler;

        /// <summary>
        /// True from the moment "GetDeckList" is sent until the list arrives or the session
        /// disconnects.
        /// </summary>
        private bool loading;
        public WargDecksSource(SessionProvider sessionProvider, IDeckFactory factory, IHandleErrorInfo errorHandler = null)
        {
            this.sessionProvider = sessionProvider;
            this.factory = factory;

            // With no handler given, errors go to a new ErrorLogger, so errorHandler is never
            // null.
            this.errorHandler = errorHandler ?? new ErrorLogger();

            writableAll = new Dictionary<DeckID, DeckComponent>();
            All = new ReadOnlyDictionary<DeckID, DeckComponent>(writableAll);

            // deck messages
            sessionProvider.AddListener<SessionProvider.Disconnected>(this.handle);
            // Every listener is registered here in the constructor, so messages are handled for
            // the object's whole life and not only after Request.
            sessionProvider.AddListener<DeckDeleted>(this.handle);
            sessionProvider.AddListener<DecksDeleted>(this.handle);
            sessionProvider.AddListener<DeckSaved>(this.handle);
            sessionProvider.AddListener<DeckPropertiesSaved>(this.handle);
            sessionProvider.AddListener<OnlineDecksFound>(this.handle);
            sessionProvider.AddListener<DeckSaveFailed>(this.handle);
            sessionProvider.AddListener<DeleteDeckFailed>(this.handle);
            sessionProvider.AddListener<DeckRetrievalFailed>(this.handle);
        }

        /// <summary>
        /// Becomes true only once a full deck list has been received; the update handlers ignore
        /// messages that arrive before then.
        /// </summary>
        public bool Initialized { get; private set; }

        void IAsyncData.Request()
        {
            // Request does nothing once the list is loaded, and the loading flag stops a second
            // "GetDeckList" from being sent while the first reply is still pending.
            if (!Initialized)
            {
                if (!loading)
                {
                    sessionProvider.WriteSimpleMessage("GetDeckList");
                    loading = true;
                }
            }
        }

        private void handle(DeckDeleted evt)
        {
            if (Initialized)
            {
                // Removing an ID that is not in the map changes nothing, but markDirty still runs.
                writableAll.Remove(evt.DeckID);
                markDirty();
            }
        }
        private void handle(DecksDeleted evt)
        {
            if (Initialized)
            {
                foreach (var id in evt.DeckIDs)
                {
                    writableAll.Remove(id);
                }
                // markDirty runs once for the whole batch rather than once per removed ID; an
                // empty DeckIDs list still marks the model dirty.
                markDirty();
            }

        }

        private void handle(DeckSaved evt)
        {
            if (Initialized)
            {
                DeckComponent model;
                // A known deck is updated in place, so anyone holding that DeckComponent sees the
                // change; an unknown ID gets a new component from the factory.
                if (writableAll.TryGetValue(evt.DeckID, out model))
                {
                    model.UpdateWith(evt.Deck);
                }
                else
                {
                    writableAll.Add(evt.DeckID, factory.Create(evt.Deck));
                }
                markDirty();
            }
        }

        private void handle(DeckPropertiesSaved msg)
        {
            if (Initialized)
            {
                DeckComponent existing;
                // Properties for a deck not in the map are dropped, yet the model is still marked
                // dirty.
                if (writableAll.TryGetValue(msg.DeckID, out existing))
                {
                    existing.UpdateAttributes(msg.Attributes);
                }
                markDirty();
            }
        }

        private void handle(OnlineDecksFound msg)
        {
            // Only the first list after start-up or a disconnect is taken; any later
            // OnlineDecksFound is ignored until Disconnected resets Initialized.
            if (!Initialized)
            {
                writableAll.Clear();
                foreach (SerializableDeck deck in msg.Decks)
                {
                    // Dictionary.Add throws if msg.Decks holds the same DeckID twice, and the
                    // flags below are then left unchanged.
                    writableAll.Add(deck.DeckID, factory.Create(deck));

                }

                markDirty();
                // The flags change only after the map is full, so update handlers never act on a
                // half-built map.
                loading = false;
                Initialized = true;
            }
        }

        private void handle(DeckSaveFailed evt)
        {
            // Each failure message maps to one fixed code; nothing from the event itself is passed
            // on.
            ErrorInfo e = new ErrorInfo();
            e.Code = 2330000;
            errorHandler.Handle(e);
        }
        private void handle(DeleteDeckFailed evt)
        {
            ErrorInfo e = new ErrorInfo();
            e.Code = 2320000;
            errorHandler.Handle(e);
        }
        private void handle(DeckRetrievalFailed evt)
        {
            ErrorInfo e = new ErrorInfo();
            e.Code = 2310000;
            errorHandler.Handle(e);
        }

        private void handle(SessionProvider.Disconnected evt)
        {
            // Resetting both flags lets the next Request send "GetDeckList" again, even if a
            // request was still pending when the session dropped.
            writableAll.Clear();
            loading = false;
            Initialized = false;

            markDirty();
        }

        /// <summary>
        /// Forwards to the injected factory only; the created component is not added to All.
        /// </summary>
        DeckComponent IDeckFactory.Create(SerializableDeck deck)
        {
            return factory.Create(deck);
        }

        /// <summary>
        /// Hands out the same live view as the public All field.
        /// </summary>
        ReadOnlyDictionary<DeckID, DeckComponent> IDeckSource.All
        {
            get { return this.All; }
        }
    }
}
