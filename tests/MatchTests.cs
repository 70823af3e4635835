/*
 * Tests for match traffic. JSON lines pushed from a harness server reach the session and are
 * decoded into typed game messages. These messages either change the entity store or reach session
 * listeners, and outgoing match commands are checked as the JSON the server received. startMatch
 * starts the server, connects a session, and adds the executor, queue and listener components that
 * the server-driven tests share. The last test builds a SelectionQueue directly, with a stub model
 * and parser, so no server is involved.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using playmat.code.cake.util;
using solnerex.core;
using solnerex.core.account;
using solnerex.core.attributes;
using solnerex.core.commands;
using solnerex.core.match;
using solnerex.core.match.data;
using solnerex.core.match.delorean;
using solnerex.core.match.effects;
using solnerex.core.match.messages;
using solnerex.core.match.messages.incoming;
using solnerex.core.match.messages.outgoing;
using solnerex.core.match.selection.messages;
using solnerex.core.match.sequence.messages;
using UnityEngine;
using Xunit;

public class MatchTests
{
	/// <summary>
	/// The queue is returned so a test can disable it or read it; the server and session come back
	/// through out parameters. The server is started before the session connects.
	/// </summary>
	static GameMessageQueue startMatch(out GameServer server, out solnerex.core.session.SessionProvider session)
	{
		server = Harness.StartServer();
		session = Harness.Connect();
		new GameObject("executor").AddComponent<CommandExecutor>();
		var queue = new GameObject("queue").AddComponent<GameMessageQueue>();
		new GameObject("listener").AddComponent<GameMessageListener>();
		return queue;
	}

	/// <summary>
	/// Reads the "hp" attribute as an int. SingleOrDefault gives 0 when the attribute is absent,
	/// which the removal check at the end of the first test relies on; two "hp" attributes would
	/// throw.
	/// </summary>
	static int hp(EntityComponent entity)
	{
		return entity.Attributes.Where(a => a.Name == "hp").Select(a => a.AsReadOnly.As<int>().Value).SingleOrDefault();
	}

	/// <summary>
	/// The four pushes apply in order, so waiting for the last effect (hp going from 60 to 50)
	/// means the add and introduce steps have already run.
	/// </summary>
	[Fact]
	public void PushedMessagesChangeTheEntityStoreInOrder()
	{
		startMatch(out GameServer server, out var session);
		EntityStore store = new GameObject("entities").AddComponent<EntitiesProvider>().Entities;
		EntityID e1 = new EntityID("e1"), e2 = new EntityID("e2");

		server.Push("""{"name":"EntityAdded","value":{"entityID":"e1","owningPlayerID":"p1"}}""");
		server.Push("""{"name":"EntityAdded","value":{"entityID":"e2","owningPlayerID":"p1","parentEntityID":"e1"}}""");
		server.Push("""{"name":"EntityIntroduced","value":{"entityID":"e2","entityName":"card","attributeMap":{"cardType":"Daldedor","hp":60}}}""");
		server.Push("""{"name":"AttributeModified","value":{"entityID":"e2","attribute":{"name":"hp","value":50}}}""");
		// store[e2] is read only after ContainsKey holds inside the same condition, so the indexer
		// is not reached before e2 exists.
		Harness.Assert(() => store.ContainsKey(e2) && hp(store[e2]) == 50);
		EntityComponent child = store[e2];
		Assert.Same(child, Assert.Single(store[e1].Children));
		Assert.Equal(new AccountID("p1"), child.Owner);
		Assert.Equal("card", child.Name);
		// e2 was introduced with a cardType attribute, while e1 was only added and never
		// introduced, so only the child counts as a Daldedor.
		Assert.True(child.IsDaldedor());
		Assert.False(store[e1].IsDaldedor());

		// The hp attribute is removed before the entity is destroyed, and the child reference kept
		// from earlier still reflects that removal afterwards.
		server.Push("""{"name":"AttributeRemoved","value":{"entityID":"e2","attributeName":"hp"}}""");
		server.Push("""{"name":"EntityDestroyed","value":{"entityID":"e2"}}""");
		Harness.Assert(() => !store.ContainsKey(e2));
		Assert.Empty(store[e1].Children);
		Assert.Equal(0, hp(child));
	}

	[Fact]
	public void NonGameMessageIsNotQueued()
	{
		GameMessageQueue queue = startMatch(out GameServer server, out var session);
		// Disabling the queue component keeps what it has collected in place, so the private field
		// can be read after both pushes.
		queue.enabled = false;
		int seen = 0;
		// This counts every network message reaching the session, so waiting for 2 shows that both
		// pushes arrived before the queue is inspected.
		session.AddListener<NetworkMessageEvent>(m => ++seen);

		server.Push("""{"name":"PlayerNotInGame"}""");
		server.Push("""{"name":"EntityDestroyed","value":{"entityID":"e9"}}""");
		Harness.Assert(() => seen == 2);

		// Reads the private field "messages" by reflection, so renaming that field breaks this
		// test. Only EntityDestroyed is expected there, and PlayerNotInGame is not.
		var pending = (Queue<IGameMessage>)typeof(GameMessageQueue).GetField("messages", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(queue);
		Assert.IsType<EntityDestroyed>(Assert.Single(pending));
	}

	[Fact]
	public void MatchMessagesAndEffectsTravelTheWire()
	{
		startMatch(out GameServer server, out var session);
		var got = new List<NetworkMessageEvent>();
		session.AddListener<NetworkMessageEvent>(got.Add);

		server.Push("""{"name":"AttackEffect","value":{"gameID":"g","attackerID":"a","defenderID":"d","effectType":"hit"}}""");
		server.Push("""{"name":"ClearAttackEffect","value":{"attackerID":"a","defenderList":["d"]}}""");
		server.Push("""{"name":"SwapAttackerEffect","value":{"oldAttackerID":"a","newAttackerID":"b"}}""");
		server.Push("""{"name":"NonDamagingTargetsEffect","value":{"targets":["t"]}}""");
		server.Push("""{"name":"PostActionPhaseEffect"}""");
		server.Push("""{"name":"MatchGameEnded","value":{"winnerList":["p1"],"loserMap":{"p2":"resigned"},"gameNumber":2}}""");
		server.Push("""{"name":"GamePaused","value":{"accountID":"p1","pauseClock":30,"forcePause":true}}""");
		// The casts by index assume that messages arrive in the order they were pushed.
		Harness.Assert(() => got.Count == 7);
		var attack = (AttackEffect)got[0];
		Assert.Equal(new[] { "g", "a", "d", "hit" }, new[] { attack.GameID.Value, attack.AttackerID.Value, attack.DefenderID.Value, attack.EffectType });
		Assert.Equal("d", ((ClearAttackEffect)got[1]).DefenderList.Single().Value);
		Assert.Equal("b", ((SwapAttackerEffect)got[2]).NewAttackerID.Value);
		Assert.Equal("t", ((NonDamagingTargetsEffect)got[3]).targets.Single().Value);
		Assert.IsType<PostActionPhaseEffect>(got[4]);
		var ended = (MatchGameEnded)got[5];
		Assert.Equal("resigned", ended.LoserMap[new AccountID("p2")]);
		Assert.Equal(new AccountID("p1"), ended.winnerList.Single());
		Assert.True(((GamePaused)got[6]).Forced);

		var game = new GameID("g");
		session.Write(new GameCustomChoice(game, 1, 2));
		session.Write(new ReconnectToGame(game));
		session.Write(new ResignGame(game));
		session.Write(new ResignMatch(game));
		Harness.Assert(() => server.Received.Count == 4);
		// The whole serialized line is compared, so the key order selection, counter, gameID and
		// the values 1 and 2 from the constructor must match exactly.
		Assert.Equal("""{"name":"GameCustomChoice","value":{"selection":1,"counter":2,"gameID":"g"}}""", server.Received[0].ToString(Newtonsoft.Json.Formatting.None));
		Assert.Equal(new[] { "ReconnectToGame", "ResignGame", "ResignMatch" }, server.Received.Skip(1).Select(r => (string)r["name"]));
		// Received[2] is ResignGame. It was built from the game ID alone, yet its value is
		// expected to carry gameNum 1.
		Assert.Equal(1, (int)server.Received[2]["value"]["gameNum"]);
		Assert.All(server.Received.Skip(1), r => Assert.Equal("g", (string)r["value"]["gameID"]));
	}

	/// <summary>
	/// Stub model that records each applied message and whether Initialize ran.
	/// </summary>
	class Model : ISelectionModel
	{
		public readonly List<IGameMessage> Applied = new List<IGameMessage>();
		public bool Initialized { get; private set; }
		public void Initialize(SerializedGameState state) { Initialized = true; }
		public void Apply(IGameMessage message) { Applied.Add(message); }
	}

	/// <summary>
	/// The command for a SelectionMessage comes from an iterator that yields twice, so it does not
	/// finish at once; that is what makes Blocking true right after the step is queued.
	/// SelectionFinished gets no command.
	/// </summary>
	class Parser : ISelectionCommandParser
	{
		public Command GetCommand(SelectionMessage message) { return frames().AsCommand(); }
		public Command GetCommand(SelectionFinished message) { return null; }
		static IEnumerator frames() { yield return null; yield return null; }
	}

	[Fact]
	public void SelectionQueueWaitsForAStateAndBlocksWhileAStepRuns()
	{
		EngineHost.Reset();
		var model = new Model();
		var queue = new SelectionQueue(model, new GameObject("executor").AddComponent<CommandExecutor>(), new Parser());

		// Before any state sequence has started, the out overload reports code 3000020, while the
		// overload without out throws.
		queue.Enqueue(new SelectionMessage(), out ErrorInfo error);
		Assert.Equal(3000020, error.Code);
		Assert.Throws<InvalidOperationException>(() => queue.Enqueue(new SelectionMessage()));
		// Starting the state sequence succeeds but applies nothing; the model is initialized only
		// when the SequenceMessage carrying the state arrives next.
		queue.Enqueue(new StartSequence { Name = "SerializedGameStateSequence" }, out error);
		Assert.True(error.Succeeded);
		Assert.Empty(model.Applied);

		queue.Enqueue(new SequenceMessage { Msg = new SerializedGameState() });
		Assert.True(model.Initialized);
		var step = new SelectionMessage();
		queue.Enqueue(step);
		Assert.Same(step, Assert.Single(model.Applied));
		Assert.True(queue.Blocking);
		// While a step's command runs, further messages are refused with an exception rather than
		// held.
		Assert.Throws<InvalidOperationException>(() => queue.Enqueue(new SelectionFinished()));

		Harness.Assert(() => !queue.Blocking);
		// Once the step's command has finished, SelectionFinished is applied. Because its command
		// is null, nothing blocks afterwards.
		queue.Enqueue(new SelectionFinished());
		Assert.False(queue.Blocking);
		Assert.Equal(2, model.Applied.Count);
	}
}
