using System.Collections.Generic;

/// <summary>
/// The match being played, registered as "match": its game and which of the player's bonuses are
/// used up, by bonus key.
/// </summary>
public class MatchModel : SOLNEREXModel
{
	public readonly GameInfo Game = new GameInfo();
	public readonly Dictionary<string, bool> PlayerExhaustedBonusesList = new Dictionary<string, bool>();

	public MatchModel() : base("match")
	{
	}

	/// <summary>
	/// The game's options by name; a tournament game has "TournamentID".
	/// </summary>
	public class GameInfo
	{
		public readonly Dictionary<string, string> GameOptions = new Dictionary<string, string>();
	}
}
