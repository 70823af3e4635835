/*
 * Callback signature mapping an entry name to a Stream it returns.
 */
using System.IO;

namespace Ionic.Zip
{
	public delegate Stream OpenDelegate(string entryName);
}
