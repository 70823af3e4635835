/*
 * String keys for tutorial models; each is const, so its text is compiled into referencing
 * assemblies, and a change needs them rebuilt to stay in step.
 */
namespace pie.code.pie.gameModules.nux.scene
{
	public static class SceneTutorialModels
	{
		public const string TRAINING_INSTRUCTION = "TrainingInstruction";

		public const string TRAINING_FIRST_WIN = "TrainingFirstWin";

		public const string TRAINING_SECOND_WIN = "TrainingSecondWin";

		public const string TRAINING_FIRST_LOSS = "TrainingFirstLoss";

		public const string TRAINING_PACK_RECEIVED = "TrainingPackReceived";

		public const string TRAINING_PACK_OPENING = "TrainingPackOpening";

		public const string TRAINING_REENTRY = "TrainingReentry";
	}
}
