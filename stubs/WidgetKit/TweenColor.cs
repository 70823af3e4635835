// Stands in for the widget kit's TweenColor: tweens the colour of the widget or the text-area
// plug-in on its object.
using UnityEngine;

public class TweenColor : UITweener
{
	public Color from;
	public Color to;

	public Color color
	{
		get
		{
			UIWidget w = GetComponent<UIWidget>();
			if (w != null) return w.color;
			FreeTypePluginTextArea t = GetComponent<FreeTypePluginTextArea>();
			return t != null ? t.color : Color.white;
		}
		set
		{
			UIWidget w = GetComponent<UIWidget>();
			if (w != null) w.color = value;
			FreeTypePluginTextArea t = GetComponent<FreeTypePluginTextArea>();
			if (t != null) t.color = value;
		}
	}

	protected override void Sample(float f)
	{
		color = from * (1f - f) + to * f;
	}

	public static TweenColor Begin(GameObject go, float duration, Color color)
	{
		TweenColor comp = Begin<TweenColor>(go, duration);
		comp.from = comp.color;
		comp.to = color;
		return comp;
	}
}
