using System;

namespace solnerex.core.protobuf
{
	/// <summary>
	/// Names the protobuf class that arrives in place of this class; the session reads that class
	/// and converts it with this class's implicit operator.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class)]
	public class ProtobufCounterpartAttribute : Attribute
	{
		public readonly Type Counterpart;
		public readonly bool ProtobufConvertable;

		public ProtobufCounterpartAttribute(Type counterpart, bool protobufConvertable)
		{
			Counterpart = counterpart;
			ProtobufConvertable = protobufConvertable;
		}
	}
}
