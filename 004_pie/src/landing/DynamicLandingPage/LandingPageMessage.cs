using core.data.JSON;
using JsonFx.Json;

namespace landing.DynamicLandingPage
{
	/// <summary>
	/// The server's landing page: the pages the carousel shows and the maintenance notices.
	/// </summary>
	[SolnerexJsonMessage(false)]
	public class LandingPageMessage : NetworkMessageEvent
	{
		[JsonName("pages")]
		public DynamicPageItem[] pages = new DynamicPageItem[0];

		[JsonName("maintenance")]
		public DynamicPageItem[] maintenance = new DynamicPageItem[0];
	}
}
