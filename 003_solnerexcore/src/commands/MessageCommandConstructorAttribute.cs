using System;

namespace solnerex.core.commands
{
	/// <summary>
	/// Marks the constructor that builds a command from the game message it takes.
	/// </summary>
	[AttributeUsage(AttributeTargets.Constructor)]
	public class MessageCommandConstructorAttribute : Attribute
	{
	}
}
