/*
 * An incoming archetype list built from its protobuf counterpart, holding the checksum and the
 * archetype sequence taken from that message and marked FromProtobuf. The implicit operator lets
 * the protobuf message be assigned straight to this type.
 */
using System.Collections.Generic;
using solnerex.core.protobuf;
using solnerex.Protobuf;
using solnerex.Protobuf.Collection;

namespace solnerex.core.archetypes.messages
{
	[ProtobufCounterpart(typeof (Protobuf.Collection.AllArchetypesFound), protobufConvertable: false)]
	public class AllArchetypesFound : NetworkMessageEvent
	{
		public string Checksum;

		public IEnumerable<Archetype> Archetypes;

		public bool FromProtobuf;

		public static implicit operator AllArchetypesFound(Protobuf.Collection.AllArchetypesFound protoMsg)
		{
			return ConvertFromProtobuf(protoMsg);
		}

		public static AllArchetypesFound ConvertFromProtobuf(Protobuf.Collection.AllArchetypesFound protoMsg)
		{
			AllArchetypesFound evt = new AllArchetypesFound();
			evt.Checksum = protoMsg.checksum;
			evt.FromProtobuf = true;
			evt.Archetypes = protoMsg.archetypes;
			return evt;
		}
	}
}
