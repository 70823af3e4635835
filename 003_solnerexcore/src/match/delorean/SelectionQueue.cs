/*
 * Execution queue for selection messages. It unwraps a SequenceMessage, and a SerializedGameState
 * initializes the model. Until that happens, every other message is reported as an error, apart
 * from the StartSequence named "SerializedGameStateSequence". Once initialized, each message is
 * applied to the model first. For SelectionMessage or SelectionFinished, the parser then supplies
 * a command that is executed and kept as the blocker. While that command is not yet complete,
 * Blocking is true and any Enqueue throws. The two-argument overload reports other errors through
 * ErrorInfo, and the one-argument overload rethrows them.
 */
using solnerex.core.commands;
using solnerex.core.match.selection.messages;
using System;
using UnityEngine;

namespace solnerex.core.match.delorean
{
    public class SelectionQueue : IDeloreanExecutionQueue
    {
        private readonly CommandExecutor executor;
        private readonly ISelectionModel model;
        private readonly ISelectionCommandParser commands;

        /// <summary>
        /// Holds the command from the last selection message; once the model is initialized, any
        /// other message sets it back to null.
        /// </summary>
        private Command blocker;
        public SelectionQueue(ISelectionModel model, CommandExecutor executor, ISelectionCommandParser commands)
        {
            if (model == null)
                throw new ArgumentNullException("SelectionModel can't be null.");

            if (executor == null)
                throw new ArgumentNullException("CommandExecutor can't be null.");

            if (commands == null)
                throw new ArgumentNullException("CommandParser can't be null.");

            this.model = model;
            this.executor = executor;
            this.commands = commands;
        }

        /// <summary>
        /// False when no command is held or when the held command has completed.
        /// </summary>
        public bool Blocking { get { return blocker != null && !blocker.Completed; } }

        public void Enqueue(IGameMessage message)
        {
            ErrorInfo error;
            Enqueue(message, out error);
            // On success error stays ErrorInfo.NONE, so only a reported error with an exception is
            // thrown here.
            if (error.Exception != null)
                throw error.Exception;
        }

        public void Enqueue(IGameMessage message, out ErrorInfo error)
        {
            // This check throws even from the overload that reports errors through ErrorInfo.
            if (Blocking)
                throw new InvalidOperationException(string.Format("Selectin queue is locked by {0}, cannot enqueue {1}.", blocker, message));

            // Set before any other branch runs, so every path that reports no error returns NONE.
            error = ErrorInfo.NONE;

            var sequenceMessage = message as solnerex.core.match.sequence.messages.SequenceMessage;
            // Only one layer of wrapping is removed; the inner message is then handled like any
            // other.
            if (sequenceMessage != null)
                message = sequenceMessage.Msg;

            var serializedGameState = message as solnerex.core.match.messages.SerializedGameState;
            // A SerializedGameState always goes to model.Initialize, even when the model is
            // already initialized.
            if (serializedGameState != null)
            {
                model.Initialize(serializedGameState);
            }
            else if (!model.Initialized)
            {
                var startSequence = message as solnerex.core.match.sequence.messages.StartSequence;
                // The StartSequence that opens the game-state sequence passes with no error and is
                // not applied to the model. Example: any other message sent before initialization,
                // such as an AttackEffect, yields code 3000020 with its type name in the exception
                // text.
                if (startSequence == null || startSequence.Name != "SerializedGameStateSequence")
                {
                    error = default(ErrorInfo);
                    error.Code = 3000020;
                    error.Exception = new InvalidOperationException(
                        string.Format("SerializedGameState expected. Got '{0}' instead.",
                            startSequence == null ? message.GetType().ToString() : startSequence.Name));
                }
            }
            else
            {
                // Apply the message and create the command. The order is important since some messages
                // created their commands directly from the model state
                model.Apply(message);

                // On selection messages we get the corresponding command.
                if (message is SelectionMessage)
                    blocker = commands.GetCommand((SelectionMessage)message);
                else if (message is SelectionFinished)
                    blocker = commands.GetCommand((SelectionFinished)message);
                else
                    blocker = null;

                // If it is a command that blocks, just execute it.
                if (blocker != null)
                    executor.Execute(blocker);
            }
        }
    }
}
