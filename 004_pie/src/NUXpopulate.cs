using System.Collections;

using solnerex.core;

using UnityEngine;

/// <summary>
/// After a delay, spawns the arrow as a child of this gameobject.
/// </summary>
public class NUXpopulate : MonoBehaviour
{
	public GameObject doinkerArrow;
	public float Delay;

	/// <summary>
	/// This is elapsed time accumulated across enables, not a timestamp. Disabling pauses the wait,
	/// and re-enabling resumes it.
	/// </summary>
	private float startTime;

	private IEnumerator Populate()
	{
		while (startTime < Delay)
		{
			startTime += UnityEngine.Time.deltaTime;
			yield return null;
		}

		GameObject clone = UnityEngine.Object.Instantiate(doinkerArrow, new Vector3(0, 0, 0), Quaternion.identity) as GameObject;
		GameObjectUtil.ParentToAndZeroPosition(clone, transform);
	}

	private void OnEnable()
	{
		// Once Delay is reached, the arrow is never spawned again. With Delay at zero or below,
		// nothing is spawned at all.
		if (startTime < Delay)
		{
			StartCoroutine(Populate());
		}
	}
}
