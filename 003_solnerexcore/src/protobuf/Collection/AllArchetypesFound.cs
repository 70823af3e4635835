using System.Collections.Generic;
using ProtoBuf;

namespace solnerex.Protobuf.Collection
{
	/// <summary>
	/// Every archetype and the list's checksum; the server's answer to a stale or missing checksum.
	/// </summary>
	[ProtoContract]
	public class AllArchetypesFound
	{
		[ProtoMember(1)]
		public string checksum;

		[ProtoMember(2)]
		public List<Archetype> archetypes = new List<Archetype>();
	}
}
