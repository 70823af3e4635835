/// <summary>
/// The settings CakeAccountSettings keeps.
/// </summary>
public enum AccountSetting
{
	PvE_LastChevronsAnimatedIndex
}
