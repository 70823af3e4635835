/*
 * Base list cell that keeps its index, render data and selection in observable properties set
 * through Init, and turns clicks into SendMessage calls on receiver. A right-button release sends
 * "OnListItemRightClick" instead of message, a double click sends "OnListItemDoubleClick", and a
 * click also dismisses the "New" display.
 */
using System;

using solnerex.core.localization;
using solnerex.core.log;
using solnerex.core.property;

using UnityEngine;

public class EzListItemRenderer : UIListCell
{
	public bool ConsumeClicks;

	public NewItemPanelControl NewItemNotificationDisplay;
	public CardBannedInfoClickBehaviour BannedItemButton;

	public solnerex.core.property.property<int> Index = new solnerex.core.property.property<int>();
	public solnerex.core.property.property<object> RenderData = new solnerex.core.property.property<object>(null);
	public solnerex.core.property.property<bool> Selected = new solnerex.core.property.property<bool>(false);

	public virtual void Init(int index, object renderData)
	{
		// The two-argument form always leaves the cell unselected.
		this.Init(index, renderData, false);
	}

	public virtual void Init(int index, object renderData, bool selected)
	{
		Index.Value = index;
		RenderData.Value = renderData;
		Selected.Value = selected;
	}

	protected virtual void OnClick()
	{
		// GetMouseButtonUp(1) is true only during the frame the right button is released, so a
		// click counts as a right-click only when it arrives in that frame.
		bool isRightClick = Input.GetMouseButtonUp(1);
		raiseListItemClick(isRightClick);
		dismissNewDisplay();
	}

	private void OnDoubleClick()
	{
		raiseListItemDoubleClick();
	}

	protected void raiseListItemClick(bool isRightClick)
	{
		if (receiver != null)
		{
			string toSendMessage = isRightClick ? "OnListItemRightClick" : message;
			// With DontRequireReceiver, a receiver object that has no matching method raises no
			// error.
			receiver.SendMessage(toSendMessage, this, SendMessageOptions.DontRequireReceiver);
		}
	}

	protected void raiseListItemDoubleClick()
	{
		if (receiver != null)
		{
			receiver.SendMessage("OnListItemDoubleClick", this, SendMessageOptions.DontRequireReceiver);
		}
	}

	/// <summary>
	/// Dismisses the "New" display.
	/// </summary>
	protected void dismissNewDisplay()
	{
		if (NewItemNotificationDisplay != null)
		{
			NewItemNotificationDisplay.Dismiss();
		}
	}
}
