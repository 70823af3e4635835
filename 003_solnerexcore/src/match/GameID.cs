using solnerex.core.ids;

namespace solnerex.core.match
{
	/// <summary>
	/// Identifies a game.
	/// </summary>
	public sealed class GameID : TypedID
	{
		public GameID(string value) : base(value)
		{
		}
	}
}
