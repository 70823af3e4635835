/// <summary>
/// A widget that shows a text.
/// </summary>
public interface ITextRenderer
{
	string Text { get; set; }
}
