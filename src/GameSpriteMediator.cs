/*
 * Routes match events to one player's sprite view. Chat messages and extra-info changes are
 * applied only when they concern the player this view shows, while the hide-bubble,
 * hide-extra-info, hide-timer and turn-time-step events reach every sprite. OnRemove must
 * unregister the same six event names and handlers that OnRegister added.
 */
using System;
using strange.extensions.mediation.impl;
using strange.extensions.context.api;
using strange.extensions.dispatcher.eventdispatcher.impl;
using strange.extensions.dispatcher.eventdispatcher.api;

namespace CoreNS
{
    public class GameSpriteMediator : EventMediator
    {
        [Inject]
        public GameSpriteView view { get; set; }
        
        public override void OnRegister()
        {
            dispatcher.AddListener( "CHAT_MATCH_MESSAGE_RECEIVED", ChatReceived );
            
            dispatcher.AddListener( "CHANGE_PLAYER_EXTRA_INFO", ChangePlayerExtraInfo );
            dispatcher.AddListener( "HIDE_PLAYER_EXTRA_INFO", HidePlayerExtraInfo );
          
            dispatcher.AddListener( "GAME_TURN_TIME_STEP", RenderTime );

            dispatcher.AddListener( "HIDE_BUBBLE", HideBubble );

            dispatcher.AddListener( "GAME_HIDE_TIME", HideTimer );

            view.Init();
        }
        
        public override void OnRemove()
        {
            dispatcher.RemoveListener( "CHAT_MATCH_MESSAGE_RECEIVED", ChatReceived );

            dispatcher.RemoveListener( "CHANGE_PLAYER_EXTRA_INFO", ChangePlayerExtraInfo );
            dispatcher.RemoveListener( "HIDE_PLAYER_EXTRA_INFO", HidePlayerExtraInfo );
            
            dispatcher.RemoveListener( "GAME_TURN_TIME_STEP", RenderTime );
            
            dispatcher.RemoveListener( "HIDE_BUBBLE", HideBubble );

            dispatcher.RemoveListener( "GAME_HIDE_TIME", HideTimer );
        }

        void HideTimer( IEvent evt )
        {
            view.HideTimer();
        }

        void RenderTime( IEvent evt )
        {
            // Called on every turn-time step; the view itself decides whether this sprite's timer
            // is shown.
            view.RenderTimer();
        }

        void ChatReceived( IEvent evt )
        {
            // evt.data must be an IChatMessage; any other payload makes this cast throw.
            IChatMessage message = (IChatMessage) evt.data;

            // Filters by sender, so only the sprite of the player who wrote the message shows the
            // bubble.
            if ( message.Sender.Equals( view.GetPlayer() ) )
            {
                view.NewMessage( message.Message );
            }
        }
        
        void ChangePlayerExtraInfo( IEvent evt )
        {
            IPlayerMessage message = (IPlayerMessage) evt.data;

            // Only the sprite whose player is message.Player updates its extra info.
            if ( message.Player == view.GetPlayer() )
                view.RefreshExtraInfo( message.Message );
        }
        
        void HidePlayerExtraInfo( IEvent evt )
        {
            view.HideExtraInfo();
        }
        
        void HideBubble( IEvent evt )
        {
            view.HideBubble();
        }
    }
}
