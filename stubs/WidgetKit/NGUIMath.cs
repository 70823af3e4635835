// Stands in for the widget kit's NGUIMath: the bounds of a widget hierarchy. Each widget covers one
// unit square of its own transform, placed by its pivot.
using UnityEngine;

public static class NGUIMath
{
	/// <summary>Bounds of the widgets on and under child, in root's local space (zero when there are none).</summary>
	public static Bounds CalculateRelativeWidgetBounds(Transform root, Transform child)
	{
		Bounds b = new Bounds(Vector3.zero, Vector3.zero);
		bool any = false;
		foreach (UIWidget w in child.GetComponentsInChildren<UIWidget>())
		{
			Vector3 min = w.pivot == UIWidget.Pivot.TopLeft ? new Vector3(0f, -1f, 0f) : new Vector3(-0.5f, -0.5f, 0f);
			for (int i = 0; i < 4; ++i)
			{
				Vector3 v = w.cachedTransform.TransformPoint(min + new Vector3(i & 1, i >> 1, 0f));
				if (root != null) v = root.InverseTransformPoint(v);
				if (any) b.Encapsulate(v);
				else b = new Bounds(v, Vector3.zero);
				any = true;
			}
		}
		return b;
	}
}
