/*
 * Publishes the three inspector-assigned atlases through static fields on Awake, so AtlasLocalize
 * components can read them without a reference to this object.
 */
using UnityEngine;

namespace CoreNS {
public class AtlasLocalization : MonoBehaviour {
	
	public UIAtlas englishAtlas;
	public UIAtlas spanishAtlas;
	public UIAtlas portugueseAtlas;
	
	public static UIAtlas EnglishAtlas;
	public static UIAtlas SpanishAtlas;
	public static UIAtlas PortugueseAtlas;

	void Awake ()
	{
		EnglishAtlas = englishAtlas;
		SpanishAtlas = spanishAtlas;
		PortugueseAtlas = portugueseAtlas;
	}
}}
