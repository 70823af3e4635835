using UnityEngine;

class MinSpecEffectColorTint: MonoBehaviour
{
	ParticleSystem[] mats;

	void Awake()
	{
		mats = GetComponentsInChildren<ParticleSystem>();
	}

	/// <summary>
	/// Only the particle systems found at Awake are tinted. Renderer.material gives each renderer
	/// its own material copy.
	/// </summary>
	public void SetColors(Color color)
	{
		foreach (var mat in mats)
		{
			mat.GetComponent<Renderer>().material.SetColor("_TintColor", color);
		}
	}
}
