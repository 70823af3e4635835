namespace solnerex.core
{
	/// <summary>
	/// A value that calls its owner's markDirty whenever it is set.
	/// </summary>
	public class VersionedProperty<T>
	{
		private readonly System.Action markDirty;
		private T value;

		public VersionedProperty(System.Action markDirty)
		{
			this.markDirty = markDirty;
		}

		public T Value
		{
			get { return value; }
			set
			{
				this.value = value;
				markDirty();
			}
		}
	}
}
