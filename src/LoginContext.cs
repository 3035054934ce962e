/*
 * Strange IoC context for the login scene. It binds each login view to its mediator and maps two
 * events to commands, and it adds no loaders or services.
 */
using UnityEngine;
using strange.framework.api;


namespace CoreNS {
	public class LoginContext : MVCSContextBase {

        public LoginContext() : base () {}

		public LoginContext (MonoBehaviour view, bool autoStartup) : base (view, autoStartup){ }

        protected override void SetupLoaders (){}
		
		protected override void MapServices (){}
		
		protected override void MapMediators ()
		{
			this.mediationBinder.Bind<LoginView>().To<LoginMediator>();
            this.mediationBinder.Bind<RegisterWithEmailView>().To<RegisterWithEmailMediator>();
			this.mediationBinder.Bind<LoginWithEmailView>().To<LoginWithEmailMediator>();
            this.mediationBinder.Bind<RecoverPasswordView>().To<RecoverPasswordMediator>();
            this.mediationBinder.Bind<RegisterWithFacebookView>().To<RegisterWithFacebookMediator>();
            this.mediationBinder.Bind<FacebookButtonView>().To<FacebookButtonMediator>();
            this.mediationBinder.Bind<RememberPasswordButtonView>().To<RememberPasswordButtonMediator>();
		}
		
		protected override void MapCommands ()
        { 
            // The context's START event runs OnLoginSceneStartCommand. A REGISTER_FACEBOOK_ALLOWED
            // event runs RegisterFacebookAllowedCommand, which reads the event's data as a
            // FacebookRegisterInfo.
            this.commandBinder.Bind(strange.extensions.context.api.ContextEvent.START).To<OnLoginSceneStartCommand>();
            this.commandBinder.Bind("REGISTER_FACEBOOK_ALLOWED").To<RegisterFacebookAllowedCommand>();
        }
    }
}
