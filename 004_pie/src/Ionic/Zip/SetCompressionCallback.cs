/*
 * Callback returning a Zlib CompressionLevel chosen from the local file name and the name inside
 * the archive.
 */
using Ionic.Zlib;

namespace Ionic.Zip
{
	public delegate CompressionLevel SetCompressionCallback(string localFileName, string fileNameInArchive);
}
