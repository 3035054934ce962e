// Stand-in for NGUI's layout and panels (UIRoot, UIPanel, UIGrid, UITable, UIScrollView, UIDragObject, UICenterOnChild, UICenterOnClick): they keep their values; a grid places its children in cells.
using System;
using System.Collections.Generic;
using UnityEngine;

public class UIRoot : MonoBehaviour
{
	/// <summary>
	/// The stand-in's UI units are screen pixels.
	/// </summary>
	public float pixelSizeAdjustment
	{
		get { return 1f; }
	}
}

public class UIPanel : MonoBehaviour
{
	public float alpha = 1f;
	public int depth;
	public bool widgetsAreStatic;
	public Vector2 clipOffset;

	[SerializeField]
	Rect region = new Rect(-Screen.width / 2f, -Screen.height / 2f, Screen.width, Screen.height);

	/// <summary>
	/// The clip area's centre (moved by clipOffset) and size: x, y, width, height.
	/// </summary>
	public Vector4 clipRange
	{
		get { return new Vector4(region.x + region.width / 2f + clipOffset.x, region.y + region.height / 2f + clipOffset.y, region.width, region.height); }
	}

	public float width
	{
		get { return region.width; }
	}

	public float height
	{
		get { return region.height; }
	}

	/// <summary>
	/// Sets the clip area from its lower left corner and size; the whole screen until called.
	/// </summary>
	public void SetRect(float x, float y, float width, float height)
	{
		region = new Rect(x, y, width, height);
	}
}

public class UIGrid : MonoBehaviour
{
	public int maxPerLine;
	public float cellWidth = 200f;
	public float cellHeight = 200f;

	/// <summary>
	/// The active children in sibling order.
	/// </summary>
	public List<Transform> GetChildList()
	{
		List<Transform> list = new List<Transform>();
		foreach (Transform child in transform)
			if (child.gameObject.activeSelf)
				list.Add(child);
		return list;
	}

	/// <summary>
	/// Places the active children left to right, cellWidth apart, starting a new line cellHeight
	/// lower after maxPerLine of them (0: one line).
	/// </summary>
	public void Reposition()
	{
		List<Transform> children = GetChildList();
		for (int i = 0; i < children.Count; i++)
		{
			int column = maxPerLine > 0 ? i % maxPerLine : i;
			int line = maxPerLine > 0 ? i / maxPerLine : 0;
			children[i].localPosition = new Vector3(column * cellWidth, -line * cellHeight, children[i].localPosition.z);
		}
	}
}

public class UITable : MonoBehaviour
{
	/// <summary>
	/// Rows have no drawn size in the stand-in, so they keep their places.
	/// </summary>
	public void Reposition()
	{
	}
}

public class UIScrollView : MonoBehaviour
{
	/// <summary>
	/// Nothing scrolls in the stand-in.
	/// </summary>
	public void ResetPosition()
	{
	}
}

public class UIDragObject : MonoBehaviour
{
	public enum DragEffect
	{
		None
	}

	public Transform target;
	public Vector3 dragMovement = Vector3.one;
	public DragEffect dragEffect;
	public bool restrictWithinPanel;
}

public class UICenterOnChild : MonoBehaviour
{
	public delegate void OnCenterCallback(GameObject centeredObject);

	[NonSerialized]
	public OnCenterCallback onCenter;

	/// <summary>
	/// Nothing moves in the stand-in: the centred child is only told to onCenter.
	/// </summary>
	public void CenterOn(Transform target)
	{
		if (onCenter != null)
			onCenter(target.gameObject);
	}
}

/// <summary>
/// A click centres its object on the UICenterOnChild above it.
/// </summary>
public class UICenterOnClick : MonoBehaviour
{
	void OnClick()
	{
		for (Transform parent = transform.parent; parent != null; parent = parent.parent)
		{
			UICenterOnChild center = parent.GetComponent<UICenterOnChild>();
			if (center != null)
			{
				center.CenterOn(transform);
				return;
			}
		}
	}
}
