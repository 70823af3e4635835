/*
 * Query contract: each overload takes a query string and a caller-supplied string collection for
 * results, and one overload also takes a string list.
 */
using System.Collections.Generic;

namespace solnerex.core.sqlite.databaseList
{
	public interface IDatabase
	{
		void RunQuery(string query, ICollection<string> results);

		void RunQuery(string query, ICollection<string> results, List<string> data);
	}
}
