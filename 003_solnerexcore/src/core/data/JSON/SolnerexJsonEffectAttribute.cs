using System;

namespace core.data.JSON
{
	/// <summary>
	/// Marks a match effect that travels on the wire as a message named after the class.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class)]
	public class SolnerexJsonEffectAttribute : Attribute
	{
	}
}
