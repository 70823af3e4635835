/*
 * Models a server-driven timer whose value grows or shrinks linearly with session time and may be
 * capped. The value is stored as a base duration at a last-modified time plus a rate in
 * milliseconds per elapsed second. SetRate folds the elapsed part into the base before switching
 * rates. Each setter marks the model dirty only when its value really changes, and Current
 * recomputes its cached value whenever base.Version differs from the one last seen.
 */
using System;
using System.Collections.Generic;
using solnerex.core.ids;
using solnerex.core.wargServer;
using UnityEngine;

namespace solnerex.core.timers {
    public class MutableTimer : VersionedModel {
        public readonly TimerID ID;
        readonly Dictionary<String, Int64> events;
        long _changeRate;
        TimeSpan _max, _timerDuration;
        WargTime _lastModified;

        readonly Func<WargTime> _getSessionTime;

        float _lastSampled;
        TimeSpan current;
        ulong cached;

        Timer timer;

        /// <summary>
        /// Fields are set directly rather than through the setters, so building a timer marks
        /// nothing dirty. Duplicate event names make Dictionary.Add throw.
        /// </summary>
        public MutableTimer(
            SerializableTimer timer,
            Func<WargTime> getSessionTime) {
            if (getSessionTime == null) {
                throw new ArgumentNullException("getSessionTime");
            }

            if (timer == null) {
                throw new ArgumentNullException("timer");
            }

            ID = timer.ID;

            _lastModified = timer.LastModified;
            _changeRate = timer.ChangeRate;
            _timerDuration = TimeSpan.FromMilliseconds(timer.InitialDuration);

            _max = TimeSpan.FromMilliseconds(timer.MaxDuration);

            _getSessionTime = getSessionTime;

            events = new Dictionary<string, long>();
            foreach (SerializableTimerEvent item in timer.Events) {
                events.Add(item.name, item.remainingTime);
            }
        }

        public Boolean Paused {
            // A rate of zero alone does not make the timer paused: the value it holds, which
            // Current gives while the timer is not running, must not be below zero.
            get { return ChangeRate == 0 && Current.TotalSeconds >= 0; }
        }

        public long ChangeRate {
            get { return _changeRate; }
            private set {
                if (_changeRate != value) {
                    _changeRate = value;
                    markDirty();
                }
            }
        }

        public TimeSpan Max {
            get { return _max; }
            private set {
                if (_max != value) {
                    _max = value;
                    markDirty();
                }
            }
        }

        TimeSpan timerDuration {
            get { return _timerDuration; }
            set {
                if (_timerDuration != value) {
                    _timerDuration = value;
                    markDirty();
                }
            }
        }

        WargTime lastModified {
            get { return _lastModified; }
            set {
                if (_lastModified != value) {
                    _lastModified = value;
                    markDirty();
                }
            }
        }

        public bool Running {
            get { return ChangeRate != 0; }
        }

        float lastSampled {
            get { return _lastSampled; }
            set {
                if (_lastSampled != value) {
                    _lastSampled = value;
                    markDirty();
                }
            }
        }

        /// <summary>
        /// The value is the base duration plus rate times elapsed seconds, read as milliseconds.
        /// Example: a 10 s base, rate -1000 and 4 s elapsed give 10 s − 4000 ms = 6 s. A Max of
        /// zero or less means no cap; otherwise a result above Max is clamped to it, while values
        /// below zero are left as they are.
        /// </summary>
        TimeSpan getValueAtSessionTime(WargTime sessionTime) {
            TimeSpan elapsed = sessionTime - lastModified;
            TimeSpan result = timerDuration +
                              TimeSpan.FromMilliseconds(
                                  ChangeRate * elapsed.TotalSeconds);
            if (result > Max && Max > TimeSpan.Zero) {
                result = Max;
            }

            return result;
        }

        public void AddDuration(TimeSpan additionalTime) {
            timerDuration += additionalTime;
        }

        /// <summary>
        /// A new name or a changed remaining time marks the model dirty; re-sending the same value
        /// does not.
        /// </summary>
        public void UpdateEvent(string eventName, long newRemainingTime) {
            long previous;
            if (!events.TryGetValue(eventName, out previous) ||
                previous != newRemainingTime) {
                events[eventName] = newRemainingTime;
                markDirty();
            }
        }

        /// <summary>
        /// Order matters: the value must be computed with the old rate and old lastModified before
        /// either changes, or the elapsed progress would be lost or charged at the new rate.
        /// Example: a 60 s base, rate -1000, then SetRate(0, start + 15 s) stores 45 s and stops
        /// the timer there.
        /// </summary>
        public void SetRate(long newChangeRate, WargTime timeModified) {
            timerDuration = getValueAtSessionTime(timeModified);

            lastModified = timeModified;
            ChangeRate = newChangeRate;
        }

        /// <summary>
        /// Rejects a snapshot for another timer, then replaces every field and the events.
        /// Assigning NaN to lastSampled always marks dirty, since NaN never equals itself, and
        /// cached = 0 drops the version the cached value belonged to.
        /// </summary>
        public void Reset(SerializableTimer timer) {
            if (timer.ID != ID) {
                throw new ArgumentException(
                    "Timer.ID does not match in Reset()!");
            }

            ChangeRate = timer.ChangeRate;
            lastModified = timer.LastModified;
            timerDuration = TimeSpan.FromMilliseconds(timer.InitialDuration);
            Max = TimeSpan.FromMilliseconds(timer.MaxDuration);

            events.Clear();
            foreach (SerializableTimerEvent item in timer.Events) {
                events.Add(item.name, item.remainingTime);
            }

            lastSampled = float.NaN;
            cached = 0;

            markDirty();
        }

        public override ulong Version {
            get {
                updateCurrent();
                return base.Version;
            }
        }

        public TimeSpan Current {
            get {
                updateCurrent();
                return current;
            }
        }

        /// <summary>
        /// The sample time is written before the check, and its setter marks the model dirty
        /// whenever real time has moved on since the last read. A stopped timer shows its stored
        /// duration with no cap; a running one is evaluated at the session time from the supplied
        /// clock.
        /// </summary>
        void updateCurrent() {
            lastSampled = Time.realtimeSinceStartup;

            if (cached != base.Version) {
                cached = base.Version;

                if (Running) {
                    current = getValueAtSessionTime(_getSessionTime());
                }
                else {
                    current = timerDuration;
                }
            }
        }

        /// <summary>
        /// Throws KeyNotFoundException for an unknown name; TryGetEvent is the non-throwing form.
        /// </summary>
        public long GetEvent(string name) {
            return events[name];
        }

        public bool TryGetEvent(string name, out long time) {
            return events.TryGetValue(name, out time);
        }

        /// <summary>
        /// Created once on first use and reused, so every caller shares the same wrapper.
        /// </summary>
        public Timer AsReadOnly {
            get {
                if (timer == null) {
                    timer = new Timer(this);
                }

                return timer;
            }
        }

        public override string ToString() {
            return String.Format(
                "{0} - {1}/{2} Rate: {3}",
                ID,
                Current.TotalSeconds,
                timerDuration.TotalSeconds,
                ChangeRate);
        }
    }
}
