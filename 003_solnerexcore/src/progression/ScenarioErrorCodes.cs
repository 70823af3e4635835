/*
 * Integer error code reported when scenario retrieval fails.
 */
namespace solnerex.core.progression
{
	public static class ScenarioErrorCodes
	{
		public const int SCENARIO_RETRIEVAL_FAILED = 2420000;
	}
}
