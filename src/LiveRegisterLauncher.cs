/*
 * Opens the guest registration panel or the avatar gender panel through the panel loader, with no
 * animation and without hiding the previous panel. For registration, the reason is written onto
 * the panel's view before Go hands the model to the loader, so the view has it when it starts.
 */
using UnityEngine;
using strange.extensions.command.impl;
using strange.extensions.context.api;
using strange.extensions.dispatcher.eventdispatcher.api;

namespace CoreNS
{
	public class LiveRegisterLauncher
    {
        /// <summary>
        /// Reason strings passed to the registration view. GENERIC_REASON is used when no reason is
        /// given.
        /// </summary>
        public static string GENERIC_REASON = "generic";
        public static string PLAY_REASON = "PLAY";
        public static string CHALLENGE_REASON = "CHALLENGE";
        public static string CHAT_REASON = "CHAT";
        public static string COIN_REASON = "COIN";
		public static string VIP_REASON = "VIP";
		public static string MINI_SLOTS_REASON = "MINI_SLOTS";
		public static string SUGGEST_REGISTERED_GUEST_REASON = "REGISTERED_GUEST";
		public static string FORCE_REGISTERED_GUEST_REASON = "FORCE_REGISTERED_GUEST";


        [Inject(ContextKeys.CONTEXT_DISPATCHER)]
        public IEventDispatcher contextDispatcher { get; set; }
        [Inject]
        public IPanelLoader panelLoader { get; set; }

		/// <summary>
		/// Same as the overload that takes a reason, but uses GENERIC_REASON.
		/// </summary>
		public void LaunchLiveRegister()
        {
			NoAnimationNoHidePrevPanelLoaderModel loaderArgs = new NoAnimationNoHidePrevPanelLoaderModel("Login/Guest Life Regiter");
			GuestLiveRegisterView onStartLoginView = loaderArgs.GameObject.GetComponent<GuestLiveRegisterView>();
			onStartLoginView.reason = GENERIC_REASON;

            panelLoader.Go(loaderArgs);
        }

        public void LaunchDefineAvatarGender()
        {
            NoAnimationNoHidePrevPanelLoaderModel loaderArgs = new NoAnimationNoHidePrevPanelLoaderModel("Login/Define Avatar Gender");
            DefineAvatarGenderView defineAvatarGender = loaderArgs.GameObject.GetComponent<DefineAvatarGenderView>();

            panelLoader.Go(loaderArgs);
        }

        public void LaunchLiveRegister(string Reason)
        {
            // The reason is passed through unchanged; any string is accepted, not only the
            // constants above.
            NoAnimationNoHidePrevPanelLoaderModel loaderArgs = new NoAnimationNoHidePrevPanelLoaderModel("Login/Guest Life Regiter");
            GuestLiveRegisterView onStartLoginView = loaderArgs.GameObject.GetComponent<GuestLiveRegisterView>();
            onStartLoginView.reason = Reason;

            panelLoader.Go(loaderArgs);
        }
    }
}
