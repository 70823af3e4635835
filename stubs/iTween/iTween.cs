// Stands in for the iTween animation library: only the easing-function look-up.
using UnityEngine;

public class iTween
{
	public delegate float EasingFunction(float start, float end, float value);

	public enum EaseType { easeInOutSine }

	public static EasingFunction GetEasingFunction(EaseType easeType)
	{
		switch (easeType)
		{
			case EaseType.easeInOutSine: return easeInOutSine;
		}
		return null;
	}

	static float easeInOutSine(float start, float end, float value)
	{
		return (end - start) / 2f * (1f - Mathf.Cos(Mathf.PI * value)) + start;
	}
}
