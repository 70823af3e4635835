/*
 * Encryption choices with explicit values 0, 1 and 4; 2 and 3 have no member.
 */
namespace Ionic.Zip
{
	public enum EncryptionAlgorithm
	{
		None = 0,
		PkzipWeak = 1,
		Unsupported = 4
	}
}
