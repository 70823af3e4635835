using System.Collections.Generic;
using ProtoBuf;

namespace solnerex.Protobuf.Progression
{
	/// <summary>
	/// The player's whole scenario tree, sorted by status; the server's answer to
	/// GetProtobufScenarios.
	/// </summary>
	[ProtoContract]
	public class AllScenarios
	{
		[ProtoMember(1)]
		public List<Scenario> available = new List<Scenario>();

		[ProtoMember(2)]
		public List<Scenario> unavailable = new List<Scenario>();

		[ProtoMember(3)]
		public List<Scenario> completed = new List<Scenario>();

		[ProtoMember(4)]
		public List<Scenario> roots = new List<Scenario>();
	}
}
