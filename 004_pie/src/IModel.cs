/// <summary>
/// A model a panel is given.
/// </summary>
public interface IModel
{
}
