using System;
using ProtoBuf;

namespace solnerex.Protobuf
{
	/// <summary>
	/// A guid as the server's protobuf messages carry it.
	/// </summary>
	[ProtoContract]
	public class UUID
	{
		[ProtoMember(1)]
		public string value;

		public Guid ToGuid()
		{
			return Guid.Parse(value);
		}
	}
}
