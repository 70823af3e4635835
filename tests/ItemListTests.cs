using System.Collections.Generic;
using pie.code.pie.gameModules.ui;
using solnerex.core.data.composition;
using solnerex.core.input;
using solnerex.core.input.click;
using solnerex.core.layout.itemlist;
using UnityEngine;
using Xunit;

public class ItemListTests
{
	public class Entries : VersionedDataComponent
	{
		public int Count;

		public void Set(int count)
		{
			Count = count;
			// Marking dirty is what lets subscribers see the new count.
			markDirty();
		}
	}

	class Source : SelectableItemListDataSource<Entries>
	{
		protected override void createListFromDataItems()
		{
			for (int i = 0; i < model.Count; ++i)
				listItemData.Add(new ScalingItem());
		}

		/// <summary>
		/// Nothing here needs selecting.
		/// </summary>
		protected override void setSelectedDataIfNeeded()
		{
		}
	}

	class Item : SelectableItemListItemRenderer
	{
		public readonly List<string> Seen = new List<string>();

		protected override void setupData(object newValue)
		{
			data = newValue;
		}

		protected override void itemSelected(ClickedEvent evt)
		{
			Seen.Add("clicked");
		}

		protected override void setIsOver(bool isOver)
		{
			if (isOver)
				Seen.Add("over");
		}
	}

	[Fact]
	public void ListShowsItsModelAndItsItemsAnswerHoverAndClick()
	{
		EngineHost.Reset();
		new GameObject("input").AddComponent<InputManager>();
		new GameObject("camera").AddComponent<Camera>();
		var entries = new Entries();
		var provider = new GameObject("list").AddComponent<SubscriptionProvider>();
		provider.Data = new DataComposition(entries);
		var list = provider.gameObject.AddComponent<ItemList>();
		var items = new List<Item>();
		for (int i = 0; i < 3; ++i)
		{
			var item = new GameObject("item" + i).AddComponent<Item>();
			item.transform.SetParent(list.transform, false);
			// Items sit 3 apart at z 5, each with a collider so a click ray from the camera can
			// hit it.
			item.transform.position = new Vector3(i * 3, 0, 5);
			item.gameObject.AddComponent<BoxCollider>();
			Harness.Set(item, "mouseOverHighlight", item.gameObject.AddComponent<UISprite>());
			items.Add(item);
		}
		var source = provider.gameObject.AddComponent<Source>();
		Harness.Set(source, "list", list);
		var left = new GameObject("left");
		Harness.Set(source, "LeftScrollButton", left);
		Harness.Set(source, "RightScrollButton", new GameObject("right"));
		var leftShadow = new GameObject("shadowLeft").AddComponent<UISprite>();
		Harness.Set(source, "ShadowSpriteLeft", leftShadow);
		Harness.Set(source, "ShadowSpriteRight", new GameObject("shadowRight").AddComponent<UISprite>());

		entries.Set(2);
		EngineHost.RunFrames(60);
		Assert.Equal(2, list.Data.Count);
		// Two entries for three renderers: the third renderer gets null.
		Assert.Equal(new object[] { list.Data[0], list.Data[1], null }, items.ConvertAll(i => i.Data));
		// The left shadow is fully visible while the left scroll button is active. Hiding the
		// button fades it to 0 over the next frames.
		Assert.Equal(1, leftShadow.color.a);

		left.SetActive(false);
		// This mouse position must land on item0, the only item at x 0.
		EngineHost.MousePosition = new Vector3(960, 540);
		EngineHost.PressMouseButton(0);
		EngineHost.RunFrames(60);
		Assert.Equal(0, leftShadow.color.a);
		EngineHost.ReleaseMouseButton(0);
		EngineHost.RunFrame();
		Assert.Contains("over", items[0].Seen);
		Assert.Contains("clicked", items[0].Seen);
		// Item1 must see neither the hover nor the click.
		Assert.Empty(items[1].Seen);
	}
}
