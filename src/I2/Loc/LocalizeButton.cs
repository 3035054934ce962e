#pragma warning disable 219 // variable assigned but not used.
#pragma warning disable 414 // private field assigned but not used.

#if UNITY_EDITOR
using UnityEditor;
#endif

namespace I2.Loc
{
	public class LocalizeButton : UnityEngine.MonoBehaviour {
        public string termNormal;
        public string termHover;
        public string termPressed;
		public LanguageSource languageSource = null;
		
		private void Start()
		{
			if(null==this.languageSource)
			{return;}
			
			LocalizationManager.OnLocalizeEvent += this.CustomLocalization;
			
			this.CustomLocalization ();
			
            if( this.termNormal != string.Empty )
            {GetComponent<UISprite>().spriteName = this.languageSource.GetTermTranslation(this.termNormal);}
		}
		
		private void OnDestroy()
		{
			if(null==this.languageSource)
			{return;}
			 
			LocalizationManager.OnLocalizeEvent -= this.CustomLocalization;
		}
		public void CustomLocalization()
		{
			{
				UIButton uiButton = this.GetComponent<UIButton>();

				if (null == uiButton)
				{return;}

				if(null==this.languageSource)
				{return;}

				if( this.termNormal != string.Empty )
				{uiButton.normalSprite = this.languageSource.GetTermTranslation(this.termNormal);}
				if( this.termHover != string.Empty )
				{uiButton.hoverSprite = this.languageSource.GetTermTranslation(this.termHover);}
				if( this.termPressed != string.Empty )
				{uiButton.pressedSprite = this.languageSource.GetTermTranslation(this.termPressed);}
			}
		}
	}
}
