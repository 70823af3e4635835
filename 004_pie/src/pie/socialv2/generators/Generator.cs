namespace pie.socialv2.generators
{
	/// <summary>
	/// Builds the data of the social panels from the SocialProvider's store.
	/// </summary>
	public abstract class Generator
	{
		public abstract void generate();
	}
}
