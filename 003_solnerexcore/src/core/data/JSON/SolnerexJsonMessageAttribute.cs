using System;

namespace core.data.JSON
{
	/// <summary>
	/// Marks a class that travels on the wire as a message named after the class.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class)]
	public class SolnerexJsonMessageAttribute : Attribute
	{
		public readonly bool Flag;

		public SolnerexJsonMessageAttribute(bool flag)
		{
			Flag = flag;
		}
	}
}
