/*
 * Default and Never are both 0, so they compare equal and cannot be told apart at run time.
 */
namespace Ionic.Zip
{
	public enum Zip64Option
	{
		Default = 0,
		Never = 0,
		AsNecessary = 1,
		Always = 2
	}
}
