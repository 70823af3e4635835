/*
 * Feeds JSON messages from the harness server into a Timers component and a FeatureSwitchboard,
 * and checks how their state and the views built on them follow. Timer messages carry
 * Unix-millisecond timestamps, so values are compared against the wall clock with a tolerance. The
 * feature test seeds the server's status reply and attaches each kind of feature view to "chat".
 * It then pushes open and closed switches for this platform and another one.
 */
using System;
using System.Collections.Generic;
using solnerex.core.data.async;
using solnerex.core.switchboard;
using solnerex.core.timers;
using solnerex.core.ui;
using solnerex.core.ui.ugui.tooltips;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class TimersSwitchboardTests
{
	/// <summary>
	/// Unix milliseconds, the unit of the lastModified and timestamp fields in the messages below.
	/// </summary>
	static long now()
	{
		return DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
	}

	/// <summary>
	/// Wraps prebuilt JSON members into a named message. The fields text is pasted in unescaped, so
	/// it must already be valid JSON member text.
	/// </summary>
	static string timer(string name, string fields)
	{
		return "{\"name\":\"" + name + "\",\"value\":{" + fields + "}}";
	}

	static bool near(Timer t, double seconds)
	{
		// The 1.5 s tolerance covers the time that passes between building a message and reading
		// the timer.
		return Math.Abs(t.Current.TotalSeconds - seconds) < 1.5;
	}

	[Fact]
	public void TimersFollowTheServerMessagesAgainstServerTime()
	{
		GameServer server = Harness.StartServer();
		var session = Harness.Connect();
		var timers = new GameObject("timers").AddComponent<Timers>();
		timers.SetSource(new WargTimersSource(session));
		var id = new TimerID("turn");

		// Last modified 5 s ago, with rate 1000 and a 10000 initial duration, so the timer is
		// expected at 10 + 5 = 15 s.
		server.Push(timer("CreateTimer", "\"newTimer\":{\"id\":\"turn\",\"lastModified\":" + (now() - 5000)
			+ ",\"changeRate\":1000,\"initialDuration\":10000,\"events\":[{\"name\":\"warn\",\"remainingTime\":3000}]}"));
		Harness.Assert(() => timers.All.ContainsKey(id));
		Assert.True(near(timers.All[id], 15));
		Assert.Equal(3000, timers.All[id].GetEvent("warn"));

		// 13 s were reached 2 s ago, then it counts down.
		server.Push(timer("SetRate", "\"id\":\"turn\",\"rate\":-1000,\"timestamp\":" + (now() - 2000)));
		Harness.Assert(() => timers.All[id].ChangeRate == -1000);
		Assert.True(near(timers.All[id], 11));

		// Adds 4 s to the 11 s reached, which brings it back to 15.
		server.Push(timer("AddDuration", "\"id\":\"turn\",\"additionalTime\":4000"));
		Harness.Assert(() => near(timers.All[id], 15));

		// A rate of zero keeps the value reached.
		server.Push(timer("SetRate", "\"id\":\"turn\",\"rate\":0,\"timestamp\":" + now()));
		Harness.Assert(() => timers.All[id].ChangeRate == 0);
		Assert.True(near(timers.All[id], 15) && timers.All[id].Paused);

		server.Push(timer("ChangeTimerEvent", "\"id\":\"turn\",\"name\":\"warn\",\"remainingTime\":1000"));
		Harness.Assert(() => timers.All[id].GetEvent("warn") == 1000);

		// A reset replaces the whole timer: rate 500 from a 2 s start. The new timer has no events
		// list, so the warn event is gone afterwards.
		server.Push(timer("ResetTimer", "\"newTimer\":{\"id\":\"turn\",\"lastModified\":" + now()
			+ ",\"changeRate\":500,\"initialDuration\":2000}"));
		Harness.Assert(() => timers.All[id].ChangeRate == 500);
		Assert.True(near(timers.All[id], 2));
		Assert.False(timers.All[id].TryGetEvent("warn", out _));

		server.Push(timer("DeleteTimer", "\"id\":\"turn\""));
		Harness.Assert(() => timers.All.Count == 0);

		// Stopping the server takes the Timers out of the initialized state.
		server.Stop();
		Harness.Assert(() => !timers.Initialized);
	}

	[Fact]
	public void TimerValueStopsAtItsMax()
	{
		GameServer server = Harness.StartServer();
		var timers = new GameObject("timers").AddComponent<Timers>();
		timers.SetSource(new WargTimersSource(Harness.Connect()));

		// A second create for the same ID acts as a reset.
		foreach (long max in new long[] { 0, 20000 })
			server.Push(timer("CreateTimer", "\"newTimer\":{\"id\":\"t\",\"lastModified\":" + (now() - 10000)
				+ ",\"changeRate\":1000,\"initialDuration\":15000,\"maxDuration\":" + max + "}"));

		// Both creates start 10 s ago at rate 1000 from 15 s, which would give 25 s. The max of
		// 20000 on the kept timer caps it at exactly 20.
		Harness.Assert(() => timers.Initialized && timers.All.Count == 1 && timers.All[new TimerID("t")].Max.TotalSeconds == 20);
		Assert.Equal(20, timers.All[new TimerID("t")].Current.TotalSeconds);
	}

	static T view<T>(string feature) where T : Component
	{
		var v = new GameObject(typeof(T).Name).AddComponent<T>();
		Harness.Set(v, "Feature", feature);
		return v;
	}

	static string feature(string name, string feature, RuntimePlatform platform)
	{
		// The platform is written into the message as its RuntimePlatform name.
		return "{\"name\":\"" + name + "\",\"value\":{\"feature\":{\"featureName\":\"" + feature + "\"},\"platform\":\"" + platform + "\"}}";
	}

	[Fact]
	public void FeatureSwitchesDriveTheViews()
	{
		// The status reply lists Chat open and trade closed. The views ask for lowercase "chat"
		// and are still expected to follow the Chat entry.
		GameServer server = Harness.StartServer("{\"GetFeatureStatuses_v2\":[{\"name\":\"AllFeatureStatuses_v2\",\"value\":"
			+ "{\"open\":[{\"featureName\":\"Chat\"}],\"closed\":[{\"featureName\":\"trade\"}]}}]}");
		Harness.Connect();
		var board = new GameObject("board").AddComponent<FeatureSwitchboard>();
		((IAsyncData)board).Request();

		var button = view<DisableFeatureButton>("chat").GetComponent<Selectable>();
		var validated = view<DisableFeatureValidator>("chat").gameObject.AddComponent<SelectableValidator>().GetComponent<Selectable>();
		var tooltipChange = view<DisabledFeatureTooltipChange>("chat");
		Harness.Set(tooltipChange, "disabledTooltip", "closed");
		var tooltip = tooltipChange.GetComponent<StringTooltipSource>();
		tooltip.TooltipString = "Chat";
		var events = new List<bool>();
		view<EventsForFeatureState>("chat").OnFeatureStateChange.AddListener(events.Add);
		var panel = new GameObject("panel");
		// FeatureGameObject is looked up by name in the switchboard's assembly and set to show
		// panel while chat is open. Panel starts inactive, so a later active panel shows that the
		// view turned it on.
		var objectView = new GameObject("objectView").AddComponent(typeof(FeatureBehaviour).Assembly.GetType("solnerex.core.switchboard.FeatureGameObject"));
		Harness.Set(objectView, "Feature", "chat");
		Harness.Set(objectView, "featureObject", panel);
		Harness.Set(objectView, "EnabledWithFeature", true);
		panel.SetActive(false);

		Harness.Assert(() => board.Initialized && button.interactable && validated.interactable && panel.activeSelf);
		Assert.Equal("Chat", tooltip.TooltipString);
		Assert.True(events[events.Count - 1]);
		Assert.False(board.GetStatus("trade").Open);
		Assert.False(board.GetStatus("unknown").Open);

		server.Push(feature("FeatureIsClosed", "chat", Application.platform));
		Harness.Assert(() => !button.interactable && !validated.interactable && !panel.activeSelf);
		Assert.Equal("closed", tooltip.TooltipString);
		Assert.False(events[events.Count - 1]);

		// Another platform's switch changes nothing; the next one, for this platform, does.
		server.Push(feature("FeatureIsOpen", "chat", RuntimePlatform.Android));
		server.Push(feature("FeatureIsOpen", "trade", Application.platform));
		Harness.Assert(() => board.GetStatus("trade").Open);
		// Two more frames pass to show that the Android switch left the button off. The server has
		// still received just one message.
		EngineHost.RunFrames(2);
		Assert.False(button.interactable);
		Assert.Equal(1, server.Received.Count);

		// A full list that leaves chat out closes it, and the views follow on that frame.
		server.Push(feature("FeatureIsOpen", "chat", Application.platform));
		Harness.Assert(() => button.interactable);
		server.Push("{\"name\":\"AllFeatureStatuses_v2\",\"value\":{\"open\":[],\"closed\":[]}}");
		Harness.Assert(() => !board.GetStatus("chat").Open);
		Assert.False(button.interactable || validated.interactable || panel.activeSelf);
	}
}
