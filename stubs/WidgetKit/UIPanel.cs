// Stands in for the widget kit's UIPanel: the component that collects the widgets below it.
using UnityEngine;

public class UIPanel : MonoBehaviour
{
	/// <summary>
	/// The nearest panel on trans or above it; when there is none and createIfMissing is set, a new
	/// one is added to the topmost object.
	/// </summary>
	public static UIPanel Find(Transform trans, bool createIfMissing)
	{
		for (Transform t = trans; ; t = t.parent)
		{
			UIPanel panel = t.GetComponent<UIPanel>();
			if (panel != null) return panel;
			if (t.parent == null) return createIfMissing ? t.gameObject.AddComponent<UIPanel>() : null;
		}
	}
}
