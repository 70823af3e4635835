namespace solnerex.core.data.composition
{
	/// <summary>
	/// A composition part that counts its own changes: markDirty raises Version by one.
	/// </summary>
	public abstract class VersionedDataComponent : DataComponent, IVersionedModel
	{
		private ulong version;

		public virtual ulong Version
		{
			get { return version; }
		}

		protected void markDirty()
		{
			++version;
		}
	}
}
