/*
 * An incoming change set for archetypes: the archetypes that were added, the IDs that were
 * removed, and the new checksum. The conversion puts the added entries into an array and turns
 * each removed UUID into an ArchetypeID.
 */
using System.Linq;
using solnerex.core.protobuf;
using solnerex.Protobuf;
using solnerex.Protobuf.Collection;

namespace solnerex.core.archetypes.messages
{
	[ProtobufCounterpart(typeof (Protobuf.Collection.ArchetypesUpdated), protobufConvertable: false)]
	public class ArchetypesUpdated : NetworkMessageEvent
	{
		public Archetype[] Added;
		public ArchetypeID[] Removed;
		public string Checksum;

		public bool FromProtobuf;

		public static implicit operator ArchetypesUpdated(Protobuf.Collection.ArchetypesUpdated protoMsg)
		{
			return ConvertFromProtobuf(protoMsg);
		}

		public static ArchetypesUpdated ConvertFromProtobuf(Protobuf.Collection.ArchetypesUpdated protoMsg)
		{
			ArchetypesUpdated evt = new ArchetypesUpdated();
			evt.Added = protoMsg.added.ToArray();
			evt.Removed = protoMsg.removed.Select((x) => new ArchetypeID (x.ToGuid ())).ToArray ();
			evt.Checksum = protoMsg.checksum;
			return evt;
		}

	}
}
