// Stands in for the widget kit's UIImageButton: swaps its target sprite for hover, press and
// disabled states; it is enabled while its collider is.
using UnityEngine;

public class UIImageButton : MonoBehaviour
{
	public UISprite target;
	public string normalSprite;
	public string hoverSprite;
	public string pressedSprite;
	public string disabledSprite;

	public bool isEnabled
	{
		get
		{
			Collider col = GetComponent<Collider>();
			return col != null && col.enabled;
		}
		set
		{
			Collider col = GetComponent<Collider>();
			if (col == null || col.enabled == value) return;
			col.enabled = value;
			UpdateImage();
		}
	}

	void Awake()
	{
		if (target == null) target = GetComponentInChildren<UISprite>();
	}

	void UpdateImage()
	{
		if (target != null) target.spriteName = isEnabled ? normalSprite : disabledSprite;
	}

	void OnHover(bool isOver)
	{
		if (isEnabled && target != null) target.spriteName = isOver ? hoverSprite : normalSprite;
	}

	void OnPress(bool pressed)
	{
		if (pressed && target != null) target.spriteName = pressedSprite;
		else UpdateImage();
	}
}
