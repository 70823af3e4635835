/*
 * Builds the timer table from session messages. The constructor subscribes to create, delete,
 * reset, rate, duration, event-change and disconnect messages. Each timer handler ignores unknown
 * IDs and anything arriving while the session is not initialized. MutableTimer objects are kept
 * alongside their Timer wrappers, and All exposes the wrapper dictionary read-only. This object's
 * own version changes only when timers are added, removed or cleared; edits inside a timer show in
 * that timer's Version instead.
 */
using System;
using System.Collections.Generic;
using solnerex.core.session;
using solnerex.core.timers.messages.incoming;

namespace solnerex.core.timers {
    public class WargTimersSource : VersionedModel, ITimerSource {
        readonly SessionProvider sessionProvider;

        readonly Dictionary<TimerID, MutableTimer> mutableTimers;
        readonly Dictionary<TimerID, Timer> writableTimers;
        /// <summary>
        /// Built once over writableTimers and returned by All on every call.
        /// </summary>
        readonly ReadOnlyDictionary<TimerID, Timer> readonlyTimers;

        public WargTimersSource(SessionProvider sessionProvider) {
            this.sessionProvider = sessionProvider;
            mutableTimers = new Dictionary<TimerID, MutableTimer>();
            writableTimers = new Dictionary<TimerID, Timer>();
            readonlyTimers =
                new ReadOnlyDictionary<TimerID, Timer>(writableTimers);

            sessionProvider.AddListener<SessionProvider.Disconnected>(handle);
            sessionProvider.AddListener<AddDuration>(handle);
            sessionProvider.AddListener<CreateTimer>(handle);
            sessionProvider.AddListener<DeleteTimer>(handle);
            sessionProvider.AddListener<ResetTimer>(handle);
            sessionProvider.AddListener<SetRate>(handle);
            sessionProvider.AddListener<ChangeTimerEvent>(handle);
        }

        public bool Initialized {
            get { return sessionProvider.Initialized; }
        }

        void assertInitialized() {
            if (!Initialized) {
                throw new InvalidOperationException(
                    "TimersSource not initialized!");
            }
        }

        void handle(AddDuration evt) {
            MutableTimer timer;
            if (Initialized && mutableTimers.TryGetValue(evt.ID, out timer)) {
                timer.AddDuration(TimeSpan.FromMilliseconds(evt.AdditionalTime));
            }
        }

        /// <summary>
        /// Both dictionaries are updated together; only a removal that found the timer changes the
        /// version.
        /// </summary>
        void handle(DeleteTimer evt) {
            if (Initialized && mutableTimers.Remove(evt.ID)) {
                writableTimers.Remove(evt.ID);
                markDirty();
            }
        }

        void handle(ResetTimer evt) {
            MutableTimer timer;
            if (Initialized &&
                mutableTimers.TryGetValue(evt.Timer.ID, out timer)) {
                timer.Reset(evt.Timer);
            }
        }

        void handle(SetRate evt) {
            MutableTimer timer;
            if (Initialized && mutableTimers.TryGetValue(evt.ID, out timer)) {
                timer.SetRate(evt.Rate, evt.Timestamp);
            }
        }

        /// <summary>
        /// A create for an ID already present is treated as a reset of that timer, with a warning,
        /// so the table never holds two entries for one ID.
        /// </summary>
        void handle(CreateTimer evt) {
            if (Initialized) {
                MutableTimer timer;
                if (!mutableTimers.TryGetValue(evt.NewTimer.ID, out timer)) {
                    timer = create(evt.NewTimer);
                    mutableTimers.Add(timer.ID, timer);
                    writableTimers.Add(timer.ID, timer.AsReadOnly);
                    markDirty();
                }
                else {
                    UnityEngine.Debug.LogWarning(
                        "CreateTimer received for existing timer: " +
                        evt.NewTimer.ID);
                    timer.Reset(evt.NewTimer);
                }
            }
        }

        void handle(ChangeTimerEvent evt) {
            MutableTimer timer;
            if (Initialized && mutableTimers.TryGetValue(evt.ID, out timer)) {
                timer.UpdateEvent(evt.EventName, evt.Remaining);
            }
        }

        /// <summary>
        /// Disconnect is handled even when the session is no longer initialized, dropping every
        /// timer.
        /// </summary>
        void handle(SessionProvider.Disconnected evt) {
            clear();
        }

        /// <summary>
        /// Hands ServerTimeNow to the timer as its clock, read each time a running value is
        /// evaluated.
        /// </summary>
        MutableTimer create(SerializableTimer timer) {
            return new MutableTimer(timer, sessionProvider.Session.ServerTimeNow);
        }

        /// <summary>
        /// Does nothing; the table fills from the session messages handled above.
        /// </summary>
        void ITimerSource.Request() {}

        /// <summary>
        /// Skipping an already empty table avoids a version change when nothing was removed.
        /// </summary>
        void clear() {
            if (mutableTimers.Count > 0) {
                mutableTimers.Clear();
                writableTimers.Clear();
                markDirty();
            }
        }

        public ReadOnlyDictionary<TimerID, Timer> All {
            get {
                assertInitialized();
                return readonlyTimers;
            }
        }

        /// <summary>
        /// Adding the session's version means a change in the session also changes this value,
        /// matching Initialized, which reads from the session.
        /// </summary>
        public override ulong Version {
            get { return base.Version + sessionProvider.Version; }
        }
    }
}
