/// <summary>
/// The game's text widget, on the text-area plug-in; Text and text are the same text.
/// </summary>
public class PieFTPTextArea : FreeTypePluginTextArea, ITextRenderer
{
	public string Text
	{
		get { return text; }
		set { text = value; }
	}
}
