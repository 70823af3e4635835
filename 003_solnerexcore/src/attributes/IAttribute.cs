namespace solnerex.core.attributes
{
	/// <summary>
	/// A named value; on the wire {"name": ..., "value": ...}.
	/// </summary>
	public interface IAttribute : IAttributeDefinition
	{
		object Value { get; }

		ReadOnlyAttribute AsReadOnly { get; }
	}
}
