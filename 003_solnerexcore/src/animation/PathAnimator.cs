using UnityEngine;

namespace solnerex.core.animation
{
	/// <summary>
	/// Runs its Path between two poses: the straight line from start to end plus the path's offset.
	/// </summary>
	[RequireComponent(typeof(Path))]
	public class PathAnimator : MonoBehaviour
	{
		public GlobalTransform StartTransform;
		public GlobalTransform EndTransform;

		public float AnimationDistance
		{
			get { return Vector3.Distance(StartTransform.position, EndTransform.position); }
		}

		public float GetDuration()
		{
			return GetComponent<Path>().GetDuration();
		}

		public GlobalTransform GetTransformAtTime(float time)
		{
			Vector3 offset, scale;
			Quaternion rotation;
			GetComponent<Path>().GetTransformAtTime(time, out offset, out rotation, out scale);
			GlobalTransform pose = GlobalTransform.Lerp(StartTransform, EndTransform, time / GetDuration());
			pose.position += offset;
			pose.rotation *= rotation;
			pose.scale = Vector3.Scale(pose.scale, scale);
			return pose;
		}
	}
}
