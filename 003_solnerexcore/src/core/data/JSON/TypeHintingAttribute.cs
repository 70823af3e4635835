using System;

namespace core.data.JSON
{
	/// <summary>
	/// On an abstract class: the named JSON field holds the name of the concrete subclass to read.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class)]
	public class TypeHintingAttribute : Attribute
	{
		public readonly string Field;

		public TypeHintingAttribute(string field)
		{
			Field = field;
		}
	}
}
