/*
 * Lets the player pick man or woman with two radio sprites and sends the choice to the server;
 * CompleteRegistrationMediator handles the reply.
 */
using UnityEngine;
using strange.extensions.mediation.impl; 


namespace CoreNS
{ 
	public class CompleteRegistrationView : View
	{
		public const string SELECTED_SPRITE = "radiobutton-checked";
		public const string DESELECTED_SPRITE = "radiobutton-unchecked";

		public UISprite manRadioButton;
		public UISprite womanRadioButton;

		/// <summary>
		/// Defaults to Man, so Register sends a value even if no radio button was clicked.
		/// </summary>
		private ISex sex = new Man();

		[Inject]
		public ISmartfoxServerMediator sfsMediator{get; set;}

		[Inject]
		public ILoaderPanelLauncher loaderPanelLauncher{get; set;}

		public void Init()
		{}

		public void SelectMan()
		{
			sex = new Man();
			RenderRadioButtons ();
		}

		public void SelectWoman()
		{
			sex = new Woman();
			RenderRadioButtons ();
		}

		public void Register()
		{
			sfsMediator.SendRequestSelectSex (new SelectSexRequest (sex));
			loaderPanelLauncher.Show ();
		}

		/// <summary>
		/// Sets the checked and unchecked sprites from the current choice; a sex that is neither
		/// leaves them unchanged.
		/// </summary>
		private void RenderRadioButtons()
		{
			if(sex.IsMan()){
				manRadioButton.spriteName = SELECTED_SPRITE;
				womanRadioButton.spriteName = DESELECTED_SPRITE;
			}

			if(sex.IsWoman()){
				manRadioButton.spriteName = DESELECTED_SPRITE;
				womanRadioButton.spriteName = SELECTED_SPRITE;
			}
		}
	}
}
