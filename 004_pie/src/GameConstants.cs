using System.Collections.Generic;

/// <summary>
/// Fixed game data.
/// </summary>
public static class GameConstants
{
	public static class SetInfo
	{
		/// <summary>
		/// A card set's printed (external) name to the name the game uses for it; the project holds
		/// no set list, so it is empty until entries are added.
		/// </summary>
		public static readonly Dictionary<string, string> ExternalToInternalSetName = new Dictionary<string, string>();
	}
}
