// Stands in for the widget kit's UISprite: an atlas sprite by name; its border comes from the
// atlas entry's inner and outer rectangles.
using UnityEngine;

public class UISprite : UIWidget
{
	public UIAtlas atlas;
	public string spriteName;

	/// <summary>Left, bottom, right and top border of the sprite, in atlas pixels times pixelSize.</summary>
	public Vector4 border
	{
		get
		{
			UIAtlas.Sprite sp = GetAtlasSprite();
			if (sp == null) return Vector4.zero;
			Rect o = sp.outer, i = sp.inner;
			return new Vector4(i.xMin - o.xMin, i.yMin - o.yMin, o.xMax - i.xMax, o.yMax - i.yMax) * atlas.pixelSize;
		}
	}

	public UIAtlas.Sprite GetAtlasSprite()
	{
		return atlas != null ? atlas.GetSprite(spriteName) : null;
	}
}
