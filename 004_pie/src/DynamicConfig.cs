using JsonFx.Json;
using core.data.JSON;

/// <summary>
/// The server's dynamic client settings.
/// </summary>
[SolnerexJsonMessage(false)]
public class DynamicConfig : NetworkMessageEvent
{
	/// <summary>
	/// Names the landing-page logo's release, such as "A".
	/// </summary>
	[JsonName("landingPageRelease")]
	public string LandingPageRelease;
}
