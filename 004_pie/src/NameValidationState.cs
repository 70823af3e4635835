/// <summary>
/// VALID is declared last but holds 0, so default(NameValidationState) is VALID, not TOOSHORT (1).
/// </summary>
public enum NameValidationState
{
	TOOSHORT = 1,
	INVALID = 2,
	VALID = 0
}
