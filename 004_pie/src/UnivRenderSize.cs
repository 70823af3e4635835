/// <summary>
/// Three render sizes; Small (0) is the default.
/// </summary>
public enum UnivRenderSize
{
	Small,
	Medium,
	Large
}
