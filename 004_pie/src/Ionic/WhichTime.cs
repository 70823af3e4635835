/*
 * Three time selectors; atime is 0 and so the default.
 */
namespace Ionic
{
	internal enum WhichTime
	{
		atime,
		mtime,
		ctime
	}
}
