using System;
using System.Collections.Generic;
using System.Linq;
using solnerex.core.account;
using solnerex.core.commands;
using solnerex.core.match;
using solnerex.iap.google;
using solnerex.iap.ios;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class DiagnosticsTests
{
	class Card : IRenderableCard
	{
		public Guid Guid { get; set; }
		public string LocalizedName() { return ""; }
	}

	static T Add<T>(string name, GameObject parent) where T : Component
	{
		var go = new GameObject(name);
		go.transform.parent = parent.transform;
		return go.AddComponent<T>();
	}

	[Fact]
	public void OverlayShowsFiguresTogglesAndStartsOverOnReset()
	{
		EngineHost.Reset();
		var controller = new GameObject("diagnostics").AddComponent<DiagnosticController>();
		var displayObject = new GameObject("display");
		displayObject.transform.parent = controller.transform;
		// The display starts inactive; the controller has to switch it on.
		displayObject.SetActive(false);
		var display = displayObject.AddComponent<PieDiagnosticsDisplay>();
		display.FpsDisplay = Add<PieFTPTextArea>("fps", displayObject);
		display.MemoryDisplay = Add<PieFTPTextArea>("memory", displayObject);

		// Two frames at 60 fps, then one at 20, give current 20, min 20 and max 60.
		EngineHost.RunFrames(2, 1f / 60);
		EngineHost.RunFrame(1f / 20);
		Assert.True(displayObject.activeSelf);
		Assert.Equal("FPS\nCurrent: 20\nMin: 20\nMax: 60", display.FpsDisplay.text);
		Assert.StartsWith("Memory\nCurrent: ", display.MemoryDisplay.text);

		controller.Toggle();
		Assert.False(displayObject.activeSelf);
		controller.Toggle();
		Assert.True(displayObject.activeSelf && display.FpsDisplay.gameObject.activeSelf);

		// Reset clears min and max, so a single frame at 30 fps shows 30 for all three.
		controller.Reset();
		EngineHost.RunFrame(1f / 30);
		Assert.Equal("FPS\nCurrent: 30\nMin: 30\nMax: 30", display.FpsDisplay.text);
	}

	[Fact]
	public void ReadyIsSentOnceTheSceneIsPlaymat()
	{
		GameServer server = Harness.StartServer();
		Harness.Connect();
		new GameObject("messages").AddComponent<MessageCenterBehaviour>();
		new GameObject("commands").AddComponent<CommandExecutor>();
		var command = new PlayerReadyCommand(new GameID("g1"), new AccountID("a1"));

		CommandUtil.Execute(command);
		// Five frames outside the Playmat scene send nothing; the command waits for that scene.
		EngineHost.RunFrames(5);
		Assert.False(command.Completed);
		SceneManager.LoadScene("Playmat");

		// Exactly one message is sent: the ready message.
		Harness.Assert(() => server.Received.Count == 1);
		Assert.Equal("PlayerReady", (string)server.Received[0]["name"]);
		Assert.Equal("g1", (string)server.Received[0]["value"]["gameID"]);
		Assert.Equal("a1", (string)server.Received[0]["value"]["accountID"]);
	}

	[Fact]
	public void FilterKeepsCardsWhoseNewnessMatches()
	{
		GameServer server = Harness.StartServer();
		Harness.Connect();
		new GameObject("new").AddComponent<NewCollectionItems>();
		// Only fresh arrives through ProductsOpened; old is never new.
		Card fresh = new Card { Guid = Guid.NewGuid() }, old = new Card { Guid = Guid.NewGuid() };
		var newOnly = new FilterCardByNew(true);
		var oldOnly = new FilterCardByNew(false);
		EngineHost.RunFrame();

		server.Push("{name:'ProductsOpened',value:{items:[{archetypeID:'" + fresh.Guid + "'}]}}");

		Harness.Assert(() => newOnly.Filter(fresh));
		Assert.False(newOnly.Filter(old));
		Assert.True(oldOnly.Filter(old) && !oldOnly.Filter(fresh));
		Assert.False(newOnly.FilterEnabled);
	}

	[Fact]
	public void UnheardMessagesAreReadAsTheirClasses()
	{
		GameServer server = Harness.StartServer();
		var session = Harness.Connect();
		var read = new List<NetworkMessageEvent>();
		session.AddListener<NetworkMessageEvent>(read.Add);

		foreach (string line in new[] { "{name:'CurrentVersusSeason',value:{versusSeason:{}}}", "{name:'ForceSelectionFinished'}",
			"{name:'GoogleReceiptAlreadyFulfilled'}", "{name:'GoogleReceiptInvalid'}", "{name:'GoogleReceiptValidationError',value:{error:'bad'}}",
			"{name:'GoogleProductsPurchased',value:{invoiceID:'i1',googleInvoiceID:'g1',items:['x']}}", "{name:'AppleProductsPurchased',value:{}}" })
			server.Push(line);

		// Seven lines are pushed and seven events are read, in push order, so each index matches
		// its line.
		Harness.Assert(() => read.Count == 7);
		Assert.NotNull(((CurrentVersusSeason)read[0]).VersusSeason);
		Assert.IsType<ForceSelectionFinished>(read[1]);
		Assert.IsType<GoogleReceiptAlreadyFulfilled>(read[2]);
		Assert.IsType<GoogleReceiptInvalid>(read[3]);
		Assert.Equal("bad", ((GoogleReceiptValidationError)read[4]).error);
		var purchased = (GoogleProductsPurchased)read[5];
		Assert.Equal("i1|g1|x", purchased.invoiceID + "|" + purchased.googleInvoiceID + "|" + purchased.items.Single());
		Assert.IsType<AppleProductsPurchased>(read[6]);
	}
}
