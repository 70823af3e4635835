namespace solnerex.core.attributes
{
	/// <summary>
	/// Attribute names the core reads.
	/// </summary>
	public static class CoreAttributes
	{
		public static readonly IAttributeDefinition Rewards = new AttributeDefinition("rewards");
	}
}
