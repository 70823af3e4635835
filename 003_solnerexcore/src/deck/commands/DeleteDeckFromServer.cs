/*
 * A command that asks the server to delete one deck and then waits, a frame at a time, for
 * DeckDeleted or DeleteDeckFailed. On failure it stores a fixed error code, which Status and
 * Success read.
 */
using System;
using System.Collections;

using solnerex.core.commands;
using solnerex.core.deck.messages;
using solnerex.core.ids;
using solnerex.core.errorInfo;
using solnerex.core.session;
using solnerex.core.data.providers;

namespace solnerex.core.deck.commands
{
    public class DeleteDeckFromServer : Command, IFailable
    {
        public readonly DeckID DeckID;

        public bool Success { get { return status.Succeeded; } }

        private SessionProvider sessionProvider;

        /// <summary>
        /// Locks the command in a wait loop until this event occurs.
        /// </summary>
        private bool waiting;

        /// <summary>
        /// Store the error or success callback
        /// </summary>
        private ErrorInfo status = ErrorInfo.NONE;

        public DeleteDeckFromServer(DeckID deckID)
        {
            if (deckID == null)
            {
                throw new ArgumentNullException();
            }
            this.DeckID = deckID;
        }


        public ErrorInfo Status()
        {
            return status;
        }

        protected override IEnumerator execute()
        {
            DataProvider.Get(out sessionProvider);
            // Listeners are added before the request is written so that a fast reply cannot be
            // missed, and they are removed after the wait ends.
            sessionProvider.AddListener<DeckDeleted>(handle);
            sessionProvider.AddListener<DeleteDeckFailed>(handle);

            sessionProvider.Write(new DeleteDeck(DeckID));

            waiting = true;
            // The loop exits only when a handler clears waiting; any DeckDeleted or
            // DeleteDeckFailed message ends it, whatever deck ID it carries.
            while (waiting) { yield return null; }

            sessionProvider.RemoveListener<DeckDeleted>(handle);
            sessionProvider.RemoveListener<DeleteDeckFailed>(handle);
        }


        #region error catching

        private void handle(DeckDeleted msg)
        {
            waiting = false;
        }

        private void handle(DeleteDeckFailed msg)
        {
            waiting = false;
            status = (ErrorInfo)2320000;
        }

        bool IFailable.Completed => base.Completed;

        #endregion
    }
}
