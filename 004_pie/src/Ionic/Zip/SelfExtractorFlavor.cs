/*
 * Two self-extractor kinds; ConsoleApplication is 0, the default.
 */
namespace Ionic.Zip
{
	public enum SelfExtractorFlavor
	{
		ConsoleApplication,
		WinFormsApplication
	}
}
