/*
 * Keys for dialog model entries; Confirm is 0, the default.
 */
namespace pie.ui
{
	public enum DialogModelKey
	{
		Confirm,
		Cancel,
		Title,
		Message
	}
}
