// Stand-in for NGUI's controls (UIButtonColor, UIButton, UIInput, UIPopupList, UISlider, UIScrollBar, UITextList): they keep their values and draw nothing.
using System.Collections.Generic;
using UnityEngine;

public class UIButtonColor : MonoBehaviour
{
	public enum State
	{
		Normal,
		Pressed,
		Disabled
	}

	public Color defaultColor = Color.white;
	public Color hover = Color.white;
	public Color pressed = Color.white;
	public Color disabledColor = Color.white;

	public State state { get; private set; }

	public void SetState(State state, bool instant)
	{
		this.state = state;
	}
}

public class UIButton : UIButtonColor
{
	[SerializeField]
	string normal;
	public string hoverSprite;
	public string pressedSprite;

	/// <summary>
	/// Until it is set, the name of the sprite on the button's object, as NGUI takes it from there.
	/// </summary>
	public string normalSprite
	{
		get
		{
			if (normal == null)
			{
				UISprite sprite = GetComponent<UISprite>();
				if (sprite != null)
					normal = sprite.spriteName;
			}
			return normal;
		}
		set { normal = value; }
	}

	public bool isEnabled
	{
		get { return state != State.Disabled; }
		set { SetState(value ? State.Normal : State.Disabled, true); }
	}
}

public class UIInput : MonoBehaviour
{
	[SerializeField]
	string text = "";
	public bool isSelected;
	public string savedAs;
	public string defaultText;

	/// <summary>
	/// Never null, as in NGUI: setting null gives "".
	/// </summary>
	public string value
	{
		get { return text; }
		set { text = value ?? ""; }
	}

	/// <summary>
	/// Nobody types in the stand-in, so the caret stays at the end of the text.
	/// </summary>
	public int cursorPosition
	{
		get { return text.Length; }
	}
}

public class UIPopupList : MonoBehaviour
{
	public static UIPopupList current;

	public readonly List<string> items = new List<string>();
	public readonly List<EventDelegate> onChange = new List<EventDelegate>();

	[SerializeField]
	string selected;

	/// <summary>
	/// Setting a different value calls onChange, with current set to this list meanwhile.
	/// </summary>
	public string value
	{
		get { return selected; }
		set
		{
			if (selected == value)
				return;
			selected = value;
			UIPopupList previous = current;
			current = this;
			EventDelegate.Execute(onChange);
			current = previous;
		}
	}

	public void Clear()
	{
		items.Clear();
	}
}

public class UISlider : MonoBehaviour
{
	public float value;

	public float sliderValue
	{
		get { return value; }
		set { this.value = value; }
	}
}

public class UIScrollBar : MonoBehaviour
{
	public float value;
	public float alpha = 1f;
	public UIWidget foregroundWidget;
	public UIWidget backgroundWidget;
}

public class UITextList : MonoBehaviour
{
	readonly List<string> lines = new List<string>();

	public void Add(string text)
	{
		lines.Add(text);
	}

	public void Clear()
	{
		lines.Clear();
	}
}
