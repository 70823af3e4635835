namespace solnerex.core.session
{
	/// <summary>
	/// Base of the sources that load their data from the game server through the session.
	/// </summary>
	public abstract class WargSource
	{
		protected readonly SessionProvider sessionProvider;

		protected WargSource(SessionProvider sessionProvider)
		{
			this.sessionProvider = sessionProvider;
		}

		public abstract void Initialize();
	}
}
