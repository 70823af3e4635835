// Stands in for the widget kit's UIButtonSound: plays its clip when its object is clicked.
using UnityEngine;

public class UIButtonSound : MonoBehaviour
{
	public enum Trigger { OnClick }

	public AudioClip audioClip;
	public Trigger trigger = Trigger.OnClick;
	public float volume = 1f;

	void OnClick()
	{
		if (enabled && trigger == Trigger.OnClick) NGUITools.PlaySound(audioClip, volume, 1f);
	}
}
