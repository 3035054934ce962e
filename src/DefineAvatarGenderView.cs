/*
 * Keeps the gender picked on a two-radio-button panel. It starts from the session avatar's sex and
 * redraws both sprites after every change. Submit shows the loader and sends the current choice to
 * the server.
 */
using strange.extensions.mediation.impl;
using UnityEngine;

namespace  CoreNS
{
	public class DefineAvatarGenderView : View
	{
		public const string RESOURCES_NAME = "Login/Define Avatar Gender";
		public const string SELECTED_SPRITE = "radiobutton-checked";
		public const string DESELECTED_SPRITE = "radiobutton-unchecked";

		public UISprite manRadioButton;
		public UISprite womanRadioButton;
		/// <summary>
		/// Starts as Man, but Init overwrites it with the avatar's sex.
		/// </summary>
		private ISex sex = new Man();

		[Inject]
		public ISession session {get;set;}
		[Inject]
		public ISmartfoxServerMediator sfsMediator {get;set;}
		[Inject]
		public ILoaderPanelLauncher loaderPanelLauncher {get; set;}


		public void Init(){
			sex = session.Player.Avatar.Sex;

			// Rendering is deferred through MyTimer.Defer rather than done in Init itself.
			MyTimer.Defer(delegate {
				RenderRadioButtons();
			});	
		}


		public void SelectMan()
		{
			sex = new Man();
			RenderRadioButtons();
		}

		public void SelectWoman()
		{			
			sex = new Woman();
			RenderRadioButtons();
		}

		public void Submit()
		{
			loaderPanelLauncher.Show();			
			// The loader stays visible until another handler hides it, such as the mediator's
			// error or give-up path.
			sfsMediator.SendRequestDefineAvatarSex(new SelectSexRequest(sex));
		}

		/// <summary>
		/// Both buttons are reset first, so a sex for which IsMan and IsWoman are both false leaves
		/// both buttons unchecked.
		/// </summary>
		private void RenderRadioButtons()
		{	
			womanRadioButton.spriteName = DESELECTED_SPRITE;
			manRadioButton.spriteName = DESELECTED_SPRITE;

			if (sex.IsMan())
			{
				manRadioButton.spriteName = SELECTED_SPRITE;
				womanRadioButton.spriteName = DESELECTED_SPRITE;
			}

			if (sex.IsWoman())
			{
				manRadioButton.spriteName = DESELECTED_SPRITE;
				womanRadioButton.spriteName = SELECTED_SPRITE;
			}
		}
	}
}
