namespace solnerex.core.attributes
{
	/// <summary>
	/// An attribute name.
	/// </summary>
	public class AttributeDefinition : IAttributeDefinition
	{
		public AttributeDefinition(string name)
		{
			Name = name;
		}

		public string Name { get; private set; }
	}
}
