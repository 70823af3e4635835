/*
 * Holds the server's raw string. The shown text is worked out each time DisplayText or ToString is
 * read, while the cast and the JSON converter use the raw string.
 */
using Newtonsoft.Json;

namespace solnerex.core.localization
{
	/// <summary>
	/// Text from the server that may be a string-table key; on the wire a plain string.
	/// </summary>
	[JsonConverter(typeof(Json))]
	public class LocalizableText
	{
		private readonly string text;

		public LocalizableText(string text)
		{
			this.text = text;
		}

		public string DisplayText
		{
			get { return L.LocalizeIfNeeded(text); }
		}

		public static explicit operator string(LocalizableText localizable)
		{
			// A null reference casts to null instead of throwing.
			return localizable == null ? null : localizable.text;
		}

		public override string ToString()
		{
			return DisplayText;
		}

		private class Json : JsonConverter
		{
			public override bool CanConvert(System.Type objectType)
			{
				return objectType == typeof(LocalizableText);
			}

			public override object ReadJson(JsonReader reader, System.Type objectType, object existingValue, JsonSerializer serializer)
			{
				return reader.TokenType == JsonToken.Null ? null : new LocalizableText(System.Convert.ToString(reader.Value));
			}

			public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
			{
				// Writing the raw text rather than DisplayText makes a read followed by a write
				// give back the same string.
				writer.WriteValue(((LocalizableText)value).text);
			}
		}
	}
}
