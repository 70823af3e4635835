/// <summary>
/// TRUE is 0 and FALSE is 1, so the default value is TRUE and a nonzero int means FALSE.
/// </summary>
public enum UseMinSpecEffect
{
	TRUE,
	FALSE
}
