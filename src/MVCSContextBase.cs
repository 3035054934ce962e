/*
 * Abstract StrangeIoC context that fixes the order of binding. Subclasses fill four abstract hooks
 * for loaders, services, mediators and commands. The base class then adds a shared set of
 * view-to-mediator bindings for common UI controls, so every derived context gets them.
 */
using UnityEngine;
using strange.extensions.context.impl;

namespace CoreNS {
    public abstract class MVCSContextBase : MVCSContext {

        /// <summary>
        /// Builds the context without a view or automatic startup, through the base parameterless
        /// constructor.
        /// </summary>
        public MVCSContextBase()
        { }

        public MVCSContextBase(MonoBehaviour view, bool autoStartup) : base(view, autoStartup)
        { }

        protected override void mapBindings()
        {

			// Runs before the other three hooks, so state a subclass prepares here is already in
			// place when they run.
			SetupLoaders();

			MapServices();

			MapMediators();

			MapCommands();

			// Runs after every subclass hook and is private, so derived contexts cannot skip it.
			MapMandatoryMediators();
		}

		protected abstract void SetupLoaders();
		
		protected abstract void MapServices();
		
		protected abstract void MapMediators();
		
		protected abstract void MapCommands();
		
		private void MapMandatoryMediators(){

			mediationBinder.Bind<ButtonShiftTextView>().To<ButtonTextHomeMediator>();
			mediationBinder.Bind<BackButtonView>().To<BackButtonMediator>();
			mediationBinder.Bind<HomeButtonView>().To<HomeButtonMediator>();
			mediationBinder.Bind<ProtectDoubleClickView>().To<ProtectDoubleClickMediator>();
			mediationBinder.Bind<UserButtonsView>().To<UserButtonsMediator>();

			mediationBinder.Bind<PlayerCoinsView>().To<PlayerCoinsMediator>();
			mediationBinder.Bind<SessionPlayerCoinsView>().To<SessionPlayerCoinsMediator>();

			mediationBinder.Bind<SoundButtonView>().To<SoundButtonMediator>();

			// This view is mediated without any mediator behavior.
			mediationBinder.Bind<PreventSpaceButtonView>().To<NullMediator>();

			mediationBinder.Bind<LinkButtonView> ().To<LinkButtonMediator> ();


		}
    }
}
