/*
 * Where an entry's data comes from, with explicit values None (0) to ZipOutputStream (6).
 */
namespace Ionic.Zip
{
	public enum ZipEntrySource
	{
		None = 0,
		FileSystem = 1,
		Stream = 2,
		ZipFile = 3,
		WriteDelegate = 4,
		JitStream = 5,
		ZipOutputStream = 6
	}
}
