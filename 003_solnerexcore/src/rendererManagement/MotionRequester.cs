using solnerex.core.data.composition;
using UnityEngine;

namespace solnerex.core.rendererManagement
{
	/// <summary>
	/// A render requester that moves one card from an origin over a duration; its clock runs from
	/// Play.
	/// </summary>
	public abstract class MotionRequester : RenderRequester
	{
		public float SpeedMultiplier = 1f;

		protected float elapsedTime;
		protected bool started;
		protected DataComposition dataToAnimate;
		protected GlobalTransform origin;

		public abstract bool Completed { get; }

		public abstract float Duration { get; }

		public void Initialize(DataComposition data, GlobalTransform origin)
		{
			dataToAnimate = data;
			this.origin = origin;
			initialize();
		}

		protected virtual void initialize()
		{
		}

		public virtual void Play()
		{
			elapsedTime = 0f;
			started = true;
		}

		/// <summary>
		/// The time played over duration, clamped to 0..1.
		/// </summary>
		public float PercentComplete(float duration)
		{
			return Mathf.Clamp01(elapsedTime / duration);
		}

		private void Update()
		{
			if (started)
				elapsedTime += Time.deltaTime;
		}
	}
}
