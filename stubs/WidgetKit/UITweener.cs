// Stands in for the widget kit's UITweener: each Update advances the tween by Time.deltaTime over
// `duration`; on the last step it applies exactly the end value and disables itself.
using UnityEngine;

public abstract class UITweener : MonoBehaviour
{
	public enum Method { Linear, EaseOut }

	public Method method = Method.Linear;
	public float duration = 1f;

	float mFactor;

	/// <summary>Applies from*(1-f) + to*f, which is exactly `to` at f = 1.</summary>
	protected abstract void Sample(float f);

	protected void Update()
	{
		mFactor = duration > 0f ? Mathf.Clamp01(mFactor + Time.deltaTime / duration) : 1f;
		if (mFactor >= 1f)
		{
			Sample(1f);
			enabled = false;
		}
		else Sample(method == Method.EaseOut ? Mathf.Sin(0.5f * Mathf.PI * mFactor) : mFactor);
	}

	/// <summary>Gets or adds the tween on go and restarts it from the beginning.</summary>
	protected static T Begin<T>(GameObject go, float duration) where T : UITweener
	{
		T comp = go.GetComponent<T>();
		if (comp == null) comp = go.AddComponent<T>();
		UITweener tw = comp;
		tw.mFactor = 0f;
		tw.duration = duration;
		tw.enabled = true;
		return comp;
	}
}
