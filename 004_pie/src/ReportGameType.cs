/// <summary>
/// Game kinds for a report, explicitly numbered 0 to 7 with Unknown as the default.
/// </summary>
public enum ReportGameType
{
	Unknown = 0,
	Ranked = 1,
	Practice = 2,
	Single = 3,
	Tournament = 4,
	Puzzle = 5,
	TrainerChallenge = 6,
	TrainerChallengeSpeedRun = 7
}
