// Stands in for the widget kit's UILabel: holds its text, draws nothing.
public class UILabel : UIWidget
{
	public string text;
}
