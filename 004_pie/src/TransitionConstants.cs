/// <summary>
/// Holds one transition name as a const, whose text is compiled into each referencing assembly.
/// </summary>
public static class TransitionConstants
{
	public const string LeavingPlaymat = "LeavingPlaymat";
}
