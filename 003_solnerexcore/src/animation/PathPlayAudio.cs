using UnityEngine;

namespace solnerex.core.animation
{
	/// <summary>
	/// A named sound that a motion plays when its animation reaches PlayAtFrame.
	/// </summary>
	public class PathPlayAudio : MonoBehaviour
	{
		public int PlayAtFrame;
		public string Sound;

		public void PlaySound()
		{
			AudioController.Play(Sound);
		}
	}
}
