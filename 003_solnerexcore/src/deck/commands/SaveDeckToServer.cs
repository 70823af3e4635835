/*
 * A command that sends a deck to the server to be saved and then waits, frame by frame, for
 * DeckSaved or DeckSaveFailed. On success it exposes the deck and validation results returned by
 * the server. On failure it clears both and stores a fixed error code, which Status and Success
 * read.
 */
using System;
using System.Collections;

using solnerex.core.commands;
using solnerex.core.deck.messages;
using solnerex.core.errorInfo;
using solnerex.core.session;
using solnerex.core.data.providers;

namespace solnerex.core.deck.commands
{
    public class SaveDeckToServer : Command, IFailable
    {
        private readonly SerializableDeck deckToSave;
        public bool Success { get { return status.Succeeded; } }
        public DeckValidationResult[] Validation { get; private set; }
        public SerializableDeck SavedDeck { get; private set; }


        private SessionProvider sessionProvider;

        /// <summary>
        /// Locks the command in a wait loop until this event occurs.
        /// </summary>
        private bool waiting;

        /// <summary>
        /// Store the error or success callback
        /// </summary>
        private ErrorInfo status = ErrorInfo.NONE;

        public SaveDeckToServer(SerializableDeck deck)
        {
            if (deck == null)
            {
                throw new ArgumentNullException();
            }
            this.deckToSave = deck;
        }

        public ErrorInfo Status()
        {
            return status;
        }

        protected override IEnumerator execute()
        {
            DataProvider.Get(out sessionProvider);
            // Listeners are added before the write so the reply cannot arrive unheard, and they
            // are removed once waiting ends.
            sessionProvider.AddListener<DeckSaved>(handle);
            sessionProvider.AddListener<DeckSaveFailed>(handle);

            sessionProvider.Write(new ArchetypeCommands.SaveDeck(deckToSave));

            waiting = true;
            // Exits only when a handler clears waiting; neither handler compares the reply's deck
            // ID with the deck sent.
            while (waiting) { yield return null; }

            sessionProvider.RemoveListener<DeckSaved>(handle);
            sessionProvider.RemoveListener<DeckSaveFailed>(handle);
        }

        #region error catching

        private void handle(DeckSaved msg)
        {
            // SavedDeck and Validation are set before waiting is cleared, so both are ready when
            // execute resumes.
            SavedDeck = msg.Deck;
            Validation = msg.Validation;
            waiting = false;
        }

        private void handle(DeckSaveFailed msg)
        {
            status = (ErrorInfo)2330000;
            SavedDeck = null;
            Validation = null;
            waiting = false;
        }

        bool IFailable.Completed => base.Completed;

        #endregion
    }
}
