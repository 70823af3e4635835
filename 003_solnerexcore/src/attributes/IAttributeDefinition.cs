namespace solnerex.core.attributes
{
	/// <summary>
	/// Names an attribute; on the wire it is that name.
	/// </summary>
	public interface IAttributeDefinition
	{
		string Name { get; }
	}
}
