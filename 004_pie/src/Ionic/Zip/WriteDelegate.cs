/*
 * Callback signature taking an entry name and a Stream, returning nothing.
 */
using System.IO;

namespace Ionic.Zip
{
	public delegate void WriteDelegate(string entryName, Stream stream);
}
