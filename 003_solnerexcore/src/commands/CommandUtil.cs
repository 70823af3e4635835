using System.Collections;
using UnityEngine;

namespace solnerex.core.commands
{
	/// <summary>
	/// Starts a command on the scene's CommandExecutor; the result can be yielded to wait for it.
	/// </summary>
	public static class CommandUtil
	{
		public static Coroutine Execute(Command command)
		{
			return Finder.FindOrThrow<CommandExecutor>().Execute(command);
		}

		public static Coroutine Execute(IEnumerator enumerator)
		{
			return Execute(enumerator.AsCommand());
		}
	}
}
