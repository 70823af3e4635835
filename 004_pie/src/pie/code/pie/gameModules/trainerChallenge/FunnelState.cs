/*
 * Funnel steps numbered 0 to 4, then explicit values for the rest.
 */
namespace pie.code.pie.gameModules.trainerChallenge
{
	public enum FunnelState
	{
		UNSET,
		TutorialGame1Intro,
		TutorialGame1,
		TutorialGame2Intro,
		TutorialGame2,
		/// <summary>
		/// TrainingIntro is 50 though declared before Training (5), so ordering by value puts it
		/// after OutOfFunnel (7).
		/// </summary>
		TrainingIntro = 50,
		Training = 5,
		OpenBooster = 6,
		OutOfFunnel = 7
	}
}
