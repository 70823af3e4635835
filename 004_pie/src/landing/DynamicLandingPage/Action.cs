using core.data.JSON;
using solnerex.core.commands;

namespace landing.DynamicLandingPage
{
	/// <summary>
	/// What a landing page offers; read from the page's JSON as the subclass its "type" field names.
	/// </summary>
	[TypeHinting("type")]
	public abstract class Action : IAction
	{
		public abstract bool Available
		{
			get;
		}

		public abstract ulong Version
		{
			get;
		}

		public abstract Command CreateCommand();

		public abstract void Init();

		public abstract void Close();
	}
}
