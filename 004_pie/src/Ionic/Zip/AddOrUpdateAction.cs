/*
 * Entry-adding modes; AddOnly is 0 and so the default.
 */
namespace Ionic.Zip
{
	internal enum AddOrUpdateAction
	{
		AddOnly,
		AddOrUpdate
	}
}
