using UnityEngine;

namespace solnerex.core.layout.itemlist
{
	/// <summary>
	/// Scrolls its list to bring an entry into view.
	/// </summary>
	public class BringTo : MonoBehaviour
	{
	}
}
