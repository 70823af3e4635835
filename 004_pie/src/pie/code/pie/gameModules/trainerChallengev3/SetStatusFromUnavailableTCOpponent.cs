/*
 * Whenever the model changes, it activates the listed objects if the opponent's scenario is
 * unavailable and hides them if it is available; with no scenario, the objects keep their current
 * state.
 */
namespace pie.code.pie.gameModules.trainerChallengev3
{
	using UnityEngine;
	using global::pie.code.pie.core.data.versioning;

	public class SetStatusFromUnavailableTCOpponent : VersionedSubscriber<TrainerChallengeOpponentData>
	{
		[SerializeField]
		private GameObject[] objectsToSet;

		protected override void dirtyUpdate()
		{
			if (model.Scenario != null)
			{
				foreach (GameObject o in objectsToSet)
				{
					o.SetActive(model.Scenario.Available == false);
				}
			}
		}
	}
}
