/*
 * At Start, sets the atlas of the UISprite on its own GameObject from I2 Localization's current
 * language, reading the statics that AtlasLocalization filled in its Awake.
 */
using UnityEngine;

namespace CoreNS {
public class AtlasLocalize : MonoBehaviour {
	void Start () {
		UIAtlas atlas = null;
		if(I2.Loc.LocalizationManager.CurrentLanguage == "English") {
			atlas = AtlasLocalization.EnglishAtlas ;
		}else if(I2.Loc.LocalizationManager.CurrentLanguage == "Spanish") {
			atlas = AtlasLocalization.SpanishAtlas ;	
		}else if(I2.Loc.LocalizationManager.CurrentLanguage == "Portuguese") {
			atlas = AtlasLocalization.PortugueseAtlas ;
		}else if(I2.Loc.LocalizationManager.CurrentLanguage == "French") {
			atlas = AtlasLocalization.EnglishAtlas ;	
		}

		SetAtlas(atlas);
	}
	
	private void SetAtlas(UIAtlas atlas){
		if(atlas != null){
			this.gameObject.GetComponent<UISprite>().atlas = atlas;
		}
	}
}}
