/*
 * Tests that messages written to the session reach the harness server as name and value JSON, and
 * that a pushed line reaches listeners. The assembly attribute turns off parallel runs for every
 * test class, so tests that start a harness server and reset EngineHost do not overlap.
 */
using System;
using System.Linq;
using solnerex.core.deck;
using solnerex.core.deck.messages;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class SessionTests
{
	[Fact]
	public void WrittenMessageReachesTheServer()
	{
		GameServer server = Harness.StartServer();
		var session = Harness.Connect();

		session.Write(new DecksDeleted { DeckIDs = new[] { new DeckID("d1") } });
		// A simple message carries only its name.
		session.WriteSimpleMessage("GetDeckList");

		Harness.Assert(() => server.Received.Count == 2);
		Assert.Equal("DecksDeleted", (string)server.Received[0]["name"]);
		Assert.Equal("d1", (string)server.Received[0]["value"]["deckIDs"][0]);
		Assert.Equal("GetDeckList", (string)server.Received[1]["name"]);
	}

	[Fact]
	public void PushedLineReachesTypedAndBaseListenersOnce()
	{
		GameServer server = Harness.StartServer();
		var session = Harness.Connect();
		DecksDeleted typed = null;
		int typedCalls = 0, baseCalls = 0;
		Action<DecksDeleted> handler = m => { typed = m; ++typedCalls; };
		session.AddListener(handler);
		// The same handler is added twice but must run once, and the base NetworkMessageEvent
		// listener must also run once for the same line.
		session.AddListener(handler);
		session.AddListener<NetworkMessageEvent>(m => ++baseCalls);

		server.Push("{\"name\":\"DecksDeleted\",\"value\":{\"deckIDs\":[\"a\",\"b\"]}}");

		Harness.Assert(() => typed != null);
		Assert.Equal(new[] { new DeckID("a"), new DeckID("b") }, typed.DeckIDs);
		Assert.Equal(1, typedCalls);
		Assert.Equal(1, baseCalls);
	}
}
