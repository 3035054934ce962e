// Stand-in for NGUI's tweens (UITweener, TweenAlpha, TweenPosition, TweenScale): they run over the player loop's frames, set the end value and call their finished callbacks.
using System.Collections.Generic;
using UnityEngine;

public abstract class UITweener : MonoBehaviour
{
	public enum Method
	{
		Linear,
		EaseInOut
	}

	const float Tolerance = 1e-4f;

	public Method method = Method.Linear;
	public float duration = 1f;
	public float delay;
	public readonly List<EventDelegate> onFinished = new List<EventDelegate>();

	float factor;
	float startFactor;
	float elapsed;
	int direction = 1;

	/// <summary>
	/// Adds the tween to the object or reuses the one there, and plays it forward from the start.
	/// </summary>
	protected static T Begin<T>(GameObject go, float duration, float delay) where T : UITweener
	{
		T tween = go.GetComponent<T>();
		if (tween == null)
			tween = go.AddComponent<T>();
		tween.duration = duration;
		tween.delay = delay;
		tween.direction = 1;
		tween.Restart(0f);
		tween.enabled = true;
		return tween;
	}

	/// <summary>
	/// A tween with no time to run sets its end value at once; it still finishes on the next frame.
	/// </summary>
	protected void SampleIfInstant()
	{
		if (duration <= 0f && delay <= 0f)
			Sample(1f);
	}

	public void AddOnFinished(EventDelegate.Callback callback)
	{
		EventDelegate.Add(onFinished, callback);
	}

	public void SetOnFinished(EventDelegate.Callback callback)
	{
		onFinished.Clear();
		EventDelegate.Add(onFinished, callback);
	}

	public void PlayForward()
	{
		Play(1);
	}

	public void PlayReverse()
	{
		Play(-1);
	}

	void Play(int newDirection)
	{
		direction = newDirection;
		Restart(factor);
		enabled = true;
	}

	/// <summary>
	/// Goes back to the start of the current direction: from when playing forward, to when reversed.
	/// </summary>
	public void ResetToBeginning()
	{
		Restart(direction > 0 ? 0f : 1f);
		Sample(factor);
	}

	void Restart(float at)
	{
		factor = at;
		startFactor = at;
		elapsed = 0f;
	}

	/// <summary>
	/// Moves on by one frame's time after the delay; at the end it sets the end value, disables
	/// itself (a callback may start it again) and calls the finished callbacks.
	/// </summary>
	void Update()
	{
		elapsed += Time.deltaTime;
		float run = elapsed - delay;
		if (run < -Tolerance)
			return;
		float needed = (direction > 0 ? 1f - startFactor : startFactor) * duration;
		if (run + Tolerance < needed)
		{
			factor = Mathf.Clamp(startFactor + direction * Mathf.Max(run, 0f) / duration, 0f, 1f);
			Sample(factor);
			return;
		}
		factor = direction > 0 ? 1f : 0f;
		Sample(factor);
		enabled = false;
		EventDelegate.Execute(onFinished);
	}

	void Sample(float at)
	{
		OnUpdate(method == Method.EaseInOut ? at * at * (3f - 2f * at) : at);
	}

	protected abstract void OnUpdate(float at);
}

public class TweenAlpha : UITweener
{
	public float from = 1f;
	public float to = 1f;

	/// <summary>
	/// The alpha of the object's widget, or else of its panel.
	/// </summary>
	float value
	{
		get
		{
			UIWidget widget = GetComponent<UIWidget>();
			if (widget != null)
				return widget.alpha;
			UIPanel panel = GetComponent<UIPanel>();
			return panel != null ? panel.alpha : 1f;
		}
		set
		{
			UIWidget widget = GetComponent<UIWidget>();
			UIPanel panel = GetComponent<UIPanel>();
			if (widget != null)
				widget.alpha = value;
			else if (panel != null)
				panel.alpha = value;
		}
	}

	public static TweenAlpha Begin(GameObject go, float duration, float alpha, float delay = 0f)
	{
		TweenAlpha tween = Begin<TweenAlpha>(go, duration, delay);
		tween.from = tween.value;
		tween.to = alpha;
		tween.SampleIfInstant();
		return tween;
	}

	protected override void OnUpdate(float at)
	{
		value = from + (to - from) * at;
	}
}

public class TweenPosition : UITweener
{
	public Vector3 from;
	public Vector3 to;

	public static TweenPosition Begin(GameObject go, float duration, Vector3 pos)
	{
		TweenPosition tween = Begin<TweenPosition>(go, duration, 0f);
		tween.from = go.transform.localPosition;
		tween.to = pos;
		tween.SampleIfInstant();
		return tween;
	}

	protected override void OnUpdate(float at)
	{
		transform.localPosition = from + (to - from) * at;
	}
}

public class TweenScale : UITweener
{
	public Vector3 from = Vector3.one;
	public Vector3 to = Vector3.one;

	public static TweenScale Begin(GameObject go, float duration, Vector3 scale)
	{
		TweenScale tween = Begin<TweenScale>(go, duration, 0f);
		tween.from = go.transform.localScale;
		tween.to = scale;
		tween.SampleIfInstant();
		return tween;
	}

	protected override void OnUpdate(float at)
	{
		transform.localScale = from + (to - from) * at;
	}
}
