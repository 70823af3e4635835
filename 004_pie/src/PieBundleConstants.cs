/// <summary>
/// How asset requests name their bundle.
/// </summary>
public static class PieBundleConstants
{
	/// <summary>
	/// The request for an asset of a bundle: "packs" and "base" give "packs/base".
	/// </summary>
	public static string FormatAssetRequest(string bundle, string path)
	{
		return bundle + "/" + path;
	}
}
