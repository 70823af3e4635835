using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using JsonFx.Json;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json.Serialization;
using solnerex.core.attributes;
using solnerex.core.protobuf;

namespace core.data.JSON
{
	/// <summary>
	/// Turns a wire line {"name": ..., "value": ...} into the message class of that name, fields
	/// by their [JsonName], and an outgoing message into such a line.
	/// </summary>
	public static class JsonMessageCodec
	{
		private static readonly Type[] allTypes = typeof(NetworkMessageEvent).Assembly.GetTypes();
		private static readonly Dictionary<string, Type> messageTypes = findMessageTypes();

		public static readonly JsonSerializer Serializer = JsonSerializer.Create(new JsonSerializerSettings
		{
			ContractResolver = new NameResolver(),
			Converters = { new AttributesConverter(), new TypeHintingConverter() },
			NullValueHandling = NullValueHandling.Ignore
		});

		/// <summary>
		/// Null for a line whose name is not a known message.
		/// </summary>
		public static object Read(string line)
		{
			JObject wire = JObject.Parse(line);
			Type type;
			if (!messageTypes.TryGetValue((string)wire["name"], out type))
				return null;
			JToken value = wire["value"] ?? new JObject();
			var counterpart = type.GetCustomAttribute<ProtobufCounterpartAttribute>();
			if (counterpart == null)
				return value.ToObject(type, Serializer);
			object proto = value.ToObject(counterpart.Counterpart, Serializer);
			MethodInfo convert = type.GetMethods(BindingFlags.Public | BindingFlags.Static)
				.First(m => m.Name == "op_Implicit" && m.ReturnType == type && m.GetParameters()[0].ParameterType == counterpart.Counterpart);
			return convert.Invoke(null, new[] { proto });
		}

		/// <summary>
		/// A payload already shaped {"name", "value"} is written as it is; any other object goes
		/// under its class name.
		/// </summary>
		public static string Write(object message)
		{
			object wire = message is IDictionary ? message : new Dictionary<string, object> { { "name", message.GetType().Name }, { "value", message } };
			return JToken.FromObject(wire, Serializer).ToString(Formatting.None);
		}

		public static string WriteSimple(string name)
		{
			return new JObject { { "name", name } }.ToString(Formatting.None);
		}

		/// <summary>
		/// A value read from the wire becomes T; any other value is cast.
		/// </summary>
		public static T ConvertValue<T>(object value)
		{
			JToken token = value as JToken;
			return token != null ? token.ToObject<T>(Serializer) : (T)value;
		}

		private static Dictionary<string, Type> findMessageTypes()
		{
			var types = new Dictionary<string, Type>();
			foreach (Type type in allTypes.Where(t => t.IsClass && !t.IsAbstract && !t.IsNested))
			{
				bool message = typeof(NetworkMessageEvent).IsAssignableFrom(type) || type.IsDefined(typeof(SolnerexJsonMessageAttribute), false) || type.IsDefined(typeof(SolnerexJsonEffectAttribute), false);
				bool protobuf = type.Namespace != null && type.Namespace.StartsWith("solnerex.Protobuf");
				if (message || (protobuf && !types.ContainsKey(type.Name)))
					types[type.Name] = type;
			}
			return types;
		}

		/// <summary>
		/// Public fields and properties, and any member with [JsonName] under that name.
		/// </summary>
		private class NameResolver : DefaultContractResolver
		{
			protected override List<MemberInfo> GetSerializableMembers(Type objectType)
			{
				List<MemberInfo> members = base.GetSerializableMembers(objectType);
				members.AddRange(objectType.GetFields(BindingFlags.NonPublic | BindingFlags.Instance).Where(f => f.IsDefined(typeof(JsonNameAttribute), true)));
				return members;
			}

			protected override JsonProperty CreateProperty(MemberInfo member, MemberSerialization memberSerialization)
			{
				JsonProperty property = base.CreateProperty(member, memberSerialization);
				var name = member.GetCustomAttribute<JsonNameAttribute>(true);
				if (name != null)
				{
					property.PropertyName = name.Name;
					property.Readable = property.Writable = true;
				}
				return property;
			}
		}

		/// <summary>
		/// Attribute sets as {"name": value}, one attribute as {"name": ..., "value": ...}, an
		/// attribute definition as its name. Values stay JSON until read as a type.
		/// </summary>
		private class AttributesConverter : JsonConverter
		{
			public override bool CanConvert(Type objectType)
			{
				return objectType == typeof(MutableAttributes) || objectType == typeof(ReadOnlyAttributes) || objectType == typeof(IAttribute)
					|| objectType == typeof(ReadOnlyAttribute) || objectType == typeof(IAttributeDefinition);
			}

			public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
			{
				JToken token = JToken.Load(reader);
				if (token.Type == JTokenType.Null)
					return null;
				if (objectType == typeof(IAttributeDefinition))
					return new AttributeDefinition((string)token);
				if (objectType == typeof(IAttribute) || objectType == typeof(ReadOnlyAttribute))
					return new ReadOnlyAttribute((string)token["name"], token["value"]);
				var attributes = ((JObject)token).Properties().Select(p => (IAttribute)new ReadOnlyAttribute(p.Name, p.Value));
				return objectType == typeof(MutableAttributes) ? new MutableAttributes(attributes) : new ReadOnlyAttributes(attributes);
			}

			public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
			{
				JToken token;
				var attribute = value as IAttribute;
				if (attribute != null)
					token = new JObject { { "name", attribute.Name }, { "value", attribute.Value == null ? null : JToken.FromObject(attribute.Value, serializer) } };
				else if (value is IAttributeDefinition)
					token = ((IAttributeDefinition)value).Name;
				else
					token = new JObject(((ReadOnlyAttributes)value).Select(a => new JProperty(a.Name, a.Value == null ? null : JToken.FromObject(a.Value, serializer))));
				token.WriteTo(writer);
			}
		}

		/// <summary>
		/// An abstract class with [TypeHinting(field)] is read as its subclass named by that field.
		/// </summary>
		private class TypeHintingConverter : JsonConverter
		{
			public override bool CanWrite
			{
				get { return false; }
			}

			public override bool CanConvert(Type objectType)
			{
				return objectType.IsAbstract && objectType.IsDefined(typeof(TypeHintingAttribute), false);
			}

			public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
			{
				JToken token = JToken.Load(reader);
				if (token.Type == JTokenType.Null)
					return null;
				string name = (string)token[objectType.GetCustomAttribute<TypeHintingAttribute>().Field];
				Type concrete = allTypes.First(t => t.Name == name && objectType.IsAssignableFrom(t));
				return token.ToObject(concrete, serializer);
			}

			public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
			{
				throw new NotSupportedException();
			}
		}
	}
}
