/*
 * Plain data holder pairing an event name with its remaining time.
 */
using System;

namespace solnerex.core.timers {
    public class TimerEvent {
        public string Name;
        public Int64 RemainingTime;

        public TimerEvent(string name, long remaining) {
            Name = name;
            RemainingTime = remaining;
        }
    }
}
