/*
 * Defines the Strange context for the registration screen, which maps only the registration view
 * to its mediator, plus the scene component that builds and starts that context.
 */
using strange.extensions.context.impl;
using strange.extensions.context.api;
using strange.extensions.command.impl;
using strange.extensions.command.api;
using UnityEngine;

namespace CoreNS
{
	public class CompleteRegistrationContext : MVCSContextBase
	{
		private IEventGenerator eventGenerator;

		public CompleteRegistrationContext(){}

		public CompleteRegistrationContext(MonoBehaviour view, bool autoStartup):base(view, autoStartup){}

		protected override void SetupLoaders()
		{
		}

		protected override void MapServices()
		{
		}

		protected override void MapMediators()
		{
			mediationBinder.Bind<CompleteRegistrationView> ().To<CompleteRegistrationMediator> ();
		}

		protected override void MapCommands()
		{
		}
	}	

	public class CompleteRegistrationStrange : ContextViewBase
	{
		public CompleteRegistrationStrange():base(){}

		/// <summary>
		/// Creates the context as soon as this component awakes; the true flag asks for automatic
		/// startup, and Start is then called explicitly.
		/// </summary>
		void Awake()
		{
			context = new CompleteRegistrationContext (this, true);
			context.Start();
		}
	}
}
