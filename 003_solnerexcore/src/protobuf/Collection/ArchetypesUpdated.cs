using System.Collections.Generic;
using ProtoBuf;

namespace solnerex.Protobuf.Collection
{
	/// <summary>
	/// Archetypes added or changed and archetypes removed, with the new list's checksum.
	/// </summary>
	[ProtoContract]
	public class ArchetypesUpdated
	{
		[ProtoMember(1)]
		public List<Archetype> added = new List<Archetype>();

		[ProtoMember(2)]
		public List<UUID> removed = new List<UUID>();

		[ProtoMember(3)]
		public string checksum;
	}
}
