/*
 * Opens the Facebook registration panel when a REGISTER_FACEBOOK_ALLOWED event arrives.
 */
using strange.extensions.command.impl;
using strange.extensions.context.api;
using Facebook;

namespace CoreNS
{
    public class RegisterFacebookAllowedCommand : RawCommand
    {
        [Inject]
        public IPanelLoader panelLoader{ get; set; }

        public override void Run()
        {
            // The event data must be a FacebookRegisterInfo, or the cast throws. It is handed to
            // the panel's view before Go, so the view has it when shown.
            FacebookRegisterInfo facebookLoginInfo = (FacebookRegisterInfo)evt.data;

            DefaultPanelLoaderModel loaderArgs = new DefaultPanelLoaderModel("Login/Register Facebook Panel");                                                                                 
            loaderArgs.GameObject.GetComponent<RegisterWithFacebookView>().SetFacebookLoginInfo(facebookLoginInfo);		
            panelLoader.Go(loaderArgs);
        }      
    }
}
