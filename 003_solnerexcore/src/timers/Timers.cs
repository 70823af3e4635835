/*
 * Scene component that exposes timers from whichever ITimerSource SetSource supplied, forwarding
 * Initialized, All, Version and Request to it.
 */
using System;
using solnerex.core.data.async;

namespace solnerex.core.timers {
    public sealed class Timers : UnityEngine.MonoBehaviour, IAsyncData,
        IVersionedModel {
        ITimerSource source;

        public void SetSource(ITimerSource source) {
            this.source = source;
        }

        public bool Initialized {
            get { return source != null && source.Initialized; }
        }

        public ReadOnlyDictionary<TimerID, Timer> All {
            get {
                if (!Initialized) {
                    throw new InvalidOperationException(
                        "Timers not Initialized");
                }

                return source.All;
            }
        }

        /// <summary>
        /// Unlike Initialized, this and Request dereference source directly, so SetSource must run
        /// before either is used.
        /// </summary>
        public ulong Version {
            get { return source.Version; }
        }

        void IAsyncData.Request() {
            source.Request();
        }
    }
}
