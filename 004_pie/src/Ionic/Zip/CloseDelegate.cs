/*
 * Callback signature that receives an entry name and its Stream, returning nothing.
 */
using System.IO;

namespace Ionic.Zip
{
	public delegate void CloseDelegate(string entryName, Stream stream);
}
