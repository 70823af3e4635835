using solnerex.core.property;

namespace solnerex.core.dui
{
	/// <summary>
	/// A label that shows what its Text property is set to.
	/// </summary>
	public class DuiLabel : UILabel
	{
		public readonly property<string> Text = new property<string>();

		private void Awake()
		{
			Text.ValueChange += (sender, e) => text = e.NewValue;
		}
	}
}
