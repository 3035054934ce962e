// Stand-in for NGUI's UIEventListener: a component whose input delegates are plain fields, called by whoever simulates input or by the OnClick message.
using System;
using UnityEngine;

public class UIEventListener : MonoBehaviour
{
	public delegate void VoidDelegate(GameObject go);
	public delegate void BoolDelegate(GameObject go, bool state);
	public delegate void VectorDelegate(GameObject go, Vector2 delta);

	[NonSerialized]
	public VoidDelegate onClick;
	[NonSerialized]
	public BoolDelegate onPress;
	[NonSerialized]
	public BoolDelegate onHover;
	[NonSerialized]
	public VectorDelegate onDrag;
	[NonSerialized]
	public VoidDelegate onDragEnd;
	[NonSerialized]
	public VoidDelegate onDragOut;
	[NonSerialized]
	public VoidDelegate onDragOver;

	/// <summary>
	/// The message UICamera sends to the object the user clicks.
	/// </summary>
	void OnClick()
	{
		if (onClick != null)
			onClick(gameObject);
	}

	/// <summary>
	/// The listener on the object, added if it has none.
	/// </summary>
	public static UIEventListener Get(GameObject go)
	{
		UIEventListener listener = go.GetComponent<UIEventListener>();
		if (listener == null)
			listener = go.AddComponent<UIEventListener>();
		return listener;
	}
}
