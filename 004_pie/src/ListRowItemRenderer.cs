/*
 * List row whose background sprites alternate by index and switch to a selected sprite when
 * Selected is true. Awake subscribes both properties to the same background update, OnDestroy
 * removes those subscriptions, and Start calls PropUtil.RaiseAllValueChange on the component.
 */
using System;

using solnerex.core.localization;
using solnerex.core.log;
using solnerex.core.property;

using UnityEngine;

public class ListRowItemRenderer : EzListItemRenderer
{
	[SerializeField]
	private UISprite[] Backgrounds;

	[SerializeField]
	protected string DarkBgSpriteName = "listRow1";

	[SerializeField]
	protected string LightBgSpriteName = "listRow3";

	[SerializeField]
	protected string SelectedBgSpriteName = "listRow4";

	protected virtual void Awake()
	{
		Index.ValueChange += handleIndexValueChange;
		Selected.ValueChange += handleSelectedValueChange;
	}

	protected virtual void Start()
	{
		PropUtil.RaiseAllValueChange(this, null);
	}

	protected virtual void OnDestroy()
	{
		Index.ValueChange -= handleIndexValueChange;
		Selected.ValueChange -= handleSelectedValueChange;
	}

	protected virtual void handleIndexValueChange(object sender, ValueChangeEventArgs<int> e)
	{
		updateBackground();
	}

	protected virtual void handleSelectedValueChange(object sender, ValueChangeEventArgs<bool> e)
	{
		updateBackground();
	}

	protected UISprite[] getBackgrounds()
	{
		return Backgrounds;
	}

	protected string getSelectedSprite()
	{
		return SelectedBgSpriteName;
	}

	private void updateBackground()
	{
		// Every sprite in Backgrounds gets the same name. The array must be assigned, or the loop
		// throws.
		foreach (UISprite sprite in Backgrounds)
		{
			if (Selected.Value)
			{
				sprite.spriteName = getSelectedSprite();
			}
			else
			{
				sprite.spriteName = unselectedSpriteBackground;
			}
		}
	}

	protected virtual string unselectedSpriteBackground
	{
		// Odd indexes get the light sprite and even ones the dark: index 0 is dark, 1 light, 2
		// dark. Subclasses may override this property.
		get { return Index.Value % 2 != 0 ? LightBgSpriteName : DarkBgSpriteName; }
	}
}
