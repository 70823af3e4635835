// Stands in for the JsonFx serializer library: only the attribute that names a field or property on
// the wire.
using System;

namespace JsonFx.Json
{
	[AttributeUsage(AttributeTargets.Field | AttributeTargets.Property)]
	public class JsonNameAttribute : Attribute
	{
		public JsonNameAttribute(string jsonName)
		{
			Name = jsonName;
		}

		public string Name { get; private set; }
	}
}
