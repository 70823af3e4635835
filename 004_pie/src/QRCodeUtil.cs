using System.Linq;
using System.Text.RegularExpressions;

/// <summary>
/// A promo code as typed or scanned. Its key is its letters and digits in upper case, whatever
/// the spacing and dashes; its wire form is the key in groups of four joined by dashes.
/// </summary>
public static class QRCodeUtil
{
	public static string FormatCode(string code)
	{
		return Regex.Replace(UnformatCode(code), "(.{4})(?!$)", "$1-");
	}

	public static string UnformatCode(string code)
	{
		return new string(code.Where(char.IsLetterOrDigit).ToArray()).ToUpperInvariant();
	}
}
