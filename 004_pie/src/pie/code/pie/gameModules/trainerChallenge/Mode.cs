/*
 * Single member Training is 0, so every default value is Training.
 */
namespace pie.code.pie.gameModules.trainerChallenge
{
	public enum Mode
	{
		Training
	}
}
