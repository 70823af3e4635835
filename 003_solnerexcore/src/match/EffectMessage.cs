namespace solnerex.core.match
{
	/// <summary>
	/// Base of the effects the server reports during a game.
	/// </summary>
	public abstract class EffectMessage : GameMessage
	{
	}
}
