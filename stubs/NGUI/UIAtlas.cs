// Stand-in for NGUI's UIAtlas and UISpriteData: an atlas is a list of sprite names; a reference atlas forwards to its replacement.
using System;
using System.Collections.Generic;
using UnityEngine;

public class UIAtlas : MonoBehaviour
{
	public UIAtlas replacement;

	[SerializeField]
	List<UISpriteData> sprites = new List<UISpriteData>();

	public List<UISpriteData> spriteList
	{
		get { return replacement != null ? replacement.spriteList : sprites; }
	}

	/// <summary>
	/// Art is not shipped with the stand-in, so an atlas has no texture.
	/// </summary>
	public Texture texture
	{
		get { return null; }
	}

	public UISpriteData GetSprite(string name)
	{
		return spriteList.Find(s => s.name == name);
	}

	public List<string> GetListOfSprites()
	{
		return spriteList.ConvertAll(s => s.name);
	}
}

[Serializable]
public class UISpriteData
{
	public string name;
}
