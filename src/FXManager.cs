using UnityEngine;
using System.Collections.Generic; // Dictionaries
using System.Collections; // Coroutines

namespace CoreNS 
{
	/// <summary>
	/// Routes effects and music to the scene views and caches effect clips by resource name.
	/// </summary>
	public class FXManager : IFXManager 
	{		
		private FXView fx;
		private MusicView music;
		private Dictionary<string, AudioClip> cacheAudioClip = new Dictionary<string, AudioClip>();
		
		#region dependecies
		
		[Inject]
		public ISettingsManager settingsManager { get; set; }
		
		#endregion
		
		public void SetFX( FXView _fx )
		{
			fx = _fx;
		}
		
		/// <summary>
		/// A way to set the music confifuration.
		/// </summary>
		/// <param name="musicView">Music view.</param>
		public void SetMusicView( MusicView musicView )
		{
			this.music = musicView;
		}
		
		/// <summary>
		/// Plays the given music clip.
		/// </summary>
		/// <param name="audioClip">Audio clip.</param>
		public void PlayMusic( AudioClip audioClip, float volume = 1f, bool stopOnNewScene = true)
		{
			if(audioClip == null)
			{
				return;
			}
			
			this.music.Play( audioClip, volume, stopOnNewScene);
		}
		
		/// <summary>
		/// Attenuates the music volume. Usually in response to a important event for the player
		/// </summary>
		public void AttenuateMusicVolume()
		{
			// Drops music to 0.05 rather than 0; since that is above zero the source keeps playing
			// despite stop being true.
			this.music.FadeOutMusic(0.05f, true);
		}
		
		/// <summary>
		/// Restores back the music volume to the normal volume.
		/// </summary>
		public void RestoreMusicVolume()
		{
			this.music.FadeInMusic();
		}
		
		#region FX Functions
		
		/// <summary>
		/// Plays the specified audio clip.
		/// </summary>
		/// <param name="audioClip">Audio clip.</param>
		/// <param name="volume"> The volume for this AudioClip.</param>
		/// <param name="unique">If set to true.</param>
		/// <param name="loop">If set to <c>true</c> loop.</param>
		/// <param name="time">Start time.</param>
		public void Play( AudioClip audioClip, float volume = 1f, bool unique = true, bool loop = false, float time = 0f )
		{
            // Effects are skipped entirely while disabled in settings.
            if (!settingsManager.settings.IsFxEnable () || audioClip == null)
			{
				return;
			}
			
            
			this.fx.Play( audioClip, volume, unique, loop, time);
		}
		
		/// <summary>
		/// Plays the FX.
		/// </summary>
		/// <param name="sourceName">Source name.</param>
		/// <param name="volume">Volume.</param>
		/// <param name="unique">If set to <c>true</c> unique.</param>
		/// <param name="loop">If set to <c>true</c> loop.</param>
		/// <param name="time">Time.</param>
		public void Play( string sourceName, float volume = 1f, bool unique = true, bool loop = false, float time = 0f )
		{
			// Guards against calls before injection or settings load, unlike the clip overload.
			if( null==settingsManager || null==settingsManager.settings){
				return ;
			}
			if (!settingsManager.settings.IsFxEnable ()) return ;
			
			AudioClip audioClip = FindAudioClip(sourceName);
			
			if (null!= audioClip) {
				this.fx.Play( audioClip, volume, unique, loop, time);
			}
		}
		
		/// <summary>
		/// Stops the FX.
		/// </summary>
		/// <param name="sourceName">Source name.</param>
		public void Stop( string sourceName )
		{
			AudioClip audioClip = FindAudioClip(sourceName);
			
			if (null != audioClip) {
				this.fx.Stop( audioClip );
			}
		}
		
		/// <summary>
		/// Stop the specified audioClip.
		/// </summary>
		/// <param name="audioClip">Audio clip.</param>
		public void Stop( AudioClip audioClip )
		{
			if(audioClip==null)
			{
				return;
			}
			
			this.fx.Stop( audioClip );
		}
		
		/// <summary>
		/// Updates the volume.
		/// </summary>
		/// <param name="sourceName">Source name.</param>
		/// <param name="volume">Volume.</param>
		public void UpdateVolume( string sourceName, float volume = 1f)
		{
			AudioClip audioClip = FindAudioClip(sourceName);
			
			if (null != audioClip) {
				this.fx.UpdateVolume( audioClip, volume);
			}	
		}
		
		///<summary>
		///Find an audio clip in cache.
		///</summary>
		///<sourceName>
		///Resource name
		//</sourceName>
		private AudioClip FindAudioClip(string sourceName)
		{
			// A failed load caches null too, so a missing resource is not retried.
			if (!this.cacheAudioClip.ContainsKey (sourceName)) 
			{
				this.cacheAudioClip.Add( sourceName, MyResources.Load<AudioClip> (sourceName) );	
			}
			
			return this.cacheAudioClip[sourceName];
		}	
		
		#endregion
	}
}
