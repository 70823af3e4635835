using System.Collections.Generic;
using ProtoBuf;

namespace solnerex.Protobuf
{
	/// <summary>
	/// One card archetype as the server's protobuf messages carry it.
	/// </summary>
	[ProtoContract]
	public class Archetype
	{
		[ProtoMember(1)]
		public UUID guid;

		[ProtoMember(2)]
		public List<Attribute> attributes = new List<Attribute>();
	}
}
