// Stands in for the widget kit's UICamera: the event camera. Input is not read; messages reach
// widgets through Notify or SendMessage.
using System.Collections.Generic;
using UnityEngine;

public class UICamera : MonoBehaviour
{
	static readonly List<UICamera> list = new List<UICamera>();

	public Camera cachedCamera { get { return GetComponent<Camera>(); } }

	void Awake() { list.Add(this); }

	void OnDestroy() { list.Remove(this); }

	/// <summary>The first UICamera whose camera draws the given layer, or null.</summary>
	public static UICamera FindCameraForLayer(int layer)
	{
		foreach (UICamera cam in list)
		{
			Camera c = cam.cachedCamera;
			if (c != null && (c.cullingMask & (1 << layer)) != 0) return cam;
		}
		return null;
	}

	public static void Notify(GameObject go, string funcName, object obj)
	{
		if (go != null) go.SendMessage(funcName, obj, SendMessageOptions.DontRequireReceiver);
	}
}
