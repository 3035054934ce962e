// Stand-in for NGUI's widgets (UIWidget, UIBasicSprite, UISprite, UILabel, UITexture, UI2DSprite, NGUIText): they keep their values and draw nothing.
using UnityEngine;

public class UIWidget : MonoBehaviour
{
	public enum Pivot
	{
		TopLeft,
		Center
	}

	public Color color = Color.white;
	public int depth;
	public int width = 100;
	public int height = 100;
	public Pivot pivot = Pivot.Center;

	/// <summary>
	/// The alpha of the widget's colour, as in NGUI: setting color sets alpha too.
	/// </summary>
	public float alpha
	{
		get { return color.a; }
		set { color.a = value; }
	}

	/// <summary>
	/// Sprites carry no pixel sizes in the stand-in, so the size is kept.
	/// </summary>
	public void MakePixelPerfect()
	{
	}
}

public class UIBasicSprite : UIWidget
{
	public enum Flip
	{
		Nothing,
		Horizontally
	}

	public Flip flip;
	public float fillAmount = 1f;
}

public class UISprite : UIBasicSprite
{
	public UIAtlas atlas;
	public string spriteName;
}

public class UITexture : UIBasicSprite
{
	public Texture mainTexture;
}

public class UI2DSprite : UIBasicSprite
{
	public Sprite sprite2D;
}

public class UILabel : UIWidget
{
	public enum Effect
	{
		None,
		Outline
	}

	public enum Overflow
	{
		ResizeFreely,
		ResizeHeight
	}

	public string text = "";
	public Color effectColor = Color.black;
	public Effect effectStyle;
	public Overflow overflowMethod;
	public NGUIText.Alignment alignment;
}

public static class NGUIText
{
	public enum Alignment
	{
		Automatic,
		Right
	}
}
