using System.Collections.Generic;
using ProtoBuf;

namespace solnerex.Protobuf.Progression
{
	/// <summary>
	/// One scenario as the server's protobuf messages carry it.
	/// </summary>
	[ProtoContract]
	public class Scenario
	{
		[ProtoMember(1)]
		public UUID scenarioID;

		[ProtoMember(2)]
		public List<Attribute> attributes = new List<Attribute>();

		[ProtoMember(3)]
		public List<UUID> children = new List<UUID>();

		[ProtoMember(4)]
		public string entryRequirements;

		[ProtoMember(5)]
		public string completionRequirements;
	}
}
