/// <summary>
/// The match just finished, registered as "matchComplete": whether the player lost it.
/// </summary>
public class MatchCompletedModel : SOLNEREXModel
{
	public bool lost;

	public MatchCompletedModel() : base("matchComplete")
	{
	}
}
