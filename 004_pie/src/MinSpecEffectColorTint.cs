/*
 * Gathers the child particle systems once in Awake, and SetColors writes the same _TintColor into
 * each one's renderer material.
 */
using UnityEngine;

class MinSpecEffectColorTint: MonoBehaviour
{
	ParticleSystem[] particleSystems;

	void Awake()
	{
		particleSystems = GetComponentsInChildren<ParticleSystem>();
	}

	public void SetColors(Color color)
	{
		foreach (var particleSystem in particleSystems)
		{
			particleSystem.GetComponent<Renderer>().material.SetColor("_TintColor", color);
		}
	}
}
