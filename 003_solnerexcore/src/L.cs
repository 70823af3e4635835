using System.Collections.Generic;

/// <summary>
/// The string table: texts by key. A key with no text stands for itself.
/// </summary>
public static class L
{
	public static readonly Dictionary<string, string> Strings = new Dictionary<string, string>();

	public static bool Has(string key)
	{
		return key != null && Strings.ContainsKey(key);
	}

	public static string LT(string key, params object[] args)
	{
		string text;
		if (key == null || !Strings.TryGetValue(key, out text))
			text = key;
		return args.Length == 0 ? text : string.Format(text, args);
	}

	/// <summary>
	/// Translates a key and leaves any other text as it is.
	/// </summary>
	public static string LocalizeIfNeeded(string text)
	{
		return Has(text) ? LT(text) : text;
	}
}
