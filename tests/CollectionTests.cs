using System.Collections.Generic;
using System.Linq;
using solnerex.core;
using solnerex.core.abilities;
using solnerex.core.achievements;
using solnerex.core.achievements.messages.incoming;
using solnerex.core.achievements.status;
using solnerex.core.archetypes;
using solnerex.core.attributes;
using solnerex.core.collection;
using solnerex.core.commands;
using solnerex.core.data.async;
using solnerex.core.deck;
using solnerex.core.deck.commands;
using solnerex.core.errorInfo;
using solnerex.core.match;
using solnerex.core.session;
using UnityEngine;
using Xunit;

public class CollectionTests
{
	/// <summary>
	/// Starting counts: a is 2 tradable + 1 nontradable = 3 in total, and b is 1 nontradable.
	/// </summary>
	const string Counts = "{GetCollectionCount:[{name:'CollectionCountFound',value:{collectionCountList:[{archetypeID:'a',tradable:2,nontradable:1},{archetypeID:'b',tradable:0,nontradable:1}]}}]}";
	const string Decks = "{GetDeckList:[{name:'OnlineDecksFound',value:{decks:[{deckID:'d1',attributes:{name:'Red'}}]}}]}";

	[Fact]
	public void CountsFollowPushedItemAndProductMessages()
	{
		GameServer server = Harness.StartServer(Counts);
		Collection collection = requestCollection();
		Assert.Equal(3, collection.GetTotalCount(id("a")));

		// Expected result: a ends at 2 tradable (2+1-1) and 0 nontradable (1-1). Fulfilled c
		// counts as nontradable. Opening product b takes b's only copy, so its key is dropped, and
		// d is added as tradable.
		server.Push("{name:'ItemsAddedToCollection',value:{items:[{archetypeID:'a',isTradable:true}]}}");
		server.Push("{name:'ProductsFulfilled',value:{items:[{archetypeID:'c'}]}}");
		server.Push("{name:'ProductsOpened',value:{products:[{archetypeID:'b'}],items:[{archetypeID:'d',isTradable:true}]}}");
		server.Push("{name:'ItemsRemovedFromCollection',value:{items:[{archetypeID:'a',isTradable:true}]}}");
		server.Push("{name:'ItemsRemovedFromCollectionById',value:{archCounts:[{archetypeID:'a',tradable:0,nontradable:1}]}}");

		Harness.Assert(() => collection.GetTradeableCount(id("a")) == 2 && collection.GetNontradableCount(id("a")) == 0
			&& collection.GetNontradableCount(id("c")) == 1 && collection.GetTradeableCount(id("d")) == 1 && !collection.CardCounts.ContainsKey(id("b")));
	}

	[Fact]
	public void RemovalBelowZeroIsClampedLoggedAndSent()
	{
		GameServer server = Harness.StartServer(Counts);
		Collection collection = requestCollection();

		// Removing 5 tradable from 2 gives -3. The count is clamped to 0, the -3 is reported, and
		// nontradable stays at 1.
		server.Push("{name:'ItemsRemovedFromCollectionById',value:{archCounts:[{archetypeID:'a',tradable:5,nontradable:0}]}}");

		Harness.Assert(() => server.Received.Any(r => (string)r["name"] == "LogClientError"));
		// This relies on the error report being the last message the server received.
		var error = server.Received.Last()["value"];
		Assert.Equal("CollectionError", (string)error["context"]);
		Assert.Equal("-3", (string)error["data"]["Value"]);
		Assert.Equal(0, collection.GetTradeableCount(id("a")));
		Assert.Equal(1, collection.GetNontradableCount(id("a")));
	}

	[Fact]
	public void DeckListLoadsAndFollowsSaveAndDelete()
	{
		Harness.StartServer(Decks);
		var decks = new WargDecksSource(Harness.Connect(), new DeckFactory());
		((IAsyncData)decks).Request();
		Harness.Assert(() => decks.Initialized);
		Assert.Equal("Red", decks.All[new DeckID("d1")].Attributes.GetAttribute<string>(new AttributeDefinition("name")).Value);

		var save = new SaveDeckToServer(new SerializableDeck { Attributes = new MutableAttributes(new[] { new ReadOnlyAttribute("name", "Blue") }) });
		run(save);
		var delete = new DeleteDeckFromServer(new DeckID("d1"));
		run(delete);

		Assert.True(save.Success && delete.Success);
		// After saving Blue and deleting d1, only the saved deck remains in the list.
		Assert.Equal(new[] { save.SavedDeck.DeckID }, decks.All.Keys);
		Assert.Equal("Blue", decks.All[save.SavedDeck.DeckID].Attributes.GetAttribute<string>(new AttributeDefinition("name")).Value);
	}

	[Fact]
	public void DeckFailuresCarryTheirCodes()
	{
		Harness.StartServer("{GetDeckList:[{name:'DeckRetrievalFailed'}]}");
		// This handler collects every error code, in arrival order.
		var codes = new Codes();
		IAsyncData decks = new WargDecksSource(Harness.Connect(), new DeckFactory(), codes);
		decks.Request();
		Harness.Assert(() => codes.Count == 1);

		var save = new SaveDeckToServer(new SerializableDeck { DeckID = new DeckID("unknown") });
		run(save);
		var delete = new DeleteDeckFromServer(new DeckID("unknown"));
		run(delete);

		// The failed retrieval (2310000), save (2330000) and delete (2320000) each reach both the
		// command status and the source's handler.
		Assert.Equal(2330000, save.Status().Code);
		Assert.Equal(2320000, delete.Status().Code);
		Assert.Equal(new[] { 2310000, 2330000, 2320000 }, codes);
	}

	[Fact]
	public void AbilitiesLoadKeepingTheFirstOfADuplicateAndAgainAfterReconnect()
	{
		// Ability fly appears twice. The first entry, with cost 2, must win.
		GameServer server = Harness.StartServer("{GetAllAbilitiesList:[{name:'AllAbilitiesFound',value:{abilities:["
			+ "{Item1:'fly',Item2:[{name:'cost',value:2}]},{Item1:'fly',Item2:[{name:'cost',value:9}]},{Item1:'swim',Item2:[]}]}}]}");
		SessionProvider session = Harness.Connect();
		var abilities = new WargAbilitiesSource(session, new AbilityFactory());
		abilities.Request();
		Harness.Assert(() => abilities.Initialized);
		Assert.Equal(2, abilities.Data.Count);
		Assert.Equal(2, abilities.Data[new AbilityID("fly")].Attributes.GetAttribute<int>(new AttributeDefinition("cost")).Value);

		server.Stop();
		Harness.Assert(() => !abilities.Initialized);
		// The server restarts on the same port, taken from the "host:port" address.
		server.Start(int.Parse(SessionProvider.Address.Split(':')[1]));
		session.Connect();

		Harness.Assert(() => abilities.Initialized);
		// Reconnecting must request the abilities a second time.
		Assert.Equal(2, server.Received.Count(r => (string)r["name"] == "GetAllAbilitiesList"));
	}

	[Fact]
	public void AchievementsLoadAndFollowProgressAndCompletion()
	{
		GameServer server = Harness.StartServer("{GetAchievements:[{name:'ListAchievements',value:{achievements:[{achievement:{achievementID:'w1'},activations:1,activationsNeeded:3}]}}]}");
		SessionProvider session = Harness.Connect();
		var statuses = new GameObject("statuses").AddComponent<AchievementStatuses>();
		IAchievementSource achievements = new WargAchievementsSource(statuses, session, new AchievementFactory());
		achievements.Request();
		var w1 = new AchievementID("w1");
		Harness.Assert(() => statuses.Initialized);
		Assert.Equal(1, statuses.All[w1].Activations);
		Assert.Same(achievements.All[w1], statuses.All[w1].Achievement);

		AchievementCompleted completed = null;
		session.AddListener<AchievementCompleted>(m => completed = m);
		server.Push("{name:'AchievementProgress',value:{achievement:{achievementID:'w1'},activations:2}}");
		Harness.Assert(() => statuses.All[w1].Activations == 2);
		// Completion sets activations to the needed 3, even though the last progress update said
		// 2.
		server.Push("{name:'AchievementCompleted',value:{achievement:{achievementID:'w1',attributes:{rewards:[{rewardType:'Token',rewardAmount:5}]}}}}");

		Harness.Assert(() => completed != null);
		Assert.Equal(3, statuses.All[w1].Activations);
		Assert.Equal(5, completed.Rewards[0].RewardAmount);
	}

	static ArchetypeID id(string value)
	{
		return new ArchetypeID(value);
	}

	static Collection requestCollection()
	{
		var collection = new GameObject("collection").AddComponent<Collection>();
		collection.SetSource(new WargCollectionSource(Harness.Connect()));
		collection.Request();
		Harness.Assert(() => collection.Initialized);
		return collection;
	}

	static void run(Command command)
	{
		// Each command gets its own executor.
		new GameObject("executor").AddComponent<CommandExecutor>().Execute(command);
		Harness.Assert(() => command.Completed);
	}

	class Codes : List<int>, IHandleErrorInfo
	{
		public void Handle(ErrorInfo info)
		{
			Add(info.Code);
		}
	}
}
