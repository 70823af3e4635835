using UnityEngine;

namespace solnerex.core.animation
{
	/// <summary>
	/// The time, in seconds, at which the animations of its object are sampled; a motion sets it as
	/// it plays.
	/// </summary>
	public class PlayHead : MonoBehaviour
	{
		public float PlaybackTime;
	}
}
