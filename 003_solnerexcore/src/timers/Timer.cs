/*
 * Read-only view over one MutableTimer: each member forwards to the source, so values and Version
 * always match it, and reading Current or Version refreshes the source's cache. No member can
 * change the timer.
 */
using System;

namespace solnerex.core.timers {
    public class Timer : IVersionedModel {
        readonly MutableTimer source;

        public Timer(MutableTimer source) {
            this.source = source;
        }

        #region Delegated interface members

        public TimerID ID {
            get { return source.ID; }
        }

        public Boolean Paused {
            get { return source.Paused; }
        }

        public long ChangeRate {
            get { return source.ChangeRate; }
        }

        public TimeSpan Max {
            get { return source.Max; }
        }

        public bool Running {
            get { return source.Running; }
        }

        public ulong Version {
            get { return source.Version; }
        }

        public TimeSpan Current {
            get { return source.Current; }
        }

        public override String ToString() {
            return source.ToString();
        }

        /// <summary>
        /// Throws for unknown names exactly as MutableTimer.GetEvent does; use TryGetEvent when the
        /// name may be absent.
        /// </summary>
        public long GetEvent(string name) {
            return source.GetEvent(name);
        }

        public bool TryGetEvent(string name, out long time) {
            return source.TryGetEvent(name, out time);
        }

        #endregion
    }
}
