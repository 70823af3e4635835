// Stands in for the widget kit's TweenAlpha: tweens the alpha of the widget's colour.
using UnityEngine;

public class TweenAlpha : UITweener
{
	public float from;
	public float to;

	protected override void Sample(float f)
	{
		UIWidget w = GetComponent<UIWidget>();
		Color c = w.color;
		c.a = from * (1f - f) + to * f;
		w.color = c;
	}

	public static TweenAlpha Begin(GameObject go, float duration, float alpha)
	{
		TweenAlpha comp = Begin<TweenAlpha>(go, duration);
		comp.from = go.GetComponent<UIWidget>().color.a;
		comp.to = alpha;
		return comp;
	}
}
