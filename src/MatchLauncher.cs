/*
 * Starts a match. It resets the player, turn, action, resync and status services, loads the
 * match's players into the player manager, marks the match active and asks the scene controller to
 * open the match scene. The resync variants also flag the online match as resynchronized before
 * the players are loaded.
 */
using System.Collections.Generic;
using UnityEngine;
using strange.extensions.context.impl;

namespace CoreNS
{
    public class MatchLauncher : IMatchLauncher
    {
        //---------------------------------------
        // Services Injected
        //---------------------------------------
        [Inject]
        public ISceneController sceneController { get; set; }

        [Inject]
        public IPlayerManager playerManager { get; set; }

        [Inject]
        public ITurnManager turnManager { get; set; }

        [Inject]
        public IActionProvider actionProvider { get; set; }

        [Inject]
        public IResyncronizer resyncronizer { get; set; }

        [Inject]
        public IMatchStatusManager matchStatusManager { get; set; }

        public void Launch (OfflineMatch match)
        {
            // Services are reset before players are added, and the scene change comes last, so the
            // match scene opens on fresh service state.
            ResetServices();
            InitializePlayers(match);
            GoToMatch(match);
        }

        public void Launch (OnlineMatch match)
        {
            ResetServices();
            InitializePlayers(match);
            GoToMatch(match);
        }

        public void LaunchResyncronized(OnlineMatch match, IMatchStatus matchStatus, List<IAction> lostActions)
        {
            ResetServices();
            match.SetAsResyncronized();
            InitializePlayers(match);
            GoToMatch(match);
        }

        public void LaunchResyncronized(OnlineMatch match)
        {
            ResetServices();
            match.SetAsResyncronized();
            InitializePlayers(match);
            GoToMatch(match);
        }

        //---------------------------------------
        // Helpers
        //---------------------------------------
        private void ResetServices(){
            playerManager.ResetPlayers();
            turnManager.Reset();
            actionProvider.Reset();
            resyncronizer.Reset();
            matchStatusManager.Reset();
        }

        private void InitializePlayers (IMatch match)
        {
            // Clears the players again, although ResetServices already did, so this helper also
            // works alone; players are added in the match's list order.
            playerManager.ResetPlayers();
            for(int i=0; i<match.Players.Count; i++){
                playerManager.AddPlayer(match.Players[i]);
            }
        }

        private void GoToMatch (IMatch match)
        {
            // The active flag is set before the scene loads, and this class never clears it.
            match.Active();
            sceneController.GoToMatch();
        }
    }
}
