/*
 * Gives each kind of id its own class over one string. Equality needs the same runtime type.
 * Newtonsoft and TypeDescriptor build the right subclass from a string through that subclass's
 * public one-string constructor.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using Newtonsoft.Json;

namespace solnerex.core.ids
{
	/// <summary>
	/// Base of the typed ids: one string value, equal by type and value, usable as a dictionary
	/// key and a file name. On the wire, and as a JSON object key, it is that string.
	/// </summary>
	[JsonConverter(typeof(TypedID.Json))]
	[TypeConverter(typeof(TypedID.Text))]
	public abstract class TypedID : IEquatable<TypedID>, IComparable
	{
		public readonly string Value;

		protected TypedID(string value)
		{
			Value = value;
		}

		public bool Equals(TypedID other)
		{
			// The type check keeps kinds apart: DeckID("a") and DraftEntryID("a") are unequal,
			// even though both hash from "a" alone.
			return !ReferenceEquals(other, null) && other.GetType() == GetType() && other.Value == Value;
		}

		public override bool Equals(object obj)
		{
			return Equals(obj as TypedID);
		}

		public override int GetHashCode()
		{
			return Value == null ? 0 : Value.GetHashCode();
		}

		public int CompareTo(object obj)
		{
			// Ordinal order sorts "B" (66) before "a" (97). The argument must be a TypedID.
			return string.CompareOrdinal(Value, ((TypedID)obj).Value);
		}

		public override string ToString()
		{
			return Value;
		}

		public static bool operator ==(TypedID a, TypedID b)
		{
			// Two nulls are equal; null against an id is not.
			return ReferenceEquals(a, null) ? ReferenceEquals(b, null) : a.Equals(b);
		}

		public static bool operator !=(TypedID a, TypedID b)
		{
			return !(a == b);
		}

		private static object create(Type type, string value)
		{
			// The concrete type needs a public constructor that takes one string, as DeckID has.
			return Activator.CreateInstance(type, value);
		}

		private class Json : JsonConverter
		{
			public override bool CanConvert(Type objectType)
			{
				return typeof(TypedID).IsAssignableFrom(objectType);
			}

			public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
			{
				// Invariant culture turns a numeric token into its plain digits, so 5 on the wire
				// reads as the id "5".
				return reader.TokenType == JsonToken.Null ? null : create(objectType, Convert.ToString(reader.Value, CultureInfo.InvariantCulture));
			}

			public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
			{
				writer.WriteValue(((TypedID)value).Value);
			}
		}

		private class Text : TypeConverter
		{
			private readonly Type type;

			public Text(Type type)
			{
				// TypeDescriptor hands in the concrete subclass here, so ConvertFrom builds that
				// subclass and not the abstract base.
				this.type = type;
			}

			public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
			{
				return sourceType == typeof(string);
			}

			public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
			{
				return create(type, (string)value);
			}
		}
	}
}
