/*
 * Placement preferences; PreferRight is 0 and so the default.
 */
namespace pie.renderer.configData
{
	public enum MOZPosition
	{
		PreferRight,
		PreferAbove,
		PreferCenter
	}
}
