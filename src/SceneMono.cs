/*
 * A strange View whose public methods each forward one scene change to the injected scene
 * controller and hold no logic of their own.
 */
using UnityEngine;
using strange.extensions.mediation.impl;

namespace CoreNS{
    public class SceneMono : View
    {
        /// <summary>
        /// Set by the framework's injector, not by callers.
        /// </summary>
        [Inject]
        public ISceneController sceneController { get; set; }

        public void GoToHome()
        {
            // Passes null as the controller's argument; GoToUsersList does the same.
            sceneController.GoToHome(null);
        }

        public void GoToMatch()
        {
            sceneController.GoToMatch();
        }

        public void GoToCustomPlayers(){
            sceneController.GoToCustomPlayers();
        }

        public void GoToCustomMatchOnline()
        {
            sceneController.GoToCustomMatchOnline();
        }

        public void GoToCustomVenue()
        {
            sceneController.GoToCustomVenue();
        }

        public void GoToCustomMatchOffline()
        {
            sceneController.GoToCustomMatchOffline();
        }

        public void GoToUsersList()
        {
            sceneController.GoToUsersList(null);
        }
    }
}
