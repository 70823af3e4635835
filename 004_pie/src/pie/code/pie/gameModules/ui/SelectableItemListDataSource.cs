/*
 * Base for list data sources that rebuild an ItemList whenever the versioned model changes, and
 * fade edge shadows to match the scroll buttons. On each dirty update, the old items are cleared,
 * the subclass fills listItemData, the list receives it, and then the subclass may set a
 * selection. Every frame it compares the buttons' active state with cached values and refades the
 * shadows only when that state changes.
 */
namespace pie.code.pie.gameModules.ui
{
	using System.Collections.Generic;
	using UnityEngine;

	using solnerex.core.data.composition;
	using solnerex.core.layout.itemlist;
	using global::pie.code.pie.core.data.versioning;

	public abstract class SelectableItemListDataSource<T> : VersionedSubscriber<T> where T : VersionedDataComponent
	{
		[SerializeField]
		protected ItemList list;

		[SerializeField]
		protected Vector3 itemSizeVector = Vector3.zero;

		[SerializeField]
		protected Vector3 itemCenterVector = Vector3.zero;

		[SerializeField]
		private GameObject LeftScrollButton;

		[SerializeField]
		private GameObject RightScrollButton;

		[SerializeField]
		private UISprite ShadowSpriteLeft;
	
		[SerializeField]
		private UISprite ShadowSpriteRight;
	
		[SerializeField]
		private float FadeShadowSpriteWaitTime = 0.5f;

		protected List<ScalingItem> listItemData = new List<ScalingItem>();

		private bool cachedLeftScrollActive;
		private bool cachedRightScrollActive;

		protected BringTo listBringTo;

		protected override void start()
		{
			base.start();

			// Looked up once at start for subclasses to use; it is null if the list object has no
			// BringTo component.
			listBringTo = list.GetComponent<BringTo>();
		}

		protected override void dirtyUpdate()
		{
			listItemData.Clear();
			list.Data.Clear();

			createListFromDataItems();

			list.SetData(listItemData);
			// Called after SetData, when the list already holds the new items.
			setSelectedDataIfNeeded();

			updateScrollDisplay();
		}

		protected abstract void createListFromDataItems();
		protected abstract void setSelectedDataIfNeeded();

		protected override void update()
		{
			base.update();

			if (cachedLeftScrollActive != LeftScrollButton.activeInHierarchy ||
				cachedRightScrollActive != RightScrollButton.activeInHierarchy)
			{
				updateScrollDisplay();
			}
		}

		private void updateScrollDisplay()
		{
			cachedLeftScrollActive = LeftScrollButton.activeInHierarchy;
			cachedRightScrollActive = RightScrollButton.activeInHierarchy;

			fadeShadowSprites();
		}

		private void fadeShadowSprites()
		{
			// Each shadow fades to full alpha over FadeShadowSpriteWaitTime seconds when its
			// scroll button is active in the hierarchy, and to zero when it is not.
			if (LeftScrollButton.activeInHierarchy == true)
			{
				TweenAlpha.Begin(ShadowSpriteLeft.gameObject, FadeShadowSpriteWaitTime, 1.0f);
			}
			else
			{
				TweenAlpha.Begin(ShadowSpriteLeft.gameObject, FadeShadowSpriteWaitTime, 0.0f);
			}

			if (RightScrollButton.activeInHierarchy == true)
			{
				TweenAlpha.Begin(ShadowSpriteRight.gameObject, FadeShadowSpriteWaitTime, 1.0f);
			}
			else
			{
				TweenAlpha.Begin(ShadowSpriteRight.gameObject, FadeShadowSpriteWaitTime, 0.0f);
			}
		}
	}
}
