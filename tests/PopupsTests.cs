/*
 * UI tests for popups, a drop-down list, text iconization and small self-running behaviours. Each
 * test resets EngineHost and builds GameObjects by hand, using Harness.Set to set private
 * serialized fields as the inspector would. Frames are then advanced with EngineHost.RunFrame or
 * RunFrames, and input arrives as Unity messages sent by name.
 */
using System;
using System.IO;
using System.Linq;
using pie.ui;
using solnerex.core.commands;
using solnerex.core.data.composition;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class PopupsTests
{
	/// <summary>
	/// Catches the OnSelectionChange and OnClick messages that the components under test send to
	/// their receiver or root.
	/// </summary>
	class Receiver : MonoBehaviour
	{
		public string selected;
		public int clicks;
		void OnSelectionChange(string item) { selected = item; }
		void OnClick() { ++clicks; }
	}

	/// <summary>
	/// Creates a named object and adds T to it. When a parent is given, the new object is placed
	/// under that parent's transform.
	/// </summary>
	static T Add<T>(string name, GameObject parent = null) where T : Component
	{
		var go = new GameObject(name);
		if (parent != null) go.transform.parent = parent.transform;
		return go.AddComponent<T>();
	}

	[Theory]
	[InlineData("Confirm", true)]
	[InlineData("Cancel", false)]
	public void DialogShowsItsTextsAndItsCommandContinuesOnlyAfterConfirm(string button, bool continues)
	{
		EngineHost.Reset();
		Add<CommandExecutor>("commands");
		var manager = Add<PopupManagerBehaviour>("popups");
		var prefab = new GameObject("achievementPopup");
		prefab.AddComponent<SubscriptionProvider>();
		// Each part is named after its key, which is how shown.Find(button) later reaches the
		// Confirm or Cancel part.
		foreach (DialogModelKey key in Enum.GetValues(typeof(DialogModelKey)))
		{
			var part = Add<DialogModelView>(key.ToString(), prefab);
			Harness.Set(part, "key", key);
			Harness.Set(part, "label", part.gameObject.AddComponent<PieFTPTextArea>());
		}
		EngineHost.RegisterResource("popups/achievement", prefab);
		var model = new AchievementPopupModel(new Achievement { Name = "first win" }, "Unlocked", "First win", new[] { "Claim", "Later" });
		var command = new SpawnDialogOnClickCommand("popups/achievement", new DataComposition(model));

		CommandUtil.Execute(command);
		// After three frames, the spawned dialog is expected to be the manager's first child.
		EngineHost.RunFrames(3);
		var shown = manager.transform.GetChild(0);
		Assert.Equal("first win", shown.GetComponent<SubscriptionProvider>().Data.GetOne<AchievementPopupModel>().Achievement.Name);
		// The expected label order puts the button texts before the title and body texts.
		Assert.Equal(new[] { "Claim", "Later", "Unlocked", "First win" }, shown.GetComponentsInChildren<PieFTPTextArea>().Select(l => l.text));
		Assert.False(command.Completed);

		// The command stays incomplete until a button is clicked. Confirm lets it continue, Cancel
		// does not, and either click removes the dialog.
		shown.Find(button).SendMessage("OnClick");
		Harness.Assert(() => command.Completed);
		Assert.Equal(continues, command.CanContinue);
		Assert.Equal(0, manager.transform.childCount);
	}

	[Fact]
	public void DropDownOpensMovesWithKeysAndSelects()
	{
		EngineHost.Reset();
		var receiver = Add<Receiver>("receiver");
		var list = Add<FTPPopupList>("dropdown", new GameObject("panel"));
		list.atlas = list.gameObject.AddComponent<UIAtlas>();
		list.atlas.spriteList.Add(new UIAtlas.Sprite { name = "hl" });
		list.highlightSprite = "hl";
		list.textLabel = Add<PieFTPTextArea>("label", list.gameObject);
		list.items.AddRange(new[] { "a", "b", "c" });
		list.eventReceiver = receiver.gameObject;
		// The first frame already reports the first item, "a", as selected.
		EngineHost.RunFrame();
		Assert.Equal("a", receiver.selected);

		list.SendMessage("OnLeftClick");
		EngineHost.RunFrames(15);
		// The open list is built as a sibling named "Drop-down List" under the panel, with later
		// items placed lower on the y axis.
		var labels = list.transform.parent.Find("Drop-down List").GetComponentsInChildren<PieFTPTextArea>();
		Assert.Equal(new[] { "a", "b", "c" }, labels.Select(l => l.text));
		Assert.True(labels[1].transform.localPosition.y < labels[0].transform.localPosition.y);

		list.SendMessage("OnKey", KeyCode.DownArrow);
		EngineHost.RunFrames(15);
		// Two DownArrow presses move the selection from "a" to "c". The second press reports at
		// once, updating both the receiver and the text label.
		list.SendMessage("OnKey", KeyCode.DownArrow);
		Assert.Equal("c", receiver.selected);
		Assert.Equal("c", list.textLabel.text);
		list.SendMessage("OnKey", KeyCode.Escape);
		Assert.False(list.isOpen);
	}

	[Theory]
	[InlineData(true, "Opponent")]
	[InlineData(false, "PlayerDebuff")]
	public void PopInShowsTextAndFiresTrigger(bool opponentAttack, string trigger)
	{
		EngineHost.Reset();
		var popin = Add<AbilityPopinRenderer>("popin");
		Harness.Set(popin, "BackgroundFrame", popin.gameObject.AddComponent<UISprite>());
		Harness.Set(popin, "Label", popin.gameObject.AddComponent<PieFTPTextArea>());
		Harness.Set(popin, "animator", popin.gameObject.AddComponent<Animator>());

		// A true opponentAttack fires the "Opponent" trigger, and false fires "PlayerDebuff".
		popin.PopIn("frame", "Burn", opponentAttack);

		Assert.Equal("frame", popin.GetComponent<UISprite>().spriteName);
		Assert.Equal("Burn", popin.GetComponent<PieFTPTextArea>().text);
		Assert.Equal(new[] { trigger }, popin.GetComponent<Animator>().triggers);
	}

	[Fact]
	public void EnergyAndEmotesBecomeIconTags()
	{
		EngineHost.Reset();
		var area = Add<PieFTPTextArea>("chat");

		// The emote text ">:)" and the token "(fire)" each become an image tag, and the space
		// between them is kept.
		TextIconizationUtil.ReplaceEmoteIcon(area, ">:) (fire)");

		Assert.Equal("<img=symbols/darkness><img=symbols/fire>", TextIconizationUtil.replaceEnergySymbolText("{D}{R}", null));
		Assert.Equal("playmat.energy.darkness", TextIconizationUtil.EnergySymbolToLocKeyMap["{D}"]);
		Assert.Equal("<img=symbols/emotes/emoteiconevil> <img=symbols/lg/fire>", area.text);
	}

	[Fact]
	public void SubmitOnEnterSubmitsOnReturnAndKeepsFocus()
	{
		EngineHost.Reset();
		Add<CommandExecutor>("commands");
		var go = new GameObject("field");
		// SubmitOnEnter is found by name in the game assembly; the test expects an InputField on
		// the object once it is added.
		var submit = go.AddComponent(typeof(FTPPopupList).Assembly.GetType("SubmitOnEnter"));
		int submits = 0;
		((UnityEngine.Events.UnityEvent)submit.GetType().GetField("SubmitAction").GetValue(submit)).AddListener(() => ++submits);
		var input = go.GetComponent<InputField>();
		EngineHost.RunFrame();

		// This first end of editing happens without Return pressed, so it must not submit; only
		// the one after the key press counts, leaving 1 submission.
		input.onEndEdit.Invoke("lost focus");
		EngineHost.PressKey(KeyCode.Return);
		input.onEndEdit.Invoke("hello");
		EngineHost.RunFrames(2);

		Assert.Equal(1, submits);
		Assert.True(input.isFocused);
	}

	[Fact]
	public void ChildClickReachesRoot()
	{
		EngineHost.Reset();
		var root = Add<Receiver>("renderer");
		Add<UnivItemRendererChildClickResponder>("icon", root.gameObject).RootUnivItemRendererGO = root.gameObject;

		// The click is sent to the child, and the responder must pass it on to the root's OnClick.
		root.transform.Find("icon").SendMessage("OnClick");

		Assert.Equal(1, root.clicks);
	}

	[Fact]
	public void PopupPlaysOpenAndCloseSounds()
	{
		EngineHost.Reset();
		var log = new StringWriter();
		var stderr = Console.Error;
		// The controller's playback shows up as "Play ..." lines on standard error. That stream is
		// captured here and restored in finally even if adding the component throws.
		Console.SetError(log);
		try
		{
			// Adding the object and then deactivating it is expected to produce both the open and
			// the close sound.
			Add<PopupActiveStatusAudioController>("popup").gameObject.SetActive(false);
		}
		finally { Console.SetError(stderr); }

		Assert.Contains("Play ui.dropmenu.open", log.ToString());
		Assert.Contains("Play ui.dropmenu.close", log.ToString());
	}

	[Fact]
	public void DestroyAfterDurationRemovesItsObject()
	{
		EngineHost.Reset();
		var go = Add<DestroyAfterDuration>("flash").gameObject;

		// The object still exists after 50 frames and is gone after 70. The check uses Unity's
		// overloaded null comparison, which treats a destroyed object as null.
		EngineHost.RunFrames(50);
		Assert.True(go != null);
		EngineHost.RunFrames(20);
		Assert.True(go == null);
	}

	[Fact]
	public void TutorialArrowSpawnsOnceAfterDelay()
	{
		EngineHost.Reset();
		var arrow = new GameObject("arrow");
		EngineHost.RegisterResource("arrow", arrow);
		var go = new GameObject("nux");
		// The object starts inactive so that the delay is set before the component first becomes
		// enabled.
		go.SetActive(false);
		var nux = go.AddComponent<NUXpopulate>();
		nux.doinkerArrow = arrow;
		nux.Delay = 0.5f;
		go.SetActive(true);

		EngineHost.RunFrames(20);
		Assert.Equal(0, go.transform.childCount);
		EngineHost.RunFrames(20);
		// After the arrow has appeared, switching the object off and on again must not spawn a
		// second arrow, so one child remains.
		go.SetActive(false);
		go.SetActive(true);
		EngineHost.RunFrames(40);
		Assert.Equal(1, go.transform.childCount);
	}
}
