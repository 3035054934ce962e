// Stands in for LeanTween's LTDescr: one running tween, with its delay, ping-pong loops and completion callback.
using System;
using UnityEngine;

/// <summary>
/// Easing is linear in the stand-in: the ease setters only keep the chain going. When the time
/// (after the delay) is up the end value is set and onComplete is called; a cancelled or paused
/// tween stops where it is without completing.
/// </summary>
public class LTDescr
{
	internal enum Property { Position, Scale, Rotation }

	readonly GameObject target;
	readonly Property property;
	readonly Vector3 axes;
	readonly Vector3 to;
	readonly float time;
	float delay;
	int pingPongs;
	Action onComplete;
	float elapsed;
	bool started;
	bool stopped;
	Vector3 from;
	Vector3 end;

	internal LTDescr(int id, GameObject target, Property property, Vector3 axes, Vector3 to, float time)
	{
		this.id = id;
		this.target = target;
		this.property = property;
		this.axes = axes;
		this.to = to;
		this.time = time;
	}

	public int id { get; private set; }

	public LTDescr setEase(LeanTweenType easeType)
	{
		return this;
	}

	public LTDescr setEaseOutCubic()
	{
		return this;
	}

	public LTDescr setEaseOutExpo()
	{
		return this;
	}

	public LTDescr setEaseOutBounce()
	{
		return this;
	}

	public LTDescr setEaseOutSine()
	{
		return this;
	}

	public LTDescr setOnComplete(Action onComplete)
	{
		this.onComplete = onComplete;
		return this;
	}

	public LTDescr setDelay(float delay)
	{
		this.delay = delay;
		return this;
	}

	/// <summary>
	/// Goes to the end value and back loops times (each way takes the tween's time), ends on the
	/// start value and then completes.
	/// </summary>
	public LTDescr setLoopPingPong(int loops)
	{
		pingPongs = loops;
		return this;
	}

	public void pause()
	{
		Stop();
	}

	/// <summary>
	/// Stops this tween if it moves the given object.
	/// </summary>
	public void cancel(GameObject gameObject)
	{
		if (gameObject == target)
			Stop();
	}

	internal void Stop()
	{
		stopped = true;
	}

	/// <summary>
	/// Advances the tween by one frame; true once it has ended (completed, stopped, or its object
	/// destroyed).
	/// </summary>
	internal bool Step(float deltaTime)
	{
		if (stopped || target == null)
			return true;
		elapsed += deltaTime;
		float run = elapsed - delay;
		if (run < -1e-4f)
			return false;
		run = Math.Max(run, 0f);
		if (!started)
		{
			started = true;
			from = Read();
			end = from + Vector3.Scale(axes, to - from);
		}
		float length = pingPongs > 0 ? 2 * pingPongs * time : time;
		if (run >= length - 1e-4f)
		{
			Apply(pingPongs > 0 ? 0f : 1f);
			stopped = true;
			if (onComplete != null)
				onComplete();
			return true;
		}
		float phase = run / time;
		if (pingPongs > 0)
		{
			phase %= 2f;
			if (phase > 1f)
				phase = 2f - phase;
		}
		Apply(phase);
		return false;
	}

	void Apply(float phase)
	{
		Vector3 value = from + (end - from) * phase;
		Vector3 current = Read();
		Write(current + Vector3.Scale(axes, value - current));
	}

	Vector3 Read()
	{
		Transform t = target.transform;
		switch (property)
		{
			case Property.Position:
				return t.localPosition;
			case Property.Scale:
				return t.localScale;
			default:
				return t.localEulerAngles;
		}
	}

	void Write(Vector3 value)
	{
		Transform t = target.transform;
		switch (property)
		{
			case Property.Position:
				t.localPosition = value;
				break;
			case Property.Scale:
				t.localScale = value;
				break;
			default:
				t.localEulerAngles = value;
				break;
		}
	}
}
