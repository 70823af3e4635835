/*
 * Error-handling choices; Throw is 0, the default.
 */
namespace Ionic.Zip
{
	public enum ZipErrorAction
	{
		Throw,
		Skip,
		Retry,
		InvokeErrorEvent
	}
}
