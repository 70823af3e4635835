using UnityEngine;

/// <summary>
/// The "New" marker of a list item; dismissing it hides it.
/// </summary>
public class NewItemPanelControl : MonoBehaviour
{
	public void Dismiss()
	{
		gameObject.SetActive(false);
	}
}
