/// <summary>
/// Sub-render styles; Default is 0, so default(UnivSubRenderStyle) is Default.
/// </summary>
public enum UnivSubRenderStyle
{
	Default,
	URL,
	Resources
}
