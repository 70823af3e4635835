/*
 * Direction of a crypto operation; Encrypt is 0, the default.
 */
namespace Ionic.Zip
{
	internal enum CryptoMode
	{
		Encrypt,
		Decrypt
	}
}
