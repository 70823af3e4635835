using ProtoBuf;
using solnerex.core.attributes;

namespace solnerex.Protobuf
{
	/// <summary>
	/// One named attribute as the server's protobuf messages carry it.
	/// </summary>
	[ProtoContract]
	public class Attribute
	{
		[ProtoMember(1)]
		public string name;

		[ProtoMember(2)]
		public string value;

		public IAttribute ToIAttribute()
		{
			return new ReadOnlyAttribute(name, value);
		}
	}
}
