// Stand-in for NGUI's NGUITools, UICamera, Localization and UILocalize: helpers and input and language state that the game sets.
using System.Linq;
using UnityEngine;

public static class NGUITools
{
	/// <summary>
	/// Raises the depths of the object's widgets so the lowest is above every other active widget.
	/// </summary>
	public static void BringForward(GameObject go)
	{
		UIWidget[] mine = go.GetComponentsInChildren<UIWidget>(true);
		if (mine.Length == 0)
			return;
		int top = Object.FindObjectsOfType<UIWidget>().Where(w => !mine.Contains(w)).Select(w => w.depth).DefaultIfEmpty(0).Max();
		int shift = top + 1 - mine.Min(w => w.depth);
		if (shift > 0)
			foreach (UIWidget w in mine)
				w.depth += shift;
	}

	public static void SetActive(GameObject go, bool state)
	{
		go.SetActive(state);
	}
}

public class UICamera : MonoBehaviour
{
	public enum ControlScheme
	{
		Mouse,
		Controller
	}

	public static ControlScheme currentScheme;
	public static GameObject hoveredObject;
	public static GameObject selectedObject;

	public bool debug;
}

/// <summary>
/// No NGUI language file ships with the game, so no languages are known until one is set.
/// </summary>
public static class Localization
{
	public static string[] knownLanguages;
	public static string language = "English";
}

public class UILocalize : MonoBehaviour
{
	public string key;
}
