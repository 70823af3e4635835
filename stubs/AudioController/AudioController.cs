// Stands in for the AudioController audio toolkit: a named sound event is logged, not played.
using UnityEngine;

public static class AudioController
{
	public static void Play(string audioID)
	{
		Debug.Log("AudioController.Play " + audioID);
	}
}
