/*
 * Runs the in-match options panel, which slides down into view and back up again, with close,
 * draw, info, settings and leave buttons plus developer win and lose buttons. Init saves each
 * button's existing click delegate and replaces it with a handler here that calls the saved one
 * first. The draw button either proposes a draw, limited by a per-match cap and a cooldown after
 * each proposal, or rejects a pending draw while the cancel label is shown. Leaving goes through a
 * confirmation before the match finisher quits.
 */
using UnityEngine;

using strange.extensions.mediation.impl;
using strange.extensions.dispatcher.eventdispatcher.api;
using strange.extensions.context.api;
using System.Collections.Generic;

namespace CoreNS
{
    public class OptionsGameLayerView : View
    {
        const int MAX_DRAW_PROPOSALS = 5;
        
        [Inject]
        public ISceneController sceneController { get; set; }
     
        [Inject( ContextKeys.CONTEXT_DISPATCHER )]
        public IEventDispatcher dispatcher { get; set; }
        
        [Inject]
        public IMatchFinisher matchFinisher { get; set; }
        
        [Inject]
        public IMatchManager matchManager { get; set; }

        [Inject]
        public INotificationPanelLauncher notificationLauncher { get; set; }

        [Inject]
        public IDrawManager drawManager { get; set; }

        [Inject]
        public IPanelLoader panelLoader { get; set; }

        [Inject]
        public ITurnManager turnManager { get; set; }

        [Inject]
        public ISFSConfig sfsConfig { get; set; }

        [Inject]
        public ISession session { get; set; }
        
        // ---
        
        public GameObject closeButton;
        public GameObject drawButton;
        public GameObject infoButton;
        public GameObject settingsButton;
        public GameObject leaveButton;

        public UIButton winButton;
        public UIButton loseButton;
        
        public UILabel cancelDraw;

        public UIGrid grid;

        /// <summary>
        /// Counts proposals that reached the confirm dialog and is compared against
        /// MAX_DRAW_PROPOSALS, so the sixth attempt is refused.
        /// </summary>
        int drawProposalsCount = 0;
        
        /// <summary>
        /// True while the draw button proposes a draw; false while it rejects the pending one and
        /// the cancel label is shown.
        /// </summary>
        bool isRequestDrawActive = true;
        /// <summary>
        /// False during the cooldown after a proposal is sent; the cap check in ProposeDraw applies
        /// only while this is true.
        /// </summary>
        bool isEnableRequestDraw = true;

        /// <summary>
        /// Click delegates the buttons had before Init; the matching handlers call them first, so
        /// earlier listeners still run.
        /// </summary>
        UIEventListener.VoidDelegate closeOptionsCallback;
        UIEventListener.VoidDelegate ProposeDrawCallback;
        UIEventListener.VoidDelegate SeeInfoCallback;
        UIEventListener.VoidDelegate SeeSettingsCallback;
        UIEventListener.VoidDelegate LeaveMatchCallback;
        
        public void Init()
        {
            ActivateDrawButton();
            
            infoButton.Deactivate();
            settingsButton.Deactivate();

            HideDevButtons();

            // Offline matches get no draw button.
            if ( !matchManager.Match.IsOnline() )
            {
                drawButton.gameObject.Deactivate();
            }

            // The existing delegates must be read before the assignments below overwrite them.
            closeOptionsCallback = UIEventListener.Get( closeButton ).onClick;
            ProposeDrawCallback = UIEventListener.Get( drawButton ).onClick;
            SeeInfoCallback = UIEventListener.Get( infoButton ).onClick;
            SeeSettingsCallback = UIEventListener.Get( settingsButton ).onClick;
            LeaveMatchCallback = UIEventListener.Get( leaveButton ).onClick;
            
            UIEventListener.Get( closeButton ).onClick = CloseOptions;
            UIEventListener.Get( drawButton ).onClick = ProposeDraw;
            UIEventListener.Get( infoButton ).onClick = SeeInfo;
            UIEventListener.Get( settingsButton ).onClick = SeeSettings;
            UIEventListener.Get( leaveButton ).onClick = LeaveMatch;
            
            grid.Reposition();
            
            // The layer starts closed; Show later activates it and slides it in.
            gameObject.Deactivate();
            cancelDraw.gameObject.Deactivate();

            // Given to the panel loader: closes the layer if it is open, and otherwise opens the
            // leave confirmation.
            VoidCallback loadCallback = () => 
            {
                if ( IsActive() )
                {
                    Hide();
                }
                else
                {
                    LeaveMatch( null );
                }
            };
            
            panelLoader.SetCallback( loadCallback );
        }

        public void Toogle()
        {
            if ( IsActive() )
                Hide();
            else
                Show();
        }
        
        /// <summary>
        /// Fills unset references by searching the scene by name; a failed lookup throws inside the
        /// try and is ignored.
        /// </summary>
        void HideDevButtons()
        {
            try
            {
                if ( null == winButton )
                    winButton = GameObject.Find( "dev_45_win_Button" ).GetComponent<UIButton>();

                if ( null == loseButton )
                    loseButton = GameObject.Find( "dev_45_lose_Button" ).GetComponent<UIButton>();
            }
            catch
            {
            }

            winButton.Deactivate();
            loseButton.Deactivate();
        }

        void ShowDevButtons()
        {
            if ( isDevEnv() )
            {
                winButton.Activate();
                loseButton.Activate();
            }
            
        }

        bool isDevEnv()
        {
            // Any server name not ending in ".com" counts as a development environment, which
            // gates the dev buttons and the forced results.
            return ! sfsConfig.ServerName().EndsWith( ".com" );
        }
    
        
        void Show()
        {
            this.gameObject.Activate();

            float x = this.gameObject.getX();

            // Starts at y 452 and slides to 317 over 0.25, keeping the current x.
            this.gameObject.setY( 452, -1 );

            this.gameObject.TweenXY( x, 317, 0.25f );

            ShowDevButtons();
        }
        
        void Hide()
        {
            HideDevButtons();

            float x = this.gameObject.getX();

            // Deactivation waits for the slide-out to finish, so IsActive still reports true while
            // the layer is moving away.
            this.gameObject.TweenXY( x, 452, 0.25f, () =>
            {
                this.gameObject.Deactivate();
            } );
        }

        bool IsActive()
        {
            return gameObject.GetActive();
        }
        
        // GUI call this function
        public void CloseOptions( GameObject go )
        {
            if ( closeOptionsCallback != null )
                closeOptionsCallback( go );

            Hide();
        }
        
        // GUI call this function
        public void ProposeDraw( GameObject go )
        {
            if ( ProposeDrawCallback != null )
                ProposeDrawCallback( go );

            // In cancel mode a press rejects the pending draw instead of proposing one.
            if ( isRequestDrawActive )
            {
                // Proposals are refused while a non-human player has the turn, and the count is
                // left unchanged.
                if ( !turnManager.GetTurnPlayer().IsHuman() )
                {
                    notificationLauncher.Toast( Trans.Game.turn_out_propose_draw );
                    return;
                }

                if ( drawProposalsCount >= MAX_DRAW_PROPOSALS && isEnableRequestDraw )
                {
                    notificationLauncher.Toast( Trans.Game.max_draw_proposals_reached );
                    return;
                }

                // Counted before the confirm dialog opens, so a proposal that is not then accepted
                // still uses one of the five.
                drawProposalsCount++;

                notificationLauncher.Confirm( Trans.Game.propose_draw, AcceptDrawProposal );
            }
            else
            {
                drawManager.RejectDraw();
            }
        }

        public void ForceLoseMatch()
        {
            if ( ! isDevEnv() )
                return;
            
            var players = matchManager.Match.Players;
            var currPlayer = session.Player;

            MatchResult position = new MatchResult();

            // The local player is placed second and every other player first.
            IGamePlayer loser = players.Find( player => currPlayer.IsMe(player) );
            List<IGamePlayer> winners = players.FindAll( player => !currPlayer.IsMe(player) );

            position.AddSecondPosition( loser );
            winners.ForEach( player => position.AddFirstPosition( player ) );

            matchFinisher.Finalize( position );
        }

        public void ForceWinMatch()
        {
            if ( ! isDevEnv() )
                return;
            
            var players = matchManager.Match.Players;
            var currPlayer = session.Player;

            MatchResult position = new MatchResult();

            // Mirror of ForceLoseMatch: the local player is placed first and all others second.
            IGamePlayer winner = players.Find( player => currPlayer.IsMe(player) );
            List<IGamePlayer> losers = players.FindAll( player => !currPlayer.IsMe(player) );

            position.AddFirstPosition( winner );
            losers.ForEach( player => position.AddSecondPosition( player ) );

            matchFinisher.Finalize( position );
        }

        void EnableRequestDraw()
        {
            isEnableRequestDraw = true;
        }

        void DisableRequestDraw()
        {
            isEnableRequestDraw = false;
        }
        
        // GUI call this function
        public void SeeInfo( GameObject go )
        {
            if ( SeeInfoCallback != null )
                SeeInfoCallback( go );
        }
        
        // GUI call this function
        public void SeeSettings( GameObject go )
        {
            if ( SeeSettingsCallback != null )
                SeeSettingsCallback( go );
        }
        
        // GUI call this function
        public void LeaveMatch( GameObject go )
        {
            IMatch match = matchManager.Match;

            // Offline matches get their own abandon notice; QuitMatch is passed as the confirm's
            // callback.
            string notice = Trans.Notifications.AbandonMatch;

            if ( null != match && match.IsOffline() )
            {
                notice = Trans.Notifications.AbandonOfflineMatch;
            }

            var args = NotificationPanelModel.CreateConfirm( notice, QuitMatch );
            
            dispatcher.Dispatch( "NOTIFICATION_PANEL", args );
            
            // The layer closes right away, before the confirmation is answered.
            Hide();
        }

        public void ActivateCancelDrawButton()
        {
            cancelDraw.gameObject.Activate();
            isRequestDrawActive = false;
        }

        public void ActivateDrawButton()
        {
            cancelDraw.gameObject.Deactivate();
            isRequestDrawActive = true;
        }

        // ---

        void QuitMatch()
        {
            matchFinisher.QuitMatch();
        }

        void AcceptDrawProposal()
        {
            // Checked again because the turn may have passed while the confirm dialog was open.
            if ( !turnManager.GetTurnPlayer().IsHuman() )
            {
                notificationLauncher.Toast( Trans.Game.turn_out_propose_draw );
                return;
            }
            
            drawManager.ProposeDraw( matchManager.Match );
            DisableRequestDraw();
            
            // After the 20000 timeout, the cap check in ProposeDraw applies again.
            MyTimer.setTimeout(() =>
            {
                EnableRequestDraw();
            }, 20000);
        }
    }
}
