/*
 * What to do when an extraction target exists; Throw is 0, the default.
 */
namespace Ionic.Zip
{
	public enum ExtractExistingFileAction
	{
		Throw,
		OverwriteSilently,
		DoNotOverwrite,
		InvokeExtractProgressEvent
	}
}
