using System.IO;
using UnityEngine;

namespace solnerex.core
{
	/// <summary>
	/// Folders the game may write to.
	/// </summary>
	public static class Paths
	{
		public static string AppDataPath(string sub)
		{
			return Path.Combine(Application.persistentDataPath, sub);
		}
	}
}
