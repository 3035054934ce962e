using UnityEngine; // Behaviour
using System.Collections;
using strange.extensions.mediation.impl;

/// <summary>
/// In the Scene. add this game component (not Mediator) to play a music
/// 
///IMPORTANT: 
///	Using Mediator generate a problem when you call Play from another Scene.
/// </summary>
namespace CoreNS {
    public class MusicView : EventView
    {
		/// <summary>
		/// Fade-out runs 0.3 s, fade-in 1.5 s.
		/// </summary>
		private const float FADEOUT_SECONDS 	= 0.3f;
		private const float FADEIN_SECONDS 		= 1.5f;
		
		private Coroutine fadeOutCoroutine;
		private Coroutine fadeinCoroutine;
		
		/// <summary>
		/// Stored from Play; read by StopOnChangeScene.
		/// </summary>
		private bool stopSongOnNewScene			= true;
		private float musicVolume				= 1f;
		
		#region dependencies
		
		[Inject]
		public IFXManager fxManager { get; set; }
		[Inject]
		public ISession session{ get; set; }
		
		#endregion
		
		#region methods
		
		public void Init()
		{
			this.fxManager.SetMusicView(this);
			
			// Setting the audiosource
			var source = this.gameObject.AddComponent<AudioSource>();
			source.Stop();	
		}
		
		/// <summary>
		/// Play the specified clip.
		/// </summary>
		/// <param name="clip">Clip.</param>
		/// <param name="volume">Volume.</param>
		public void Play(AudioClip clip, float volume = 1f, bool stopOnNewScene = true)
		{
			var source				   = this.GetAudioSource();	
			
			stopSongOnNewScene		   = stopOnNewScene;
			// Remembered as the fade-in target volume.
			musicVolume				   = volume;
			
			// The same clip already playing is not restarted, though the new volume is stored.
			if( this.IsClipPlaying(clip))
			{
				return;
			}
			
			// store the sound info.
			source.clip                = clip;
			source.volume              = musicVolume;
			source.loop                = true;
			
			this.FadeInMusic();
		}

		/// <summary>
		/// Stop the specified clip.
		/// </summary>
		/// <param name="clip">Clip.</param>
		public void Stop(AudioClip clip)
		{
			var source = this.GetAudioSource();
			
			// SOLO PARA DETENER!!! por la unicidad you don't need repeat the same sound in the same time.
			if (source.clip.name == clip.name)
			{
				source.Stop();
			}
		}
		
		/// <summary>
		/// Stop this instance.
		/// </summary>
		public void Stop()
		{
			var source = this.GetAudioSource();
			source.Stop();	            
		}
		
		/// <summary>
		/// Stops the on change scene.
		/// </summary>
		public void StopOnChangeScene()
		{
			if (!this.stopSongOnNewScene)
			return;
			
			// Fades to zero and stops the music.
			this.FadeOutMusic(0f, true);
		}
		
		/// <summary>
		/// Updates the volume.
		/// </summary>
		/// <param name="volume">Volume.</param>
		public void UpdateVolume(float volume = 1f)
		{
			var source				   	= this.GetAudioSource();
			source.volume				= volume;
		}
		
		/// <summary>
		/// Fades the out music.
		/// </summary>
		public void FadeOutMusic(float minVolume, bool stop = true)
		{
			var source = this.GetAudioSource();
			
			if(source == null)
			return;
			
			// Stops both running fades so only one coroutine changes volume at a time.
			if(this.fadeOutCoroutine != null)
			StopCoroutine(this.fadeOutCoroutine);
			
			if(this.fadeinCoroutine != null)
			StopCoroutine(this.fadeinCoroutine);
			
			this.fadeOutCoroutine = StartCoroutine(this.FadeOut(source, FADEOUT_SECONDS, minVolume, stop));
		}
		
		/// <summary>
		/// Fades the in music.
		/// </summary>
		public void FadeInMusic()
		{
			var source = this.GetAudioSource();
			
			if(source == null)
			return;
			
			if(this.fadeOutCoroutine != null)
			StopCoroutine(this.fadeOutCoroutine);
			
			if(this.fadeinCoroutine != null)
			StopCoroutine(this.fadeinCoroutine);
			
			this.fadeinCoroutine = StartCoroutine(this.FadeIn(source, FADEIN_SECONDS));
		}
		
		#endregion
		
		#region auxiliar functions
		
		/// <summary>
		/// Checks if the music file is already playing
		/// </summary>
		/// <returns><c>true</c>, if clip playing was ised, <c>false</c> otherwise.</returns>
		/// <param name="clip">Clip.</param>
		private bool IsClipPlaying(AudioClip clip)
		{
			var source = this.GetAudioSource();
			
			if(source.clip == null)
			return false;
			
			return ( source.clip.name == clip.name ) && source.isPlaying;
		}
		
		/// <summary>
		/// Gets the audio source.
		/// </summary>
		/// <returns>The audio source.</returns>
		private AudioSource GetAudioSource()
		{
			// Always the first AudioSource; this throws if the object has none.
			return this.GetComponents<AudioSource>()[0];
		}
		
		#endregion
		
		#region Co-routines
		
		private IEnumerator FadeOut(AudioSource audioSource, float fadeTime, float minVolume, bool stop = true)
		{
			// Linear rate from the current volume, e.g. 1.0 over 0.3 s falls about 3.33 per
			// second.
			float delta = audioSource.volume / fadeTime;
			while(audioSource.volume > minVolume)
			{
				audioSource.volume = audioSource.volume - delta * Time.deltaTime;
				yield return null;
			}
			
			audioSource.volume = minVolume;
			
			// Stops only on a fade to silence; partial fades keep playing.
			if(minVolume <= 0f)
			{
				if(stop)
				audioSource.Stop();
			}
		}
		
		private IEnumerator FadeIn(AudioSource audioSource, float fadeTime)
		{
			float finalVolume = this.musicVolume;
			// Rate is computed before the music setting can zero the target, so when music is off
			// the loop ends at once and volume is set to 0.
			float delta = (finalVolume - audioSource.volume)  / fadeTime;
			
			if (!session.Settings.IsMusicEnable ()) {
				finalVolume = 0;
			}
			
			// Starts playback even when muted, so a later settings change can fade in without
			// restarting.
			if(!audioSource.isPlaying)
			audioSource.Play();
			
			while(audioSource.volume < finalVolume)
			{
				audioSource.volume = audioSource.volume + delta * Time.deltaTime;
				yield return null;
			}
			
			audioSource.volume = finalVolume;
		}
		
		#endregion
		
		#region  session Settings
		
		public void OnSettingsUpdated()
		{
			var source = this.GetAudioSource();
			
			// Settings changes only affect music that is already playing.
			if( null==source || !source.isPlaying) return ;
			
			if (session.Settings.IsMusicEnable ()) 
			{
				this.FadeInMusic();
			} 
			else 
			{
				// Fades to silence without stopping, so re-enabling resumes the same position.
				this.FadeOutMusic(0f, false);
			}
		}
		
		#endregion    
	}
}
