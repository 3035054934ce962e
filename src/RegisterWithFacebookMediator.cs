/*
 * Forwards registration outcomes from the mediator's dispatcher to RegisterWithFacebookView: a
 * result event passes its RegisterResponse, and a denial event triggers the denied handling. The
 * listeners are added when the mediator registers, after Init is called, and removed when the
 * mediator is removed.
 */
using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.mediation.impl;

namespace CoreNS
{
    public class RegisterWithFacebookMediator : EventMediator
    {

        [Inject]
        public RegisterWithFacebookView view { get; set; }

        public override void OnRegister()
        {
            view.Init();
            dispatcher.AddListener("REGISTER_RESULT", OnRegisterResult);
            dispatcher.AddListener("REGISTER_FACEBOOK_DENIED", OnRegisterDenied);
        }

        public override void OnRemove()
        {
            dispatcher.RemoveListener("REGISTER_RESULT", OnRegisterResult);
            dispatcher.RemoveListener("REGISTER_FACEBOOK_DENIED", OnRegisterDenied);
        }

        void OnRegisterResult(IEvent evt)
        {
            // evt.data must be a RegisterResponse, or the cast throws.
            var response = (RegisterResponse) evt.data;
            view.ProcessRegisterResult(response);
        }
        void OnRegisterDenied(IEvent evt)
        {
            view.ProcessRegisterDenied();
        }

    }
}
