using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// Drop-down list whose entries are built under a new "Drop-down List" object beside this one on
/// each open and destroyed on close; isOpen is true while that object exists.
/// </summary>
[ExecuteInEditMode] public class FTPPopupList : MonoBehaviour
{
	public delegate void OnSelectionChange (string item);
	public delegate void OnSelection (string item);
	
	/// <summary>
	/// Set to this list only while selection-change callbacks run, and null otherwise.
	/// </summary>
	public static FTPPopupList current;
	[SerializeField] private bool leftClickOnly = true;
	
	const float animSpeed = 0.15f; // How fast the tweened animation goes

	/// <summary>
	/// Float so the item count divides without truncation: 7 items at 3 per column gives 2.33,
	/// rounded up to 3 columns.
	/// </summary>
	public float MaxItemsPerColumn;
	public float MaxItemsPerRow;
	private float columnCount;
	private float rowCount;
	
	public UIAtlas atlas;						// Atlas used for the background and the highlight
	public PieFTPTextArea textLabel;						// Used to display the current selection, and to set the fonts.
	public string fontFamily = string.Empty;
	public string fontStyle = string.Empty;
	public string backgroundSprite;				// Sprite used for the background
	public string highlightSprite;				// Sprite used for the selection highlight
	
	public enum Position { Auto, Above, Below }
	
	public Position position = Position.Auto;	// Where the dropdown list will appear
	
	public enum ItemLayout { Default, Grid }
	public ItemLayout Layout = ItemLayout.Default;
	
	public enum GridItemDirection { Horizontal, Vertical }
	public GridItemDirection ItemDirection = GridItemDirection.Vertical;
	public int LayoutMaxLineCount;
	public int LayoutMaxScale;
	public float ColumnWidth;
	
	public List<string> items = new List<string>();
	public Vector2 padding = new Vector3(4f, 4f);	// Padding, which if the atlas is using rounded sprites should be around 10
	public float textScale = 1f;					// Font scale applied to the labels
	public Color textColor = Color.white;			// Color of the text
	public Color backgroundColor = Color.white;		// Tint of the background sprite
	public Color highlightColor = new Color(0.59607846f, 1f, 0.19999999f, 1f);	// Tint of the highlight sprite
	public bool isAnimated = true;					// If set to 'true', will play the tweened animations when appearing/disappearing
	public bool isLocalized = false;				// If 'true', the translation table will be used to localize all the entries on the list
	public bool hideLabel = false;					// Whether the label will be hidden once the popup list appears
	public GameObject eventReceiver;				// Object which will receive the callback functions
	public string functionName = "OnSelectionChange";	// Function to call when the pop-up list selection changes.
	public OnSelectionChange onSelectionChange;		// Delegate to invoke when the pop-up list selection changes.
	public OnSelection onSelection;					// Delegate to invoke when the selection is confirmed.

	public List<string> BlackListedLabels = new List<string>();
	
	/// <summary>
	/// An empty or null value counts as no selection, and Start then picks the first item.
	/// </summary>
	[HideInInspector][SerializeField] private string mSelectedItem = null;
	UIPanel mPanel;
	GameObject mChild;
	UISprite mBackground;
	UISprite mHighlight;
	PieFTPTextArea mHighlightedLabel;
	float mBgBorder;
	private float defaultCharacterSize = 30; //this is needed to properly size the pop up table background from the pie_map_table_line_texture_big which has a border that doesn't support large fonts
	bool isItemInFirstRowOrColumn;
	int previousIndexToUse;
	float layoutX;
	float layoutY;
	float firstItemX;
	float firstItemY;
	float nonFirstItemX;
	float nonFirstItemY;
	
	List<PieFTPTextArea> mLabelList = new List<PieFTPTextArea>();

	private bool layoutIsGrid { get { return Layout == ItemLayout.Grid; } }
	private bool itemDirectionIsHorizontal { get { return ItemDirection == GridItemDirection.Horizontal; } }

	public bool isOpen { get { return mChild != null; } }

	public string selection
	{
		get
		{
			return mSelectedItem;
		}
		set
		{
			// onSelectionChange and SendMessage fire only on an actual change, but onSelection
			// fires on every assignment, including re-picking the same item.
			if (mSelectedItem != value)
			{
				mSelectedItem = value;

				// Setting null stores it without touching the label or notifying change listeners.
				if (mSelectedItem == null) return;

				if (textLabel != null)
				{
					textLabel.text = isLocalized ? L.LT(value) : value;
				}

				current = this;

				if (onSelectionChange != null) onSelectionChange(mSelectedItem);

				if (eventReceiver != null && !string.IsNullOrEmpty(functionName) && Application.isPlaying)
					eventReceiver.SendMessage(functionName, mSelectedItem, SendMessageOptions.DontRequireReceiver);

				current = null;
			}
			
			if (onSelection != null) onSelection(mSelectedItem);
		}
	}

	public string selectionOverride
	{
		set
		{
			if (textLabel != null)
			{
				textLabel.text = value;
			}
		}
	}

	/// <summary>
	/// True when no enabled UIButtonKeys is present. Setting true disables UIButtonKeys so arrow
	/// keys reach OnKey instead of button navigation.
	/// </summary>
	bool handleEvents
	{
		get
		{
			var keys = GetComponent<UIButtonKeys>();
			return ((keys == null) || !keys.enabled);
		}
		set
		{
			var keys = GetComponent<UIButtonKeys>();
			if ((keys != null) && (keys.enabled == value)) keys.enabled = !value;
		}
	}

	/// <summary>
	/// Automatically set the focus to the first entry.
	/// </summary>

	void Start ()
	{
		if (string.IsNullOrEmpty(mSelectedItem))
		{
			if (items.Count > 0) selection = items[0];
		}
		else
		{
			// Cleared first so the setter sees a change and pushes the serialized value to the
			// label and listeners.
			var s = mSelectedItem;
			mSelectedItem = null;
			selection = s;
		}
	}

	/// <summary>
	/// If the localization file was replaced, update all the labels.
	/// </summary>

	void OnLocalize (Localization loc)
	{
		if (isLocalized && textLabel != null)
		{
			textLabel.text = L.LT(mSelectedItem);
		}
	}
	
	/// <summary>
	/// Keep the highlight positioned where it needs to be.
	/// </summary>

	void Highlight (PieFTPTextArea lbl, bool instant, bool shouldDisplay)
	{
		if (mHighlight != null && shouldDisplay)
		{
			TweenPosition pos = lbl.GetComponent<TweenPosition>();
			
			// Skipped while the label is still tweening in, since its position is not final yet.
			if (pos != null && pos.enabled)
			{
				return;
			}
			
			// Recorded before the sprite check so keyboard navigation follows the hovered or
			// selected label.
			mHighlightedLabel = lbl;
			UIAtlas.Sprite sp = mHighlight.GetAtlasSprite();
			if (sp == null) return;
			float pixelSize = atlas.pixelSize;
			// Shift by the sprite border so the highlight's inner area lines up with the label.
			float offsetX = (sp.inner.xMin - sp.outer.xMin) * pixelSize;
			float offsetY = (sp.inner.yMin - sp.outer.yMin) * pixelSize;
			
			// Don't move the fixed numbers here. They need to stay this way.
			Vector3 highlightPos = lbl.cachedTransform.localPosition + new Vector3(0 - offsetX, offsetY, 1f);

			if (instant || !isAnimated)
			{
				mHighlight.cachedTransform.localPosition = highlightPos;
				mHighlight.enabled = true;
			}
			else
			{
				float time = 0.1f; //time before highlight fades to fix overlay glitch
				TweenPosition tp = TweenPosition.Begin(mHighlight.gameObject, time, highlightPos);
				tp.method = UITweener.Method.EaseOut;
				// The highlight keeps its current visibility until the tween time has passed.
				StartCoroutine(waitForTweenThenEnable(time));
			}
		}
		else if(!shouldDisplay)
		{
			mHighlight.enabled = false;
		}
	}

	private IEnumerator<WaitForSeconds> waitForTweenThenEnable(float waitTime)
	{
		yield return new WaitForSeconds(waitTime);
		
		if(mHighlight != null) {
			mHighlight.enabled = true;
		}
	}

	void OnItemHover (GameObject go, bool isOver)
	{
		if (isOver)
		{
			PieFTPTextArea lbl = go.GetComponent<PieFTPTextArea>();
			// Blacklisted entries are matched on displayed text, which is the translated string
			// when isLocalized is set.
			if (BlackListedLabels.Count == 0 || !BlackListedLabels.Contains(lbl.text)){
				Highlight(lbl, false, true);
			}
		}
	}

	void Select (PieFTPTextArea lbl, bool instant)
	{
		if (BlackListedLabels.Count == 0 || !BlackListedLabels.Contains(lbl.text)){
			Highlight(lbl, instant, true);
			UIEventListener listener = lbl.gameObject.GetComponent<UIEventListener>();
			// Uses the untranslated item string stored on the listener, not the label text.
			selection = listener.parameter as string;
			UIButtonSound[] sounds = GetComponents<UIButtonSound>();

			for (int i = 0, imax = sounds.Length; i < imax; ++i)
			{
				UIButtonSound snd = sounds[i];
				if (snd.trigger == UIButtonSound.Trigger.OnClick)
					NGUITools.PlaySound(snd.audioClip, snd.volume, 1.0f);
			}
		}
	}

	void OnItemPress (GameObject go, bool isPressed)
	{
		if (isPressed) Select(go.GetComponent<PieFTPTextArea>(), true);
	}

	void OnKey (KeyCode key)
	{
		if (!base.enabled || !NGUITools.GetActive(gameObject) || !handleEvents) return;
		// -1 when nothing is highlighted: Up does nothing and Down selects the first entry. A
		// blacklisted neighbour is not selected, so the highlight stays where it is.
		var index = mLabelList.IndexOf(mHighlightedLabel);

		if (key == KeyCode.UpArrow)
		{
			if (index > 0) Select(mLabelList[--index], false);
		}
		else if (key == KeyCode.DownArrow)
		{
			if (index + 1 < mLabelList.Count) Select(mLabelList[++index], false);
		}
		else if (key == KeyCode.Escape)
		{
			OnSelect(false);
		}
	}

	/// <summary>
	/// Remove all widgets and the panel that was created for the pop-up list.
	/// </summary>

	void OnSelect (bool isSelected)
	{
		if (!isSelected && mChild != null)
		{
			// Restores UIButtonKeys handling once the list closes.
			mLabelList.Clear();
			handleEvents = false;

			if (isAnimated)
			{
				UIWidget[] widgets = mChild.GetComponentsInChildren<UIWidget>();
				
				for (int i = 0, imax = widgets.Length; i < imax; ++i)
				{
					UIWidget w = widgets[i];
					Color c = w.color;
					c.a = 0f;
					TweenColor tc = TweenColor.Begin(w.gameObject, animSpeed, c);
					tc.method = UITweener.Method.EaseOut;
				}

				FreeTypePluginTextArea[] freeTypeTextAreaChildren = mChild.GetComponentsInChildren<FreeTypePluginTextArea>();

				for (int i = 0, imax = freeTypeTextAreaChildren.Length; i < imax; ++i)
				{
					FreeTypePluginTextArea ftpta = freeTypeTextAreaChildren[i];
					Color col = ftpta.InitialColor;
					col.a = 0f;
					TweenColor tc = TweenColor.Begin(ftpta.gameObject, animSpeed, col);
					tc.method = UITweener.Method.EaseOut;
				}
				
				// Colliders are disabled so fading entries cannot be clicked before they are
				// destroyed.
				Collider[] cols = mChild.GetComponentsInChildren<Collider>();
				
				for (int i = 0, imax = cols.Length; i < imax; ++i)
				{
					cols[i].enabled = false;
				}
				
				// Destroyed once the fade of animSpeed seconds has finished.
				Destroy(mChild, animSpeed);
			}
			else Destroy(mChild);
			
			// References are cleared at once, so isOpen is false and a new list can open while the
			// old one is still fading.
			mBackground = null;
			mHighlight = null;
			mChild = null;
			if (hideLabel) textLabel.enabled = true;
		}
	}

	/// <summary>
	/// Helper function used to animate alpha transparency of widgets.
	/// </summary>

	void AnimateColor (UIWidget widget)
	{
		Color c = widget.color;
		widget.color = new Color(c.r, c.g, c.b, 0f);
		TweenColor.Begin(widget.gameObject, animSpeed, c).method = UITweener.Method.EaseOut;
	}

	void AnimateColor (PieFTPTextArea widget)
	{
		Color c = widget.color;
		widget.color = new Color(c.r, c.g, c.b, 0f);
		TweenColor.Begin(widget.gameObject, animSpeed, c).method = UITweener.Method.EaseOut;
	}
	
	/// <summary>
	/// Helper function used to animate floating text widgets.
	/// </summary>

	void AnimatePosition (Transform cachedTransform, GameObject go, bool placeAbove, float bottom)
	{
		Vector3 pos = cachedTransform.localPosition;
		// Starts the widget at y = bottom when placed above, or at 0 when placed below, and tweens
		// it back to its laid-out position.
		Vector3 targetPos = placeAbove ? new Vector3(pos.x, bottom, pos.z) : new Vector3(pos.x, 0f, pos.z);
		cachedTransform.localPosition = targetPos;
		TweenPosition.Begin(go, animSpeed, pos).method = UITweener.Method.EaseOut;
	}

	/// <summary>
	/// Helper function used to animate scale and position.
	/// </summary>

	void AnimateScale (UIWidget widget, bool placeAbove, float bottom)
	{
		GameObject go = widget.gameObject;
		Transform t = widget.cachedTransform;

		// Starts collapsed to textScale plus both borders. When placed above, y is shifted by the
		// height difference so the bottom edge stays fixed while the background grows.
		float final = textScale + mBgBorder*2f;
		Vector3 scale = t.localScale;
		t.localScale = new Vector3(scale.x, final, scale.z);
		TweenScale.Begin(go, animSpeed, scale).method = UITweener.Method.EaseOut;
		
		if (placeAbove)
		{
			Vector3 pos = t.localPosition;
			t.localPosition = new Vector3(pos.x, pos.y - scale.y + final, pos.z);
			TweenPosition.Begin(go, animSpeed, pos).method = UITweener.Method.EaseOut;
		}
	}

	/// <summary>
	/// Animate the specified widget.
	/// </summary>

	void Animate (UIWidget widget, bool placeAbove, float bottom)
	{
		AnimateColor(widget);
		AnimatePosition(widget.cachedTransform, widget.gameObject, placeAbove, bottom);
	}

	void Animate (PieFTPTextArea widget, bool placeAbove, float bottom)
	{
		AnimateColor(widget);
		AnimatePosition(widget.cachedTransform, widget.gameObject, placeAbove, bottom);
	}

	/// <summary>
	/// leftClickOnly picks which of the two click events opens or closes the list.
	/// </summary>
	void OnLeftClick()
	{
		if (leftClickOnly) TriggerClick();
	}

	void OnClick()
	{
		if (!leftClickOnly) TriggerClick();
	}
	
	/// <summary>
	/// Open the pop-up list, or close it if it is already open.
	/// </summary>

	void TriggerClick()
	{
		// Create the selection panel
		if (mChild == null && atlas != null && items.Count > 0)
		{
			mLabelList.Clear();
			handleEvents = true;
			if (mPanel == null) mPanel = UIPanel.Find(transform, true);
			
			// Calculate the dimensions of the object triggering the popup list so we can position it below it
			Transform myTrans = transform;
			Bounds bounds = NGUIMath.CalculateRelativeWidgetBounds(myTrans.parent, myTrans);
			
			// Create the root object for the list
			mChild = new GameObject("Drop-down List");
			mChild.layer = gameObject.layer;
			
			Transform t = mChild.transform;
			t.parent = myTrans.parent;
			t.localPosition = layoutIsGrid ? new Vector3(bounds.min.x, bounds.min.y, bounds.min.z -10f) : bounds.min;
			t.localRotation = Quaternion.identity;
			t.localScale = Vector3.one;
			
			// Add a sprite for the background
			mBackground = NGUITools.AddSprite(mChild, atlas, backgroundSprite);
			mBackground.pivot = UIWidget.Pivot.TopLeft;
			// Drawn above everything else already in the panel.
			mBackground.depth = NGUITools.CalculateNextDepth(mPanel.gameObject);
			mBackground.color = backgroundColor;
			
			// Background should have its border scaled
			Vector4 bgPadding = mBackground.border;
			mBgBorder = bgPadding.y;
			// Raised by the top border so that border sits above the first label.
			mBackground.cachedTransform.localPosition = new Vector3(0f, bgPadding.y, 0f);
			
			// Add a box collider for event purposes
			BoxCollider boxC = mBackground.gameObject.AddComponent<BoxCollider>();
			// A unit box that the background's scale stretches to full size. Its centre is set
			// below to (0.5, -0.5) to match the top-left pivot.
			boxC.size = new Vector3(1,1,0);

			// Add a sprite used for the selection
			mHighlight = NGUITools.AddSprite(mChild, atlas, highlightSprite);
			mHighlight.pivot = UIWidget.Pivot.TopLeft;
			mHighlight.color = highlightColor;
			
			UIAtlas.Sprite hlsp = mHighlight.GetAtlasSprite();
			if (hlsp == null) return;
			float hlspHalfUnit = (hlsp.inner.yMin - hlsp.outer.yMin);
			float itemTextWidgetSize = textLabel.CharacterSize * textScale;
			
			// The triggering widget's width is the minimum width for the pop-up list
			float labelMaxWidth = 0f;
			float labelPosY = -padding.y;

			List<PieFTPTextArea> functionalLabels = new List<PieFTPTextArea>();

			if(layoutIsGrid) {
				columnCount = Mathf.CeilToInt(items.Count / MaxItemsPerColumn);
				rowCount = Mathf.CeilToInt(items.Count / MaxItemsPerRow);
			}

			// see if there are no labels withPriority
			bool isLabelWithPriority = false;

			// Run through all items and create labels for each one
			for (int i = 0, imax = items.Count; i < imax; ++i)
			{
				var itemText = items[i];
				var lbl = AddWidget(mChild);

				lbl.chunkType = FreeTypePlugin.ChunkType.STATIC;
				lbl.Anchor = TextAnchor.UpperLeft;
				lbl.fontFamily = fontFamily == string.Empty ? textLabel.fontFamily : fontFamily;
				lbl.fontStyle = fontStyle == string.Empty ? textLabel.fontStyle : fontStyle;
				lbl.text = isLocalized ? L.LT(itemText) : itemText;
				lbl.color = textColor;
				lbl.cachedTransform.localPosition = getPositionBasedOnLayout(i, bgPadding.x, padding.x, labelPosY, functionalLabels);
				lbl.cachedTransform.localScale = Vector3.one;
				// Fixed size, whatever the trigger label uses; see defaultCharacterSize.
				lbl.CharacterSize = defaultCharacterSize;
				configureLabelForLayout(lbl, layoutIsGrid);

				functionalLabels.Add(lbl);
				// In grid layout this running y only drives animation and the placement above;
				// label positions come from getPositionBasedOnLayout.
				labelPosY -= layoutIsGrid ? lbl.Size.y / 2 : lbl.Size.y;
				labelPosY -= padding.y;
				labelMaxWidth = Mathf.Max(labelMaxWidth, lbl.Size.x);

				UIEventListener listener = UIEventListener.Get(lbl.gameObject);
				listener.onHover = OnItemHover;
				listener.onPress = OnItemPress;
				listener.parameter = itemText;
				
				// Entries before the selected one hide the highlight. Once the selected entry
				// shows it, later entries leave it alone, and it stays hidden if nothing matches.
				if (mSelectedItem == itemText)
				{
					Highlight(lbl, true, true);
					isLabelWithPriority = true;
				} else {
					if (!isLabelWithPriority)
						Highlight(lbl, true, false);
				}
				
				itemTextWidgetSize = Mathf.Max(itemTextWidgetSize, lbl.Size.y);
				mLabelList.Add(lbl);
			}
			
			// The list is never narrower than the trigger widget's inner width.
			labelMaxWidth = Mathf.Max(labelMaxWidth, bounds.size.x - (bgPadding.x + padding.x) * 2f);
			
			// Collider box of full list width and one default character height, offset to cover a
			// top-left anchored label.
			Vector3 vec = new Vector3((labelMaxWidth * 0.5f), -(defaultCharacterSize*0.5f), -1f);
			Vector3 size = new Vector3(labelMaxWidth, defaultCharacterSize, 1f);

			// Run through all labels and add colliders
			for (int i = 0, imax = functionalLabels.Count; i < imax; ++i)
			{
				var lbl = functionalLabels[i];
				var col = NGUITools.AddWidgetCollider(lbl.gameObject);
				col.center = vec;
				col.size = size;
			}
			
			boxC.center = new Vector3(0.5f, -0.5f, 0f);
			labelMaxWidth += (bgPadding.x + padding.x) * 2f;
			labelPosY -= bgPadding.y;
			
			// Horizontal example: 3 per row, lineWidth 100, padding.x 4, bgPadding.x 8 gives 300 +
			// 8 + 16 = 324.
			float backgroundWidth = !itemDirectionIsHorizontal ? functionalLabels[0].lineWidth * columnCount * 1.1f : MaxItemsPerRow * functionalLabels[0].lineWidth + Mathf.Max(MaxItemsPerRow - 1, 0) * padding.x + bgPadding.x * 2;
			
			// padding.y acts as the row pitch in grid layout. Vertical example: 5 per column with
			// padding.y 4 gives 20 + 2 = 22.
			float backgroundHeight = !itemDirectionIsHorizontal ? MaxItemsPerColumn * padding.y + (padding.y / 2) : padding.y  * (rowCount + 1);
			
			// Scale the background sprite to envelop the entries
			mBackground.cachedTransform.localScale = new Vector3(layoutIsGrid ? backgroundWidth : labelMaxWidth, layoutIsGrid ? backgroundHeight : -labelPosY + bgPadding.y, 1f);
			float pixelSize = atlas.pixelSize;
			// Inner list width plus the highlight sprite's border on both sides, and the tallest
			// label plus the vertical border.
			mHighlight.cachedTransform.localScale = new Vector3(labelMaxWidth - (bgPadding.x + padding.x) * 2f + (hlsp.inner.xMin - hlsp.outer.xMin) * pixelSize * 2f, itemTextWidgetSize + hlspHalfUnit * pixelSize * 2f, 1f);
			
			// If needed, animate the appearance
			bool placeAbove = (position == Position.Above);
			
			if (position == Position.Auto)
			{
				UICamera highlightedUICamera = UICamera.FindCameraForLayer(gameObject.layer);
				
				if (highlightedUICamera != null)
				{
					Vector3 viewPos = highlightedUICamera.cachedCamera.WorldToViewportPoint(myTrans.position);
					// Viewport y runs from 0 at the bottom, so a trigger in the lower half opens
					// the list above it.
					placeAbove = (viewPos.y < 0.5f);
				}
			}

			if (isAnimated)
			{
				float labelAnimPosY = labelPosY + itemTextWidgetSize;
				Animate(mHighlight, placeAbove, labelAnimPosY);

				for (int i = 0, imax = functionalLabels.Count; i < imax; ++i) Animate(functionalLabels[i], placeAbove, labelAnimPosY);
				AnimateColor(mBackground);
				AnimateScale(mBackground, placeAbove, labelAnimPosY);
			}

			// Root moved after the tweens start; those tweens use local positions relative to this
			// root, so they are unaffected.
			if (placeAbove) t.localPosition = new Vector3(bounds.min.x, bounds.max.y - labelPosY - bgPadding.y, bounds.min.z);

			if (hideLabel)
			{
				textLabel.enabled = false;
			}
		}
		else OnSelect(false);
	}
	/// <summary>
	/// Grid positions are read from labels placed earlier, so items must be placed in index order.
	/// Vertical example with 3 per column: item 4 takes item 1's y and moves ColumnWidth to the
	/// right.
	/// </summary>
	private Vector3 getPositionBasedOnLayout(int itemIndex, float bgPaddingX, float paddingX, float y, List<PieFTPTextArea> labels)
	{
		var itemPosition = new Vector3(bgPaddingX + paddingX, y, -1f);
		
		if(layoutIsGrid) {
			previousIndexToUse = itemDirectionIsHorizontal ? itemIndex - (int)MaxItemsPerRow : itemIndex - (int)MaxItemsPerColumn;
			isItemInFirstRowOrColumn = itemDirectionIsHorizontal ? Mathf.FloorToInt(itemIndex / MaxItemsPerRow) == 0 : Mathf.FloorToInt(itemIndex / MaxItemsPerColumn) == 0;
			
			if(isItemInFirstRowOrColumn) {
				if(itemDirectionIsHorizontal) {
					// First-row items step right by ColumnWidth at y 0. Later rows sit padding.y
					// below the item one row earlier.
					firstItemX = itemIndex == 0 ? itemPosition.x : labels[itemIndex - 1].cachedTransform.localPosition.x + ColumnWidth;
					firstItemY = 0;
				} else {
					firstItemX = itemPosition.x;
					firstItemY = itemIndex == 0 ? 0 : labels[itemIndex - 1].cachedTransform.localPosition.y - padding.y;
				}
			} else {
				if(itemDirectionIsHorizontal) {
					nonFirstItemX = labels[previousIndexToUse].cachedTransform.localPosition.x;
					nonFirstItemY = labels[previousIndexToUse].cachedTransform.localPosition.y - padding.y;
				} else {
					nonFirstItemX = labels[previousIndexToUse].cachedTransform.localPosition.x + ColumnWidth;
					nonFirstItemY = labels[previousIndexToUse].cachedTransform.localPosition.y;
				}
			}
			
			layoutX = isItemInFirstRowOrColumn ? firstItemX : nonFirstItemX;
			layoutY = isItemInFirstRowOrColumn ? firstItemY : nonFirstItemY;
			
			itemPosition = new Vector3(layoutX, layoutY, itemPosition.z);
		}
		
		return itemPosition;
	}
	
	/// <summary>
	/// Grid labels wrap at ColumnWidth and are limited to LayoutMaxLineCount lines; default layout
	/// leaves both unchanged.
	/// </summary>
	private void configureLabelForLayout(PieFTPTextArea label, bool columnsLayout)
	{
		label.lineWidth = columnsLayout ? (int)ColumnWidth : label.lineWidth;
		label.maxLineCount = columnsLayout ? LayoutMaxLineCount : label.maxLineCount;
	}

	PieFTPTextArea AddWidget(GameObject parent)
	{
		var child = NGUITools.AddChild(parent);
		return child.AddComponent<PieFTPTextArea>();
	}
}
