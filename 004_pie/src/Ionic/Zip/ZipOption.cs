/*
 * Default and Never share the value 0, so they are equal; AsNecessary is 1, Always 2.
 */
namespace Ionic.Zip
{
	public enum ZipOption
	{
		Default = 0,
		Never = 0,
		AsNecessary = 1,
		Always = 2
	}
}
