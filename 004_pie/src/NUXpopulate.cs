using System.Collections;

using solnerex.core;
using solnerex.core.util;

using UnityEngine;

/// <summary>
/// After a delay, spawns the arrow as a child of this gameobject.
/// </summary>
public class NUXpopulate : MonoBehaviour
{
	public GameObject doinkerArrow;
	public float Delay;

	/// <summary>
	/// The time waited so far, accumulated across enables. Disabling pauses the wait, and
	/// re-enabling resumes it.
	/// </summary>
	private float elapsedTime;

	private IEnumerator Populate()
	{
		while (elapsedTime < Delay)
		{
			elapsedTime += UnityEngine.Time.deltaTime;
			yield return null;
		}

		GameObject clone = UnityEngine.Object.Instantiate(doinkerArrow, new Vector3(0, 0, 0), Quaternion.identity) as GameObject;
		GameObjectUtil.ParentToAndZeroPosition(clone, transform);
	}

	private void OnEnable()
	{
		// Once Delay is reached, the arrow is never spawned again. With Delay at zero or below,
		// nothing is spawned at all.
		if (elapsedTime < Delay)
		{
			StartCoroutine(Populate());
		}
	}
}
