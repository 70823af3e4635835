// Stands in for the widget kit's UIWidget, the base of every drawn widget: it holds colour, depth
// and pivot and draws nothing. A widget covers one unit square of its transform (scale gives size).
using UnityEngine;

public class UIWidget : MonoBehaviour
{
	public enum Pivot { TopLeft, Center }

	public Color color = Color.white;
	public int depth;
	public Pivot pivot = Pivot.Center;

	public Transform cachedTransform { get { return transform; } }
}
