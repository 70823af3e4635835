using System.Collections.Generic;

/// <summary>
/// Questions asked of a Stack.
/// </summary>
public static class StackExtensions
{
	public static bool IsEmpty<T>(this Stack<T> stack)
	{
		return stack.Count == 0;
	}
}
