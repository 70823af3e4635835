using UnityEngine;

namespace playmat.code.cake.components
{
	/// <summary>
	/// The playmat in the scene, through which its view is reached.
	/// </summary>
	public class PlaymatProvider : MonoBehaviour
	{
		public readonly PlaymatView view = new PlaymatView();
	}
}
