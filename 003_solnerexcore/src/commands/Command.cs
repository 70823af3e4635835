using System.Collections;

namespace solnerex.core.commands
{
	/// <summary>
	/// A step that runs over frames: it is itself an IEnumerator whose body is execute(), and
	/// Completed turns true once that body has run to its end.
	/// </summary>
	public abstract class Command : IEnumerator
	{
		private IEnumerator body;

		public bool Completed { get; private set; }

		protected abstract IEnumerator execute();

		public bool MoveNext()
		{
			if (Completed)
				return false;
			if (body == null)
				body = execute();
			if (body.MoveNext())
				return true;
			Completed = true;
			return false;
		}

		public object Current
		{
			get { return body == null ? null : body.Current; }
		}

		public void Reset()
		{
		}
	}
}
