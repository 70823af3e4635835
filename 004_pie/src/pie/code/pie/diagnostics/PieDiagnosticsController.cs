using System;
using UnityEngine;

namespace pie.code.pie.diagnostics
{
	/// <summary>
	/// Samples the frame rate and memory each frame, keeps their minimum and maximum since the
	/// last Reset, and hands them to the display; enabling and disabling show and hide it.
	/// </summary>
	public abstract class PieDiagnosticsController : MonoBehaviour
	{
		private int minFps, maxFps;
		private ulong minMemory, maxMemory;

		protected abstract void SetFps(int current, int min, int max);

		protected abstract void SetMemory(ulong current, ulong min, ulong max, ulong free);

		protected abstract void visibilityChanged(bool status);

		public void Reset()
		{
			minFps = int.MaxValue;
			maxFps = 0;
			minMemory = ulong.MaxValue;
			maxMemory = 0;
		}

		private void Awake()
		{
			Reset();
		}

		private void OnEnable()
		{
			visibilityChanged(true);
		}

		private void OnDisable()
		{
			visibilityChanged(false);
		}

		private void Update()
		{
			int fps = Mathf.RoundToInt(1f / Time.deltaTime);
			minFps = Math.Min(minFps, fps);
			maxFps = Math.Max(maxFps, fps);
			SetFps(fps, minFps, maxFps);

			ulong memory = (ulong)GC.GetTotalMemory(false);
			GCMemoryInfo info = GC.GetGCMemoryInfo();
			minMemory = Math.Min(minMemory, memory);
			maxMemory = Math.Max(maxMemory, memory);
			SetMemory(memory, minMemory, maxMemory, (ulong)(info.TotalAvailableMemoryBytes - info.MemoryLoadBytes));
		}
	}
}
