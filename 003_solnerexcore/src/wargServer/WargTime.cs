/*
 * A server timestamp held as Unix milliseconds in UTC. Now reads the local clock, subtraction
 * gives a TimeSpan, and equality and hashing compare only Milliseconds. The nested converter,
 * attached by the attribute, makes Newtonsoft.Json read and write it as a bare integer rather than
 * as an object.
 */
using System;
using Newtonsoft.Json;

namespace solnerex.core.wargServer {
    /// <summary>
    /// A point in the server's time: milliseconds since 1970-01-01 UTC, a number on the wire.
    /// </summary>
    [JsonConverter(typeof(WargTime.Json))]
    public struct WargTime : IEquatable<WargTime> {
        public readonly long Milliseconds;

        public WargTime(long milliseconds) {
            Milliseconds = milliseconds;
        }

        public static WargTime Now {
            get { return new WargTime(DateTimeOffset.UtcNow.ToUnixTimeMilliseconds()); }
        }

        public static TimeSpan operator -(WargTime a, WargTime b) {
            // Example: 5000 minus 3500 gives a TimeSpan of 1.5 seconds; when a is the earlier time
            // the span is negative.
            return TimeSpan.FromMilliseconds(a.Milliseconds - b.Milliseconds);
        }

        public static bool operator ==(WargTime a, WargTime b) {
            return a.Milliseconds == b.Milliseconds;
        }

        public static bool operator !=(WargTime a, WargTime b) {
            return a.Milliseconds != b.Milliseconds;
        }

        public bool Equals(WargTime other) {
            return this == other;
        }

        public override bool Equals(object obj) {
            return obj is WargTime && this == (WargTime)obj;
        }

        public override int GetHashCode() {
            return Milliseconds.GetHashCode();
        }

        class Json : JsonConverter {
            public override bool CanConvert(Type objectType) {
                return objectType == typeof(WargTime);
            }

            public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer) {
                // A JSON null yields WargTime(0), since Convert.ToInt64 maps null to zero; a
                // numeric string is also accepted.
                return new WargTime(Convert.ToInt64(reader.Value));
            }

            public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer) {
                writer.WriteValue(((WargTime)value).Milliseconds);
            }
        }
    }
}
