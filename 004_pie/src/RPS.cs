/// <summary>
/// NONE is -1, so default(RPS) is Rock (0), not NONE.
/// </summary>
public enum RPS
{
	NONE = -1,
	Rock,
	Paper,
	Scissors
}
