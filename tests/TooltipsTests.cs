#pragma warning disable CS0612
using System.Reflection;
using solnerex.core;
using solnerex.core.input;
using solnerex.core.layout.screen;
using solnerex.core.ui.tooltips;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using Source = solnerex.core.ui.ugui.tooltips.ITooltipSource;

public class TooltipsTests
{
	/// <summary>
	/// Reads Data through the ITooltipSource alias, which is the value the tooltip system is
	/// handed.
	/// </summary>
	static object data(object source) { return ((Source)source).Data; }

	static Camera camera()
	{
		var cam = new GameObject("camera").AddComponent<Camera>();
		// Set back along z, so objects at z 0 sit in front of a default camera.
		cam.transform.position = new Vector3(0, 0, -10);
		return cam;
	}

	[Fact]
	public void SourcesGiveTheTextOfTheirControlState()
	{
		EngineHost.Reset();
		var selectable = new GameObject("a").AddComponent<SelectableStringTooltipSource>();
		Harness.Set(selectable, "tooltipString", "on");
		Harness.Set(selectable, "disabledTooltipString", "off");
		var button = new GameObject("b").AddComponent<InteractableButtonTooltipSource>();
		button.TooltipString = "go";
		Harness.Set(button, "disabledTooltipString", "locked");
		var toggle = new GameObject("c").AddComponent<ToggleActiveTooltipSource>();
		toggle.TooltipString = "shown";
		toggle.DisabledTooltipString = "hidden";
		var plain = new GameObject("d").AddComponent<StringTooltipSource>();
		plain.TooltipString = "text";
		EngineHost.RunFrame();
		// Versions are read after one frame and must rise once the controls change.
		ulong selectableVersion = selectable.Version, toggleVersion = toggle.Version;

		// At their defaults, selectable and button are interactable and the toggle is off, so the
		// toggle gives its disabled text.
		Assert.Equal(new object[] { "on", "go", "hidden", "text" }, new[] { data(selectable), data(button), data(toggle), data(plain) });
		selectable.GetComponent<Selectable>().interactable = false;
		button.GetComponent<Selectable>().interactable = false;
		toggle.GetComponent<Toggle>().isOn = true;
		Assert.Equal(new object[] { "off", "locked", "shown" }, new[] { data(selectable), data(button), data(toggle) });
		Assert.True(selectable.Version > selectableVersion && toggle.Version > toggleVersion);
	}

	[Fact]
	public void ProcessorReportsTheSourceUnderTheCursorAndItsAge()
	{
		EngineHost.Reset();
		var cam = camera();
		new GameObject("input").AddComponent<InputManager>();
		var source = new GameObject("source").AddComponent<SelectableStringTooltipSource>();
		source.gameObject.AddComponent<BoxCollider>().size = new Vector3(2, 1, 1);
		var processor = new GameObject("processor").AddComponent<InputManagerTooltipProcessor>();
		// The activator watches this processor. It has no active tooltip after one frame, but has
		// one after 60 more frames, when the age reads 1 s.
		var activator = new DefaultTooltipActivator(0.5f, 1f, processor);
		EngineHost.MousePosition = new Vector3(960, 540);
		EngineHost.RunFrame();

		Assert.Same(source, processor.CurrentTooltip);
		Assert.False(processor.TooltipIsTouch);
		Assert.Null(activator.ActiveTooltip);
		EngineHost.RunFrames(60);
		Assert.Equal(1f, processor.TooltipAge, 3);
		Assert.Same(source, activator.ActiveTooltip);

		// Moving off every collider clears the current source and resets the age to zero.
		EngineHost.MousePosition = new Vector3(10, 10);
		EngineHost.RunFrame();
		Assert.Null(processor.CurrentTooltip);
		Assert.Equal(0f, processor.TooltipAge);

		var legacyTypes = new[] { typeof(StringTooltipSource), typeof(InteractableButtonTooltipSource), typeof(ToggleActiveTooltipSource) };
		for (int i = 0; i < legacyTypes.Length; i++)
		{
			var legacy = new GameObject("legacy").AddComponent(legacyTypes[i]);
			legacy.gameObject.AddComponent<BoxCollider>().size = new Vector3(2, 1, 1);
			// Placed at x -3, 0 and 3 with y 2. They sit three units apart with boxes two wide, so
			// no legacy object overlaps another or the first source. Each one is hit at its
			// projected screen point.
			legacy.transform.position = new Vector3(3 * i - 3, 2, 0);
			EngineHost.MousePosition = cam.WorldToScreenPoint(legacy.transform.position);
			EngineHost.RunFrame();
			Assert.Same(legacy, processor.CurrentTooltip);
		}
	}

	/// <summary>
	/// At 6, the right side would put the centre at 6 + 1 + 2 = 9, but the expected 3 is the left
	/// side, 6 - 1 - 2. At -6, preferring left flips the same way to -3.
	/// </summary>
	[Theory]
	[InlineData(0f, DefaultTooltipPositioner.HorizontalBehaviour.PreferRight, 3f)]
	[InlineData(6f, DefaultTooltipPositioner.HorizontalBehaviour.PreferRight, 3f)]
	[InlineData(-6f, DefaultTooltipPositioner.HorizontalBehaviour.PreferLeft, -3f)]
	public void PositionerTakesThePreferredSideUnlessItLeavesTheScreen(float sourceX, DefaultTooltipPositioner.HorizontalBehaviour side, float tooltipX)
	{
		EngineHost.Reset();
		var borders = new GameObject("borders").AddComponent<MonoScreenBorders>();
		borders.Camera = camera();
		var sourceBounds = new GameObject("source").AddComponent<MonoBounds>();
		sourceBounds.transform.position = new Vector3(sourceX, 1, 0);
		// Worked for sourceX 0: the source spans x -1 to 1 and y 0.5 to 1.5, and the tooltip is 4
		// by 2. Placing it on the right gives x 1 + 2 = 3, and aligning top edges gives y 1.5 - 1
		// = 0.5.
		sourceBounds.Bounds = new Bounds(Vector3.zero, new Vector3(2, 1, 0));
		var source = sourceBounds.gameObject.AddComponent<SelectableStringTooltipSource>();
		var tooltip = new GameObject("tooltip").AddComponent<MonoBounds>();
		tooltip.Bounds = new Bounds(Vector3.zero, new Vector3(4, 2, 0));
		EngineHost.RunFrame();

		var positioner = new DefaultTooltipPositioner(borders, tooltip.transform) { Horizontal = side, Vertical = DefaultTooltipPositioner.VerticalBehaviour.AlignTopEdges };
		Vector3 position = positioner.GetPosition(source, tooltip);

		Assert.Equal(tooltipX, position.x, 3);
		Assert.Equal(0.5f, position.y, 3);
	}
}
