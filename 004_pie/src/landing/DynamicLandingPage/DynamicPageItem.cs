using JsonFx.Json;

namespace landing.DynamicLandingPage
{
	/// <summary>
	/// One page of the landing page as the server sends it, with the action it offers.
	/// </summary>
	public class DynamicPageItem
	{
		[JsonName("action")]
		public Action action;
	}
}
