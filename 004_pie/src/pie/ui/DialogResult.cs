namespace pie.ui
{
	/// <summary>
	/// The button a dialog was closed with; None until one is pressed.
	/// </summary>
	public enum DialogResult
	{
		None,
		OK,
		Cancel
	}
}
