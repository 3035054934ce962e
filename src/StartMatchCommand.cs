/*
 * Starts the match scene; it runs first in the START sequence, before CheckSfsVariablesCommand.
 * Run starts the connection checker for online matches, binds the status handle and snapshots the
 * environment straight away. The rest is handed to MyTimer.Defer: opening the transition,
 * dispatching GAME_START_MATCH, and branching. Online matches resynchronize, start a new round, or
 * request the initial action and status, and they also get a connection checker view. Offline
 * matches start a new round or request the initial status, then send an analytics event. Follow-up
 * work goes out as deferred events rather than direct calls.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using strange.extensions.command.impl;
using strange.extensions.context.api;

namespace CoreNS
{
    public class StartMatchCommand : RawCommand {

        #region Injects
        [Inject]
        public IMatchManager matchManager { get; set; }

        [Inject]
        public IMatchStatusManager matchStatusManager { get; set; }

        [Inject]
        public IMatchStatusHandle matchStatusHandle { get; set; }

        [Inject]
        public ISceneController sceneController { get; set; }

        [Inject]
        public ISmartfoxServerMediator sfsMediator { get; set; }

        [Inject]
        public IPreMatchEnvironment preMatchEnvironment { get; set; }

        [Inject]
        public IFXManager fxManager { get; set; }

        [Inject]
        public IConnectionChecker connectionChecker { get; set; }

        [Inject]
        public SceneTransitionService sceneTransitionService { get; set; }

        [Inject]
        public IAnalyticsManager analyticsManager { get; set; }

        #endregion

        public override void Run ()
        {
            IMatch match = this.matchManager.Match;

            // inicia o service que verifica se ambos os jogadores estao com o app aberto
            if(match.IsOnline())
                this.connectionChecker.Start();

            this.matchStatusManager.BindMatchStatusHandle(matchStatusHandle);
            //we need to snap environment before start to decide the tiles material on decoration funcionality
            ((PreMatchEnvironment)this.preMatchEnvironment).SnapEnvironment(match);

            // The transition, GAME_START_MATCH and the online/offline branch are passed to
            // MyTimer.Defer rather than run inline.
            MyTimer.Defer(delegate
            {
                this.sceneTransitionService.OpenAnimation();

                // Concrete contexts must bind GAME_START_MATCH; GameContextBase throws during
                // mapping if they do not.
                this.dispatcher.Dispatch("GAME_START_MATCH");

                if (match.IsOnline())
                    this.StartOnlineMatch();
                else
                    this.StartOfflineMatch();
            });
        }

        private void StartOfflineMatch()
        {
            IMatch match = this.matchManager.Match;

            // A changing round skips the start effect and the initial-status request, and recovers
            // status through GAME_PROCESS_MATCHSTATUS_ON_NEW_ROUND instead.
            if (match.IsChangingRound())
            {
                this.StartNewRound();
            }
            else
            {
                fxManager.Play("Match Starting", 0.1f, true, false, 0.0f);

                //precisamos re-request o initial Status para popular novamente o buffer
                this.RequestGameInitialStatus();
            }
            // Runs after either branch, so every offline start, a new round included, sends the
            // analytics event.
            this.SendOfflineAnalyticEvent(match);
        }

        private void StartOnlineMatch()
        {
            OnlineMatch match = (OnlineMatch)this.matchManager.Match;

            // Resync takes priority: a resynchronized match never checks IsChangingRound and never
            // requests the initial action.
            if (match.IsResyncronized())
            {
                this.StartGameResyncronize();
            }
            else
            {
                if (match.IsChangingRound())
                {
                    this.StartNewRound();
                }
                else
                {
                    fxManager.Play("Match Starting", 0.1f, true, false, 0.0f);

                    this.sfsMediator.RequestInitialAction();

                    //precisamos re-request o initial Status para popular novamente o buffer
                    this.RequestGameInitialStatus();
                }
            }

            // Created on every online start, whichever branch ran above.
            this.CreateConnectionCheckerView();
        }

        /// <summary>
        /// Loads the Game/Game Connection Checker prefab from Resources, instantiates it under that
        /// same name and parents it to the context view's transform.
        /// </summary>
        private void CreateConnectionCheckerView() {
            GameObject prefab = Resources.Load <GameObject> ("Game/Game Connection Checker");
            GameObject view = UnityEngine.Object.Instantiate<GameObject> (prefab);
            view.name = "Game/Game Connection Checker";
            view.transform.parent = this.ContextView.transform;
        }

        private void StartNewRound()
        {
            MyTimer.Defer(delegate 
                {
                    this.dispatcher.Dispatch("GAME_PROCESS_MATCHSTATUS_ON_NEW_ROUND");
                }
            );
        }

        private void StartGameResyncronize()
        {
            
            // Run has already called OpenAnimation; this puts the transition back in its closed
            // position before the resync event is dispatched on a later deferral.
            this.sceneTransitionService.ClosePosition();

            MyTimer.Defer(delegate
                {
                    this.dispatcher.Dispatch("GAME_START_RESYNCRONIZE");
                }
            );
        }

        /// <summary>
        /// GAME_REQUEST_INITIAL_STATUS must be bound by the concrete context; GameContextBase
        /// throws during mapping if it is not.
        /// </summary>
        private void RequestGameInitialStatus()
        {
            MyTimer.Defer(delegate
                {
                    this.dispatcher.Dispatch("GAME_REQUEST_INITIAL_STATUS");
                }
            );
        }

        /// <summary>
        /// Missing modes are sent as empty strings. For example, a match with only TypeModeA named
        /// X sends mode_a as X and the other three keys empty. Any exception, including one from
        /// reading the scene change info, is swallowed so the match start goes on.
        /// </summary>
        private void SendOfflineAnalyticEvent(IMatch match) {
            try
            {
				string sceneTo = this.sceneController.SceneChangeInfo.NextScene;
                String mode_a = String.Empty, mode_b = String.Empty, mode_c = String.Empty, mode_d = String.Empty;
                if(match.TypeModeA != null) mode_a = match.TypeModeA.Name;
                if(match.TypeModeB != null) mode_b = match.TypeModeB.Name;
                if(match.TypeModeC != null) mode_c = match.TypeModeC.Name;
                if(match.PlayersMode != null) mode_d = match.PlayersMode.Name;

                Dictionary <string, object> eventData = new Dictionary<string, object> {
                    {"mode_a", mode_a},
                    {"mode_b", mode_b},
                    {"mode_c", mode_c},
                    {"players_mode", mode_d}
                };
                this.analyticsManager.SendEvent("user_start_offline_match", eventData);
            }
            catch
            {
                
            }
        }
    }
}
