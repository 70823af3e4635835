using System.Collections;

namespace solnerex.core.commands
{
	/// <summary>
	/// Runs a plain IEnumerator as a Command.
	/// </summary>
	public class ExecuteEnumerator : Command
	{
		private readonly IEnumerator enumerator;

		public ExecuteEnumerator(IEnumerator enumerator)
		{
			this.enumerator = enumerator;
		}

		protected override IEnumerator execute()
		{
			return enumerator;
		}
	}
}
