// Stands in for the list kit's UIListCell, the base of list item renderers: the object and message
// name a cell reports its clicks to.
using UnityEngine;

public class UIListCell : MonoBehaviour
{
	public GameObject receiver;
	public string message;
}
