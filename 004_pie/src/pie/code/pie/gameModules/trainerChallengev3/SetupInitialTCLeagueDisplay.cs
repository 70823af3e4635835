namespace pie.code.pie.gameModules.trainerChallengev3
{
	using System.Collections;
	using UnityEngine;

	using solnerex.core.data;
	using solnerex.core.data.composition;
	using solnerex.core.input;
	using solnerex.core.input.click;
	using solnerex.core.events;

	//This component is simply to prevent a race condition in trainer challenge.
	//Without this, the current league dropdown initializes its display before the scenario model.

	public class SetupInitialTCLeagueDisplay : MonoBehaviour
	{
		[SerializeField]
		private SubscriptionProvider provider;

		private SOLNEREXDataManager dataManager;

		/// <summary>
		/// Start runs as a coroutine, so the display can wait for scenario data without blocking
		/// the frame.
		/// </summary>
		private IEnumerator Start()
		{
			dataManager = GameManagers.Get().GetManager<SOLNEREXDataManager>();

			ScenarioModel scenarioModel = dataManager.Get("scenarios") as ScenarioModel;

			// Waits one frame at a time until scenarios are loaded. If the list stays empty, it
			// keeps waiting.
			while (scenarioModel.AllScenarios.Count == 0)
			{
				yield return null;
			}

			setupData(scenarioModel);
		}

		private void setupData(ScenarioModel scenarioModel)
		{
			provider.Data = new DataComposition(
				new TCDisplayData(scenarioModel),
				new SelectedData<TrainerChallengeOpponentData>(null),
				new SelectedData<TrainerChallengeDeckDisplayData>(null)
			);
		}
	}
}
