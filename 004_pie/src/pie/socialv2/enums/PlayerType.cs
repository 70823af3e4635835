/*
 * Player categories; Self is 0, so a zeroed value reads Self.
 */
namespace pie.socialv2.enums
{
	public enum PlayerType
	{
		Self,
		Friend,
		Ignored,
		Unknown,
		Accept,
		Offline,
		Admin
	}
}
