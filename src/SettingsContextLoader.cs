/*
 * Registers the settings screen with a Strange MVCS context, mapping SettingsView to
 * SettingsMediator and one password-change command, and adds no services.
 */
using UnityEngine;
using strange.extensions.context.impl;
using strange.extensions.mediation.impl;
using strange.extensions.injector.api;
using Facebook.Unity;

namespace CoreNS
{
	public class SettingsContextLoader : IContextLoader
	{
		public SettingsContextLoader ()
		{
		}

		public void LoadServices(MVCSContext context)
		{

		}

		public void LoadMediators(MVCSContext context)
		{
			// Mediators bindings
			context.mediationBinder.Bind<SettingsView>().To<SettingsMediator>();
		}

		public void LoadCommands(MVCSContext context)
		{
			// The trigger key is the literal text CHANGE_PASSWORD_REQUEST, so a dispatch must use
			// that exact string.
			context.commandBinder.Bind("CHANGE_PASSWORD_REQUEST").To<ChangePasswordRequestCommand>();
		}
	}
}
