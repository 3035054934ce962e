/*
 * Links a MusicView to the dispatcher. PRE_EXIT_SCENE fades the music out unless the last Play
 * asked to keep it across scenes. SESSION_SETTINGS_UPDATED fades the playing track in or out to
 * match the music setting.
 */
using UnityEngine;
 
using strange.extensions.mediation.impl; 
  
namespace CoreNS 
{
    public class MusicMediator : EventMediator
    {
        #region dependencies

        [Inject]
        public MusicView view { get; set;}

        #endregion

        public override void OnRegister()
        {
            // This must run before either handler fires, because both handlers read the first
            // AudioSource, and Init is what adds one.
            this.view.Init();

            // Stop All sounds when the scene change.
			this.dispatcher.AddListener("PRE_EXIT_SCENE", StopAllSounds);
			this.dispatcher.AddListener("SESSION_SETTINGS_UPDATED", OnSettingsUpdated);
        }

        public override void OnRemove()
        {
            this.dispatcher.RemoveListener("PRE_EXIT_SCENE", StopAllSounds);
			this.dispatcher.RemoveListener("SESSION_SETTINGS_UPDATED", OnSettingsUpdated);
        }

        #region event handlers

        /// <summary>
        /// Stops all sounds.
        /// </summary>
        /// <param name="evt">Evt.</param>
        private void StopAllSounds(strange.extensions.dispatcher.eventdispatcher.api.IEvent evt)
        {
            this.view.StopOnChangeScene();
        }
        
		/// <summary>
		/// Ons the settings updated.
		/// </summary>
		/// <param name="evt">Evt.</param>
		private void OnSettingsUpdated(strange.extensions.dispatcher.eventdispatcher.api.IEvent evt)
		{
			this.view.OnSettingsUpdated();
		}
		
        #endregion
    }
}
