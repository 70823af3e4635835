/// <summary>
/// A model behind the trade panel.
/// </summary>
public interface ITradePanelModel
{
}
