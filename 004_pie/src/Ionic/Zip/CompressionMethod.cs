/*
 * Compression method codes, 0 for none and 8 for Deflate, as numbered in the ZIP format.
 */
namespace Ionic.Zip
{
	public enum CompressionMethod
	{
		None = 0,
		Deflate = 8
	}
}
