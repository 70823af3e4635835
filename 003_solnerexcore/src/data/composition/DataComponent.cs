namespace solnerex.core.data.composition
{
	/// <summary>
	/// One part of a DataComposition.
	/// </summary>
	public abstract class DataComponent
	{
		public virtual DataComponent Clone()
		{
			return (DataComponent)MemberwiseClone();
		}
	}
}
