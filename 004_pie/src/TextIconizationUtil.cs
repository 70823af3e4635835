/*
 * Turns token text into inline <img=...> markup. Energy tokens such as {W} become energy symbol
 * images at a chosen size. Chat strings get their set-name tokens aliased, emoticons and keyword
 * tokens swapped for emote or symbol images, and backslashes just before an image removed.
 * TextIsEmoticon then tells whether a converted string is exactly one image tag. A separate public
 * map links each energy token to a localization key.
 */
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using System;
using solnerex.core.localization;

public static class TextIconizationUtil
{
	/// <summary>
	/// Holds eleven entries, one per energy token below, with localization keys as values. The
	/// constants are compile-time, so using them above their declarations works.
	/// </summary>
	public static Dictionary<string, string> EnergySymbolToLocKeyMap = new Dictionary<string, string>
	{
		{waterEnergyKey, waterEnergyValue },
		{fightingEnergyKey, fightingEnergyValue },
		{lightningEnergyKey, lightningEnergyValue },
		{metalEnergyKey, metalEnergyValue },
		{grassEnergyKey, grassEnergyValue },
		{psychicEnergyKey, psychicEnergyValue },
		{fireEnergyKey, fireEnergyValue },
		{darknessEnergyKey, darknessEnergyValue },
		{colorlessEnergyKey, colorlessEnergyValue },
		{fairyEnergyKey, fairyEnergyValue },
		{dragonEnergyKey, dragonEnergyValue}
	};

	/// <summary>
	/// Tokens match exactly and case-sensitively. Fire is {R}, fairy {Y} and dragon {N}, so the
	/// letter is not always the type's first letter.
	/// </summary>
	const string waterEnergyKey = "{W}";
	const string fightingEnergyKey = "{F}";
	const string lightningEnergyKey = "{L}";
	const string metalEnergyKey = "{M}";
	const string grassEnergyKey = "{G}";
	const string psychicEnergyKey = "{P}";
	const string fireEnergyKey = "{R}";
	const string darknessEnergyKey = "{D}";
	const string colorlessEnergyKey = "{C}";
    const string fairyEnergyKey = "{Y}";
    const string dragonEnergyKey = "{N}";

    const string waterEnergyValue = "playmat.energy.water";
	const string fightingEnergyValue = "playmat.energy.fighting";
	const string lightningEnergyValue = "playmat.energy.lightning";
	const string metalEnergyValue = "playmat.energy.metal";
	const string grassEnergyValue = "playmat.energy.grass";
	const string psychicEnergyValue = "playmat.energy.psychic";
	const string fireEnergyValue = "playmat.energy.fire";
	const string darknessEnergyValue = "playmat.energy.darkness";
	const string colorlessEnergyValue = "playmat.energy.colorless";
    const string fairyEnergyValue = "playmat.energy.fairy";
    const string dragonEnergyValue = "playmat.energy.dragon";

    /// <summary>
    /// Returns the text unchanged when it is null or when L.Has(text) is true, and otherwise
    /// replaces every energy token. A size of "sm" or "lg" uses that subfolder of symbols, while
    /// null or any other value, "SM" included, uses symbols directly. For example, "Attach {R}{C}"
    /// with "lg" becomes "Attach &lt;img=symbols/lg/fire&gt;&lt;img=symbols/lg/colorless&gt;", and
    /// with null it gets the same tags without /lg.
    /// </summary>
    public static string replaceEnergySymbolText(string text, string size)
	{
        string textOut = text;
        if (text != null)
        {
            if (!L.Has(text))
            {
                if (size != null)
                {
                    switch (size)
                    {
                        case "sm":
                            textOut = textOut.Replace(waterEnergyKey, "<img=symbols/sm/water>");
                            textOut = textOut.Replace(fightingEnergyKey, "<img=symbols/sm/fighting>");
                            textOut = textOut.Replace(lightningEnergyKey, "<img=symbols/sm/lightning>");
                            textOut = textOut.Replace(metalEnergyKey, "<img=symbols/sm/metal>");
                            textOut = textOut.Replace(grassEnergyKey, "<img=symbols/sm/grass>");
                            textOut = textOut.Replace(psychicEnergyKey, "<img=symbols/sm/psychic>");
                            textOut = textOut.Replace(fireEnergyKey, "<img=symbols/sm/fire>");
                            textOut = textOut.Replace(darknessEnergyKey, "<img=symbols/sm/darkness>");
                            textOut = textOut.Replace(colorlessEnergyKey, "<img=symbols/sm/colorless>");
                            textOut = textOut.Replace(fairyEnergyKey, "<img=symbols/sm/fairy>");
                            textOut = textOut.Replace(dragonEnergyKey, "<img=symbols/sm/dragon>");
                            break;
                        case "lg":
                            textOut = textOut.Replace(waterEnergyKey, "<img=symbols/lg/water>");
                            textOut = textOut.Replace(fightingEnergyKey, "<img=symbols/lg/fighting>");
                            textOut = textOut.Replace(lightningEnergyKey, "<img=symbols/lg/lightning>");
                            textOut = textOut.Replace(metalEnergyKey, "<img=symbols/lg/metal>");
                            textOut = textOut.Replace(grassEnergyKey, "<img=symbols/lg/grass>");
                            textOut = textOut.Replace(psychicEnergyKey, "<img=symbols/lg/psychic>");
                            textOut = textOut.Replace(fireEnergyKey, "<img=symbols/lg/fire>");
                            textOut = textOut.Replace(darknessEnergyKey, "<img=symbols/lg/darkness>");
                            textOut = textOut.Replace(colorlessEnergyKey, "<img=symbols/lg/colorless>");
                            textOut = textOut.Replace(fairyEnergyKey, "<img=symbols/lg/fairy>");
                            textOut = textOut.Replace(dragonEnergyKey, "<img=symbols/lg/dragon>");
                            break;
                        // Unknown sizes get the same unsized paths as the null branch below.
                        default:
                            textOut = textOut.Replace(waterEnergyKey, "<img=symbols/water>");
                            textOut = textOut.Replace(fightingEnergyKey, "<img=symbols/fighting>");
                            textOut = textOut.Replace(lightningEnergyKey, "<img=symbols/lightning>");
                            textOut = textOut.Replace(metalEnergyKey, "<img=symbols/metal>");
                            textOut = textOut.Replace(grassEnergyKey, "<img=symbols/grass>");
                            textOut = textOut.Replace(psychicEnergyKey, "<img=symbols/psychic>");
                            textOut = textOut.Replace(fireEnergyKey, "<img=symbols/fire>");
                            textOut = textOut.Replace(darknessEnergyKey, "<img=symbols/darkness>");
                            textOut = textOut.Replace(colorlessEnergyKey, "<img=symbols/colorless>");
                            textOut = textOut.Replace(fairyEnergyKey, "<img=symbols/fairy>");
                            textOut = textOut.Replace(dragonEnergyKey, "<img=symbols/dragon>");
                            break;
                    }
                }
                else
                {
                    textOut = textOut.Replace(waterEnergyKey, "<img=symbols/water>");
                    textOut = textOut.Replace(fightingEnergyKey, "<img=symbols/fighting>");
                    textOut = textOut.Replace(lightningEnergyKey, "<img=symbols/lightning>");
                    textOut = textOut.Replace(metalEnergyKey, "<img=symbols/metal>");
                    textOut = textOut.Replace(grassEnergyKey, "<img=symbols/grass>");
                    textOut = textOut.Replace(psychicEnergyKey, "<img=symbols/psychic>");
                    textOut = textOut.Replace(fireEnergyKey, "<img=symbols/fire>");
                    textOut = textOut.Replace(darknessEnergyKey, "<img=symbols/darkness>");
                    textOut = textOut.Replace(colorlessEnergyKey, "<img=symbols/colorless>");
                    textOut = textOut.Replace(fairyEnergyKey, "<img=symbols/fairy>");
                    textOut = textOut.Replace(dragonEnergyKey, "<img=symbols/dragon>");
                }
            }
        }
		return textOut;

	}

	/// <summary>
	/// This overload only assigns the text, with no aliasing and no emote or symbol replacement.
	/// </summary>
	public static void ReplaceEmoteIcon(UILabel label, string text)
	{
		label.text = text;
	}

	// find external set name in emote tags and replace it
	static string aliasDeckEmoteFromLANNOLIX(string text)
	{
		// Each pair rewrites {External} to {Internal} while ignoring case, so "{abc}" and "{ABC}"
		// both become the internal form. Pairs apply in the dictionary's enumeration order, each
		// one to the previous result.
		foreach(var pair in GameConstants.SetInfo.ExternalToInternalSetName)
		{
			text = Regex.Replace(text, "{"+pair.Key+"}", "{"+pair.Value+"}", RegexOptions.IgnoreCase);
		}
		return text;
	}

	/// <summary>
	/// Aliases set-name tokens, then applies the replacements in the listed order. Order matters
	/// where tokens overlap: "&gt;:)" and "O:)" must run before ":)", and "&gt;:(" and ":^(" before
	/// ":(", or the shorter emote would take part of them. Matching is ordinal and case-sensitive,
	/// so ":P" or "(Fire)" stay as typed.
	/// </summary>
	public static void ReplaceEmoteIcon(PieFTPTextArea label, string emoteString)
	{
		var textToBeParsed = aliasDeckEmoteFromLANNOLIX(emoteString);
		// None of the inserted tags contain ':', '(', ')', ';' or "<3", so later replacements
		// never rewrite earlier output.
		var sb = new StringBuilder(textToBeParsed)
			.Replace(">:)" ,"<img=symbols/emotes/emoteiconevil>")
			.Replace(">:(" ,"<img=symbols/emotes/emoteiconmad>")
			.Replace(":D" ,"<img=symbols/emotes/emoteiconlol>")
			.Replace(":|" ,"<img=symbols/emotes/emoteiconindifferent>")
			.Replace(":^(","<img=symbols/emotes/emoteiconannoyed>")
            .Replace(":O","<img=symbols/emotes/emoteiconshocked>")
			.Replace("8)" ,"<img=symbols/emotes/emoteiconcool>")
			.Replace(":-)","<img=symbols/emotes/emoteiconjoy>")
			.Replace(";(" ,"<img=symbols/emotes/emoteiconcry>")
			.Replace("O:)","<img=symbols/emotes/emoteiconangel>")
			.Replace(":)" ,"<img=symbols/emotes/emoteiconhappy>")
			.Replace(":(" ,"<img=symbols/emotes/emoteiconsad>")
			.Replace("(y)","<img=symbols/emotes/emoteiconthumbsup>")
			.Replace("(n)","<img=symbols/emotes/emoteiconthumbsdown>")
			.Replace("\\m/","<img=symbols/emotes/emoteiconhorns>")
			.Replace(":p" ,"<img=symbols/emotes/emoteicondrool>")
			.Replace("(leaf)" ,"<img=symbols/lg/grass>")
			.Replace("(fire)" ,"<img=symbols/lg/fire>")
			.Replace("(water)" ,"<img=symbols/lg/water>")
			.Replace("(lightning)" ,"<img=symbols/lg/lightning>")
			.Replace("(psychic)" ,"<img=symbols/lg/psychic>")
			.Replace("(fighting)" ,"<img=symbols/lg/fighting>")
			.Replace("(darkness)" ,"<img=symbols/lg/darkness>")
			.Replace("(metal)" ,"<img=symbols/lg/metal>")
			.Replace("(colorless)" ,"<img=symbols/lg/colorless>")
			.Replace("(dragon)" ,"<img=symbols/lg/dragon>")
			.Replace("(poison)" ,"<img=symbols/poison>")
			.Replace("(confused)" ,"<img=symbols/confused>")
			.Replace("(paralyzed)" ,"<img=symbols/paralyzed>")
			.Replace("(tails)" ,"<img=symbols/tails>")
			.Replace("(heads)" ,"<img=symbols/heads>")
			.Replace("(burned)" ,"<img=symbols/burned>")
			.Replace("(asleep)" ,"<img=symbols/asleep>")
            .Replace("<3" ,"<img=symbols/emotes/emoteiconheart>")
            .Replace("</3" ,"<img=symbols/emotes/emoteiconbrokenheart>")
            ;

		// Removes any run of backslashes just before an image tag. A backslash typed before ":)"
		// first gives a backslash plus the happy tag, and this step leaves only the tag. A run of
		// zero backslashes also matches, which leaves the tag unchanged.
		var backSlashRemovalRegex = new Regex(@"\\*<img=");
		label.Text = backSlashRemovalRegex.Replace(sb.ToString(), "<img=" );
	}
	
	/// <summary>
	/// Returns true only when the text starts with "&lt;img=" and its only '&gt;' is the last
	/// character, meaning it is exactly one tag. "&lt;img=symbols/heads&gt;" gives true, while
	/// "&lt;img=a&gt; hi" and "&lt;img=a&gt;&lt;img=b&gt;" give false. Empty text gives false, and
	/// null throws from IndexOf.
	/// </summary>
	public static bool TextIsEmoticon(string text)
	{
		bool isEmoteString = true;
		
		if(text.IndexOf("<img=") != 0)
		{
			return false;
		}
        else
        {
			// textRunnerPos is the 1-based position of c, so when it equals Length, c is the last
			// character.
			int textRunnerPos = 0;
			foreach(char c in text)
			{
				textRunnerPos++;
				// A '>' before the end means trailing text or a second tag.
				if(c == '>' && textRunnerPos != text.Length)
				{
					return false;
				}
				else if(textRunnerPos == text.Length && c != '>')
				{
					return false;
				}
			}
        }

		return isEmoteString;
	}
}
