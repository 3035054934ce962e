/*
 * Runs once to start the core. It initializes the MyTimer and MySprite helpers, the gateway and
 * the avatar configuration. It then sets the localization language, registers one action per
 * configured type, and starts the server connector last with the injected mediator.
 */
using UnityEngine;
using System;
using I2.Loc;

using strange.extensions.injector.api;

namespace CoreNS {
	public class CoreStartCommand : RawCommand {
		
		
		[Inject]
		public SmartfoxServerConnector connector { get; set; }

		[Inject]
		public AvatarConfigurationBase avatarConfiguration { get; set; }

		[Inject]
		public ISmartfoxServerMediator sfsMediator { get; set; }

		[Inject]
		public ApplicationConfiguration appConfig { get; set; }

		[Inject]
		public IActionResolver actionResolver { get; set; }

		[Inject]
		public IAssetsBundleManager assetsBundleManager { get; set; }


		[Inject]
		public ISettingsManager settingsManager { get; set; }
		
		[Inject]
		public IGeoLocator geolocator { get; set;}

		[Inject]
		public IFacebookGateaway fbGateaway { get; set; }

		[Inject]
		public IPlatformInfo platformInfo { get; set; }
		
		
		public override void Run() {			
			MyTimer.Init ();
			MySprite.InitHand ();

			fbGateaway.Init();

			// create configuration avatar instance
			avatarConfiguration.Init();
			
			this.SetSystemLanguage();
			this.RegisterActions ();
			// This is the final step, so every initialization above has already run when the
			// connector starts.
			this.connector.Init (sfsMediator); // begin game by connecting to sfs from an isolate class

		}

		private void SetSystemLanguage(){
			// The language comes from the settings manager and is assigned directly to I2
			// Localization's current language.
			LocalizationManager.CurrentLanguage = settingsManager.GetSystemLanguage ();
		}

		private void RegisterActions(){
			foreach(Type Action in appConfig.actions){
				// Each type must have a public parameterless constructor and implement IAction.
				// Otherwise CreateInstance or the cast throws, and the types after it are not
				// registered.
				IAction instance = (IAction) Activator.CreateInstance(Action);
				this.actionResolver.RegisterAction (instance);
			}
		}




		
	}
}
