/*
 * Starts a coroutine at Start that waits the serialized duration in seconds, then destroys the
 * whole GameObject.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class DestroyAfterDuration : MonoBehaviour
{
	[SerializeField]
	private float duration = 1.0f;

	void Start()
	{
		StartCoroutine(DestroyTimeout());
	}
	
	private IEnumerator DestroyTimeout()
	{		
		yield return new WaitForSeconds(duration);
		Destroy(gameObject);
	}
}
