/*
 * A base data component for text search. Subclasses fill a token set, and Matches is true when
 * every search term is a substring of some token, ignoring apostrophes. For example, tokens {fire,
 * mage} match the search [ma, fi] but not [ice].
 */
using System;
using System.Collections.Generic;
using System.Linq;
using solnerex.core.data.composition;

namespace solnerex.core.archetypes.dataComponents
{
	public abstract class ArchetypeSearchData : DataComponent
	{
		readonly HashSet<string> tokens = new HashSet<string>();

		protected ArchetypeSearchData() : base()
		{}

		public virtual bool Matches(IEnumerable<string> search)
		{
			// An empty search never enters the loop, so it matches.
			bool match = true;
			foreach (string s in search)
			{
				bool tokenFound = false;
				foreach (string token in tokens)
				{
					if (tokenMatch(token, s))
					{
						tokenFound = true;
						break;
					}
				}
				if (!tokenFound)
				{
					match = false;
					break;
				}
			}

			return match;
		}

		protected virtual bool tokenMatch(string token, string searchToken)
		{
			string noQuoteToken = token.Replace("'", string.Empty);
			string noQuoteSearchToken = searchToken.Replace("'", string.Empty);

			return noQuoteToken.Contains(noQuoteSearchToken);
		}

		protected void clearTokens()
		{
			tokens.Clear();
		}

		protected void addTokens(IEnumerable<string> newTokens)
		{
			// These tokens are only trimmed, not lowercased, unlike those that SplitSearch
			// produces.
			tokens.UnionWith(newTokens.Select(token => token.Trim()).Where(token => token.Length > 0));
		}

		protected void addTokens(string unsplitString)
		{
			if(!string.IsNullOrEmpty(unsplitString))
				tokens.UnionWith(SplitSearch(unsplitString));
		}

		public static IEnumerable<string> SplitSearch(string search)
		{
			// Splits on spaces and line breaks and drops the empty pieces that runs of separators
			// leave.
			return search.Trim().ToLower().Split(new [] {' ', '\r', '\n'}).Select(token => token.Trim()).Where(token => token.Length > 0);
		}
	}
}
