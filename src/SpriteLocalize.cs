using System;

using CoreNS;
using UnityEngine;


/// <summary>
/// Attached to any Sprite, Update it with a localized sprite that follows the pattern {your_sprite_name}_{locale_name}
/// </summary>
public class SpriteLocalize : MonoBehaviour { 

	UISprite 	sprite	       = null;
	LanguageNormalizer normalizer;

	#region MonoBehaviour METHODS

	void Awake ()
	{
		// Without a UISprite the component does nothing and is never registered.
		sprite			= GetComponent<UISprite>();
		if( sprite == null ){
			return;
		}

		this.normalizer = new LanguageNormalizer ();
		// Registered so a language change can call UpdateSprite through
		// SpriteLocationManager.UpdateAll.
		this.UpdateSprite ();
		SpriteLocationManager.Register (this);
	}

	#endregion
	
	#region PUBLIC METHODS

	/// <summary>
	/// Sprite native name must be {sprite_name}_{locale_name}
	/// Localized sprite will be {sprite_name}_{new_locale_name}
	/// </summary>
	public void UpdateSprite () {
		// Deferred, so the sprite may be destroyed by the time this runs, hence the null check
		// inside.
		MyTimer.Defer (delegate {			
			if( sprite == null ){
				return;
			}

			string locale_name 		= this.normalizer.TranslateToLocale ( I2.Loc.LocalizationManager.CurrentLanguage );
			// Drops the last two characters as the old locale suffix. Example: "btn_play_en"
			// becomes "btn_play_", and the new locale is appended.
			string sprite_name 		= this.sprite.spriteName.Remove(this.sprite.spriteName.Length - 2);
			string sprite_localized = sprite_name + locale_name;

			sprite.spriteName 		= sprite_localized;
			// Resizes the widget to the new atlas sprite's native size.
			sprite.MakePixelPerfect();
		});

			
	}

	#region EVENT HANDLER
	private void OnDestroy(){
		try{
			SpriteLocationManager.Remove (this);
		}catch(Exception){
			return;
		}
}
	#endregion

	#endregion

}
