// Stands in for LeanTween's static entry points: tweens of a GameObject's local position, scale and z rotation.
using UnityEngine;

/// <summary>
/// Each call starts a tween from the target's current value to the given one over time seconds.
/// The tweens are run by a hidden object that is made on first use, kept across scene loads and
/// made again if it was destroyed.
/// </summary>
public static class LeanTween
{
	static LeanTweenDriver driver;
	static int lastId;

	public static LTDescr moveLocalX(GameObject gameObject, float to, float time)
	{
		return Add(gameObject, LTDescr.Property.Position, new Vector3(1, 0, 0), new Vector3(to, 0, 0), time);
	}

	public static LTDescr moveLocalY(GameObject gameObject, float to, float time)
	{
		return Add(gameObject, LTDescr.Property.Position, new Vector3(0, 1, 0), new Vector3(0, to, 0), time);
	}

	public static LTDescr moveLocal(GameObject gameObject, Vector3 to, float time)
	{
		return Add(gameObject, LTDescr.Property.Position, Vector3.one, to, time);
	}

	public static LTDescr scaleX(GameObject gameObject, float to, float time)
	{
		return Add(gameObject, LTDescr.Property.Scale, new Vector3(1, 0, 0), new Vector3(to, 0, 0), time);
	}

	public static LTDescr scaleY(GameObject gameObject, float to, float time)
	{
		return Add(gameObject, LTDescr.Property.Scale, new Vector3(0, 1, 0), new Vector3(0, to, 0), time);
	}

	public static LTDescr scale(GameObject gameObject, Vector3 to, float time)
	{
		return Add(gameObject, LTDescr.Property.Scale, Vector3.one, to, time);
	}

	public static LTDescr rotateZ(GameObject gameObject, float to, float time)
	{
		return Add(gameObject, LTDescr.Property.Rotation, new Vector3(0, 0, 1), new Vector3(0, 0, to), time);
	}

	/// <summary>
	/// Stops the tween with this id where it is; its onComplete is not called.
	/// </summary>
	public static void cancel(int id)
	{
		if (driver == null)
			return;
		LTDescr descr = driver.tweens.Find(t => t.id == id);
		if (descr != null)
			descr.Stop();
	}

	static LTDescr Add(GameObject gameObject, LTDescr.Property property, Vector3 axes, Vector3 to, float time)
	{
		if (driver == null)
		{
			GameObject host = new GameObject("~LeanTween");
			host.hideFlags = HideFlags.HideAndDontSave;
			Object.DontDestroyOnLoad(host);
			driver = host.AddComponent<LeanTweenDriver>();
		}
		LTDescr descr = new LTDescr(++lastId, gameObject, property, axes, to, time);
		driver.tweens.Add(descr);
		return descr;
	}
}
