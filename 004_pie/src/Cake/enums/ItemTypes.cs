/*
 * Item categories; Campaign (0) is the default value because UNSET is -1.
 */
namespace Cake.enums
{
	public enum ItemTypes
	{
		Campaign,
		Currency,
		Upgrade,
		XP,
		UNSET = -1
	}
}
