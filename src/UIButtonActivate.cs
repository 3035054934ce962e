using UnityEngine;

/// <summary>
/// Attach this script to a button and it will activate the specified game object when the button gets clicked.
/// </summary>

[AddComponentMenu("NGUI/Interaction/Button Activate")]
public class UIButtonActivate : MonoBehaviour
{
	/// <summary>
	/// Object to activate or deactivate when the button gets clicked.
	/// </summary>

	public GameObject target;

	/// <summary>
	/// Whether the object(s) will be made active or inactive.
	/// </summary>

	public bool state = true;

	void OnClick ()
	{
		// A null target makes the click do nothing. A false state hides the target instead of
		// showing it.
		if (target != null) NGUITools.SetActive(target, state);
	}
}
