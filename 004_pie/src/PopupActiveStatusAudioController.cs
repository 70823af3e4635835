/*
 * Plays a named sound when this object is enabled and another when it is disabled, using editable
 * sound keys.
 */
using UnityEngine;

public class PopupActiveStatusAudioController : MonoBehaviour
{
	public string OpenSound = "ui.dropmenu.open";
	public string CloseSound = "ui.dropmenu.close";

	void OnEnable()
	{
		AudioController.Play(OpenSound);
	}

	void OnDisable()
	{
		AudioController.Play(CloseSound);
	}
}
