/*
 * Shows the inactivity panel when the player is reported inactive, and hides it when the scene is
 * exited or the match finishes.
 */
using strange.extensions.dispatcher.eventdispatcher.impl;
using strange.extensions.mediation.impl;
using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.context.api;

namespace CoreNS
{
    public class InactivityPanelMediator : EventMediator
    {
        [Inject]
        public InactivityPanelView view { get; set; }

        public override void OnRegister()
        {
            view.Init();

            // These handlers take no event argument, so they are registered as parameterless
            // callbacks.
            dispatcher.AddListener( "GAME_PLAYER_INACTIVITY", ShowView );
            dispatcher.AddListener( "EXIT_SCENE", HideView );
            dispatcher.AddListener( "GAME_COMUNICATE_FINISH_MATCH", HideView );
        }
        
        public override void OnRemove()
        {
            // Names and handlers must match those added in OnRegister for removal to take effect.
            dispatcher.RemoveListener( "GAME_PLAYER_INACTIVITY", ShowView );
            dispatcher.RemoveListener( "EXIT_SCENE", HideView );
            dispatcher.RemoveListener( "GAME_COMUNICATE_FINISH_MATCH", HideView );
        }

        void ShowView()
        {
            view.Show();
        }

        void HideView()
        {
            view.Hide();
        }
    }
}
