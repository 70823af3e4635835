using UnityEngine;

namespace solnerex.core.layout.itemlist
{
	/// <summary>
	/// The bounds a list entry takes up.
	/// </summary>
	public class MutableBounds : MonoBehaviour
	{
	}
}
