using System.IO;
using System.Linq;
using solnerex.core.data.async;
using UnityEngine;
using Xunit;

public class StartTests
{
	[Fact]
	public void StartInitializesEveryFacadeFromTheSampleData()
	{
		string data = File.ReadAllText(Path.Combine(System.AppContext.BaseDirectory, "../../../../stubs/Server/sample-data.json"));
		GameServer server = Harness.StartServer(data);
		EngineHost.PersistentDataPath = Directory.CreateTempSubdirectory().FullName;

		GameStart start = new GameObject("game").AddComponent<GameStart>();
		IAsyncData[] facades = { start.Archetypes, start.Collection, start.Timers, start.Scenarios, start.Drafts, start.Decks, start.Abilities, start.Achievements, start.Features };

		var page = (landing.DynamicLandingPage.LandingPageModel)GameManagers.GetMgr<SOLNEREXDataManager>().Get("LandingPage");
		Harness.Assert(() => facades.All(f => f.Initialized) && GameManagers.GetMgr<SocialProvider>().FriendsList.List.Count > 0
			&& page.currentMsg.pages.Length == 2);
		Assert.Equal("OK", L.LT("common.dialog.ok"));
	}
}
