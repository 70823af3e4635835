using UnityEngine;

namespace solnerex.core.commands
{
	/// <summary>
	/// Runs commands as coroutines of its GameObject, one step each frame.
	/// </summary>
	public class CommandExecutor : MonoBehaviour
	{
		public Coroutine Execute(Command command)
		{
			return StartCoroutine(command);
		}
	}
}
