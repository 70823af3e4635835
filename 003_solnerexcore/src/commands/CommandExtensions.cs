using System.Collections;
using solnerex.core.errorInfo;

namespace solnerex.core.commands
{
	/// <summary>
	/// AsCommand wraps an IEnumerator; OrHandleError runs a failable step and hands its status to
	/// the handler when it fails.
	/// </summary>
	public static class CommandExtensions
	{
		public static Command AsCommand(this IEnumerator enumerator)
		{
			return new ExecuteEnumerator(enumerator);
		}

		public static IFailable OrHandleError(this IFailable failable, IHandleErrorInfo handler)
		{
			return new HandledFailable(failable, handler);
		}

		private class HandledFailable : Command, IFailable
		{
			private readonly IFailable inner;
			private readonly IHandleErrorInfo handler;

			public HandledFailable(IFailable inner, IHandleErrorInfo handler)
			{
				this.inner = inner;
				this.handler = handler;
			}

			protected override IEnumerator execute()
			{
				var steps = (IEnumerator)inner;
				while (steps.MoveNext())
					yield return steps.Current;
				if (!inner.Status().Succeeded)
					handler.Handle(inner.Status());
			}

			public ErrorInfo Status()
			{
				return inner.Status();
			}
		}
	}
}
