/*
 * Links an FXView to the event dispatcher. On registration, the view registers itself with the FX
 * manager and the mediator subscribes to PRE_EXIT_SCENE, so all playing effect sources stop before
 * a scene is left. Removal drops the subscription again.
 */
using UnityEngine;
 
using strange.extensions.mediation.impl; 
  
namespace CoreNS 
{
    public class FXMediator : EventMediator
    {
        #region dependencies

        [Inject]
        public FXView view { get; set;}

        #endregion

        public override void OnRegister()
        {
            this.view.Init();

            // Stop All sounds when the scene change.
            this.dispatcher.AddListener("PRE_EXIT_SCENE", StopAllSounds);   
        }

        public override void OnRemove()
        {
            this.dispatcher.RemoveListener("PRE_EXIT_SCENE", StopAllSounds);
        }

        #region event handlers

        /// <summary>
        /// Stops all sounds.
        /// </summary>
        /// <param name="evt">Evt.</param>
        private void StopAllSounds(strange.extensions.dispatcher.eventdispatcher.api.IEvent evt)
        {
            this.view.StopAllSounds();
        }

        #endregion
    }
}
